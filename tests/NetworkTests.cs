/*
 * Each test builds a server copy and a client copy of the light, sets values on the server's
 * VDirectionalLight, sends FixedUpdate to the server object, and copies its network variables to
 * the client's component with Program.HandOver, the only path between the two.
 */
using Unity.Netcode;
using UnityEngine;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Types.VDirectionalLight_5fbef84b1dea4711a634092a16246570;
using Xunit;

/// <summary>
/// Mirroring the light from the server to a client, with the start playing the network's part.
/// </summary>
public class NetworkTests
{
    private readonly GameObject _server = Program.BuildLightObject("server");
    private readonly GameObject _client = Program.BuildLightObject("client");

    private VDirectionalLight ServerLight => _server.GetComponent<VDirectionalLight>();

    private NetworkVDirectionalLight ServerNetwork => _server.GetComponent<NetworkVDirectionalLight>();

    /// <summary>
    /// Order matters: FixedUpdate must run first, or the handover would copy variables that do not
    /// yet hold this step's changes.
    /// </summary>
    private void StepServerAndHandOver()
    {
        _server.SendMessage("FixedUpdate");
        Program.HandOver(ServerNetwork, _client.GetComponent<NetworkVDirectionalLight>());
    }

    [Fact]
    public void ServerSeedsTheVariablesAtSpawnAndSendsOnlyChangesPastTheTolerance()
    {
        ServerLight.IntensityBlockly = 2f;
        _server.GetComponent<NetworkObject>().Spawn();
        Assert.Equal(2f, ServerNetwork.IntensityBlockly.Value);

        // A rise of 0.0004 is expected to stay within the tolerance and leave the variable at 2,
        // while the 0.5 rise below gets through.
        ServerLight.IntensityBlockly = 2.0004f;
        _server.SendMessage("FixedUpdate");
        Assert.Equal(2f, ServerNetwork.IntensityBlockly.Value);

        ServerLight.IntensityBlockly = 2.5f;
        _server.SendMessage("FixedUpdate");
        Assert.Equal(2.5f, ServerNetwork.IntensityBlockly.Value);
    }

    [Fact]
    public void LateClientShowsTheServersLightThenFollowsChangesUntilDespawn()
    {
        var clientLight = _client.GetComponent<Light>();
        var orange = new Color(1f, 0.5f, 0f, 1f);
        _server.GetComponent<NetworkObject>().Spawn();
        ServerLight.ColorBlockly = orange;
        ServerLight.ChangeShadowStrength = 0.5f;
        StepServerAndHandOver();

        // The client spawns after the handover, so its Light is expected to take the variables'
        // values at spawn.
        _client.GetComponent<NetworkObject>().SpawnAsClient();
        Assert.Equal(orange, clientLight.color);
        Assert.Equal(0.5f, clientLight.shadowStrength);

        ServerLight.ShadowTypeBlockly = LightBehaviour.ShadowType.Hard;
        StepServerAndHandOver();
        Assert.Equal(LightShadows.Hard, clientLight.shadows);

        // After despawn the Soft change still reaches the client's variable, yet its Light is
        // expected to stay Hard.
        _client.GetComponent<NetworkObject>().Despawn();
        ServerLight.ShadowTypeBlockly = LightBehaviour.ShadowType.Soft;
        StepServerAndHandOver();
        Assert.Equal(LightShadows.Hard, clientLight.shadows);
    }
}
