using System;
using Unity.Netcode;
using UnityEngine;
using UnityEngine.UI;
using Varwin;
using Varwin.Types.VDirectionalLight_5fbef84b1dea4711a634092a16246570;

/// <summary>
/// Plays the platform's part for one directional light: builds the object as its prefab would and
/// calls the wrapper as the logic editor would.
/// </summary>
public static class Program
{
    public static void Main()
    {
        var gameObject = BuildLightObject("Directional Light");
        var light = gameObject.GetComponent<Light>();
        var wrapper = new VDirectionalLightWrapper(gameObject);
        Console.WriteLine($"wrapper built for {gameObject.name}, network light found: {wrapper.NetworkVDirectionalLight_0 != null}");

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
    }

    /// <summary>
    /// Builds the object as the platform does from its prefab: a Light, the object's own script,
    /// and the descriptor with the components registered under the names the wrapper looks up.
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

    private static void Print(string step, object wrapperReads, object lightHolds)
    {
        Console.WriteLine($"{step}: wrapper reads {wrapperReads}, Light holds {lightHolds}");
    }
}
