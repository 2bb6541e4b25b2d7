using System;
using Unity.Netcode;
using UnityEngine;
using UnityEngine.UI;
using Varwin;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Types.VDirectionalLight_5fbef84b1dea4711a634092a16246570;

/// <summary>
/// Plays the platform's part for one directional light: builds the object as its prefab would,
/// calls the wrapper as the logic editor would, and spawns it and steps physics as the engine would.
/// </summary>
public static class Program
{
    public static void Main()
    {
        var gameObject = BuildLightObject("Directional Light");
        var light = gameObject.GetComponent<Light>();
        var wrapper = new VDirectionalLightWrapper(gameObject);

        // The logic editor hands numbers over as double.
        wrapper.IntensityBlockly = 2.5;
        Print("intensity", wrapper.IntensityBlockly, light.intensity);
        wrapper.IntensityBlockly = "bright";
        Print("intensity after a refused value", wrapper.IntensityBlockly, light.intensity);
        wrapper.ColorBlockly = new Color(1f, 0.5f, 0f, 1f);
        Print("colour", wrapper.ColorBlockly, light.color);
        wrapper.ShadowTypeBlockly = "Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType.Soft";
        Print("shadow type", wrapper.ShadowTypeBlockly, light.shadows);
        wrapper.ChangeShadowStrength = 0.75;
        Print("shadow strength", wrapper.ChangeShadowStrength, light.shadowStrength);

        // The server spawns first; a client joins later, its copy getting the server's values as
        // a spawn message would bring them.
        wrapper.NetworkObject_0.Spawn();
        var clientObject = BuildLightObject("Directional Light (client)");
        var client = new VDirectionalLightWrapper(clientObject);
        HandOver(wrapper.NetworkVDirectionalLight_0, client.NetworkVDirectionalLight_0);
        client.NetworkObject_0.SpawnAsClient();
        PrintLights("client spawned late", light, clientObject.GetComponent<Light>());

        wrapper.IntensityBlockly = 0.3;
        wrapper.ShadowTypeBlockly = LightBehaviour.ShadowType.Hard;
        gameObject.SendMessage("FixedUpdate");
        HandOver(wrapper.NetworkVDirectionalLight_0, client.NetworkVDirectionalLight_0);
        PrintLights("server changed", light, clientObject.GetComponent<Light>());

        client.NetworkObject_0.Despawn();
        wrapper.NetworkObject_0.Despawn();
    }

    /// <summary>
    /// Builds the object as from its prefab, registering components under the wrapper's names.
    /// </summary>
    public static GameObject BuildLightObject(string name)
    {
        var gameObject = new GameObject(name);
        gameObject.AddComponent<Light>();
        gameObject.AddComponent<VDirectionalLight>();
        var descriptor = gameObject.AddComponent<VarwinObjectDescriptor>();
        var registered = new Component[]
        {
            gameObject.AddComponent<CanvasScaler>(),
            gameObject.AddComponent<GraphicRaycaster>(),
            gameObject.AddComponent<Text>(),
            gameObject.AddComponent<NetworkVDirectionalLight>(),
            gameObject.AddComponent<NetworkObject>()
        };
        foreach (var component in registered)
        {
            descriptor.Components.Add(new ComponentReference { Name = component.GetType().Name + "_0", Component = component });
        }
        return gameObject;
    }

    /// <summary>
    /// Hands the server's variable values to a client's copy, as the network would.
    /// </summary>
    public static void HandOver(NetworkVDirectionalLight server, NetworkVDirectionalLight client)
    {
        client.IntensityBlockly.Value = server.IntensityBlockly.Value;
        client.ColorBlockly.Value = server.ColorBlockly.Value;
        client.ShadowTypeBlockly.Value = server.ShadowTypeBlockly.Value;
        client.ChangeShadowStrength.Value = server.ChangeShadowStrength.Value;
    }

    private static void PrintLights(string step, Light server, Light client)
    {
        string Describe(Light light) => $"{light.intensity}, {light.color}, {light.shadows}, {light.shadowStrength}";
        Console.WriteLine($"{step}: server's Light {Describe(server)}; client's Light {Describe(client)}");
    }

    private static void Print(string step, object wrapperReads, object lightHolds)
    {
        Console.WriteLine($"{step}: wrapper reads {wrapperReads}, Light holds {lightHolds}");
    }
}
