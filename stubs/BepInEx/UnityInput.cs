// Stand-in for BepInEx (not available from a registry): UnityInput and IInputSystem (key code list only).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace BepInEx
{
    public interface IInputSystem
    {
        IEnumerable<KeyCode> SupportedKeyCodes { get; }
    }

    public static class UnityInput
    {
        public static IInputSystem Current { get; } = new KeyCodeInputSystem();

        private sealed class KeyCodeInputSystem : IInputSystem
        {
            private readonly KeyCode[] _keyCodes = ((KeyCode[])Enum.GetValues(typeof(KeyCode)))
                .Where(k => k != KeyCode.None)
                .Distinct()
                .ToArray();

            public IEnumerable<KeyCode> SupportedKeyCodes => _keyCodes;
        }
    }
}
