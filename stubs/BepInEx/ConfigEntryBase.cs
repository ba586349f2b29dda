// Stand-in for BepInEx (not available from a registry): ConfigEntryBase, the untyped side of a config entry.
using System;
using System.Runtime.CompilerServices;
using BepInEx.Logging;

namespace BepInEx.Configuration
{
    public abstract class ConfigEntryBase
    {
        private static readonly ManualLogSource Log = Logger.CreateLogSource("BepInEx");

        protected ConfigEntryBase(ConfigFile configFile, ConfigDefinition definition, Type settingType, object defaultValue, ConfigDescription description)
        {
            // This stub checks nothing here, whereas BepInEx throws ArgumentNullException for a
            // null file, definition or type, and ArgumentException when AcceptableValues has a
            // different value type.
            ConfigFile = configFile;
            Definition = definition;
            SettingType = settingType;
            DefaultValue = defaultValue;
            Description = description ?? new ConfigDescription(string.Empty);
        }

        public ConfigFile ConfigFile { get; }

        public ConfigDefinition Definition { get; }

        public ConfigDescription Description { get; }

        public Type SettingType { get; }

        public object DefaultValue { get; }

        public abstract object BoxedValue { get; set; }

        /// <summary>
        /// BepInEx declares SettingChanged on ConfigEntry&lt;T&gt;, not on this base class.
        /// </summary>
        public event EventHandler SettingChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSerializedValue()
        {
            return ConfigValueConverter.Serialize(BoxedValue, SettingType);
        }

        public void SetSerializedValue(string value)
        {
            if (TryParse(value, out object parsed))
            {
                BoxedValue = parsed;
            }
        }

        // Parses file text into a value of SettingType; a failure is logged as a warning.
        internal bool TryParse(string text, out object value)
        {
            try
            {
                value = ConfigValueConverter.Deserialize(text, SettingType);
                return true;
            }
            catch (Exception ex)
            {
                Log.LogWarning($"Config value of setting \"{Definition.Section}.{Definition.Key}\" could not be parsed and will be ignored. Reason: {ex.Message}; Value: {text}");
                value = null;
                return false;
            }
        }

        // Called by ConfigEntry<T> after its value has changed.
        internal void OnSettingChanged()
        {
            SettingChanged?.Invoke(this, EventArgs.Empty);
            ConfigFile?.OnSettingChanged(this);
        }
    }
}
