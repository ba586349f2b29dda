/*
 * Checks that the bronze credit item reaches ObjectDB and the network scene with its localized
 * words and single icon. It also checks that the trader sells the credit only once a global key is
 * set. Placement puts prefabs into the world and removes them along with any item drops within 2
 * m.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Jalvozo.Tests
{
    public class ItemTests
    {
        [Fact]
        public void ItemsReachObjectDBWithTheirWordsAndIcon()
        {
            Game.Start();

            GameObject credit = ObjectDB.instance.GetItemPrefab("CreditobancarioBronce");
            Assert.True(credit != null);
            // Assert.Same requires ObjectDB and ZNetScene to hold the very same prefab object.
            Assert.Same(credit, ZNetScene.instance.GetPrefab("CreditobancarioBronce"));
            ItemDrop.SharedData shared = credit.GetComponent<ItemDrop>().m_itemData.m_shared;
            Assert.Single(shared.m_icons);
            try
            {
                Assert.Equal("Bronze Credit", Localization.instance.Localize(shared.m_name));
                Assert.Equal("A basic bronze coin used as currency in the mod's economy.", Localization.instance.Localize(shared.m_description));
                Localization.instance.SetupLanguage("Spanish");
                Assert.Equal("Crédito de bronce", Localization.instance.Localize(shared.m_name));
            }
            finally
            {
                Localization.instance.SetupLanguage("English");
            }
        }

        [Fact]
        public void HaldorSellsTheBronzeCreditOnlyOnceItsGlobalKeyIsSet()
        {
            Game.Start();
            GameObject haldor = Placement.Place("Haldor", new Vector3(-50f, 0f, 0f));
            try
            {
                var trader = haldor.GetComponent<Trader>();
                Assert.Empty(trader.GetAvailableItems());

                ZoneSystem.instance.SetGlobalKey("defeated_gdking");
                // Before defeated_gdking is set the trader lists nothing; afterwards it lists only
                // the credit, at 100 for a stack of 10.
                Trader.TradeItem credit = Assert.Single(trader.GetAvailableItems());
                Assert.Equal("CreditobancarioBronce", credit.m_prefab.name);
                Assert.Equal(100, credit.m_price);
                Assert.Equal(10, credit.m_stack);
            }
            finally
            {
                // The global key and the trader are removed even on failure, because the scene is
                // shared with later tests.
                ZoneSystem.instance.RemoveGlobalKey("defeated_gdking");
                Placement.Clear(haldor);
            }
        }
    }

    /// <summary>
    /// Puts the game's prefabs in the world and finds what lies around them.
    /// </summary>
    internal static class Placement
    {
        internal static GameObject Place(string prefabName, Vector3 position) =>
            Object.Instantiate(ZNetScene.instance.GetPrefab(prefabName), position, Quaternion.identity);

        /// <summary>
        /// Names are sorted so a caller can compare them with a fixed array whatever order the
        /// objects are found in.
        /// </summary>
        internal static string[] ItemsNear(Vector3 position) =>
            ItemDropsNear(position).Select(item => Utils.GetPrefabName(item.gameObject)).OrderBy(name => name).ToArray();

        internal static ItemDrop[] ItemDropsNear(Vector3 position) =>
            Object.FindObjectsOfType<ItemDrop>().Where(item => Vector3.Distance(item.transform.position, position) < 2f).ToArray();

        /// <summary>
        /// Removes the objects and the items lying around them.
        /// </summary>
        internal static void Clear(params GameObject[] placed)
        {
            foreach (GameObject gameObject in placed)
            {
                foreach (ItemDrop item in ItemDropsNear(gameObject.transform.position))
                {
                    Object.Destroy(item.gameObject);
                }

                Object.Destroy(gameObject);
            }

            // Object.Destroy takes effect only after the frame, so one frame is advanced before
            // callers look at the world again.
            GameLoop.Advance(GameLoop.FrameTime);
        }
    }
}
