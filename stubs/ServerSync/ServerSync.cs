// Stand-in for the ServerSync library (not available from a registry): configuration entries that a server
// synchronizes to its clients, and the lock that keeps them.
using System;
using System.Collections.Generic;
using System.Linq;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;

namespace ServerSync
{
    public abstract class SyncedEntry
    {
        internal abstract ConfigEntryBase BaseConfig { get; }

        public bool SynchronizedConfig { get; set; } = true;
    }

    public class SyncedConfigEntry<T> : SyncedEntry
    {
        internal SyncedConfigEntry(ConfigEntry<T> sourceConfig)
        {
            SourceConfig = sourceConfig;
        }

        public ConfigEntry<T> SourceConfig { get; }

        internal override ConfigEntryBase BaseConfig => SourceConfig;
    }

    /// <summary>
    /// On each connection the client sends its version; the server refuses a client below MinimumRequiredVersion
    /// and otherwise answers with its version, its lock state and the values of its synchronized entries, which the
    /// client applies (and refuses a server below its own minimum); later changes of the server's entries and lock
    /// reach its clients the same way. While the server's lock is on, a client that is not admin puts a synchronized
    /// entry it changed back to the server's value. The player's own values stay in the client's file and come back
    /// when it leaves the server.
    /// </summary>
    public class ConfigSync
    {
        private static readonly ManualLogSource Log = Logger.CreateLogSource("ServerSync");
        private static readonly List<ConfigSync> s_configSyncs = new List<ConfigSync>();
        // The player's own values of the entries that hold a server's value; config files save these.
        private static readonly Dictionary<ConfigEntryBase, string> s_localValues = new Dictionary<ConfigEntryBase, string>();

        private readonly List<SyncedEntry> m_entries = new List<SyncedEntry>();
        private readonly Dictionary<SyncedEntry, string> m_serverValues = new Dictionary<SyncedEntry, string>();
        private ConfigEntryBase m_lockingEntry;
        // The game this belongs to: the first ZNet that wakes after it was made, as a game loads its plugins first.
        private ZNet m_net;
        // On a client, the connection to the server whose values it holds.
        private ZRpc m_server;
        private bool m_serverLocked;
        private bool m_applying;

        static ConfigSync()
        {
            var harmony = new Harmony("ServerSync");
            harmony.Patch(AccessTools.Method(typeof(ZNet), nameof(ZNet.Awake)),
                postfix: new HarmonyMethod(typeof(ConfigSync), nameof(AttachToGame)));
            harmony.Patch(AccessTools.Method(typeof(ZNet), nameof(ZNet.OnNewConnection)),
                postfix: new HarmonyMethod(typeof(ConfigSync), nameof(RegisterConnection)));
            harmony.Patch(AccessTools.Method(typeof(ZNet), nameof(ZNet.Disconnect)),
                postfix: new HarmonyMethod(typeof(ConfigSync), nameof(LeaveServer)));
            harmony.Patch(AccessTools.Method(typeof(ConfigEntryBase), nameof(ConfigEntryBase.GetSerializedValue)),
                postfix: new HarmonyMethod(typeof(ConfigSync), nameof(KeepLocalValue)));
        }

        public ConfigSync(string name)
        {
            Name = name;
            s_configSyncs.Add(this);
        }

        public string Name { get; }
        public string DisplayName { get; set; }
        public string CurrentVersion { get; set; }
        public string MinimumRequiredVersion { get; set; }

        private string RpcName => Name + " ConfigSync";

        private bool IsLocked => m_server != null && m_server.m_socket.IsConnected() && m_serverLocked &&
                                 !m_net.LocalPlayerIsAdminOrHost();

        public SyncedConfigEntry<T> AddConfigEntry<T>(ConfigEntry<T> configEntry)
        {
            var synced = new SyncedConfigEntry<T>(configEntry);
            m_entries.Add(synced);
            configEntry.SettingChanged += (_, _) => OnLocalChange(synced);
            return synced;
        }

        public void AddLockingConfigEntry<T>(ConfigEntry<T> lockingConfig) where T : IConvertible
        {
            m_lockingEntry = lockingConfig;
            lockingConfig.SettingChanged += (_, _) => SendToClients(Array.Empty<SyncedEntry>());
        }

        private static void AttachToGame(ZNet __instance)
        {
            foreach (ConfigSync sync in s_configSyncs.Where(sync => sync.m_net is null))
            {
                sync.m_net = __instance;
            }
        }

        private static void RegisterConnection(ZNet __instance, ZNetPeer peer)
        {
            foreach (ConfigSync sync in s_configSyncs.Where(sync => ReferenceEquals(sync.m_net, __instance)))
            {
                peer.m_rpc.Register<ZPackage>(sync.RpcName, sync.RPC_ConfigSync);
                if (!__instance.IsServer())
                {
                    var pkg = new ZPackage();
                    pkg.Write(sync.CurrentVersion ?? string.Empty);
                    peer.m_rpc.Invoke(sync.RpcName, pkg);
                }
            }
        }

        private void RPC_ConfigSync(ZRpc rpc, ZPackage pkg)
        {
            string version = pkg.ReadString();
            if (!string.IsNullOrEmpty(MinimumRequiredVersion) &&
                (!Version.TryParse(version, out Version remote) || remote < Version.Parse(MinimumRequiredVersion)))
            {
                Log.LogWarning($"{DisplayName}: peer {rpc.m_socket.GetHostName()} has version {version}, " +
                               $"at least {MinimumRequiredVersion} is required; disconnecting");
                m_net.Disconnect(m_net.GetPeer(rpc));
                return;
            }

            if (m_net.IsServer())
            {
                SendConfig(rpc, m_entries);
            }
            else
            {
                ApplyConfig(rpc, pkg);
            }
        }

        private void SendToClients(IEnumerable<SyncedEntry> entries)
        {
            if (m_net != null && m_net.IsServer())
            {
                foreach (ZNetPeer peer in m_net.m_peers)
                {
                    SendConfig(peer.m_rpc, entries);
                }
            }
        }

        private void SendConfig(ZRpc rpc, IEnumerable<SyncedEntry> entries)
        {
            SyncedEntry[] synced = entries.Where(entry => entry.SynchronizedConfig).ToArray();
            var pkg = new ZPackage();
            pkg.Write(CurrentVersion ?? string.Empty);
            pkg.Write(m_lockingEntry != null && Convert.ToInt32(m_lockingEntry.BoxedValue) != 0);
            pkg.Write(synced.Length);
            foreach (SyncedEntry entry in synced)
            {
                pkg.Write(entry.BaseConfig.Definition.Section);
                pkg.Write(entry.BaseConfig.Definition.Key);
                pkg.Write(entry.BaseConfig.GetSerializedValue());
            }

            rpc.Invoke(RpcName, pkg);
        }

        private void ApplyConfig(ZRpc rpc, ZPackage pkg)
        {
            m_server = rpc;
            m_serverLocked = pkg.ReadBool();
            for (int count = pkg.ReadInt(); count > 0; count--)
            {
                string section = pkg.ReadString();
                string key = pkg.ReadString();
                string value = pkg.ReadString();
                SyncedEntry entry = m_entries.FirstOrDefault(e => e.SynchronizedConfig &&
                                                                  e.BaseConfig.Definition.Section == section &&
                                                                  e.BaseConfig.Definition.Key == key);
                if (entry != null)
                {
                    m_serverValues[entry] = value;
                    s_localValues.TryAdd(entry.BaseConfig, entry.BaseConfig.GetSerializedValue());
                    SetValue(entry, value);
                }
            }
        }

        private static void LeaveServer(ZNet __instance, ZNetPeer peer)
        {
            foreach (ConfigSync sync in s_configSyncs.Where(sync => ReferenceEquals(sync.m_net, __instance) && sync.m_server == peer.m_rpc))
            {
                sync.m_server = null;
                foreach (SyncedEntry entry in sync.m_serverValues.Keys)
                {
                    if (s_localValues.Remove(entry.BaseConfig, out string value))
                    {
                        sync.SetValue(entry, value);
                    }
                }

                sync.m_serverValues.Clear();
            }
        }

        private static void KeepLocalValue(ConfigEntryBase __instance, ref string __result)
        {
            if (s_localValues.TryGetValue(__instance, out string value))
            {
                __result = value;
            }
        }

        /// <summary>
        /// A server hands the change on to its clients. On a client it is the player's own value, which the server's
        /// value replaces again while the configuration is locked.
        /// </summary>
        private void OnLocalChange(SyncedEntry entry)
        {
            if (m_applying)
            {
                return;
            }

            SendToClients(new[] { entry });
            // Once the old value is removed, GetSerializedValue gives the entry's own new value.
            if (s_localValues.Remove(entry.BaseConfig))
            {
                s_localValues[entry.BaseConfig] = entry.BaseConfig.GetSerializedValue();
            }

            if (IsLocked && m_serverValues.TryGetValue(entry, out string value))
            {
                SetValue(entry, value);
            }
        }

        // Sets a value that does not count as the player's change: the server's, or the player's own given back.
        private void SetValue(SyncedEntry entry, string value)
        {
            m_applying = true;
            try
            {
                entry.BaseConfig.SetSerializedValue(value);
            }
            finally
            {
                m_applying = false;
            }
        }
    }
}
