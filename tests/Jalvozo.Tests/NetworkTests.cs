/*
 * Connects a ZRpc on the far end of a loopback socket to ZNet and sends a version string from that
 * end. The tests check what the game sends back, whether the peer stays connected and listed in
 * RpcHandlers.ValidatedPeers, and, on the client side, the message FejdStartup shows afterwards.
 * Handshake sets the server or client role before connecting. Dispose undoes the connection and
 * the role so the next test starts clean.
 */
using System;
using TMPro;
using UnityEngine;
using Xunit;

namespace Jalvozo.Tests
{
    /// <summary>
    /// The version handshake between this game and a remote end whose calls the test makes over a loopback socket.
    /// </summary>
    public class NetworkTests : IDisposable
    {
        private readonly ZNet m_net;
        private ZNetPeer m_peer;
        private ZRpc m_remote;
        /// <summary>
        /// Set by the remote handler to the version string the game sends back. It stays null if
        /// nothing arrives.
        /// </summary>
        private string m_versionReceived;

        public NetworkTests()
        {
            Game.Start();
            m_net = ZNet.instance;
        }

        public void Dispose()
        {
            // The mismatch tests already end with the peer dropped, so Disconnect is only called
            // for a peer still listed.
            if (m_net.m_peers.Contains(m_peer))
            {
                m_net.Disconnect(m_peer);
            }

            m_net.m_isServer = false;
        }

        private void Handshake(bool isServer, string remoteVersion)
        {
            m_net.m_isServer = isServer;
            (LoopbackSocket local, LoopbackSocket remote) = LoopbackSocket.CreatePair("this game", "remote game");
            m_remote = new ZRpc(remote);
            // Registered before connecting so the game's reply has a handler. In the matching test
            // it carries the installed version, 1.0.6.
            m_remote.Register<ZPackage>("Jalvozo_VersionCheck", (_, pkg) => m_versionReceived = pkg.ReadString());
            m_peer = m_net.Connect(local);
            var pkg = new ZPackage();
            pkg.Write(remoteVersion);
            m_remote.Invoke("Jalvozo_VersionCheck", pkg);
            // One 0.1 s run lets the game handle the remote's version. Then the remote Update
            // processes what the game sent back.
            GameLoop.Advance(0.1f);
            m_remote.Update();
        }

        [Fact]
        public void ServerKeepsAPeerOfTheSameVersionUntilItDisconnects()
        {
            Handshake(true, "1.0.6");

            Assert.Equal("1.0.6", m_versionReceived);
            Assert.Contains(m_peer, m_net.m_peers);
            Assert.True(m_remote.m_socket.IsConnected());
            // A matching version puts the peer's rpc in ValidatedPeers, and Disconnect must take
            // it out again.
            Assert.Contains(m_peer.m_rpc, RpcHandlers.ValidatedPeers);

            m_net.Disconnect(m_peer);
            Assert.DoesNotContain(m_peer.m_rpc, RpcHandlers.ValidatedPeers);
        }

        [Fact]
        public void ServerDisconnectsAPeerOfAnotherVersion()
        {
            Handshake(true, "1.0.5");

            Assert.DoesNotContain(m_peer, m_net.m_peers);
            Assert.False(m_remote.m_socket.IsConnected());
            Assert.DoesNotContain(m_peer.m_rpc, RpcHandlers.ValidatedPeers);
        }

        [Fact]
        public void ClientOfAnotherVersionLeavesAndTheStartScreenSaysWhy()
        {
            // As a client with 1.0.6 installed against 1.1.0, the game must leave, and the reason
            // must reach the start screen built below.
            Handshake(false, "1.1.0");

            Assert.DoesNotContain(m_peer, m_net.m_peers);
            Assert.False(m_remote.m_socket.IsConnected());

            // The start screen comes up with the failure panel hidden.
            var menu = new GameObject("StartScreen");
            var panel = new GameObject("ConnectionFailed");
            panel.transform.SetParent(menu.transform, false);
            panel.SetActive(false);
            var startup = menu.AddComponent<FejdStartup>();
            startup.m_connectionFailedPanel = panel;
            startup.m_connectionFailedError = panel.AddComponent<TextMeshProUGUI>();
            // One frame lets FejdStartup show the stored connection error on its panel.
            GameLoop.Advance(0.02f);
            try
            {
                Assert.True(panel.activeSelf);
                Assert.Equal("Disconnected from the server\nJalvozo installed: 1.0.6, needed: 1.1.0", startup.m_connectionFailedError.text);
                // Auto-size range that must be set on the error text when the message is shown.
                Assert.Equal(15f, startup.m_connectionFailedError.fontSizeMin);
                Assert.Equal(25f, startup.m_connectionFailedError.fontSizeMax);
            }
            finally
            {
                UnityEngine.Object.Destroy(menu);
                GameLoop.Advance(0.02f);
            }
        }
    }
}
