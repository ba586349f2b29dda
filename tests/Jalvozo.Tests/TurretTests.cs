/*
 * Exercises the plugin's turrets, STA_Piece_ImperialTurret with two barrels and
 * STA_Piece_HothTurret with one. Placed is the fixture: it starts the game, places prefab copies,
 * loads turrets with battery rounds, fires projectiles and removes everything afterwards. The
 * tests place targets, run frames, then read projectiles by owner and the ammo left. They cover
 * barrel positions and aim, hits on targets to the side and behind, three-volley bursts and what
 * stops them, trophy targeting, and what adding a ZoneSystem does to a prefab's settings. The last
 * test checks which projectiles damage a placed turret, reading the plugin's log lines through
 * console capture.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Jalvozo.Tests
{
    /// <summary>
    /// Places copies of the plugin's and the world's prefabs, and removes them (and every projectile) afterwards.
    /// </summary>
    internal sealed class Placed : IDisposable
    {
        /// <summary>
        /// Every copy placed through Place, destroyed in Dispose.
        /// </summary>
        private readonly List<GameObject> m_objects = new List<GameObject>();

        internal Placed()
        {
            Game.Start();
        }

        /// <summary>
        /// Takes the first loaded bundle named spacialdecoration and throws if none is loaded.
        /// </summary>
        internal static GameObject PluginPrefab(string name) =>
            AssetBundle.GetAllLoadedAssetBundles().First(bundle => bundle.name == "spacialdecoration").LoadAsset<GameObject>(name);

        /// <summary>
        /// World prefabs come from the running ZNetScene, so the game must be started first.
        /// </summary>
        internal static GameObject WorldPrefab(string name) => ZNetScene.instance.GetPrefab(name);

        internal GameObject Place(GameObject prefab, Vector3 position)
        {
            GameObject copy = Object.Instantiate(prefab, position, Quaternion.identity);
            m_objects.Add(copy);
            return copy;
        }

        internal Turret PlaceTurret(string name, Vector3 position, int ammo)
        {
            // The Turret may sit on a child, and includeInactive true finds it there even if
            // inactive. In these tests each projectile fired spends one round.
            Turret turret = Place(PluginPrefab(name), position).GetComponentInChildren<Turret>(true);
            turret.AddAmmo(WorldPrefab("STA_GreatEnergyBateryBlu").GetComponent<ItemDrop>(), ammo);
            return turret;
        }

        internal Projectile Fire(string name, Vector3 from, Vector3 velocity)
        {
            var projectile = Place(WorldPrefab(name), from).GetComponent<Projectile>();
            projectile.Setup(null, velocity);
            return projectile;
        }

        /// <summary>
        /// With no owner, every projectile in the scene is returned. Otherwise only those whose
        /// m_owner is that object; the tests pass turret.gameObject.
        /// </summary>
        internal static Projectile[] Projectiles(GameObject owner = null) =>
            Object.FindObjectsOfType<Projectile>().Where(projectile => owner == null || projectile.m_owner == owner).ToArray();

        /// <summary>
        /// What the plugin logs while the action runs.
        /// </summary>
        internal static string Log(Action action)
        {
            // Console.Out is restored in finally, so a throwing action doesn't leave output
            // redirected.
            TextWriter console = Console.Out;
            var log = new StringWriter();
            Console.SetOut(log);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }

            return log.ToString();
        }

        public void Dispose()
        {
            // Projectiles are gathered from the whole scene, so shots fired by turrets are removed
            // too. One frame then completes the deferred Destroy calls.
            foreach (Object placed in m_objects.Concat(Projectiles().Select(projectile => projectile.gameObject)))
            {
                Object.Destroy(placed);
            }

            GameLoop.Advance(GameLoop.FrameTime);
        }
    }

    public class TurretTests
    {
        /// <summary>
        /// Unit step along +z; targets straight ahead are placed at multiples of it.
        /// </summary>
        private static readonly Vector3 Ahead = new Vector3(0f, 0f, 1f);

        [Fact]
        public void ImperialTurretFiresEachShotFromBothBarrels()
        {
            using var world = new Placed();
            Turret turret = world.PlaceTurret("STA_Piece_ImperialTurret", Vector3.zero, 20);
            GameObject eye = turret.m_eye;
            // A deer 25 m straight ahead. One frame is enough for the first volley.
            world.Place(Placed.WorldPrefab("Deer"), new Vector3(0f, 0f, 25f));

            GameLoop.Advance(GameLoop.FrameTime);

            Projectile[] shots = Placed.Projectiles(turret.gameObject);
            Assert.Equal(2, shots.Length);
            // The expected aim point lies along the eye's forward, at the eye's distance to the
            // target.
            Vector3 aimPoint = eye.transform.position + eye.transform.forward * Vector3.Distance(eye.transform.position, new Vector3(0f, 0f, 25f));
            Transform[] barrels = { eye.transform.Find("EyeLeft"), eye.transform.Find("EyeRight") };
            Collider body = turret.GetComponent<Collider>();
            // shots[0] is expected from EyeLeft and shots[1] from EyeRight, so the order
            // Projectiles returns matters here.
            for (int i = 0; i < 2; i++)
            {
                Vector3 position = shots[i].transform.position;
                // x must match the barrel to one decimal place; z is checked on the next line.
                Assert.Equal(barrels[i].position.x, position.x, 1);
                // 0.75 m ahead of the barrel is still inside the turret's body, so the shot was pushed out of it.
                Assert.True(position.z > barrels[i].position.z + 0.75f);
                // A 0.12 m sphere around the shot must touch no part of the turret's collider.
                Assert.DoesNotContain(body, Physics.OverlapSphere(position, 0.12f));
                // Each shot must fly within 0.1 degrees of the line from itself to the aim point.
                Assert.True(Vector3.Angle(shots[i].m_vel, aimPoint - position) < 0.1f);
            }

            // m_eye must be the same object after firing as before.
            Assert.Same(eye, turret.m_eye);

            // The last round goes with the left shot, so the right one throws: it is logged and the eye comes back.
            Turret lastRound = world.PlaceTurret("STA_Piece_ImperialTurret", new Vector3(0f, 0f, 10f), 1);
            // ShootProjectile is called directly on a turret holding a single round.
            string log = Placed.Log(lastRound.ShootProjectile);
            Assert.Single(Placed.Projectiles(lastRound.gameObject));
            Assert.Contains("Error al ejecutar el segundo disparo de STA_Piece_ImperialTurret", log);
            Assert.Same(lastRound.transform.Find("Eye").gameObject, lastRound.m_eye);
        }

        [Fact]
        public void TurretsHitATargetToTheirSideOrBehindThem()
        {
            using var world = new Placed();
            Turret imperial = world.PlaceTurret("STA_Piece_ImperialTurret", Vector3.zero, 20);
            Turret hoth = world.PlaceTurret("STA_Piece_HothTurret", new Vector3(500f, 0f, 0f), 20);
            // The side deer is 30 m along +x from the imperial turret at the origin. The behind
            // deer is 30 m along -z from the Hoth turret at x 500.
            Collider side = world.Place(Placed.WorldPrefab("Deer"), new Vector3(30f, 0f, 0f)).GetComponent<Collider>();
            Collider behind = world.Place(Placed.WorldPrefab("Deer"), new Vector3(500f, 0f, -30f)).GetComponent<Collider>();

            GameLoop.Advance(GameLoop.FrameTime);
            Projectile[] shots = Placed.Projectiles(imperial.gameObject).Concat(Placed.Projectiles(hoth.gameObject)).ToArray();
            // Two shots from the imperial turret and one from the Hoth turret.
            Assert.Equal(3, shots.Length);
            Transform eye = imperial.m_eye.transform;
            // Offsets along the eye's right axis, rounded to 0.1 m: the two imperial shots start
            // 0.4 m left and 0.4 m right of the eye.
            Assert.Equal(new[] { -0.4f, 0.4f }, shots.Take(2).Select(shot => (float)Math.Round(Vector3.Dot(shot.transform.position - eye.position, eye.right), 1)));

            // last keeps each shot's final known position. A destroyed shot compares equal to null
            // and keeps the value from its last live frame.
            Vector3[] last = shots.Select(shot => shot.transform.position).ToArray();
            for (int frame = 0; frame < 50; frame++)
            {
                GameLoop.Advance(GameLoop.FrameTime);
                for (int i = 0; i < shots.Length; i++)
                {
                    last[i] = shots[i] == null ? last[i] : shots[i].transform.position;
                }
            }

            Assert.All(shots, shot => Assert.True(shot == null));
            // Zip pairs the two imperial shots with the side deer and the Hoth shot with the
            // behind deer. Each shot must have ended within 1 m of its target's collider.
            Assert.All(new[] { side, side, behind }.Zip(last), hit => Assert.True(Vector3.Distance(hit.Second, hit.First.ClosestPoint(hit.Second)) < 1f));
        }

        [Fact]
        public void OneAttackFiresThreeVolleysAFifthOfASecondApartAtRangeSixty()
        {
            using var world = new Placed();
            Turret imperial = world.PlaceTurret("STA_Piece_ImperialTurret", Vector3.zero, 20);
            Turret hoth = world.PlaceTurret("STA_Piece_HothTurret", new Vector3(500f, 0f, 0f), 20);
            world.Place(Placed.WorldPrefab("Deer"), Ahead * 50f);
            world.Place(Placed.WorldPrefab("Deer"), new Vector3(500f, 0f, 50f));

            var counts = new List<(int, int, int, int)>();
            // Running totals are 0.02, 0.2, 0.22, 0.42 and 0.72 s. Each tuple records imperial
            // shots, imperial ammo, Hoth shots and Hoth ammo.
            foreach (float seconds in new[] { 0.02f, 0.18f, 0.02f, 0.2f, 0.3f })
            {
                GameLoop.Advance(seconds);
                counts.Add((Placed.Projectiles(imperial.gameObject).Length, imperial.GetAmmo(),
                    Placed.Projectiles(hoth.gameObject).Length, hoth.GetAmmo()));
            }

            // Trace: by 0.02 s the first volley is out (imperial 2 shots and 20 - 2 = 18 rounds,
            // Hoth 1 and 19), with nothing new by 0.2 s. The second volley is out by 0.22 s (4,
            // 16, 2, 18) and the third by 0.42 s (6, 14, 3, 17). No fourth volley comes by 0.72 s.
            Assert.Equal(new[] { (2, 18, 1, 19), (2, 18, 1, 19), (4, 16, 2, 18), (6, 14, 3, 17), (6, 14, 3, 17) }, counts);
        }

        [Fact]
        public void BurstStopsWhenAmmoRunsLowOrTheTurretIsDisabledAndSkipsShotsWhileItRuns()
        {
            using var world = new Placed();
            // Three rounds cover one two-barrel volley and leave one, too few for the next.
            Turret lowAmmo = world.PlaceTurret("STA_Piece_ImperialTurret", Vector3.zero, 3);
            Turret disabled = world.PlaceTurret("STA_Piece_HothTurret", new Vector3(500f, 0f, 0f), 20);
            Turret busy = world.PlaceTurret("STA_Piece_HothTurret", new Vector3(-500f, 0f, 0f), 20);
            foreach (float x in new[] { 0f, 500f, -500f })
            {
                world.Place(Placed.WorldPrefab("Deer"), new Vector3(x, 0f, 50f));
            }

            GameLoop.Advance(GameLoop.FrameTime);
            disabled.gameObject.SetActive(false);
            // Called right after the burst started. The Single below shows the extra call fired
            // nothing.
            busy.ShootProjectile();
            Assert.Single(Placed.Projectiles(busy.gameObject));
            // 0.6 s covers the rest of a three-volley burst.
            GameLoop.Advance(0.6f);

            // lowAmmo stops after one volley, with 3 - 2 = 1 round left. disabled keeps only the
            // volley it fired before being switched off. busy ends with the usual three volleys
            // despite the extra call.
            Assert.Equal((2, 1), (Placed.Projectiles(lowAmmo.gameObject).Length, lowAmmo.GetAmmo()));
            Assert.Equal((1, 19), (Placed.Projectiles(disabled.gameObject).Length, disabled.GetAmmo()));
            Assert.Equal((3, 17), (Placed.Projectiles(busy.gameObject).Length, busy.GetAmmo()));

            // Turned on again, it fires a new burst.
            disabled.gameObject.SetActive(true);
            GameLoop.Advance(1f);
            // A new three-volley burst: 19 - 3 = 16.
            Assert.Equal(16, disabled.GetAmmo());
        }

        [Fact]
        public void CustomTurretsTakeTheStockTrophyTargets()
        {
            using var world = new Placed();
            Turret stock = Placed.WorldPrefab("piece_turret").GetComponent<Turret>();
            Turret prefab = Placed.PluginPrefab("STA_Piece_HothTurret").GetComponent<Turret>();
            // Equal contents in a separate list, so changing one turret's list doesn't change the
            // other's.
            Assert.Equal(stock.m_configItems, prefab.m_configItems);
            Assert.NotSame(stock.m_configItems, prefab.m_configItems);

            Turret turret = world.PlaceTurret("STA_Piece_HothTurret", Vector3.zero, 20);
            // With the deer trophy set, the turret must ignore the boar at 10 m (ammo stays 20)
            // and shoot the deer at 30 m (19).
            Assert.True(turret.UseItem(Placed.WorldPrefab("TrophyDeer").GetComponent<ItemDrop>()));
            world.Place(Placed.WorldPrefab("Boar"), Ahead * 10f);
            GameLoop.Advance(0.1f);
            Assert.Equal(20, turret.GetAmmo());
            world.Place(Placed.WorldPrefab("Deer"), Ahead * 30f);
            GameLoop.Advance(0.1f);
            Assert.Equal(19, turret.GetAmmo());
        }

        [Fact]
        public void TheStockSettingsNeverOverwriteAPreservedField()
        {
            Game.Start();
            // This test changes the shared prefab itself, so it skips Placed and restores the
            // three fields in finally.
            Turret prefab = Placed.PluginPrefab("STA_Piece_ImperialTurret").GetComponent<Turret>();
            (List<string>, float, float) settings = (prefab.m_configItems, prefab.m_viewDistance, prefab.m_attackCooldown);
            var zoneSystem = new GameObject("_ZoneSystem");
            try
            {
                (prefab.m_configItems, prefab.m_viewDistance, prefab.m_attackCooldown) = (new List<string>(), 0f, 0f);
                // Adding a ZoneSystem and running a frame lets its Start run.
                zoneSystem.AddComponent<ZoneSystem>();
                GameLoop.Advance(GameLoop.FrameTime);

                // The emptied target list must be filled again with the original entries. The
                // zeroed view distance and cooldown must stay zero.
                Assert.Equal(settings.Item1, prefab.m_configItems);
                Assert.Equal((0f, 0f), (prefab.m_viewDistance, prefab.m_attackCooldown));
            }
            finally
            {
                (prefab.m_configItems, prefab.m_viewDistance, prefab.m_attackCooldown) = settings;
                Object.Destroy(zoneSystem);
            }
        }

        [Fact]
        public void BatteryProjectilesDoNoDamageToAPlacedTurretAndOthersDo()
        {
            using var world = new Placed();
            // Placed with no ammo; the assertions below expect health to start at 100.
            WearNTear turret = world.PlaceTurret("STA_Piece_HothTurret", Vector3.zero, 0).GetComponent<WearNTear>();

            // A battery projectile fired from 10 m behind at 40 m/s must be gone within 0.5 s and
            // leave health at 100.
            Projectile battery = world.Fire("STA_GreatEnergyBateryRed_projectile", new Vector3(0f, 1f, -10f), Ahead * 40f);
            GameLoop.Advance(0.5f);
            Assert.Equal(100f, turret.m_health);
            Assert.True(battery == null);

            string log = Placed.Log(() =>
            {
                // Two bolts of the same prefab, at heights 1 and 1.5, must take health from 100 to
                // 60, 20 each.
                world.Fire("BoltStarwars_projectile1", new Vector3(0f, 1f, -10f), Ahead * 40f);
                world.Fire("BoltStarwars_projectile1", new Vector3(0f, 1.5f, -10f), Ahead * 40f);
                GameLoop.Advance(0.5f);
            });
            Assert.Equal(60f, turret.m_health);
            // Two hits, yet exactly one log line may name the bolt prefab.
            Assert.Single(log.Split('\n'), line => line.Contains("Nombre real: 'BoltStarwars_projectile1'"));
        }
    }
}
