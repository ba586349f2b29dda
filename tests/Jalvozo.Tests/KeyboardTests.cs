/*
 * Simulated key presses drive a Control+K KeyboardShortcut through the game loop. The tests check
 * that IsKeyDown is true only on the first frame all its keys are down, that IsKeyHeld stays true
 * while they stay down, and that a missing modifier makes neither true.
 */
using System;
using BepInEx.Configuration;
using UnityEngine;
using Xunit;

namespace Jalvozo.Tests
{
    public class KeyboardTests : IDisposable
    {
        /// <summary>
        /// Static and shared by both tests, so each test has to end with no key pressed.
        /// </summary>
        private static readonly KeyboardShortcut s_shortcut = new KeyboardShortcut(KeyCode.K, KeyCode.LeftControl);

        public KeyboardTests()
        {
            Game.Start();
        }

        public void Dispose()
        {
            // Releasing both keys and running one frame leaves nothing down or just pressed for
            // the next test.
            Input.SetKey(KeyCode.K, false);
            Input.SetKey(KeyCode.LeftControl, false);
            GameLoop.Advance(0.02f);
        }

        [Fact]
        public void ShortcutIsDownOnItsFirstFrameAndHeldWhileAllKeysAre()
        {
            Input.SetKey(KeyCode.LeftControl, true);
            Input.SetKey(KeyCode.K, true);
            GameLoop.Advance(0.02f);
            Assert.True(s_shortcut.IsKeyDown());
            Assert.True(s_shortcut.IsKeyHeld());

            GameLoop.Advance(0.02f);
            Assert.False(s_shortcut.IsKeyDown());
            Assert.True(s_shortcut.IsKeyHeld());

            Input.SetKey(KeyCode.LeftControl, false);
            // No frame runs before this check, so IsKeyHeld is expected to follow the keys at
            // once.
            Assert.False(s_shortcut.IsKeyHeld());
        }

        [Fact]
        public void ShortcutWithAModifierMissingNeverCounts()
        {
            Input.SetKey(KeyCode.K, true);
            GameLoop.Advance(0.02f);

            Assert.False(s_shortcut.IsKeyDown());
            Assert.False(s_shortcut.IsKeyHeld());
        }
    }
}
