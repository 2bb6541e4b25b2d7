/*
 * Each test builds a fresh light object and its wrapper, sets one value through the wrapper as the
 * logic editor would, and checks both the wrapper's read and the Light's field. A refused value
 * must put an error naming the property on standard error and leave the Light unchanged.
 */
using System;
using System.IO;
using Unity.Netcode;
using UnityEngine;
using UnityEngine.UI;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Types.VDirectionalLight_5fbef84b1dea4711a634092a16246570;
using Xunit;

/// <summary>
/// The logic editor's jobs: building the wrapper, and setting and reading each of the light's
/// four values through it, a value that does not convert being logged and refused.
/// </summary>
public class WrapperTests
{
    private readonly GameObject _gameObject = Program.BuildLightObject("Directional Light");
    private readonly VDirectionalLightWrapper _wrapper;

    public WrapperTests()
    {
        _wrapper = new VDirectionalLightWrapper(_gameObject);
    }

    private Light Light => _gameObject.GetComponent<Light>();

    // Returns what the action logged as errors.
    private static string ErrorsOf(Action action)
    {
        // Debug.LogError writes to Console.Error, so swapping in a StringWriter captures the
        // message. The finally restores the previous writer even if the action throws, so later
        // output goes to the real stream.
        var standardError = Console.Error;
        var errors = new StringWriter();
        Console.SetError(errors);
        try
        {
            action();
        }
        finally
        {
            Console.SetError(standardError);
        }
        return errors.ToString();
    }

    [Fact]
    public void WrapperTakesTheLightAndTheComponentsRegisteredUnderItsNames()
    {
        // BuildLightObject does not register VDirectionalLight in the descriptor, only the five
        // listed components, yet the wrapper is expected to hold that same instance.
        Assert.Same(_gameObject.GetComponent<VDirectionalLight>(), _wrapper.VDirectionLight_31b1ccf1);
        Assert.Same(_gameObject.GetComponent<Text>(), _wrapper.Text_0);
        Assert.Same(_gameObject.GetComponent<NetworkVDirectionalLight>(), _wrapper.NetworkVDirectionalLight_0);
        Assert.Same(_gameObject.GetComponent<NetworkObject>(), _wrapper.NetworkObject_0);
    }

    [Fact]
    public void IntensityTakesTheEditorsDoubleAndRefusesText()
    {
        // 2.5 and 0.25 are exact in float, so the editor's double converts with no rounding and an
        // exact comparison holds.
        _wrapper.IntensityBlockly = 2.5;
        Assert.Equal(2.5f, Light.intensity);
        // The property also accepts values of other types, such as text, so reads are cast back
        // before comparing.
        Assert.Equal(2.5f, (float) _wrapper.IntensityBlockly);

        Assert.Contains("IntensityBlockly", ErrorsOf(() => _wrapper.IntensityBlockly = "bright"));
        Assert.Equal(2.5f, Light.intensity);
    }

    [Fact]
    public void ColorTakesAColorAndRefusesANumber()
    {
        var orange = new Color(1f, 0.5f, 0f, 1f);
        _wrapper.ColorBlockly = orange;
        Assert.Equal(orange, Light.color);
        Assert.Equal(orange, (Color) _wrapper.ColorBlockly);

        // 1.0 is a number, yet a colour is expected to refuse it.
        Assert.Contains("ColorBlockly", ErrorsOf(() => _wrapper.ColorBlockly = 1.0));
        Assert.Equal(orange, Light.color);
    }

    [Fact]
    public void ShadowTypeTakesTheValueOrItsRegisteredKeyAndRefusesOtherText()
    {
        _wrapper.ShadowTypeBlockly = LightBehaviour.ShadowType.Hard;
        Assert.Equal(LightShadows.Hard, Light.shadows);

        // The full enum path is taken as Soft, while the bare member name further down is refused.
        _wrapper.ShadowTypeBlockly = "Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType.Soft";
        Assert.Equal(LightShadows.Soft, Light.shadows);
        Assert.Equal(LightBehaviour.ShadowType.Soft, (LightBehaviour.ShadowType) _wrapper.ShadowTypeBlockly);

        Assert.Contains("ShadowTypeBlockly", ErrorsOf(() => _wrapper.ShadowTypeBlockly = "Hard"));
        Assert.Equal(LightShadows.Soft, Light.shadows);
    }

    [Fact]
    public void ShadowStrengthTakesTheEditorsDoubleAndRefusesText()
    {
        _wrapper.ChangeShadowStrength = 0.25;
        Assert.Equal(0.25f, Light.shadowStrength);
        Assert.Equal(0.25f, (float) _wrapper.ChangeShadowStrength);

        Assert.Contains("ChangeShadowStrength", ErrorsOf(() => _wrapper.ChangeShadowStrength = "strong"));
        Assert.Equal(0.25f, Light.shadowStrength);
    }
}
