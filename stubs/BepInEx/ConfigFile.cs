// Stand-in for BepInEx (not available from a registry): ConfigFile, the .cfg file and its bound entries.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace BepInEx.Configuration
{
    /// <summary>
    /// Unlike BepInEx's ConfigFile, this one is not an IDictionary of its entries, and Save writes
    /// no header naming the owning plugin.
    /// </summary>
    public class ConfigFile
    {
        private static readonly Encoding FileEncoding = new UTF8Encoding(false);

        private readonly object _sync = new object();

        // Entries bound so far, by (section, key).
        private readonly Dictionary<(string Section, string Key), ConfigEntryBase> _entries =
            new Dictionary<(string Section, string Key), ConfigEntryBase>();

        // Values read from the file that no entry has bound yet, by (section, key).
        private readonly Dictionary<(string Section, string Key), string> _orphanedValues =
            new Dictionary<(string Section, string Key), string>();

        // Above zero while Reload applies values; entry changes then do not save the file.
        private int _saveSuspended;

        public ConfigFile(string configPath, bool saveOnInit)
        {
            if (configPath == null)
            {
                throw new ArgumentNullException(nameof(configPath));
            }

            ConfigFilePath = configPath;

            string directory = Path.GetDirectoryName(configPath);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }

            if (File.Exists(configPath))
            {
                foreach (KeyValuePair<(string Section, string Key), string> pair in ReadFile())
                {
                    _orphanedValues[pair.Key] = pair.Value;
                }
            }
            else if (saveOnInit)
            {
                Save();
            }
        }

        public event EventHandler<SettingChangedEventArgs> SettingChanged;

        public event EventHandler ConfigReloaded;

        public string ConfigFilePath { get; }

        public bool SaveOnConfigSet { get; set; } = true;

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription = null)
        {
            // This stub checks only for nulls, whereas BepInEx also throws ArgumentException for a
            // type its converter cannot handle and for a section or key containing characters such
            // as = or [.
            if (section == null)
            {
                throw new ArgumentNullException(nameof(section));
            }

            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            (string Section, string Key) id = (section, key);
            ConfigEntry<T> entry;
            lock (_sync)
            {
                if (_entries.TryGetValue(id, out ConfigEntryBase existing))
                {
                    if (existing is ConfigEntry<T> typed)
                    {
                        return typed;
                    }

                    // This stub throws InvalidOperationException for a different type, whereas
                    // BepInEx casts the existing entry, which gives InvalidCastException.
                    throw new InvalidOperationException(
                        $"The setting [{section}] {key} is already bound with type {existing.SettingType.Name}, not {typeof(T).Name}.");
                }

                entry = new ConfigEntry<T>(this, new ConfigDefinition(section, key), defaultValue, configDescription);
                if (_orphanedValues.TryGetValue(id, out string text))
                {
                    // This stub takes the file value without raising events, whereas BepInEx
                    // applies it through SetSerializedValue, which can raise the file's
                    // SettingChanged.
                    entry.LoadInitialValue(text);
                    _orphanedValues.Remove(id);
                }

                _entries[id] = entry;
            }

            if (SaveOnConfigSet)
            {
                Save();
            }

            return entry;
        }

        public void Save()
        {
            lock (_sync)
            {
                string text = BuildFileText();
                string directory = Path.GetDirectoryName(ConfigFilePath);
                if (!string.IsNullOrEmpty(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                File.WriteAllText(ConfigFilePath, text, FileEncoding);
            }
        }

        public void Reload()
        {
            Dictionary<(string Section, string Key), string> values = ReadFile();
            List<KeyValuePair<ConfigEntryBase, string>> toApply = new List<KeyValuePair<ConfigEntryBase, string>>();
            lock (_sync)
            {
                _orphanedValues.Clear();
                foreach (KeyValuePair<(string Section, string Key), string> pair in values)
                {
                    if (_entries.TryGetValue(pair.Key, out ConfigEntryBase entry))
                    {
                        toApply.Add(new KeyValuePair<ConfigEntryBase, string>(entry, pair.Value));
                    }
                    else
                    {
                        _orphanedValues[pair.Key] = pair.Value;
                    }
                }
            }

            // Events are raised outside the lock; saving stays off until every value is applied.
            Interlocked.Increment(ref _saveSuspended);
            try
            {
                foreach (KeyValuePair<ConfigEntryBase, string> pair in toApply)
                {
                    pair.Key.SetSerializedValue(pair.Value);
                }
            }
            finally
            {
                Interlocked.Decrement(ref _saveSuspended);
            }

            ConfigReloaded?.Invoke(this, EventArgs.Empty);
        }

        // Called by an entry after its value has changed.
        internal void OnSettingChanged(ConfigEntryBase changedSetting)
        {
            SettingChanged?.Invoke(this, new SettingChangedEventArgs(changedSetting));
            if (SaveOnConfigSet && Volatile.Read(ref _saveSuspended) == 0)
            {
                Save();
            }
        }

        private Dictionary<(string Section, string Key), string> ReadFile()
        {
            Dictionary<(string Section, string Key), string> values = new Dictionary<(string Section, string Key), string>();
            string section = null;
            foreach (string rawLine in File.ReadAllLines(ConfigFilePath, FileEncoding))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal))
                {
                    continue;
                }

                if (line.StartsWith("[", StringComparison.Ordinal) && line.EndsWith("]", StringComparison.Ordinal))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }

                int equals = line.IndexOf('=');
                // This stub drops settings that come before any section header, whereas BepInEx
                // files them under the empty section name.
                if (equals < 0 || section == null)
                {
                    // Not a setting, or a setting outside any section: ignored.
                    continue;
                }

                string key = line.Substring(0, equals).Trim();
                if (key.Length == 0)
                {
                    continue;
                }

                values[(section, key)] = line.Substring(equals + 1).Trim();
            }

            return values;
        }

        // Must be called with _sync held.
        private string BuildFileText()
        {
            StringBuilder text = new StringBuilder();
            IEnumerable<string> sections = _entries.Keys.Select(id => id.Section)
                .Concat(_orphanedValues.Keys.Select(id => id.Section))
                .Distinct()
                .OrderBy(s => s, StringComparer.Ordinal);

            bool firstSection = true;
            foreach (string section in sections)
            {
                if (!firstSection)
                {
                    text.AppendLine();
                }

                firstSection = false;
                text.AppendLine("[" + section + "]");

                IEnumerable<string> keys = _entries.Keys.Where(id => id.Section == section).Select(id => id.Key)
                    .Concat(_orphanedValues.Keys.Where(id => id.Section == section).Select(id => id.Key))
                    .OrderBy(k => k, StringComparer.Ordinal);

                foreach (string key in keys)
                {
                    text.AppendLine();
                    if (_entries.TryGetValue((section, key), out ConfigEntryBase entry))
                    {
                        AppendEntry(text, entry);
                    }
                    else
                    {
                        text.AppendLine(key + " = " + _orphanedValues[(section, key)]);
                    }
                }
            }

            return text.ToString();
        }

        private static void AppendEntry(StringBuilder text, ConfigEntryBase entry)
        {
            ConfigDescription description = entry.Description;
            if (!string.IsNullOrEmpty(description.Description))
            {
                foreach (string line in description.Description.Replace("\r\n", "\n").Split('\n'))
                {
                    text.AppendLine("## " + line);
                }
            }

            text.AppendLine("# Setting type: " + entry.SettingType.Name);
            text.AppendLine("# Default value: " + ConfigValueConverter.Serialize(entry.DefaultValue, entry.SettingType));
            // This stub writes no acceptable-values line for an enum setting without
            // AcceptableValues, whereas BepInEx lists the enum's names there.
            if (description.AcceptableValues != null)
            {
                text.AppendLine(description.AcceptableValues.ToDescriptionString());
            }

            text.AppendLine(entry.Definition.Key + " = " + entry.GetSerializedValue());
        }
    }
}
