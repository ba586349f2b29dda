/*
 * Checks the repair of the imperial map table prefab from the spacialdecoration bundle. The prefab
 * carries a marker component, and its MapTable is wired to its own network view and its own
 * ReadMap and WriteMap switches. A placed copy logs the repair before Start and then reads and
 * writes the explored map. Copies stripped of the network view or a switch log why and skip
 * MapTable.Start instead of raising a Unity error. A vanilla cartography table keeps its own Start
 * and its own error. Logs are read by redirecting the console while frames run.
 */
using System;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

namespace Jalvozo.Tests
{
    public class MapTableTests
    {
        /// <summary>
        /// Prefix Unity puts on error lines in the captured output. The imperial-table tests assert
        /// it is absent, and the vanilla test asserts it appears.
        /// </summary>
        private const string UnityError = "[Error  :     Unity]";

        /// <summary>
        /// Looked up anew on each use. Single throws unless exactly one loaded bundle has that
        /// name.
        /// </summary>
        private static GameObject ImperialTable =>
            AssetBundle.GetAllLoadedAssetBundles().Single(bundle => bundle.name == "spacialdecoration")
                .LoadAsset<GameObject>("piece_newcartography1");

        /// <summary>
        /// Runs the game and returns what was logged meanwhile.
        /// </summary>
        private static string Advance(float seconds)
        {
            // Console.Out is swapped for a StringWriter and put back in finally, so a frame that
            // throws still leaves the console restored.
            TextWriter console = Console.Out;
            var log = new StringWriter();
            Console.SetOut(log);
            try
            {
                GameLoop.Advance(seconds);
            }
            finally
            {
                Console.SetOut(console);
            }

            return log.ToString();
        }

        /// <summary>
        /// A placed copy loses a component before it starts, as the game's placement ghost loses its network view.
        /// </summary>
        private static GameObject PlaceWithout(GameObject prefab, Func<GameObject, Component> part, Vector3 position)
        {
            GameObject copy = UnityEngine.Object.Instantiate(prefab, position, Quaternion.identity);
            // Inactive objects don't run Start, and Object.Destroy only takes effect at the end of
            // the frame. The copy therefore stays inactive across one frame, and Start first runs
            // on the stripped copy when it is reactivated.
            copy.SetActive(false);
            UnityEngine.Object.Destroy(part(copy));
            GameLoop.Advance(0.02f);
            copy.SetActive(true);
            return copy;
        }

        [Fact]
        public void ThePlacedImperialTableReadsAndWritesTheMap()
        {
            Game.Start();
            GameObject prefab = ImperialTable;
            MapTable repaired = prefab.GetComponent<MapTable>();
            Assert.Contains(prefab.GetComponents<MonoBehaviour>(), component => component.GetType().Name == "ImperialMapTableMarker");
            // The prefab's MapTable must point at its own network view and at the Switch
            // components of its ReadMap and WriteMap children.
            Assert.Same(prefab.GetComponent<ZNetView>(), repaired.m_nview);
            Assert.Same(prefab.transform.Find("ReadMap").GetComponent<Switch>(), repaired.m_readSwitch);
            Assert.Same(prefab.transform.Find("WriteMap").GetComponent<Switch>(), repaired.m_writeSwitch);

            GameObject placed = UnityEngine.Object.Instantiate(prefab, new Vector3(2000f, 0f, 0f), Quaternion.identity);
            string log = Advance(0.1f);
            MapTable table = placed.GetComponent<MapTable>();
            Assert.Contains("piece_newcartography1(Clone) reparada antes de Start()", log);
            Assert.DoesNotContain(UnityError, log);

            // Round trip: the write switch stores the explored point (12, 34), the explored set is
            // cleared, and the read switch must bring the point back.
            var point = new Vector2(12f, 34f);
            Minimap.s_explored.Add(point);
            Assert.True(table.m_writeSwitch.Interact());
            Minimap.s_explored.Clear();
            Assert.True(table.m_readSwitch.Interact());
            Assert.Contains(point, Minimap.s_explored);

            Minimap.s_explored.Clear();
            UnityEngine.Object.Destroy(placed);
            GameLoop.Advance(0.02f);
        }

        [Fact]
        public void AGhostCopyWithoutANetworkViewSkipsStart()
        {
            Game.Start();
            GameObject ghost = PlaceWithout(ImperialTable, copy => copy.GetComponent<ZNetView>(), new Vector3(2010f, 0f, 0f));
            string log = Advance(0.1f);

            Assert.Contains("[ImperialMapTable] piece_newcartography1(Clone) no posee un ZNetView operativo. Se omitió MapTable.Start()", log);
            Assert.DoesNotContain(UnityError, log);
            // With Start skipped, the write switch does nothing and Interact returns false.
            Assert.False(ghost.GetComponent<MapTable>().m_writeSwitch.Interact());

            UnityEngine.Object.Destroy(ghost);
            GameLoop.Advance(0.02f);
        }

        [Fact]
        public void ACopyMissingASwitchIsReportedAndSkipsStart()
        {
            Game.Start();
            GameObject placed = PlaceWithout(ImperialTable, copy => copy.transform.Find("WriteMap").GetComponent<Switch>(),
                new Vector3(2020f, 0f, 0f));
            string log = Advance(0.1f);

            Assert.Contains("[ImperialMapTable] piece_newcartography1(Clone): falta WriteMap (Switch).", log);
            Assert.Contains("Se omitió MapTable.Start()", log);
            Assert.DoesNotContain(UnityError, log);

            UnityEngine.Object.Destroy(placed);
            GameLoop.Advance(0.02f);
        }

        [Fact]
        public void AVanillaTableRunsItsOwnStartUntouched()
        {
            Game.Start();
            GameObject placed = UnityEngine.Object.Instantiate(Host.World.LoadAsset<GameObject>("piece_cartographytable"),
                new Vector3(2030f, 0f, 0f), Quaternion.identity);
            MapTable table = placed.GetComponent<MapTable>();
            // Nulling the write switch makes the vanilla Start throw. Three things show the repair
            // neither skipped Start nor refilled the field: the logged NullReferenceException, the
            // absence of any [ImperialMapTable] line, and the field still being null.
            table.m_writeSwitch = null;
            string log = Advance(0.1f);

            Assert.Contains(UnityError + " System.NullReferenceException", log);
            Assert.DoesNotContain("[ImperialMapTable]", log);
            Assert.Null(table.m_writeSwitch);

            UnityEngine.Object.Destroy(placed);
            GameLoop.Advance(0.02f);
        }
    }
}
