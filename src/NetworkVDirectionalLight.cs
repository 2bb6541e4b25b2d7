/*
 * Mirrors four light settings of a VDirectionalLight component on the same object from the server
 * to clients. The server checks the component every physics step and writes any changed setting
 * into its network variable. Clients copy the values present at spawn into their component, then
 * apply each later change through value-changed handlers. The component reference is set in
 * OnNetworkSpawn, and both FixedUpdate and the handlers read it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Unity.Netcode;
using Varwin;
using Varwin.Core.Behaviours.ConstructorLib;
using Object = UnityEngine.Object;

namespace Varwin.Types.VDirectionalLight_5fbef84b1dea4711a634092a16246570
{
    public class NetworkVDirectionalLight : NetworkBehaviour
    {
        /// <summary>
        /// Found on the same GameObject at spawn. The server reads settings from it, and clients
        /// write received settings into it.
        /// </summary>
        private VDirectionalLight _targetBehaviour;

        private void FixedUpdate()
        {
            // Only the server writes the network variables. Clients return here and get updates
            // through the handlers instead.
            if (!IsServer)
            {
                return;
            }

            // Floats are compared with a 0.001 tolerance so tiny drift causes no network write.
            // For example, a variable at 1.0 and a component at 1.0005 stays unchanged, while a
            // component at 1.002 is written.
            if (Mathf.Abs(IntensityBlockly.Value - _targetBehaviour.IntensityBlockly) > 0.001f)
            {
                IntensityBlockly.Value = _targetBehaviour.IntensityBlockly;
            }
            if (ColorBlockly.Value != _targetBehaviour.ColorBlockly)
            {
                ColorBlockly.Value = _targetBehaviour.ColorBlockly;
            }
            if (ShadowTypeBlockly.Value != _targetBehaviour.ShadowTypeBlockly)
            {
                ShadowTypeBlockly.Value = _targetBehaviour.ShadowTypeBlockly;
            }
            if (Mathf.Abs(ChangeShadowStrength.Value - _targetBehaviour.ChangeShadowStrength) > 0.001f)
            {
                ChangeShadowStrength.Value = _targetBehaviour.ChangeShadowStrength;
            }
        }

        public override void OnNetworkDespawn()
        {
            // The server never subscribed to the handlers, so it has nothing to remove.
            if (IsServer)
            {
                return;
            }

            IntensityBlockly.OnValueChanged -= OnIntensityBlocklyChanged;
            ColorBlockly.OnValueChanged -= OnColorBlocklyChanged;
            ShadowTypeBlockly.OnValueChanged -= OnShadowTypeBlocklyChanged;
            ChangeShadowStrength.OnValueChanged -= OnChangeShadowStrengthChanged;
        }

        public override void OnNetworkSpawn()
        {
            _targetBehaviour = GetComponent<VDirectionalLight>();

            // Seeding the variables here means clients that spawn later receive the current
            // settings.
            if (IsServer)
            {
                IntensityBlockly.Value = _targetBehaviour.IntensityBlockly;
                ColorBlockly.Value = _targetBehaviour.ColorBlockly;
                ShadowTypeBlockly.Value = _targetBehaviour.ShadowTypeBlockly;
                ChangeShadowStrength.Value = _targetBehaviour.ChangeShadowStrength;
            }
            else
            {
                // The values present at spawn carry the server's state, so they are applied first;
                // the handlers then apply each change made after this point.
                _targetBehaviour.IntensityBlockly = IntensityBlockly.Value;
                _targetBehaviour.ColorBlockly = ColorBlockly.Value;
                _targetBehaviour.ShadowTypeBlockly = ShadowTypeBlockly.Value;
                _targetBehaviour.ChangeShadowStrength = ChangeShadowStrength.Value;
                IntensityBlockly.OnValueChanged += OnIntensityBlocklyChanged;
                ColorBlockly.OnValueChanged += OnColorBlocklyChanged;
                ShadowTypeBlockly.OnValueChanged += OnShadowTypeBlocklyChanged;
                ChangeShadowStrength.OnValueChanged += OnChangeShadowStrengthChanged;
            }
        }

        /// <summary>
        /// Subscribed only on clients, so this runs only there. The old value is ignored.
        /// </summary>
        private void OnIntensityBlocklyChanged(float oldValue, float newValue)
        {
            _targetBehaviour.IntensityBlockly = newValue;
        }

        private void OnColorBlocklyChanged(Color oldValue, Color newValue)
        {
            _targetBehaviour.ColorBlockly = newValue;
        }

        private void OnShadowTypeBlocklyChanged(LightBehaviour.ShadowType oldValue, LightBehaviour.ShadowType newValue)
        {
            _targetBehaviour.ShadowTypeBlockly = newValue;
        }

        private void OnChangeShadowStrengthChanged(float oldValue, float newValue)
        {
            _targetBehaviour.ChangeShadowStrength = newValue;
        }

        /// <summary>
        /// These hold type defaults until the server first writes them in OnNetworkSpawn.
        /// </summary>
        public NetworkVariable<float> IntensityBlockly = new NetworkVariable<float>();
        public NetworkVariable<Color> ColorBlockly = new NetworkVariable<Color>();
        public NetworkVariable<LightBehaviour.ShadowType> ShadowTypeBlockly = new NetworkVariable<LightBehaviour.ShadowType>();
        public NetworkVariable<float> ChangeShadowStrength = new NetworkVariable<float>();
    }
}
