/*
 * Checks that the plugin's build pieces reach the game: hammer table membership, cost, crafting
 * station, category tab label, localized name, icon and shader, effect prefabs in the network
 * scene, admin-only gating, and the per-piece config entries. Every test calls Game.Start first.
 * Tests that change language, admin state or config values restore them in finally blocks, because
 * the loaded plugin and scene are shared by all tests in the process.
 */
using System.IO;
using System.Linq;
using BepInEx.Configuration;
using TMPro;
using UnityEngine;
using Xunit;

namespace Jalvozo.Tests
{
    public class BuildPieceTests
    {
        /// <summary>
        /// The table is read from the hammer item's shared data, so it is the one the hammer
        /// offers.
        /// </summary>
        private static PieceTable HammerTable =>
            ObjectDB.instance.GetItemPrefab("Starwarshammer").GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces;

        private static Piece PieceOf(string prefabName) => ZNetScene.instance.GetPrefab(prefabName).GetComponent<Piece>();

        private static CraftingStation Station(string prefabName) => ZNetScene.instance.GetPrefab(prefabName).GetComponent<CraftingStation>();

        private static ItemDrop Item(string prefabName) => ObjectDB.instance.GetItemPrefab(prefabName).GetComponent<ItemDrop>();

        [Fact]
        public void APieceJoinsTheHammerTableWithCostStationTabWordsAndIcon()
        {
            // Game.Start has an empty body; calling it runs Game's static constructor, so the
            // plugin and scene are loaded once for the whole process.
            Game.Start();

            Piece piece = PieceOf("STA_EwookCable");
            PieceTable table = HammerTable;
            Assert.Equal(208, table.m_pieces.Count);
            Assert.Contains(piece.gameObject, table.m_pieces);
            Piece.Requirement cost = Assert.Single(piece.m_resources);
            Assert.Equal((Item("CreditobancarioBronce"), 1, true), (cost.m_resItem, cost.m_amount, cost.m_recover));
            Assert.Equal(Station("ForjaEstelar"), piece.m_craftingStation);
            // m_categoryLabels runs parallel to m_categories, so the piece's label sits at its
            // category's index.
            Assert.Equal("$piecemanager_cat_endor", table.m_categoryLabels[table.m_categories.IndexOf(piece.m_category)]);
            Assert.Equal("Ewok Rope Cable", Localization.instance.Localize(piece.m_name));
            Assert.NotNull(piece.m_icon);
            Assert.Equal("PieceShader", piece.GetComponent<Renderer>().sharedMaterial.shader.name);
        }

        [Fact]
        public void PieceWordsFollowTheLanguageWithEnglishWhereThereIsNoText()
        {
            Game.Start();
            Piece piece = PieceOf("STA_EwookCable");
            try
            {
                Localization.instance.SetupLanguage("Spanish");
                Assert.Equal("Cable de cuerda ewok", Localization.instance.Localize(piece.m_name));
                // German has no text for the piece, so the English name is used.
                Localization.instance.SetupLanguage("German");
                Assert.Equal("Ewok Rope Cable", Localization.instance.Localize(piece.m_name));
            }
            finally
            {
                Localization.instance.SetupLanguage("English");
            }
        }

        /// <summary>
        /// Picks the hammer tabs whose label is one of the plugin's $piecemanager_cat_ labels. The
        /// Hud's tab array is indexed like the label list, and the true argument also finds text
        /// under inactive tabs.
        /// </summary>
        private static TMP_Text[] CustomTabs()
        {
            PieceTable table = HammerTable;
            return Enumerable.Range(0, table.m_categoryLabels.Count)
                .Where(i => table.m_categoryLabels[i].StartsWith("$piecemanager_cat_"))
                .Select(i => Hud.instance.m_pieceCategoryTabs[i].GetComponentInChildren<TMP_Text>(true))
                .ToArray();
        }

        [Fact]
        public void TheBuildMenuShowsTheCategoryTabsInEnglishFromTheStart()
        {
            Game.Start();
            foreach (TMP_Text tab in CustomTabs())
            {
                // Blanking the texts shows that the 0.02 s advance below writes the English names
                // back, rather than the test reading what was already there.
                tab.text = string.Empty;
            }

            GameLoop.Advance(0.02f);
            Assert.Equal(new[] { "Endor", "Utilities", "Plants", "Decorations", "Desert", "Imperium" }, CustomTabs().Select(tab => tab.text));
        }

        [Fact]
        public void CategoryTabsReadInTheSelectedLanguage()
        {
            Game.Start();
            try
            {
                Localization.instance.SetupLanguage("Spanish");
                Assert.Equal(new[] { "Endor", "Utilidades", "Plantas", "Decoraciones", "Desierto", "Imperio" }, CustomTabs().Select(tab => tab.text));
            }
            finally
            {
                Localization.instance.SetupLanguage("English");
            }

            Assert.Equal(new[] { "Endor", "Utilities", "Plants", "Decorations", "Desert", "Imperium" }, CustomTabs().Select(tab => tab.text));
        }

        [Fact]
        public void EffectPrefabsAreInTheNetworkScene()
        {
            Game.Start();

            string[] effects =
            {
                "fx_stawarturrer_addammo", "fx_stawarturrer_fire", "fx_stawarturrer_newtarget", "fx_stawarturrer_reload",
                "sfx_Puerta1Decierto1", "sfx_Puerta1Spaceson", "sfx_Puerta2Spaceson1", "sfx_Puerta3Spaceson2",
                "sfx_golpemetal1", "sfx_golpecristal"
            };
            Assert.All(effects, name => Assert.NotNull(ZNetScene.instance.GetPrefab(name)));
        }

        [Fact]
        public void AnAdminOnlyPieceIsOfferedOnlyToAnAdmin()
        {
            Game.Start();
            PieceTable table = Player.m_localPlayer.m_buildPieces;
            Piece adminOnly = PieceOf("NaveTP");
            try
            {
                // The available list is read only after each UpdateAvailable, so it reflects the
                // admin flag set at that moment.
                table.UpdateAvailable();
                Assert.DoesNotContain(adminOnly, table.m_availablePieces);
                Assert.Contains(PieceOf("STA_EwookCable"), table.m_availablePieces);

                ZNet.instance.m_localPlayerIsAdmin = true;
                table.UpdateAvailable();
                Assert.Contains(adminOnly, table.m_availablePieces);
            }
            finally
            {
                ZNet.instance.m_localPlayerIsAdmin = false;
            }
        }

        [Fact]
        public void ConfigEntriesChangeTheStationAndCosts()
        {
            Game.Start();
            // PieceEntry binds the same section and key as PieceManager, so these are the existing
            // entries.
            ConfigEntry<string> station = PluginConfig.PieceEntry("Crafting Station");
            ConfigEntry<string> costs = PluginConfig.PieceEntry("Crafting Costs");
            Piece piece = PieceOf("STA_LargeTree3");
            try
            {
                station.Value = "piece_workbench";
                Assert.Equal(Station("piece_workbench"), piece.m_craftingStation);

                string text = File.ReadAllText(Game.ConfigFile);
                // Finds the first Crafting Costs line after the [STA_LargeTree3] header and
                // replaces its value up to the line's end. Costs are written as
                // item:amount:recover, separated by commas.
                int at = text.IndexOf("Crafting Costs = ", text.IndexOf("[STA_LargeTree3]"));
                File.WriteAllText(Game.ConfigFile, text.Substring(0, at) + "Crafting Costs = Stone:3:False,Coal:2:True" + text.Substring(text.IndexOf('\n', at)));
                // Reload rereads the file into its entries, so the piece's costs change without
                // any entry being set in code.
                station.ConfigFile.Reload();
                Assert.Equal(new[] { (Item("Stone"), 3, false), (Item("Coal"), 2, true) },
                    piece.m_resources.Select(cost => (cost.m_resItem, cost.m_amount, cost.m_recover)));
                Assert.DoesNotContain("[SUN_Hongo]", text);
            }
            finally
            {
                // Restores the defaults. The costs go back through the entry, because the reload
                // above put the new value into it.
                station.Value = "ForjaEstelar";
                costs.Value = "CreditobancarioBronce:1:True";
            }
        }
    }
}
