/*
 * Places a smelter and a blast furnace, feeds each Ore_Oro, Ore_chatarra and Ore_beskar, and
 * checks the ingots dropped beside each one. Both smelt the first two ores, and only the furnace
 * accepts Ore_beskar.
 */
using UnityEngine;
using Xunit;

namespace Jalvozo.Tests
{
    public class SmeltingTests
    {
        [Fact]
        public void OresSmeltIntoTheirIngotsAndOnlyTheBlastFurnaceTakesBeskar()
        {
            Game.Start();
            GameObject smelterObject = Placement.Place("smelter", new Vector3(0f, 0f, 50f));
            GameObject furnaceObject = Placement.Place("blastfurnace", new Vector3(10f, 0f, 50f));
            try
            {
                var smelter = smelterObject.GetComponent<Smelter>();
                var furnace = furnaceObject.GetComponent<Smelter>();
                Assert.True(smelter.AddOre("Ore_Oro"));
                Assert.True(smelter.AddOre("Ore_chatarra"));
                Assert.False(smelter.AddOre("Ore_beskar"));
                Assert.True(furnace.AddOre("Ore_Oro"));
                Assert.True(furnace.AddOre("Ore_chatarra"));
                Assert.True(furnace.AddOre("Ore_beskar"));

                // Three ores in the furnace need three product times, plus one second of margin.
                // The smelter holds two ores, so the same wait covers it as long as its own time
                // per product is not longer.
                GameLoop.Advance(3 * furnace.m_secPerProduct + 1f);

                // Assert.Equal compares in order, so the expected names are listed as ItemsNear
                // returns them, here alphabetically.
                Assert.Equal(new[] { "Lingot_Chatarra", "Lingot_Oro" }, Placement.ItemsNear(smelterObject.transform.position));
                Assert.Equal(new[] { "Lingot_beskar", "Lingot_Chatarra", "Lingot_Oro" }, Placement.ItemsNear(furnaceObject.transform.position));
            }
            finally
            {
                Placement.Clear(smelterObject, furnaceObject);
            }
        }
    }
}
