using System.Collections.Generic;

namespace Jalvozo;

/// <summary>
/// Receives the peer's version sent by RegisterAndCheckVersion. The server keeps the peers whose version
/// matches; RemoveDisconnectedPeerFromVerified takes them out again.
/// </summary>
public static class RpcHandlers
{
  public static readonly List<ZRpc> ValidatedPeers = new List<ZRpc>();

  public static void RPC_Jalvozo_Version(ZRpc rpc, ZPackage pkg)
  {
    string version = pkg.ReadString();
    JalvozoPlugin.JalvozoLogger.LogInfo($"Version check, local: {JalvozoPlugin.ModVersion}, remote: {version}");

    if (version != JalvozoPlugin.ModVersion)
    {
      JalvozoPlugin.JalvozoLogger.LogWarning(
        $"Peer ({rpc.m_socket.GetHostName()}) has version {version}, this side has {JalvozoPlugin.ModVersion}; disconnecting");
      // A client keeps the reason for the connection-failed panel (ShowConnectionError).
      if (!ZNet.instance.IsServer())
        JalvozoPlugin.ConnectionError = $"Jalvozo installed: {JalvozoPlugin.ModVersion}, needed: {version}";
      ZNet.instance.Disconnect(ZNet.instance.GetPeer(rpc));
      return;
    }

    if (ZNet.instance.IsServer())
    {
      JalvozoPlugin.JalvozoLogger.LogInfo($"Adding peer ({rpc.m_socket.GetHostName()}) to validated list");
      ValidatedPeers.Add(rpc);
    }
  }
}
