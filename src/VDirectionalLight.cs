using UnityEngine;
using Varwin.Core.Behaviours.ConstructorLib;

namespace Varwin.Types.VDirectionalLight_5fbef84b1dea4711a634092a16246570
{
    /// <summary>
    /// The light object's own script: its values are those of the Light on its GameObject, with no
    /// copy kept, so the wrapper and the network mirror share the Light's state.
    /// </summary>
    public class VDirectionalLight : VarwinObject
    {
        private Light Light => GetComponent<Light>();

        public float IntensityBlockly
        {
            get => Light.intensity;
            set => Light.intensity = value;
        }

        public Color ColorBlockly
        {
            get => Light.color;
            set => Light.color = value;
        }

        // ShadowType and LightShadows both list None, Hard and Soft in that order, so a cast maps
        // each to its namesake.
        public LightBehaviour.ShadowType ShadowTypeBlockly
        {
            get => (LightBehaviour.ShadowType) Light.shadows;
            set => Light.shadows = (LightShadows) value;
        }

        public float ChangeShadowStrength
        {
            get => Light.shadowStrength;
            set => Light.shadowStrength = value;
        }
    }
}
