// Stand-in for the VR platform's SDK (Varwin, Varwin.Public, Varwin.Core.Behaviours.ConstructorLib),
// which no registry serves: only the members that the wrapper calls.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Varwin
{
    /// <summary>
    /// Base of every platform object's own script.
    /// </summary>
    public abstract class VarwinObject : MonoBehaviour
    {
    }

    /// <summary>
    /// One component of an object, registered under the name that its wrapper looks it up by.
    /// </summary>
    public class ComponentReference
    {
        public string Name;
        public Component Component;
    }

    /// <summary>
    /// Describes a platform object; whoever builds the object fills its list of components.
    /// </summary>
    public class VarwinObjectDescriptor : MonoBehaviour
    {
        public List<ComponentReference> Components = new List<ComponentReference>();
    }

    /// <summary>
    /// Base of the class that the logic editor calls for one object.
    /// </summary>
    public abstract class Wrapper
    {
        internal readonly GameObject GameObject;

        protected Wrapper(GameObject gameObject)
        {
            GameObject = gameObject;
        }
    }

    /// <summary>
    /// Values that the logic editor may hand over as string keys, such as enum members.
    /// </summary>
    public static class DynamicValueDictionary
    {
        internal static readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public static void Set(string key, object value)
        {
            Values[key] = value;
        }
    }

    /// <summary>
    /// Checks a value from the logic editor against a property's type: a registered key stands for
    /// its value, a value of the type passes, a number converts to a numeric type.
    /// </summary>
    public static class Validation
    {
        public static bool ValidateAndConvert(object value, Type type, out object convertedValue)
        {
            if (value is string key && DynamicValueDictionary.Values.TryGetValue(key, out var registered))
            {
                value = registered;
            }

            if (type.IsInstanceOfType(value))
            {
                convertedValue = value;
                return true;
            }

            if (value != null && IsNumber(value.GetType()) && IsNumber(type))
            {
                convertedValue = Convert.ChangeType(value, type);
                return true;
            }

            convertedValue = null;
            return false;
        }

        // Enums report their underlying type's code, but are not numbers to the editor.
        private static bool IsNumber(Type type)
        {
            return !type.IsEnum && Type.GetTypeCode(type) is >= TypeCode.SByte and <= TypeCode.Decimal;
        }
    }

    /// <summary>
    /// Messages for values that a wrapper refused.
    /// </summary>
    public static class TypeValidationUtils
    {
        public static string GetSetterValidateError(Wrapper wrapper, object value, string propertyName)
        {
            return $"{propertyName} of {wrapper.GameObject.name} cannot be set to {value ?? "null"}";
        }
    }

    /// <summary>
    /// Logs an exception from the logic editor's call against the object.
    /// </summary>
    public static class DebugUtils
    {
        public static void ExecuteActionWithTryCatch(Action action, GameObject gameObject)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                UnityEngine.Debug.LogError($"{gameObject.name}: {exception.Message}");
            }
        }

        public static T ExecuteFunctionWithTryCatch<T>(Func<T> function, GameObject gameObject)
        {
            try
            {
                return function();
            }
            catch (Exception exception)
            {
                UnityEngine.Debug.LogError($"{gameObject.name}: {exception.Message}");
                return default;
            }
        }
    }
}

namespace Varwin.Public
{
    /// <summary>
    /// Keeps the logic editor from offering a getter block for the property.
    /// </summary>
    public class IgnoreLogicEditorGetterAttribute : Attribute
    {
    }

    /// <summary>
    /// The property's block text in the logic editor, with its translations.
    /// </summary>
    public class VariableAttribute : Attribute
    {
        public VariableAttribute(string text, string zh = null, string ko = null, string be = null)
        {
        }
    }

    /// <summary>
    /// The type that the logic editor offers for a dynamic property.
    /// </summary>
    public class SourceTypeContainerAttribute : Attribute
    {
        public SourceTypeContainerAttribute(Type type)
        {
        }
    }
}

namespace Varwin.Core.Behaviours.ConstructorLib
{
    /// <summary>
    /// The platform's light behaviour; only its shadow types are used here.
    /// </summary>
    public class LightBehaviour
    {
        public enum ShadowType
        {
            None,
            Hard,
            Soft
        }
    }
}
