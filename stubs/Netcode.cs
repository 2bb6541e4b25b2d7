// Stand-in for the engine's networking package (Unity.Netcode), which no registry serves. There is
// no transport: whoever plays the network hands values from the server's copy to a client's.
using System.Collections.Generic;
using UnityEngine;

namespace Unity.Netcode
{
    /// <summary>
    /// A script that takes part in the network once its object is spawned.
    /// </summary>
    public abstract class NetworkBehaviour : MonoBehaviour
    {
        public bool IsServer { get; internal set; }

        public virtual void OnNetworkSpawn()
        {
        }

        public virtual void OnNetworkDespawn()
        {
        }
    }

    /// <summary>
    /// A value kept in step across the network; a set that changes it calls OnValueChanged.
    /// </summary>
    public class NetworkVariable<T>
    {
        public delegate void OnValueChangedDelegate(T previousValue, T newValue);

        public OnValueChangedDelegate OnValueChanged;

        private T _value;

        public T Value
        {
            get => _value;
            set
            {
                if (EqualityComparer<T>.Default.Equals(_value, value))
                {
                    return;
                }

                var previousValue = _value;
                _value = value;
                OnValueChanged?.Invoke(previousValue, value);
            }
        }
    }

    /// <summary>
    /// Spawns and despawns the NetworkBehaviours of its GameObject.
    /// </summary>
    public class NetworkObject : MonoBehaviour
    {
        public void Spawn()
        {
            Spawn(true);
        }

        // As when the server's spawn message arrives, whose values must be handed over first.
        public void SpawnAsClient()
        {
            Spawn(false);
        }

        public void Despawn()
        {
            foreach (var behaviour in gameObject.GetComponents<NetworkBehaviour>())
            {
                behaviour.OnNetworkDespawn();
            }
        }

        private void Spawn(bool asServer)
        {
            foreach (var behaviour in gameObject.GetComponents<NetworkBehaviour>())
            {
                behaviour.IsServer = asServer;
                behaviour.OnNetworkSpawn();
            }
        }
    }
}
