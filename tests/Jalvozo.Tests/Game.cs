using System.IO;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jalvozo.Tests
{
    /// <summary>
    /// One plugin per process, as BepInEx loads it: the first test to ask starts it and the game's scene.
    /// </summary>
    internal static class Game
    {
        internal static readonly string ConfigPath = Path.Combine(Path.GetTempPath(), "jalvozo-tests-" + System.Environment.ProcessId);

        static Game()
        {
            Host.LoadPlugin(ConfigPath);
            Host.StartGame();
            GameLoop.Advance(0.1f);
        }

        internal static string ConfigFile => Path.Combine(ConfigPath, "ValriLio.Jalvozo.cfg");

        internal static void Start()
        {
        }
    }
}
