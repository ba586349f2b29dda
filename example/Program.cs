/*
 * Runs the example from start to finish: it creates the plugin, starts the game's scene objects
 * and calls GameLoop.Advance(2f). It then prints how many pieces in the local player's build table
 * have a station, costs and an icon, the localized tab labels, and the text of the config file.
 */
using System;
using System.IO;
using System.Linq;
using BepInEx;
using UnityEngine;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            // Passes the current config folder back in, so the config file read below lies in that
            // same folder.
            Host.LoadPlugin(Paths.ConfigPath);
            Host.StartGame();
            GameLoop.Advance(2f);

            PieceTable table = Player.m_localPlayer.m_buildPieces;
            int complete = table.m_pieces.Select(prefab => prefab.GetComponent<Piece>())
                .Count(piece => piece.m_craftingStation != null && piece.m_resources.Length > 0 && piece.m_icon != null);
            Console.WriteLine();
            Console.WriteLine($"Starwarshammer's build table: {table.m_pieces.Count} pieces, {complete} with station, costs " +
                              $"and icon; tabs: {string.Join(", ", table.m_categoryLabels.Select(Localization.instance.Localize))}");

            string configFile = Path.Combine(Paths.ConfigPath, "ValriLio.Jalvozo.cfg");
            Console.WriteLine();
            Console.WriteLine($"Config file {configFile}:");
            Console.WriteLine(File.ReadAllText(configFile));
        }
    }
}
