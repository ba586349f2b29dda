// Stand-in for the ItemManager library (not available from a registry): prefabs loaded from the asset bundles
// embedded in the plugin, registered in the game's ZNetScene (and, for items, ObjectDB) as the game starts.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using HarmonyLib;
using UnityEngine;

namespace ItemManager
{
    public static class PrefabManager
    {
        internal static readonly List<GameObject> s_Prefabs = new List<GameObject>();

        static PrefabManager()
        {
            var harmony = new Harmony("ItemManager");
            harmony.Patch(AccessTools.Method(typeof(ZNetScene), nameof(ZNetScene.Awake)),
                prefix: new HarmonyMethod(typeof(PrefabManager), nameof(AddToScene)));
            harmony.Patch(AccessTools.Method(typeof(ObjectDB), nameof(ObjectDB.Awake)),
                prefix: new HarmonyMethod(typeof(PrefabManager), nameof(AddToObjectDB)));
        }

        /// <summary>
        /// Items and prefabs reach the game's registries as the game starts.
        /// </summary>
        private static void AddToScene(ZNetScene __instance)
        {
            foreach (GameObject prefab in s_Prefabs.Where(prefab => !__instance.m_prefabs.Contains(prefab)))
            {
                __instance.m_prefabs.Add(prefab);
            }
        }

        private static void AddToObjectDB(ObjectDB __instance)
        {
            foreach (GameObject prefab in s_Prefabs.Where(prefab => prefab.GetComponent<ItemDrop>() != null && !__instance.m_items.Contains(prefab)))
            {
                __instance.m_items.Add(prefab);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AssetBundle RegisterAssetBundle(string assetBundleFileName, string folderName = "assets") =>
            EmbeddedAssetBundles.Load(Assembly.GetCallingAssembly(), assetBundleFileName, folderName);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static GameObject RegisterPrefab(string assetBundleFileName, string prefabName, string folderName = "assets") =>
            RegisterPrefab(EmbeddedAssetBundles.Load(Assembly.GetCallingAssembly(), assetBundleFileName, folderName), prefabName);

        public static GameObject RegisterPrefab(AssetBundle assets, string prefabName)
        {
            GameObject prefab = assets.LoadAsset<GameObject>(prefabName);
            if (prefab != null && !s_Prefabs.Contains(prefab))
            {
                s_Prefabs.Add(prefab);
            }

            return prefab;
        }
    }
}
