using System;
using System.IO;
using System.Linq;
using BepInEx;
using Jalvozo;
using TMPro;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Does what BepInEx and the game do at start: BepInEx puts the plugin on a GameObject (its Awake runs there),
    /// then the game's scene objects start with the world's prefabs.
    /// </summary>
    public static class Host
    {
        public static JalvozoPlugin Plugin { get; private set; }
        public static AssetBundle World { get; private set; }

        public static JalvozoPlugin LoadPlugin(string configPath)
        {
            Paths.ConfigPath = configPath;
            var manager = new GameObject("BepInEx_Manager");
            Plugin = manager.AddComponent<JalvozoPlugin>();
            return Plugin;
        }

        public static void StartGame()
        {
            World = AssetBundle.LoadFromFile(Path.Combine(AppContext.BaseDirectory, "world"));
            GameObject[] prefabs = World.GetAllAssetNames().Select(name => World.LoadAsset<GameObject>(name)).ToArray();

            StartSceneObject<ZNet>("_NetScene", _ => { });
            StartSceneObject<ZNetScene>("_ZNetScene", scene => scene.m_prefabs.AddRange(prefabs));
            StartSceneObject<ObjectDB>("_ObjectDB",
                db => db.m_items.AddRange(prefabs.Where(prefab => prefab.GetComponent<ItemDrop>() != null)));
            StartSceneObject<ZoneSystem>("_ZoneSystem", _ => { });

            // The local player holds the Starwarshammer: its build table is the player's, one HUD tab per table tab.
            PieceTable hammerTable = prefabs.First(prefab => prefab.name == "Starwarshammer")
                .GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces;
            StartSceneObject<Hud>("_Hud", hud => hud.m_pieceCategoryTabs =
                hammerTable.m_categoryLabels.Select(_ => CategoryTab(hud.transform)).ToArray());
            Player.m_localPlayer = StartSceneObject<Player>("Player", player => player.m_buildPieces = hammerTable);
        }

        private static GameObject CategoryTab(Transform hud)
        {
            var tab = new GameObject("PieceCategoryTab");
            tab.transform.SetParent(hud);
            var label = new GameObject("Text");
            label.transform.SetParent(tab.transform);
            label.AddComponent<TMP_Text>();
            return tab;
        }

        /// <summary>
        /// A scene object's fields are set before it wakes, as when the game loads its scene.
        /// </summary>
        private static T StartSceneObject<T>(string name, Action<T> setUp) where T : Component
        {
            var gameObject = new GameObject(name);
            gameObject.SetActive(false);
            T component = gameObject.AddComponent<T>();
            setUp(component);
            gameObject.SetActive(true);
            return component;
        }
    }
}
