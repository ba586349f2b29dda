/*
 * Checks the gold mine prefab MineRock_Oro1 and the drop handling around it. Its hover name
 * follows the selected language. Destroying it drops one Stone and two to four Ore_Oro, thrown
 * upwards. A copy owned by another peer drops nothing. Other destructibles keep their own drop
 * tables. A drop item missing from ObjectDB is logged and skipped while the rest still drop. Each
 * test places its object at At and clears it in finally.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Jalvozo.Tests
{
    public class MineTests
    {
        /// <summary>
        /// Every test places its object at this point and reads the drops around it.
        /// </summary>
        private static readonly Vector3 At = new Vector3(50f, 0f, 0f);

        [Fact]
        public void MineShowsItsNameInTheSelectedLanguage()
        {
            Game.Start();
            GameObject mine = Placement.Place("MineRock_Oro1", At);
            try
            {
                var hoverText = mine.GetComponent<HoverText>();
                Assert.Equal("Gold Deposit", hoverText.GetHoverText());
                // The language is set back to English in finally, since hover text in the other
                // tests is expected in English.
                Localization.instance.SetupLanguage("Spanish");
                Assert.Equal("Yacimiento de oro", hoverText.GetHoverText());
            }
            finally
            {
                Localization.instance.SetupLanguage("English");
                Placement.Clear(mine);
            }
        }

        [Fact]
        public void DestroyedGoldMineDropsStoneAndGoldOreUpwards()
        {
            Game.Start();
            GameObject mine = Placement.Place("MineRock_Oro1", At);
            try
            {
                // 1000 blunt damage destroys the mine in one hit. After the frame, Unity's
                // overloaded == reports the destroyed mine as null.
                mine.GetComponent<Destructible>().Damage(new HitData { m_damage = { m_blunt = 1000f } });
                GameLoop.Advance(GameLoop.FrameTime);

                Assert.True(mine == null);
                string[] drops = Placement.ItemsNear(At);
                Assert.Equal(1, drops.Count(name => name == "Stone"));
                Assert.InRange(drops.Count(name => name == "Ore_Oro"), 2, 4);
                // No other item may appear. With one Stone and, say, three Ore_Oro, the array
                // holds four names and all four must match.
                Assert.Equal(drops.Length, drops.Count(name => name == "Stone" || name == "Ore_Oro"));
                Assert.All(Placement.ItemDropsNear(At), item => Assert.True(item.GetComponent<Rigidbody>().velocity.y >= 1.5f));
            }
            finally
            {
                Placement.Clear(mine);
            }
        }

        [Fact]
        public void AnotherPeersCopyOfAMineDropsNothing()
        {
            Game.Start();
            GameObject mine = Placement.Place("MineRock_Oro1", At);
            try
            {
                // Taking ownership away makes this the copy of another peer, so Destroy must not
                // spawn drops here.
                mine.GetComponent<ZNetView>().SetOwner(false);
                mine.GetComponent<Destructible>().Destroy();
                GameLoop.Advance(GameLoop.FrameTime);

                Assert.Empty(Placement.ItemsNear(At));
            }
            finally
            {
                Placement.Clear(mine);
            }
        }

        [Fact]
        public void OtherDestroyedObjectsKeepTheirOwnDrops()
        {
            Game.Start();
            var rock = new GameObject("rock1");
            rock.transform.position = At;
            rock.AddComponent<ZNetView>();
            rock.AddComponent<Destructible>();
            // A bare destructible with one fixed Coal entry, stack 2 to 2, so exactly two Coal are
            // expected.
            rock.AddComponent<DropOnDestroyed>().m_dropWhenDestroyed.m_drops.Add(
                new DropTable.DropData { m_item = ObjectDB.instance.GetItemPrefab("Coal"), m_stackMin = 2, m_stackMax = 2 });
            try
            {
                rock.GetComponent<Destructible>().Destroy();
                GameLoop.Advance(GameLoop.FrameTime);

                Assert.Equal(new[] { "Coal", "Coal" }, Placement.ItemsNear(At));
            }
            finally
            {
                Placement.Clear(rock);
            }
        }

        [Fact]
        public void AnItemMissingFromObjectDBIsOnlyLogged()
        {
            Game.Start();
            GameObject stone = ObjectDB.instance.GetItemPrefab("Stone");
            // Stone is taken out of the shared item list for this test and added back in finally.
            ObjectDB.instance.m_items.Remove(stone);
            GameObject mine = Placement.Place("MineRock_Oro1", At);
            TextWriter console = Console.Out;
            var log = new StringWriter();
            try
            {
                Console.SetOut(log);
                mine.GetComponent<Destructible>().Destroy();
                GameLoop.Advance(GameLoop.FrameTime);
                // The console is restored before the asserts so their output isn't captured, and
                // again in finally in case Destroy or the frame throws.
                Console.SetOut(console);

                Assert.Contains("[Minas] No se encontró el item 'Stone' en ObjectDB.", log.ToString());
                Assert.InRange(Placement.ItemsNear(At).Count(name => name == "Ore_Oro"), 2, 4);
                Assert.DoesNotContain("Stone", Placement.ItemsNear(At));
            }
            finally
            {
                Console.SetOut(console);
                ObjectDB.instance.m_items.Add(stone);
                Placement.Clear(mine);
            }
        }
    }
}
