/*
 * Exposes a directional light object to the logic editor through four dynamic properties: light
 * intensity, glow color, shadow type and shadow strength. The constructor finds the descriptor,
 * the light component and five named components on the given GameObject. It also registers the
 * three ShadowType values by name in DynamicValueDictionary. Each property getter forwards the
 * read to the light component. Each setter first validates and converts the incoming value, then
 * forwards the write, and both paths run through DebugUtils helpers with the object's GameObject.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Varwin.Core.Behaviours.ConstructorLib.LightBehaviour;
using Varwin.Public;
using Varwin;


    namespace Varwin.Types.VDirectionalLight_5fbef84b1dea4711a634092a16246570
    {
        public class VDirectionalLightWrapper : Wrapper
        {
            public readonly VarwinObjectDescriptor VarwinObjectDescriptor;
            public readonly VDirectionalLight VDirectionLight_31b1ccf1;
            public readonly CanvasScaler CanvasScaler_0;
            public readonly GraphicRaycaster GraphicRaycaster_0;
            public readonly Text Text_0;
            public readonly NetworkVDirectionalLight NetworkVDirectionalLight_0;
            public readonly Unity.Netcode.NetworkObject NetworkObject_0;
        
            public VDirectionalLightWrapper(GameObject gameObject) : base(gameObject)
            {
                // The descriptor is read from the root object only, and the following lines
                // dereference it, so the root must carry a VarwinObjectDescriptor.
                VarwinObjectDescriptor = gameObject.GetComponent<VarwinObjectDescriptor>();
                // The search includes inactive children (true) and takes the first VarwinObject
                // found; the cast yields null if none exists, and throws InvalidCastException if
                // that first object is not a VDirectionalLight.
                VDirectionLight_31b1ccf1 = (VDirectionalLight) VarwinObjectDescriptor.GetComponentInChildren<VarwinObject>(true);
                // Each named component is matched by exact Name in the descriptor's Components
                // list; FirstOrDefault with ?. leaves the field null when no entry has that name,
                // and the first entry wins if a name repeats.
                CanvasScaler_0 = (CanvasScaler) VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "CanvasScaler_0")?.Component;
                GraphicRaycaster_0 = (GraphicRaycaster) VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "GraphicRaycaster_0")?.Component;
                Text_0 = (Text) VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "Text_0")?.Component;
                NetworkVDirectionalLight_0 = (NetworkVDirectionalLight) VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "NetworkVDirectionalLight_0")?.Component;
                NetworkObject_0 = (Unity.Netcode.NetworkObject) VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "NetworkObject_0")?.Component;
                                    // Stores each ShadowType member under its fully qualified name
                                    // as the key, covering None, Hard and Soft, so these strings
                                    // can be mapped to the enum values; this runs again for every
                                    // wrapper constructed.
                                    DynamicValueDictionary.Set("Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType.None", ShadowType.None);                DynamicValueDictionary.Set("Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType.Hard", ShadowType.Hard);                DynamicValueDictionary.Set("Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType.Soft", ShadowType.Soft);            }

            
	
	        /// <summary>
	        /// The property is dynamic so the editor can pass any value, while SourceTypeContainer
	        /// declares float as the type the setter converts to.
	        /// </summary>
	        [IgnoreLogicEditorGetter, Variable("light intensity to ",zh:"光強度為",ko:"의 빛의 강도 ",be:"интенсивность света")]
	        [SourceTypeContainer(typeof(float))]
	        public dynamic IntensityBlockly
	        {
	            // Reads go straight to the light component; only writes are validated.
	            get => DebugUtils.ExecuteFunctionWithTryCatch(() => VDirectionLight_31b1ccf1.IntensityBlockly,VarwinObjectDescriptor.gameObject);
	            set
		        {
                    dynamic convertedValue;
                    // If validation or conversion fails, an error naming the property is logged
                    // and the setter returns, leaving the light unchanged.
                    if (!Validation.ValidateAndConvert(value, typeof(float), out convertedValue))
                    {
                        UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "IntensityBlockly"));
                        return;
                    }

                    DebugUtils.ExecuteActionWithTryCatch(() =>
                    {
                        // Only the converted value is assigned, never the raw input, and the
                        // explicit cast fixes the runtime type.
                        VDirectionLight_31b1ccf1.IntensityBlockly = (float) convertedValue;
                    }, VarwinObjectDescriptor.gameObject);
		        }
	        }
	        [IgnoreLogicEditorGetter, Variable("glow color to ",zh:"發光顏色到",ko:"의 불빛 색 ",be:"цвет свечения")]
	        [SourceTypeContainer(typeof(Color))]
	        public dynamic ColorBlockly
	        {
	            get => DebugUtils.ExecuteFunctionWithTryCatch(() => VDirectionLight_31b1ccf1.ColorBlockly,VarwinObjectDescriptor.gameObject);
	            set
		        {
                    dynamic convertedValue;
                    // Same flow as the intensity setter, but the value must convert to Color.
                    if (!Validation.ValidateAndConvert(value, typeof(Color), out convertedValue))
                    {
                        UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "ColorBlockly"));
                        return;
                    }

                    DebugUtils.ExecuteActionWithTryCatch(() =>
                    {
                        VDirectionLight_31b1ccf1.ColorBlockly = (Color) convertedValue;
                    }, VarwinObjectDescriptor.gameObject);
		        }
	        }
	        [IgnoreLogicEditorGetter, Variable("shadows type to ",zh:"陰影類型為",ko:"의 그림자 유형 ",be:"тип теней")]
	        [SourceTypeContainer(typeof(Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType))]
	        public dynamic ShadowTypeBlockly
	        {
	            get => DebugUtils.ExecuteFunctionWithTryCatch(() => VDirectionLight_31b1ccf1.ShadowTypeBlockly,VarwinObjectDescriptor.gameObject);
	            set
		        {
                    dynamic convertedValue;
                    // The target here is the LightBehaviour.ShadowType enum, so a value is
                    // accepted only if it converts to that enum, such as one of the members
                    // registered in the constructor.
                    if (!Validation.ValidateAndConvert(value, typeof(Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType), out convertedValue))
                    {
                        UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "ShadowTypeBlockly"));
                        return;
                    }

                    DebugUtils.ExecuteActionWithTryCatch(() =>
                    {
                        VDirectionLight_31b1ccf1.ShadowTypeBlockly = (Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType) convertedValue;
                    }, VarwinObjectDescriptor.gameObject);
		        }
	        }
		
	        /// <summary>
	        /// Despite its method-like name, ChangeShadowStrength is a float property using the
	        /// same validate-then-forward setter as IntensityBlockly.
	        /// </summary>
	        [IgnoreLogicEditorGetter, Variable("shadow intensity to", zh:"影子強度", ko:"의 그림자 강도", be:"интенсивность тени")]
	        [SourceTypeContainer(typeof(float))]
	        public dynamic ChangeShadowStrength
	        {
	            get => DebugUtils.ExecuteFunctionWithTryCatch(() => VDirectionLight_31b1ccf1.ChangeShadowStrength,VarwinObjectDescriptor.gameObject);
	            set
		        {
                    dynamic convertedValue;
                    // A value that fails float conversion logs an error under the name
                    // ChangeShadowStrength and leaves the shadow strength unchanged.
                    if (!Validation.ValidateAndConvert(value, typeof(float), out convertedValue))
                    {
                        UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, "ChangeShadowStrength"));
                        return;
                    }

                    DebugUtils.ExecuteActionWithTryCatch(() =>
                    {
                        VDirectionLight_31b1ccf1.ChangeShadowStrength = (float) convertedValue;
                    }, VarwinObjectDescriptor.gameObject);
		        }
	        }
        }
    }
