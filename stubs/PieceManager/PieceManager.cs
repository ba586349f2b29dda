// Stand-in for the PieceManager library (not available from a registry): build pieces loaded from the asset
// bundles embedded in the plugin, their texts, costs, tabs, stations and tools, and material swaps. As the game
// starts (Harmony hooks on ZNetScene.Awake and ObjectDB.Awake) each piece joins the game and its tool's table.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using ItemManager;
using ServerSync;
using UnityEngine;

namespace PieceManager
{
    /// <summary>
    /// This stub's enum has only Misc and Custom, while PieceManager's also names the game's own
    /// tabs, such as Crafting, Building and Furniture.
    /// </summary>
    public enum BuildPieceCategory
    {
        Misc,
        Custom
    }

    public class RequiredItemList
    {
        internal readonly List<(string item, int amount, bool recover)> m_Requirements = new List<(string, int, bool)>();

        public void Add(string itemName, int amount, bool recover) => m_Requirements.Add((itemName, amount, recover));
    }

    public class PieceCategoryList
    {
        internal string m_Custom;
        internal BuildPieceCategory m_Category = BuildPieceCategory.Misc;

        public void Set(string categoryName)
        {
            m_Category = BuildPieceCategory.Custom;
            m_Custom = categoryName;
        }

        public void Set(BuildPieceCategory category)
        {
            m_Category = category;
            m_Custom = null;
        }
    }

    /// <summary>
    /// Only a station named by a string can be set in this stub; PieceManager also takes its
    /// CraftingTable values for the game's own stations.
    /// </summary>
    public class CraftingStationList
    {
        internal readonly List<string> m_Stations = new List<string>();

        public void Set(string customStation)
        {
            m_Stations.Clear();
            m_Stations.Add(customStation);
        }
    }

    public class PieceToolList
    {
        internal readonly List<string> m_Tools = new List<string>();

        public void Add(string customTool) => m_Tools.Add(customTool);
    }

    public struct SpecialProperties
    {
        public bool AdminOnly;
        public bool NoConfig;
    }

    public class BuildPiece
    {
        internal static readonly List<BuildPiece> s_Pieces = new List<BuildPiece>();
        private static readonly Dictionary<string, Piece.PieceCategory> s_CustomCategories = new Dictionary<string, Piece.PieceCategory>();

        public static bool ConfigurationEnabled = true;

        private readonly Assembly m_Plugin;
        private ConfigEntry<string> m_StationConfig;
        private ConfigEntry<string> m_CostConfig;

        static BuildPiece()
        {
            var harmony = new Harmony("PieceManager");
            harmony.Patch(AccessTools.Method(typeof(ZNetScene), nameof(ZNetScene.Awake)),
                prefix: new HarmonyMethod(typeof(BuildPiece), nameof(AddToScene)));
            harmony.Patch(AccessTools.Method(typeof(ObjectDB), nameof(ObjectDB.Awake)),
                postfix: new HarmonyMethod(typeof(BuildPiece), nameof(AddToTools)));
            harmony.Patch(AccessTools.Method(typeof(PieceTable), nameof(PieceTable.UpdateAvailable)),
                postfix: new HarmonyMethod(typeof(BuildPiece), nameof(HideAdminOnly)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BuildPiece(string assetBundleFileName, string prefabName, string folderName = "assets")
        {
            m_Plugin = Assembly.GetCallingAssembly();
            AssetBundle bundle = EmbeddedAssetBundles.Load(m_Plugin, assetBundleFileName, folderName);
            Prefab = bundle.LoadAsset<GameObject>(prefabName);
            Piece piece = Prefab.GetComponent<Piece>();
            Name = new LocalizeKey(piece.m_name);
            Description = new LocalizeKey(piece.m_description);
            s_Pieces.Add(this);
        }

        public GameObject Prefab { get; }
        public LocalizeKey Name { get; }
        public LocalizeKey Description { get; }
        public RequiredItemList RequiredItems { get; } = new RequiredItemList();
        public PieceCategoryList Category { get; } = new PieceCategoryList();
        public CraftingStationList Crafting { get; } = new CraftingStationList();
        public PieceToolList Tool { get; } = new PieceToolList();
        public SpecialProperties SpecialProperties { get; set; }

        /// <summary>
        /// Gives the piece an icon rendered from its prefab; the stand-in renders nothing, so the sprite is blank.
        /// </summary>
        public void Snapshot(float lightIntensity = 1.3f)
        {
            Prefab.GetComponent<Piece>().m_icon = new Sprite { name = Prefab.name };
        }

        private static void AddToScene(ZNetScene __instance)
        {
            foreach (BuildPiece piece in s_Pieces.Where(piece => !__instance.m_prefabs.Contains(piece.Prefab)))
            {
                __instance.m_prefabs.Add(piece.Prefab);
            }
        }

        /// <summary>
        /// Once the game's items are known, each piece takes its station and costs and joins its tools' tables.
        /// </summary>
        private static void AddToTools(ObjectDB __instance)
        {
            BindConfigs();
            foreach (BuildPiece piece in s_Pieces)
            {
                piece.ApplyCosts();
                foreach (string tool in piece.Tool.m_Tools)
                {
                    GameObject toolPrefab = __instance.GetItemPrefab(tool);
                    PieceTable table = toolPrefab == null ? null : toolPrefab.GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces;
                    if (table == null)
                    {
                        Debug.LogWarning($"The tool '{tool}' of the piece {piece.Prefab.name} has no build table.");
                        continue;
                    }

                    piece.Join(table);
                }
            }
        }

        /// <summary>
        /// A string category is a tab of its own, labelled "$piecemanager_cat_" + its name in lower case; the
        /// game's categories are the table's own tabs.
        /// </summary>
        private void Join(PieceTable table)
        {
            Piece piece = Prefab.GetComponent<Piece>();
            // Every category but Custom ends up in Misc in this stub, whereas PieceManager puts a
            // piece set to one of the game's categories in that category's tab.
            piece.m_category = Piece.PieceCategory.Misc;
            if (Category.m_Category == BuildPieceCategory.Custom)
            {
                if (!s_CustomCategories.TryGetValue(Category.m_Custom, out piece.m_category))
                {
                    piece.m_category = (Piece.PieceCategory)(Enum.GetValues(typeof(Piece.PieceCategory)).Length + s_CustomCategories.Count);
                    s_CustomCategories[Category.m_Custom] = piece.m_category;
                }

                if (!table.m_categories.Contains(piece.m_category))
                {
                    table.m_categories.Add(piece.m_category);
                    table.m_categoryLabels.Add("$piecemanager_cat_" + Category.m_Custom.ToLowerInvariant());
                }
            }

            if (!table.m_pieces.Contains(Prefab))
            {
                table.m_pieces.Add(Prefab);
            }
        }

        /// <summary>
        /// The station and costs from the code, or from the plugin's config where the piece has entries there.
        /// </summary>
        private void ApplyCosts()
        {
            Piece piece = Prefab.GetComponent<Piece>();
            string station = m_StationConfig != null ? m_StationConfig.Value : Crafting.m_Stations.FirstOrDefault();
            GameObject stationPrefab = ZNetScene.instance == null || string.IsNullOrEmpty(station) ? null : ZNetScene.instance.GetPrefab(station);
            piece.m_craftingStation = stationPrefab == null ? null : stationPrefab.GetComponent<CraftingStation>();

            var resources = new List<Piece.Requirement>();
            foreach ((string item, int amount, bool recover) in m_CostConfig != null ? ParseCosts(m_CostConfig.Value) : RequiredItems.m_Requirements)
            {
                GameObject itemPrefab = ObjectDB.instance == null ? null : ObjectDB.instance.GetItemPrefab(item);
                if (itemPrefab == null)
                {
                    Debug.LogWarning($"The item '{item}' that the piece {Prefab.name} costs is not in the game.");
                    continue;
                }

                resources.Add(new Piece.Requirement { m_resItem = itemPrefab.GetComponent<ItemDrop>(), m_amount = amount, m_recover = recover });
            }

            piece.m_resources = resources.ToArray();
        }

        /// <summary>
        /// Costs are written "item:amount:recover", separated by commas; a malformed one is left out.
        /// </summary>
        private static IEnumerable<(string item, int amount, bool recover)> ParseCosts(string text)
        {
            foreach (string[] parts in text.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(cost => cost.Split(':')))
            {
                bool recover = true;
                if (parts.Length >= 2 && int.TryParse(parts[1], out int amount) && (parts.Length < 3 || bool.TryParse(parts[2], out recover)))
                {
                    yield return (parts[0].Trim(), amount, recover);
                }
            }
        }

        /// <summary>
        /// Entries for the station and costs of each piece that has them, in the config file of the plugin that
        /// made the piece (the plugin component in the scene from the piece's assembly), written once, and synchronized
        /// through the plugin's ConfigSync (a static field of the plugin) where it has one.
        /// </summary>
        private static void BindConfigs()
        {
            if (!ConfigurationEnabled)
            {
                return;
            }

            foreach (IGrouping<Assembly, BuildPiece> pieces in s_Pieces
                         .Where(piece => !piece.SpecialProperties.NoConfig && piece.m_StationConfig == null)
                         .GroupBy(piece => piece.m_Plugin))
            {
                BaseUnityPlugin plugin = UnityEngine.Object.FindObjectsOfType<BaseUnityPlugin>()
                    .FirstOrDefault(component => component.GetType().Assembly == pieces.Key);
                if (plugin == null)
                {
                    continue;
                }

                var config = (ConfigFile)AccessTools.Property(typeof(BaseUnityPlugin), "Config").GetValue(plugin);
                ConfigSync configSync = plugin.GetType().GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                    .Select(field => field.GetValue(null)).OfType<ConfigSync>().FirstOrDefault();
                bool saveOnConfigSet = config.SaveOnConfigSet;
                config.SaveOnConfigSet = false;
                foreach (BuildPiece piece in pieces)
                {
                    string section = piece.Prefab.name;
                    piece.m_StationConfig = config.Bind(section, "Crafting Station", piece.Crafting.m_Stations.FirstOrDefault() ?? string.Empty,
                        new ConfigDescription("The crafting station the piece is built at (its prefab name; empty for none)."));
                    piece.m_CostConfig = config.Bind(section, "Crafting Costs",
                        string.Join(",", piece.RequiredItems.m_Requirements.Select(cost => $"{cost.item}:{cost.amount}:{cost.recover}")),
                        new ConfigDescription("The items the piece costs, as item:amount:recover, separated by commas."));
                    piece.m_StationConfig.SettingChanged += (_, _) => piece.ApplyCosts();
                    piece.m_CostConfig.SettingChanged += (_, _) => piece.ApplyCosts();
                    configSync?.AddConfigEntry(piece.m_StationConfig);
                    configSync?.AddConfigEntry(piece.m_CostConfig);
                }

                config.Save();
                config.SaveOnConfigSet = saveOnConfigSet;
            }
        }

        /// <summary>
        /// Only an admin or the host is offered (and so can build) an admin-only piece.
        /// </summary>
        private static void HideAdminOnly(PieceTable __instance)
        {
            if (ZNet.instance != null && ZNet.instance.LocalPlayerIsAdminOrHost())
            {
                return;
            }

            __instance.m_availablePieces.RemoveAll(available =>
                s_Pieces.Any(piece => piece.SpecialProperties.AdminOnly && piece.Prefab == available.gameObject));
        }
    }

    public static class MaterialReplacer
    {
        private const string ReplaceMarker = "_REPLACE_";

        private static readonly List<GameObject> s_MaterialSwaps = new List<GameObject>();
        private static readonly Dictionary<GameObject, ShaderType> s_ShaderSwaps = new Dictionary<GameObject, ShaderType>();

        static MaterialReplacer()
        {
            new Harmony("PieceManager.MaterialReplacer").Patch(AccessTools.Method(typeof(ZNetScene), nameof(ZNetScene.Awake)),
                prefix: new HarmonyMethod(typeof(MaterialReplacer), nameof(Replace)));
        }

        /// <summary>
        /// This stub knows three shader types; MaterialReplacer in PieceManager has more, such as
        /// RockShader and GrassShader.
        /// </summary>
        public enum ShaderType
        {
            PieceShader,
            VegetationShader,
            RugShader
        }

        public static void RegisterGameObjectForMatSwap(GameObject go)
        {
            if (!s_MaterialSwaps.Contains(go))
            {
                s_MaterialSwaps.Add(go);
            }
        }

        public static void RegisterGameObjectForShaderSwap(GameObject go, ShaderType type) => s_ShaderSwaps[go] = type;

        /// <summary>
        /// At the game's start its shaders and materials exist: the materials of a shader-swapped prefab take
        /// the game's shader of that type (the shader named after it), and in a material-swapped prefab a material
        /// named "_REPLACE_" + name becomes the game's material of that name (one on the game's prefabs).
        /// </summary>
        private static void Replace(ZNetScene __instance)
        {
            foreach (KeyValuePair<GameObject, ShaderType> swap in s_ShaderSwaps)
            {
                foreach (Material material in swap.Key.GetComponentsInChildren<Renderer>(true).SelectMany(renderer => renderer.sharedMaterials))
                {
                    material.shader = Shader.Find(swap.Value.ToString());
                }
            }

            Dictionary<string, Material> gameMaterials = __instance.m_prefabs
                .SelectMany(prefab => prefab.GetComponentsInChildren<Renderer>(true))
                .SelectMany(renderer => renderer.sharedMaterials)
                .GroupBy(material => material.name)
                .ToDictionary(materials => materials.Key, materials => materials.First());
            foreach (Renderer renderer in s_MaterialSwaps.SelectMany(prefab => prefab.GetComponentsInChildren<Renderer>(true)))
            {
                renderer.sharedMaterials = renderer.sharedMaterials
                    .Select(material => material.name.StartsWith(ReplaceMarker, StringComparison.Ordinal) &&
                                        gameMaterials.TryGetValue(material.name.Substring(ReplaceMarker.Length), out Material game)
                        ? game
                        : material)
                    .ToArray();
            }
        }
    }
}
