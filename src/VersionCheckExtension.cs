/*
 * Harmony patches for the mod's version handshake over ZNet. On each new connection, a handler for
 * the version RPC is registered on the peer and the local ModVersion is sent. When the
 * connection-error screen is shown, JalvozoPlugin.ConnectionError is added to its message. When a
 * peer disconnects on the server, that peer is removed from RpcHandlers.ValidatedPeers.
 */
using HarmonyLib;

namespace Jalvozo;

[HarmonyPatch(typeof(ZNet), nameof(ZNet.OnNewConnection))]
public static class RegisterAndCheckVersion
{
  /// <summary>
  /// Runs for every new connection. The handler is registered before the local ModVersion is
  /// sent, so the peer's reply can be received.
  /// </summary>
  private static void Prefix(ZNetPeer peer, ref ZNet __instance)
  {

    JalvozoPlugin.JalvozoLogger.LogDebug("Registering version RPC handler");
    peer.m_rpc.Register<ZPackage>("Jalvozo_VersionCheck",
      new System.Action<ZRpc, ZPackage>(RpcHandlers.RPC_Jalvozo_Version));
    
    JalvozoPlugin.JalvozoLogger.LogInfo("Invoking version check");
    var pkg = new ZPackage();
    pkg.Write(JalvozoPlugin.ModVersion);
    peer.m_rpc.Invoke("Jalvozo_VersionCheck", new object[] {pkg});
  }
}

[HarmonyPatch(typeof(FejdStartup), nameof(FejdStartup.ShowConnectError))]
public class ShowConnectionError
{
  private static void Postfix(FejdStartup __instance)
  {
    if (__instance.m_connectionFailedPanel.activeSelf)
    {
      // Sets the size range TextMeshPro uses when auto-sizing, so the longer message can shrink to
      // fit.
      __instance.m_connectionFailedError.fontSizeMax = 25;
      __instance.m_connectionFailedError.fontSizeMin = 15;
      // Appended on a new line, keeping the game's own error text above it.
      __instance.m_connectionFailedError.text += "\n" + JalvozoPlugin.ConnectionError;
    }
  }
}

[HarmonyPatch(typeof(ZNet), nameof(ZNet.Disconnect))]
public static class RemoveDisconnectedPeerFromVerified
{
  private static void Prefix(ZNetPeer peer, ref ZNet __instance)
  {
    // Only the server removes peers from the list; on clients this returns at once.
    if (!__instance.IsServer()) return;
    
    JalvozoPlugin.JalvozoLogger.LogInfo($"Peer ({peer.m_rpc.m_socket.GetHostName()}) disconnected, removing from validated list");
    RpcHandlers.ValidatedPeers.Remove(peer.m_rpc);
  }
}
