// Stand-in for BepInEx (not available from a registry): the Paths class (config folder only).
using System.IO;

namespace BepInEx
{
    public static class Paths
    {
        // The host (a test or an example program) sets this before plugins are created.
        public static string ConfigPath { get; set; } =
            Path.Combine(Directory.GetCurrentDirectory(), "BepInEx", "config");
    }
}
