// Stand-in for the PieceManager library (not available from a registry): build pieces loaded from the asset
// bundles embedded in the plugin, their texts, costs, tabs, stations and tools, and material swaps.
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using ItemManager;
using UnityEngine;

namespace PieceManager
{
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

        public static bool ConfigurationEnabled = true;

        internal bool m_Snapshot;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BuildPiece(string assetBundleFileName, string prefabName, string folderName = "assets")
        {
            AssetBundle bundle = EmbeddedAssetBundles.Load(Assembly.GetCallingAssembly(), assetBundleFileName, folderName);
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

        public void Snapshot(float lightIntensity = 1.3f)
        {
            m_Snapshot = true;
        }
    }

    public static class MaterialReplacer
    {
        internal static readonly Dictionary<GameObject, bool> s_MaterialSwaps = new Dictionary<GameObject, bool>();
        internal static readonly Dictionary<GameObject, ShaderType> s_ShaderSwaps = new Dictionary<GameObject, ShaderType>();

        public enum ShaderType
        {
            PieceShader,
            VegetationShader,
            RockShader,
            RugShader,
            GrassShader,
            CustomCreature,
            UseUnityShader
        }

        public static void RegisterGameObjectForMatSwap(GameObject go, bool isJotunnMock = false) => s_MaterialSwaps[go] = isJotunnMock;

        public static void RegisterGameObjectForShaderSwap(GameObject go, ShaderType type) => s_ShaderSwaps[go] = type;
    }
}
