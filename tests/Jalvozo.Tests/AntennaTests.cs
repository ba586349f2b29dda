/*
 * Drives the antenna shield piece through a Placed world: antennas are placed and fueled with
 * batteries, named projectiles are fired at them, the game loop is advanced, and fuel, piece
 * health, dome state and hover text are read back. PlaceAntenna is the shared setup, and one frame
 * is advanced so the generator has started before a test reads it. Each test disposes its world
 * through using, and tests that switch language or culture put them back in finally blocks so
 * later tests read English.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Jalvozo.Tests
{
    public class AntennaTests
    {
        /// <summary>
        /// Unit vector along +z that every shot here travels along, so a velocity of Ahead * 40
        /// covers 40 m per second.
        /// </summary>
        private static readonly Vector3 Ahead = new Vector3(0f, 0f, 1f);

        /// <summary>
        /// A placed antenna, started, with its dome of radius 20 around the given point.
        /// </summary>
        private static ShieldGenerator PlaceAntenna(Placed world, Vector3 position, int fuel)
        {
            var generator = world.Place(Placed.PluginPrefab("STA_Piece_Antenashield"), position).GetComponent<ShieldGenerator>();
            for (int i = 0; i < fuel; i++)
            {
                // The setup fails here if AddFuel refuses a battery, so no test counts on fuel the
                // antenna never took.
                Assert.True(generator.AddFuel(Placed.WorldPrefab("STA_Energybatery").GetComponent<ItemDrop>()));
            }

            GameLoop.Advance(GameLoop.FrameTime);
            return generator;
        }

        [Fact]
        public void APlacedAntennaKeepsItsGeneratorSettings()
        {
            using var world = new Placed();
            ShieldGenerator generator = PlaceAntenna(world, Vector3.zero, 0);
            // The asserted defaults are a capacity of 10, 0.002 fuel per unit of blocked damage, a
            // burn chance of 1, and the dome switched off when fuel runs out.
            Assert.Equal((10f, 0.002f, 1f, true, true),
                (generator.m_maxFuel, generator.m_fuelPerDamage, generator.m_fuelBurnChance, generator.m_useFuel, generator.m_offWhenNoFuel));

            // Values changed by hand are put back on a timer. The first pass shows the reset comes
            // after 4.9 s but by 5.1 s from placing. The second shows the next one comes after
            // another 29.8 s but within 30 s.
            foreach ((float seconds, float wait) in new[] { (4.9f, 0.2f), (29.8f, 0.2f) })
            {
                (generator.m_maxFuel, generator.m_fuelBurnChance, generator.m_useFuel) = (3f, 0.5f, false);
                GameLoop.Advance(seconds);
                Assert.Equal((3f, 0.5f, false), (generator.m_maxFuel, generator.m_fuelBurnChance, generator.m_useFuel));
                GameLoop.Advance(wait);
                Assert.Equal((10f, 1f, true), (generator.m_maxFuel, generator.m_fuelBurnChance, generator.m_useFuel));
            }
        }

        [Fact]
        public void AListedProjectileFromOutsideIsStoppedOnTheDomeAndDrainsIt()
        {
            using var world = new Placed();
            ShieldGenerator generator = PlaceAntenna(world, Vector3.zero, 3);
            WearNTear antenna = generator.GetComponent<WearNTear>();

            Projectile crossing = world.Fire("STA_GreatEnergyBateryBlu_projectile", new Vector3(0f, 1f, -40f), Ahead * 40f);
            GameLoop.Advance(1f);
            // Unity's == reports a destroyed object as null, so this checks the dome consumed the
            // shot. Its last position, 20 from the antenna, is where the dome's surface stopped
            // it.
            Assert.True(crossing == null);
            Assert.Equal(20f, crossing.transform.position.magnitude, 3);
            // Fuel falls by 30 × 0.002 = 0.06, from 3 to 2.94.
            Assert.Equal(3f - 30f * 0.002f, generator.GetFuel(), 4);

            // One step takes it from outside the dome into the antenna's body: the hit is blocked instead.
            Projectile hitting = world.Fire("BoltStarwars_projectile2", new Vector3(0f, 1f, -25f), Ahead * 1500f);
            GameLoop.Advance(GameLoop.FrameTime);
            Assert.True(hitting == null);
            Assert.Equal(20f, hitting.transform.position.magnitude, 3);
            // The drain is cumulative: 30 from the first shot plus 20 from this one gives 50 ×
            // 0.002 = 0.1, leaving 2.9. Health still at 100 shows the hit never reached the piece.
            Assert.Equal(3f - 50f * 0.002f, generator.GetFuel(), 4);
            Assert.Equal(100f, antenna.m_health);
        }

        [Fact]
        public void ShotsFromInsideUnlistedShotsAndShotsAtAnEmptyDomePass()
        {
            using var world = new Placed();
            ShieldGenerator generator = PlaceAntenna(world, Vector3.zero, 3);
            ShieldGenerator empty = PlaceAntenna(world, new Vector3(500f, 0f, 0f), 0);

            // Starting at z = -10, this shot is already inside the dome. The arrow comes from
            // outside but is unlisted. The third shot flies 40 m toward the fuelless antenna at x
            // = 500.
            world.Fire("STA_GreatEnergyBateryGreen_projectile", new Vector3(0f, 1f, -10f), Ahead * 40f);
            world.Fire("projectile_arrow", new Vector3(0f, 1.5f, -40f), Ahead * 40f);
            world.Fire("STA_GreatEnergyBateryGreen_projectile", new Vector3(500f, 1f, -40f), Ahead * 40f);
            GameLoop.Advance(1.2f);

            // Both shots reached the piece, costing 30 and 10 health, and no fuel was spent on
            // them.
            Assert.Equal(100f - 30f - 10f, generator.GetComponent<WearNTear>().m_health);
            Assert.Equal(3f, generator.GetFuel());
            Assert.False(empty.m_shieldDome.activeSelf);
            Assert.Equal(100f - 30f, empty.GetComponent<WearNTear>().m_health);
        }

        [Fact]
        public void OverlappingDomesLetTheOneEnteredFirstTakeTheHitAndANonOwnerOnlyFlashes()
        {
            using var world = new Placed();
            ShieldGenerator far = PlaceAntenna(world, Ahead * 30f, 3);
            ShieldGenerator near = PlaceAntenna(world, Vector3.zero, 3);

            // One step crosses both domes, entering the near one first.
            world.Fire("BoltStarwars_projectile", new Vector3(5f, 1f, -25f), Ahead * 2000f);
            GameLoop.Advance(GameLoop.FrameTime);
            // Domes of radius 20 around z = 0 and z = 30 overlap. The shot enters the near one
            // first, near z = -19.3, so only that dome pays 20 × 0.002 = 0.04.
            Assert.Equal(3f - 20f * 0.002f, near.GetFuel(), 4);
            Assert.Equal(3f, far.GetFuel());

            ShieldGenerator remote = PlaceAntenna(world, new Vector3(500f, 0f, 0f), 3);
            // Once it is not the owner, this antenna still destroys the shot and records a flash,
            // but its fuel and health stay as they were.
            remote.GetComponent<ZNetView>().SetOwner(false);
            Projectile shot = world.Fire("BoltStarwars_projectile", new Vector3(500f, 1f, -40f), Ahead * 40f);
            GameLoop.Advance(1f);
            Assert.True(shot == null);
            Assert.Equal(3f, remote.GetFuel());
            Assert.True(remote.m_lastFlashTime > 0f);
            Assert.Equal(100f, remote.GetComponent<WearNTear>().m_health);
        }

        [Fact]
        public void PointsInsideAnActiveAntennaDomeAreInsideAShield()
        {
            using var world = new Placed();
            PlaceAntenna(world, Vector3.zero, 1);
            PlaceAntenna(world, new Vector3(500f, 0f, 0f), 0);

            // (0, 5, 19) lies 19.65 from the origin, inside radius 20, while (0, 5, 21) lies 21.6
            // away. The antenna at x = 500 has no fuel, so its dome does not count.
            Assert.True(ShieldGenerator.IsInsideShield(new Vector3(0f, 5f, 19f)));
            Assert.False(ShieldGenerator.IsInsideShield(new Vector3(0f, 5f, 21f)));
            Assert.False(ShieldGenerator.IsInsideShield(new Vector3(500f, 5f, 0f)));
        }

        [Fact]
        public void HoveringShowsTheShieldEnergyAfterTheGameText()
        {
            using var world = new Placed();
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Invariant culture fixes the group separator, so 1,500 and 5,000 read the same on any
            // machine.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                ShieldGenerator generator = PlaceAntenna(world, Vector3.zero, 3);
                // Three batteries read as 3 / 10 fuel and 1,500 of 5,000 shield, that is 500 per
                // battery.
                Assert.Equal(Localization.instance.Localize("$piece_sta_piece_antenashield") + "\n3 / 10\n" +
                             "Shield: 1,500 / 5,000\nStatus: Active\nBattery: +500", generator.GetHoverText());

                Localization.instance.SetupLanguage("Spanish");
                Assert.EndsWith("\nEscudo: 1,500 / 5,000\nEstado: Activo\nBatería: +500", generator.GetHoverText());
                Localization.instance.SetupLanguage("English");

                Assert.EndsWith("\nShield: 0 / 5,000\nStatus: Depleted\nBattery: +500", PlaceAntenna(world, Vector3.zero, 0).GetHoverText());

                generator.m_maxFuel = 20f;
                for (int i = 0; i < 9; i++)
                {
                    generator.AddFuel(Placed.WorldPrefab("STA_Energybatery").GetComponent<ItemDrop>());
                }

                // With m_maxFuel raised to 20, nine more batteries go on top of the three, yet the
                // shield reading stops at 5,000 of 5,000.
                Assert.Contains("\nShield: 5,000 / 5,000\n", generator.GetHoverText());
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
                Localization.instance.SetupLanguage("English");
            }
        }

        [Fact]
        public void AForeignFuelItemIsReportedOnce()
        {
            using var world = new Placed();
            var generator = world.Place(Placed.PluginPrefab("STA_Piece_Antenashield"), Vector3.zero).GetComponent<ShieldGenerator>();
            generator.m_fuelItem = Placed.WorldPrefab("Stone").GetComponent<ItemDrop>();

            string log = Placed.Log(() => GameLoop.Advance(5.2f));

            // Placed without PlaceAntenna and given Stone as its fuel item, the antenna must
            // report the mismatch on exactly one log line across 5.2 s of frames.
            Assert.Single(log.Split('\n'), line => line.Contains("combustible 'Stone', pero se esperaba 'STA_Energybatery'"));
        }
    }
}
