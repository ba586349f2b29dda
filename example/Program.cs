using System;
using System.IO;
using BepInEx;
using UnityEngine;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            Host.LoadPlugin(Paths.ConfigPath);
            Host.StartGame();
            GameLoop.Advance(2f);

            string configFile = Path.Combine(Paths.ConfigPath, "ValriLio.Jalvozo.cfg");
            Console.WriteLine();
            Console.WriteLine($"Config file {configFile}:");
            Console.WriteLine(File.ReadAllText(configFile));
        }
    }
}
