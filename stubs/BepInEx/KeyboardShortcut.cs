// Stand-in for BepInEx (not available from a registry): KeyboardShortcut (main key plus modifier keys).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace BepInEx.Configuration
{
    /// <summary>
    /// BepInEx's KeyboardShortcut also has IsDown, IsPressed and IsUp to poll the keys; this stub
    /// has none of them.
    /// </summary>
    public struct KeyboardShortcut : IEquatable<KeyboardShortcut>
    {
        public static readonly KeyboardShortcut Empty = new KeyboardShortcut(KeyCode.None);

        private readonly KeyCode[] _modifiers;

        public KeyboardShortcut(KeyCode mainKey, params KeyCode[] modifiers)
        {
            MainKey = mainKey;
            // The modifiers are a set: None, the main key itself and repeats are dropped.
            _modifiers = modifiers == null
                ? Array.Empty<KeyCode>()
                : modifiers.Where(k => k != KeyCode.None && k != mainKey).Distinct().ToArray();
        }

        public KeyCode MainKey { get; }

        public IEnumerable<KeyCode> Modifiers => _modifiers ?? Array.Empty<KeyCode>();

        public string Serialize()
        {
            return string.Join(" + ", new[] { MainKey }.Concat(Modifiers));
        }

        public static KeyboardShortcut Deserialize(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return Empty;
            }

            List<KeyCode> keys = new List<KeyCode>();
            // This stub splits only on '+' and turns a bad name into Empty without a message,
            // whereas BepInEx also splits on spaces and commas and logs an error.
            foreach (string part in text.Split('+'))
            {
                string name = part.Trim();
                if (name.Length == 0)
                {
                    continue;
                }

                if (!Enum.TryParse(name, true, out KeyCode key) || !Enum.IsDefined(typeof(KeyCode), key))
                {
                    return Empty;
                }

                keys.Add(key);
            }

            if (keys.Count == 0)
            {
                return Empty;
            }

            return new KeyboardShortcut(keys[0], keys.Skip(1).ToArray());
        }

        public override string ToString() => Serialize();

        public bool Equals(KeyboardShortcut other)
        {
            if (MainKey != other.MainKey)
            {
                return false;
            }

            HashSet<KeyCode> mine = new HashSet<KeyCode>(Modifiers);
            return mine.SetEquals(other.Modifiers);
        }

        public override bool Equals(object obj) => obj is KeyboardShortcut other && Equals(other);

        public override int GetHashCode()
        {
            // Order-independent, so equal modifier sets in any order hash the same.
            int hash = (int)MainKey * 397;
            foreach (KeyCode modifier in Modifiers)
            {
                hash ^= ((int)modifier + 1) * 7919;
            }

            return hash;
        }
    }
}
