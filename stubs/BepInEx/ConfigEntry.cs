// Stand-in for BepInEx (not available from a registry): ConfigEntry<T>, a typed config entry.
using System.Collections.Generic;

namespace BepInEx.Configuration
{
    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        private T _value;

        internal ConfigEntry(ConfigFile configFile, ConfigDefinition definition, T defaultValue, ConfigDescription description)
            : base(configFile, definition, typeof(T), defaultValue, description)
        {
            _value = ClampValue(defaultValue);
        }

        public T Value
        {
            get => _value;
            set
            {
                T newValue = ClampValue(value);
                if (EqualityComparer<T>.Default.Equals(newValue, _value))
                {
                    return;
                }

                _value = newValue;
                OnSettingChanged();
            }
        }

        public override object BoxedValue
        {
            get => _value;
            set => Value = (T)value;
        }

        // Takes the value found in the file when the entry is first bound, without raising events.
        internal void LoadInitialValue(string text)
        {
            if (TryParse(text, out object parsed))
            {
                _value = ClampValue((T)parsed);
            }
        }

        private T ClampValue(T value)
        {
            AcceptableValueBase acceptable = Description.AcceptableValues;
            return acceptable == null ? value : (T)acceptable.Clamp(value);
        }
    }
}
