/*
 * Tests the plugin's server-synchronized configuration and its config file watcher. PluginConfig
 * reaches the plugin's private lock entry by reflection and PieceManager's entries for one piece
 * through Bind. SyncedConfigTests links a second game over loopback sockets, as server or client,
 * with its own matching ConfigSync. It checks which values cross, when the lock reverts a client's
 * change, and what the client's file keeps. ConfigReloadTests writes the config file directly and
 * waits in real time for the watcher to apply, skip or warn. Both Dispose methods reset the shared
 * plugin state.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using BepInEx;
using BepInEx.Configuration;
using Example;
using HarmonyLib;
using ServerSync;
using UnityEngine;
using Xunit;
using Toggle = Jalvozo.JalvozoPlugin.Toggle;

namespace Jalvozo.Tests
{
    internal static class PluginConfig
    {
        // The piece whose entries, written by PieceManager, the tests change.
        internal const string Piece = "STA_LargeTree3";

        /// <summary>
        /// GetValue(null) reads a static field, so there is one lock entry for the whole plugin.
        /// </summary>
        internal static ConfigEntry<Toggle> Lock =>
            (ConfigEntry<Toggle>)AccessTools.Field(typeof(JalvozoPlugin), "_serverConfigLocked").GetValue(null);

        // PieceManager's entries of the piece, bound already: Bind gives them back.
        internal static ConfigEntry<string> PieceEntry(string key) =>
            ((ConfigFile)AccessTools.Property(typeof(BaseUnityPlugin), "Config").GetValue(Host.Plugin))
            .Bind(Piece, key, string.Empty);
    }

    /// <summary>
    /// The plugin's ConfigSync and a second game's (its own config and ConfigSync, then its network), joined by
    /// loopback sockets. Two more entries are bound through the plugin's own config(): one synchronized, one not.
    /// The other game also has a piece's entries, as PieceManager writes them.
    /// </summary>
    public class SyncedConfigTests : IDisposable
    {
        /// <summary>
        /// These are static, so the two test entries are bound once per process and every test sees
        /// the same ones; Dispose sets them back to 10.
        /// </summary>
        private static readonly ConfigEntry<int> s_synced;
        private static readonly ConfigEntry<int> s_local;
        private OtherGame m_other;

        // Runs before the first test's other game wakes.
        static SyncedConfigTests()
        {
            s_synced = Bind("Synced", true);
            s_local = Bind("Local", false);
        }

        public void Dispose()
        {
            if (m_other != null)
            {
                // The other game's ZNet is destroyed and 0.04 s advanced first, so the values
                // reset below are not then replaced by the other game's.
                UnityEngine.Object.Destroy(m_other.Net.gameObject);
                GameLoop.Advance(0.04f);
            }

            ZNet.instance.m_isServer = false;
            ZNet.instance.m_localPlayerIsAdmin = false;
            PluginConfig.Lock.Value = Toggle.On;
            PluginConfig.PieceEntry("Crafting Costs").Value = "CreditobancarioBronce:1:True";
            s_synced.Value = 10;
            s_local.Value = 10;
        }

        private static ConfigEntry<int> Bind(string key, bool synchronized)
        {
            Game.Start();
            // The plugin has more than one private method named config. The overload whose fourth
            // parameter is a string description is made generic for int and called with section 2
            // - Tests, a default of 10 and the synchronized flag.
            MethodInfo config = typeof(JalvozoPlugin).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(method => method.Name == "config" && method.GetParameters()[3].ParameterType == typeof(string));
            return (ConfigEntry<int>)config.MakeGenericMethod(typeof(int))
                .Invoke(Host.Plugin, new object[] { "2 - Tests", key, 10, "A test entry.", synchronized });
        }

        [Fact]
        public void ClientTakesTheServersValuesAndALockedEntryReturnsToThem()
        {
            // The other game is a locked server on the same version, with 42 for its entries.
            m_other = new OtherGame(true, "1.0.6", Toggle.On, 42);

            Assert.Equal(42, s_synced.Value);
            // Local stays at 10 because this side bound it as not synchronized.
            Assert.Equal(10, s_local.Value);
            s_synced.Value = 5;
            PluginConfig.Lock.Value = Toggle.Off;
            // Under the lock, the client's change is replaced by the server's 42, and the lock
            // entry itself goes back to On.
            Assert.Equal(42, s_synced.Value);
            Assert.Equal(Toggle.On, PluginConfig.Lock.Value);
        }

        [Fact]
        public void APiecesCostAndStationFollowTheServerAndOnlyAnAdminChangesThemUnderTheLock()
        {
            m_other = new OtherGame(true, "1.0.6", Toggle.On, 42);
            Piece piece = ZNetScene.instance.GetPrefab(PluginConfig.Piece).GetComponent<Piece>();
            ConfigEntry<string> costs = PluginConfig.PieceEntry("Crafting Costs");

            // These are the other game's piece defaults from OtherGame, not this plugin's
            // ForjaEstelar and bronze credit.
            Assert.Equal("piece_workbench", piece.m_craftingStation.name);
            Assert.Equal(("Stone", 3, false), Cost(piece));
            costs.Value = "Coal:2:True";
            Assert.Equal(("Stone", 3, false), Cost(piece));
            ZNet.instance.m_localPlayerIsAdmin = true;
            // The first assignment was reverted to the server's value, so setting the same text
            // again is a real change; as admin it is kept.
            costs.Value = "Coal:2:True";
            Assert.Equal(("Coal", 2, true), Cost(piece));
        }

        [Fact]
        public void TheServersValuesStayOutOfTheClientsFileAndGoWhenItLeaves()
        {
            m_other = new OtherGame(true, "1.0.6", Toggle.Off, 42);
            Piece piece = ZNetScene.instance.GetPrefab(PluginConfig.Piece).GetComponent<Piece>();
            Assert.Equal(42, s_synced.Value);
            // The received 42 lives only in memory; the file still holds the local 10.
            Assert.Contains("Synced = 10", File.ReadAllText(Game.ConfigFile));

            UnityEngine.Object.Destroy(m_other.Net.gameObject);
            m_other = null;
            GameLoop.Advance(0.04f);

            // Once the server is gone, every entry returns to this game's own values, including
            // lock, station and cost.
            Assert.Equal(10, s_synced.Value);
            Assert.Equal(Toggle.On, PluginConfig.Lock.Value);
            Assert.Equal("ForjaEstelar", piece.m_craftingStation.name);
            Assert.Equal(("CreditobancarioBronce", 1, true), Cost(piece));
            Assert.Contains("Synced = 10", File.ReadAllText(Game.ConfigFile));
        }

        private static (string, int, bool) Cost(Piece piece)
        {
            Piece.Requirement cost = Assert.Single(piece.m_resources);
            return (cost.m_resItem.name, cost.m_amount, cost.m_recover);
        }

        [Fact]
        public void UnlockedConfigKeepsAClientsChange()
        {
            m_other = new OtherGame(true, "1.0.6", Toggle.Off, 42);

            Assert.Equal(Toggle.Off, PluginConfig.Lock.Value);
            Assert.Equal(42, s_synced.Value);
            s_synced.Value = 5;
            Assert.Equal(5, s_synced.Value);
        }

        [Fact]
        public void ServerNeverSendsAnEntryThatIsNotSynchronized()
        {
            ZNet.instance.m_isServer = true;
            s_synced.Value = 42;
            s_local.Value = 42;
            m_other = new OtherGame(false, "1.0.6", Toggle.Off, 1);

            Assert.Equal(Toggle.On, m_other.Lock.Value);
            Assert.Equal(42, m_other.Synced.Value);
            // Local arrives as 1: the client syncs it, but this server bound it as not
            // synchronized and sends nothing for it.
            Assert.Equal(1, m_other.Local.Value);
        }

        [Fact]
        public void ServerRefusesAClientBelowTheMinimumVersion()
        {
            ZNet.instance.m_isServer = true;
            s_synced.Value = 42;
            m_other = new OtherGame(false, "1.0.5", Toggle.Off, 1);

            Assert.Empty(m_other.Net.m_peers);
            Assert.DoesNotContain(m_other.HostPeer, ZNet.instance.m_peers);
            // No peer remains on either side and nothing was received, so the client keeps its 1.
            Assert.Equal(1, m_other.Synced.Value);
        }

        /// <summary>
        /// A second game with this plugin's entries (all synchronized on its side), joined to this one.
        /// </summary>
        internal sealed class OtherGame
        {
            internal readonly ConfigEntry<Toggle> Lock;
            internal readonly ConfigEntry<int> Synced;
            internal readonly ConfigEntry<int> Local;
            internal readonly ZNet Net;
            internal readonly ZNetPeer HostPeer;

            internal OtherGame(bool isServer, string version, Toggle locked, int value)
            {
                // A separate file under a -other folder keeps the second game off this game's
                // config. With SaveOnConfigSet off, setting its values does not write its file.
                var config = new ConfigFile(Path.Combine(Game.ConfigPath + "-other", "ValriLio.Jalvozo.cfg"), false)
                    { SaveOnConfigSet = false };
                // Uses the plugin's identifier so the two ConfigSync instances pair up. The
                // current and minimum versions are both set to the given version.
                var sync = new ConfigSync("ValriLio.Jalvozo")
                    { DisplayName = "Jalvozo", CurrentVersion = version, MinimumRequiredVersion = version };
                Lock = config.Bind("1 - General", "Lock Configuration", locked);
                Synced = config.Bind("2 - Tests", "Synced", value);
                Local = config.Bind("2 - Tests", "Local", value);
                sync.AddConfigEntry(Lock);
                // Lock is both a synchronized entry and the locking entry, whose On value makes a
                // client's changes revert.
                sync.AddLockingConfigEntry(Lock);
                sync.AddConfigEntry(Synced);
                sync.AddConfigEntry(Local);
                sync.AddConfigEntry(config.Bind(PluginConfig.Piece, "Crafting Station", "piece_workbench"));
                sync.AddConfigEntry(config.Bind(PluginConfig.Piece, "Crafting Costs", "Stone:3:False"));

                Net = new GameObject("OtherGame").AddComponent<ZNet>();
                Net.m_isServer = isServer;
                (LoopbackSocket hostEnd, LoopbackSocket otherEnd) = LoopbackSocket.CreatePair("this game", "other game");
                // The peer for this game's end is kept so a test can check whether this game still
                // lists it.
                HostPeer = ZNet.instance.Connect(hostEnd);
                Net.Connect(otherEnd);
                // A tenth of a second of game loop lets the two sides connect and exchange values
                // before the test reads them.
                GameLoop.Advance(0.1f);
            }
        }
    }

    /// <summary>
    /// The plugin's watcher on its config file. File events come on a thread-pool thread and run on the game loop,
    /// so the tests advance the loop in real time.
    /// </summary>
    public class ConfigReloadTests : IDisposable
    {
        /// <summary>
        /// The file as it stood when each test began. It is used to write changed copies and, after
        /// a deletion, to put the file back.
        /// </summary>
        private readonly string m_text;

        public ConfigReloadTests()
        {
            Game.Start();
            // Pending file events are handled and the last reload is more than a second old.
            WaitFor(() => false, 1.2);
            m_text = File.ReadAllText(Game.ConfigFile);
        }

        public void Dispose()
        {
            PluginConfig.Lock.Value = Toggle.On;
        }

        /// <summary>
        /// Each pass advances the game loop 0.02 s and sleeps 10 ms, until the condition holds or
        /// the wall-clock deadline passes. The condition is tested once more at the end, so a
        /// change in the last pass still counts.
        /// </summary>
        private static bool WaitFor(Func<bool> condition, double seconds = 5)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
            {
                GameLoop.Advance(0.02f);
                Thread.Sleep(10);
            }

            return condition();
        }

        /// <summary>
        /// Assumes the snapshot holds Lock Configuration = On; otherwise Replace changes nothing
        /// and the original text is written back.
        /// </summary>
        private void WriteLock(string value) =>
            File.WriteAllText(Game.ConfigFile, m_text.Replace("Lock Configuration = On", "Lock Configuration = " + value));

        [Fact]
        public void AChangeOnDiskReachesTheEntry()
        {
            WriteLock("Off");

            Assert.True(WaitFor(() => PluginConfig.Lock.Value == Toggle.Off));
        }

        [Fact]
        public void AChangeWithinASecondOfTheLastReloadIsSkipped()
        {
            WriteLock("Off");
            Assert.True(WaitFor(() => PluginConfig.Lock.Value == Toggle.Off));

            // This write lands within a second of the first reload, so even after 1.5 s the entry
            // stays Off.
            WriteLock("On");
            WaitFor(() => false, 1.5);
            Assert.Equal(Toggle.Off, PluginConfig.Lock.Value);
        }

        [Fact]
        public void AServersChangeOnDiskReachesAJoinedClient()
        {
            ZNet.instance.m_isServer = true;
            var client = new SyncedConfigTests.OtherGame(false, "1.0.6", Toggle.On, 1);
            try
            {
                WriteLock("Off");

                Assert.True(WaitFor(() => client.Lock.Value == Toggle.Off));
            }
            finally
            {
                UnityEngine.Object.Destroy(client.Net.gameObject);
                GameLoop.Advance(0.04f);
                ZNet.instance.m_isServer = false;
            }
        }

        [Fact]
        public void ADeletedFileOnlyLogsAWarning()
        {
            // The warning goes to the console, so Console.Out is redirected into a StringWriter
            // and restored in finally.
            TextWriter console = Console.Out;
            var log = new StringWriter();
            Console.SetOut(log);
            try
            {
                WriteLock("Off");
                File.Delete(Game.ConfigFile);
                Assert.True(WaitFor(() => log.ToString().Contains("Config file does not exist. Skipping reload.")));
                // A short extra wait shows the file is not recreated, and that the Off written
                // just before the delete never took effect.
                WaitFor(() => false, 0.1);
                Assert.False(File.Exists(Game.ConfigFile));
                Assert.Equal(Toggle.On, PluginConfig.Lock.Value);
            }
            finally
            {
                Console.SetOut(console);
                File.WriteAllText(Game.ConfigFile, m_text);
            }
        }
    }
}
