// Stand-in for the ItemManager library (not available from a registry): items, their texts, trades and
// conversions, and the loading of the asset bundles embedded in the plugin.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using HarmonyLib;
using PieceManager;
using UnityEngine;

namespace ItemManager
{
    public enum Trader
    {
        None,
        Haldor
    }

    public enum ConversionPiece
    {
        Smelter,
        BlastFurnace
    }

    public class Trade
    {
        public Trader Trader;
        public uint Price;
        public uint Stack = 1;
        public string RequiredGlobalKey;
    }

    public class Conversion
    {
        public Conversion(Item item)
        {
            item.m_Conversions.Add(this);
        }

        public string Input;
        public ConversionPiece Piece;
    }

    public class Item
    {
        internal static readonly List<Item> s_Items = new List<Item>();
        internal readonly List<Conversion> m_Conversions = new List<Conversion>();

        static Item()
        {
            new Harmony("ItemManager.Item").Patch(AccessTools.Method(typeof(ZNetScene), nameof(ZNetScene.Awake)),
                postfix: new HarmonyMethod(typeof(Item), nameof(AddTradesAndConversions)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Item(string assetBundleFileName, string prefabName, string folderName = "assets")
        {
            AssetBundle bundle = EmbeddedAssetBundles.Load(Assembly.GetCallingAssembly(), assetBundleFileName, folderName);
            Prefab = PrefabManager.RegisterPrefab(bundle, prefabName);
            ItemDrop.SharedData shared = Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
            Name = new LocalizeKey(shared.m_name);
            Description = new LocalizeKey(shared.m_description);
            s_Items.Add(this);
        }

        public GameObject Prefab { get; }
        public LocalizeKey Name { get; }
        public LocalizeKey Description { get; }
        public Trade Trade { get; } = new Trade();

        /// <summary>
        /// No art to render: the icon is a blank sprite.
        /// </summary>
        public void Snapshot(float lightIntensity = 1.3f)
        {
            Prefab.GetComponent<ItemDrop>().m_itemData.m_shared.m_icons = new[] { new Sprite { name = Prefab.name } };
        }

        /// <summary>
        /// As the game starts, each trade goes to its trader's prefab and each conversion to its station's prefab
        /// (each only once, however often the scene starts).
        /// </summary>
        private static void AddTradesAndConversions(ZNetScene __instance)
        {
            foreach (Item item in s_Items)
            {
                ItemDrop itemDrop = item.Prefab.GetComponent<ItemDrop>();
                global::Trader trader = __instance.GetPrefab(item.Trade.Trader.ToString())?.GetComponent<global::Trader>();
                if (item.Trade.Trader != Trader.None && trader != null && trader.m_items.All(trade => trade.m_prefab != itemDrop))
                {
                    trader.m_items.Add(new global::Trader.TradeItem
                    {
                        m_prefab = itemDrop,
                        m_price = (int)item.Trade.Price,
                        m_stack = (int)item.Trade.Stack,
                        m_requiredGlobalKey = item.Trade.RequiredGlobalKey ?? string.Empty
                    });
                }

                foreach (Conversion conversion in item.m_Conversions)
                {
                    string station = conversion.Piece == ConversionPiece.Smelter ? "smelter" : "blastfurnace";
                    Smelter smelter = __instance.GetPrefab(station)?.GetComponent<Smelter>();
                    ItemDrop input = __instance.GetPrefab(conversion.Input)?.GetComponent<ItemDrop>();
                    if (smelter != null && input != null && smelter.m_conversion.All(known => known.m_from != input))
                    {
                        smelter.m_conversion.Add(new Smelter.ItemConversion { m_from = input, m_to = itemDrop });
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each bundle is loaded once, from the resource "&lt;folder&gt;.&lt;bundle&gt;" of the plugin's assembly.
    /// </summary>
    internal static class EmbeddedAssetBundles
    {
        private static readonly Dictionary<string, AssetBundle> s_Bundles = new Dictionary<string, AssetBundle>();

        internal static AssetBundle Load(Assembly assembly, string bundleName, string folderName)
        {
            string suffix = folderName + "." + bundleName;
            string key = assembly.GetName().Name + ":" + suffix;
            if (s_Bundles.TryGetValue(key, out AssetBundle loaded))
            {
                return loaded;
            }

            string resource = assembly.GetManifestResourceNames().SingleOrDefault(name => name.EndsWith("." + suffix) || name == suffix)
                              ?? throw new FileNotFoundException($"No embedded asset bundle '{suffix}' in {assembly.GetName().Name}.");
            using (Stream stream = assembly.GetManifestResourceStream(resource))
            {
                loaded = AssetBundle.LoadFromStream(stream);
            }

            s_Bundles[key] = loaded;
            return loaded;
        }
    }
}
