/*
 * Starts the game once and checks that the plugin's Awake wrote its configuration file and patched
 * the game. The file must contain the General section and the server-synced lock setting, on by
 * default. Each listed game method must carry a Harmony patch owned by the plugin's id.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using HarmonyLib;
using Xunit;

namespace Jalvozo.Tests
{
    public class StartTests
    {
        [Fact]
        public void AwakeWritesTheConfigAndPatchesTheGame()
        {
            Game.Start();

            string config = File.ReadAllText(Game.ConfigFile);
            Assert.Contains("[1 - General]", config);
            Assert.Contains("## If on, the configuration is locked and can be changed by server admins only. [Synced with Server]", config);
            Assert.Contains("Lock Configuration = On", config);

            // AccessTools.Method finds methods by name whether public or private. Each entry here
            // must be patched.
            MethodBase[] targets =
            {
                AccessTools.Method(typeof(ZNetScene), "Awake"),
                AccessTools.Method(typeof(ZoneSystem), "Start"),
                AccessTools.Method(typeof(MapTable), "Start"),
                AccessTools.Method(typeof(DropOnDestroyed), "OnDestroyed"),
                AccessTools.Method(typeof(WearNTear), "HaveSupport"),
                AccessTools.Method(typeof(Projectile), "Awake"),
                AccessTools.Method(typeof(Projectile), "FixedUpdate"),
                AccessTools.Method(typeof(Projectile), "OnHit"),
                AccessTools.Method(typeof(ShieldGenerator), "GetHoverText"),
                AccessTools.Method(typeof(ShieldGenerator), "IsInsideShield"),
                AccessTools.Method(typeof(ZNet), "OnNewConnection"),
                AccessTools.Method(typeof(ZNet), "Disconnect"),
                AccessTools.Method(typeof(FejdStartup), "ShowConnectError"),
                AccessTools.Method(typeof(Localization), "SetupLanguage"),
                AccessTools.Method(typeof(Turret), "ShootProjectile")
            };
            foreach (MethodBase target in targets)
            {
                // GetPatchInfo returns null for an unpatched method. The null-conditional and the
                // empty fallback turn that into a failed Contains instead of a
                // NullReferenceException.
                Assert.Contains("ValriLio.Jalvozo", Harmony.GetPatchInfo(target)?.Owners ?? Enumerable.Empty<string>());
            }
        }
    }
}
