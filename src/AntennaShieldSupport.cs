/*
 * Stops configured projectiles at the spherical domes of live antenna shields, using Harmony
 * patches on Projectile's Awake, FixedUpdate and OnHit and on ShieldGenerator's inside-shield
 * checks. Register sets up the antenna prefab's marker and energy support and adds normalized
 * projectile names to a static set; markers add and remove themselves from the static LiveShields
 * list, which each query prunes of destroyed entries first. The patches attach an
 * AntennaShieldProjectileTracker to each configured projectile and call it around every
 * FixedUpdate and before OnHit. The internal find methods and AbsorbProjectile give that tracker a
 * dome and a hit point, then drain the generator by reflection and destroy the projectile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HarmonyLib;
using UnityEngine;

namespace Jalvozo
{
    /// <summary>
    /// Shield-only Antena STA_Piece_Antenashield support.
    ///
    /// Configured projectiles that enter an active antenna shield dome from outside are
    /// stopped at the dome's surface and destroyed. The shield generator is notified so
    /// the hit drains it. Points inside an active antenna dome also count as inside a shield.
    /// </summary>
    internal static class AntennaShieldSupport
    {
        /// <summary>
        /// Holds names after NormalizePrefabName, compared case-insensitively, so an instance named
        /// "Bolt(Clone)" matches a registered "bolt". The set is shared by every Register call and
        /// never shrinks.
        /// </summary>
        private static readonly HashSet<string> BlockedProjectilePrefabs = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Destroyed Unity markers compare equal to null and stay here until CleanupShieldList
        /// removes them at the start of each query. List order decides which dome
        /// TryFindShieldContainingIncomingHit reports when domes overlap.
        /// </summary>
        private static readonly List<AntennaShieldMarker> LiveShields = new List<AntennaShieldMarker>();
        /// <summary>
        /// Tried in order on the projectile; the first field that exists and holds a non-null value
        /// is used as its damage object.
        /// </summary>
        private static readonly string[] DamageFieldNames = { "m_damage", "m_damagePerHit" };
        /// <summary>
        /// This list and the two below are matched by exact method name with any parameter list, in
        /// the order given, by TryInvokeFirstCompatible.
        /// </summary>
        private static readonly string[] ShieldHitMethodNames = { "OnShieldHit", "ShieldHit" };
        private static readonly string[] ShieldDrainMethodNames = { "RPC_Drain", "Drain" };
        private static readonly string[] ShieldFlashMethodNames = { "FlashShield", "RPC_FlashShield" };

        /// <summary>
        /// Can run more than once for a prefab: an existing marker is reused and reconfigured, and
        /// duplicate names are ignored by the set. Null, empty or whitespace names are skipped, and
        /// a null name array only skips registration of names.
        /// </summary>
        internal static void Register(GameObject antennaPrefab, float fallbackRadius, params string[] projectilePrefabNames)
        {
            if (antennaPrefab == null)
            {
                JalvozoPlugin.JalvozoLogger.LogWarning("STA_Piece_Antenashield es null; no se pudo activar el escudo mejorado.");
                return;
            }

            AntennaShieldMarker marker = antennaPrefab.GetComponent<AntennaShieldMarker>();
            if (marker == null)
            {
                marker = antennaPrefab.AddComponent<AntennaShieldMarker>();
            }

            marker.Configure(fallbackRadius);
            AntennaShieldEnergySupport.Register(antennaPrefab, 5000f, 500f);

            if (projectilePrefabNames != null)
            {
                foreach (string projectilePrefabName in projectilePrefabNames)
                {
                    string normalized = NormalizePrefabName(projectilePrefabName);
                    if (!string.IsNullOrEmpty(normalized))
                    {
                        BlockedProjectilePrefabs.Add(normalized);
                    }
                }
            }

            // Logs the whole accumulated set, so names from earlier Register calls appear too.
            JalvozoPlugin.JalvozoLogger.LogInfo(
                "Escudo mejorado registrado para STA_Piece_Antenashield. Proyectiles absorbidos: "
                + string.Join(", ", BlockedProjectilePrefabs));
        }

        /// <summary>
        /// The Contains check keeps one marker from being listed, and tested, twice.
        /// </summary>
        internal static void RegisterLiveShield(AntennaShieldMarker marker)
        {
            if (marker != null && !LiveShields.Contains(marker))
            {
                LiveShields.Add(marker);
            }
        }

        internal static void UnregisterLiveShield(AntennaShieldMarker marker)
        {
            if (marker != null)
            {
                LiveShields.Remove(marker);
            }
        }

        /// <summary>
        /// The instance name is normalized before lookup, so the "(Clone)" suffix Unity gives
        /// instantiated objects does not block a match; a null projectile gives false.
        /// </summary>
        internal static bool IsBlockedProjectile(Projectile projectile)
        {
            return projectile != null && BlockedProjectilePrefabs.Contains(NormalizePrefabName(projectile.gameObject.name));
        }

        /// <summary>
        /// Returning null for unconfigured projectiles lets the patches skip them with a single ?.
        /// check. Otherwise the existing tracker is reused, so the Awake, FixedUpdate and OnHit
        /// patches all share one component.
        /// </summary>
        internal static AntennaShieldProjectileTracker EnsureTracker(Projectile projectile)
        {
            if (!IsBlockedProjectile(projectile))
            {
                return null;
            }

            return projectile.GetComponent<AntennaShieldProjectileTracker>()
                ?? projectile.gameObject.AddComponent<AntennaShieldProjectileTracker>();
        }

        internal static bool IsInsideActiveAntennaShield(Vector3 point)
        {
            // Removes destroyed markers before the loop calls TryGetActiveSphere on them.
            CleanupShieldList();
            foreach (AntennaShieldMarker shield in LiveShields)
            {
                if (!shield.TryGetActiveSphere(out Vector3 center, out float radius))
                {
                    continue;
                }

                // Compares squared lengths to avoid a square root; a point exactly on the surface
                // counts as inside.
                if ((point - center).sqrMagnitude <= radius * radius)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Tests the segment for one step of movement against every active dome and keeps the entry
        /// with the smallest t along segmentStart→segmentEnd. Example: domes entered at t=0.7 and
        /// t=0.3 give the second dome and its entry point.
        /// </summary>
        internal static bool TryFindIncomingIntersection(Vector3 projectileSpawn, Vector3 segmentStart, Vector3 segmentEnd, out AntennaShieldMarker shield, out Vector3 shieldHitPoint)
        {
            shield = null;
            shieldHitPoint = default;
            CleanupShieldList();

            float bestT = float.MaxValue;
            foreach (AntennaShieldMarker candidate in LiveShields)
            {
                if (!candidate.TryGetActiveSphere(out Vector3 center, out float radius))
                {
                    continue;
                }

                // Never intercept a projectile that begins inside this dome.
                if (IsInsideSphere(projectileSpawn, center, radius))
                {
                    continue;
                }

                if (!TrySegmentSphereEntry(segmentStart, segmentEnd, center, radius, out float entryT, out Vector3 entryPoint))
                {
                    continue;
                }

                // Strict comparison keeps the earlier listed shield on an exact tie.
                if (entryT < bestT)
                {
                    bestT = entryT;
                    shield = candidate;
                    shieldHitPoint = entryPoint;
                }
            }

            return shield != null;
        }

        /// <summary>
        /// Handles a hit already at or inside a dome: returns the first listed active shield that
        /// excludes the spawn but contains either the hit point or the current position, not the
        /// nearest one. The reported surface point comes from the spawn→hit segment where possible.
        /// </summary>
        internal static bool TryFindShieldContainingIncomingHit(Vector3 projectileSpawn, Vector3 currentPosition, Vector3 hitPoint, out AntennaShieldMarker shield, out Vector3 shieldHitPoint)
        {
            shield = null;
            shieldHitPoint = default;
            CleanupShieldList();

            foreach (AntennaShieldMarker candidate in LiveShields)
            {
                if (!candidate.TryGetActiveSphere(out Vector3 center, out float radius))
                {
                    continue;
                }

                if (IsInsideSphere(projectileSpawn, center, radius))
                {
                    continue;
                }

                bool hitInside = IsInsideSphere(hitPoint, center, radius);
                bool currentInside = IsInsideSphere(currentPosition, center, radius);

                // A dome holding neither point was not reached by this hit.
                if (!hitInside && !currentInside)
                {
                    continue;
                }

                // When the spawn→hit segment does not cross the surface within its length, for
                // example when only currentPosition is inside, the point facing the incoming
                // direction is used instead. Example: direction (0,0,1), centre at the origin,
                // radius 5 gives (0,0,−5).
                if (!TrySegmentSphereEntry(projectileSpawn, hitPoint, center, radius, out _, out Vector3 entryPoint))
                {
                    // Unity returns a zero vector when normalizing a zero vector, so a hit point
                    // equal to the spawn yields the dome centre itself.
                    Vector3 fallbackIncomingDirection = (hitPoint - projectileSpawn).normalized;
                    entryPoint = center - (fallbackIncomingDirection * radius);
                }

                shield = candidate;
                shieldHitPoint = entryPoint;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Damage is read before the projectile is moved and destroyed. A failed drain only logs a
        /// warning; the projectile is still placed on the dome surface and destroyed.
        /// </summary>
        internal static void AbsorbProjectile(AntennaShieldMarker shield, Projectile projectile, Vector3 shieldHitPoint)
        {
            if (shield == null || projectile == null)
            {
                return;
            }

            float damage = GetProjectileDamage(projectile);
            bool networkOK = NotifyVanillaShield(shield, projectile, shieldHitPoint, damage);
            if (!networkOK)
            {
                JalvozoPlugin.JalvozoLogger.LogWarning(
                    "El proyectil fue bloqueado, pero no se encontró un método compatible para drenar el ShieldGenerator.");
            }

            projectile.transform.position = shieldHitPoint;
            DestroyProjectile(projectile);
        }

        /// <summary>
        /// Returns true when a hit or drain method ran, and also for a non-owner, so
        /// AbsorbProjectile warns only when the owner found no method to call.
        /// </summary>
        private static bool NotifyVanillaShield(AntennaShieldMarker marker, Projectile projectile, Vector3 hitPoint, float damage)
        {
            ShieldGenerator generator = marker.ShieldGenerator;
            if (generator == null)
            {
                return false;
            }

            bool owner = IsNetworkOwner(marker.NetView);
            bool drained = false;

            // Only the owner of the shield's network view tries to drain; the hit names are tried
            // first, and drain names only if no hit method ran.
            if (owner)
            {
                drained = TryInvokeFirstCompatible(generator, ShieldHitMethodNames, projectile, hitPoint, damage)
                    || TryInvokeFirstCompatible(generator, ShieldDrainMethodNames, projectile, hitPoint, damage);
            }

            if (!drained)
            {
                // Visual feedback only when no drain method ran, so there is no duplicate drain
                // in the common successful path.
                TryInvokeFirstCompatible(generator, ShieldFlashMethodNames, projectile, hitPoint, damage);
            }

            return drained || !owner;
        }

        /// <summary>
        /// Returns true on the first invocation that completes without throwing; a method whose
        /// arguments cannot be built, or that throws, passes control to the next candidate.
        /// </summary>
        private static bool TryInvokeFirstCompatible(
            ShieldGenerator generator,
            IEnumerable<string> methodNames,
            Projectile projectile,
            Vector3 hitPoint,
            float damage)
        {
            Type type = generator.GetType();

            foreach (string methodName in methodNames)
            {
                // Overloads with more parameters come first, so the richest signature with the
                // same name is tried before shorter ones.
                MethodInfo[] candidates = type
                    .GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(method => method.Name == methodName)
                    .OrderByDescending(method => method.GetParameters().Length)
                    .ToArray();

                foreach (MethodInfo method in candidates)
                {
                    if (!TryBuildArguments(method.GetParameters(), projectile, hitPoint, damage, out object[] arguments))
                    {
                        continue;
                    }

                    try
                    {
                        // Exceptions thrown inside the target come back wrapped by reflection and
                        // are caught below like any other failure.
                        method.Invoke(generator, arguments);
                        return true;
                    }
                    catch
                    {
                        // Try the next compatible overload.
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Fills each parameter by its exact type, then by the declared default, then null for
        /// reference types and a default instance for structs. It fails only when such a struct
        /// cannot be created. By-ref parameters have types such as Vector3&amp;, so they match none
        /// of the exact checks and get null.
        /// </summary>
        private static bool TryBuildArguments(
            ParameterInfo[] parameters,
            Projectile projectile,
            Vector3 hitPoint,
            float damage,
            out object[] arguments)
        {
            arguments = new object[parameters.Length];

            for (int i = 0; i < parameters.Length; i++)
            {
                ParameterInfo parameter = parameters[i];
                Type parameterType = parameter.ParameterType;

                if (parameterType == typeof(Vector3))
                {
                    arguments[i] = hitPoint;
                    continue;
                }

                if (parameterType == typeof(float))
                {
                    arguments[i] = damage;
                    continue;
                }

                if (parameterType == typeof(double))
                {
                    arguments[i] = (double)damage;
                    continue;
                }

                if (parameterType == typeof(int))
                {
                    // Rounds up so a fractional hit still costs at least a whole point, e.g. 12.2
                    // becomes 13.
                    arguments[i] = Mathf.CeilToInt(damage);
                    continue;
                }

                if (parameterType == typeof(long))
                {
                    arguments[i] = 0L;
                    continue;
                }

                if (parameterType == typeof(bool))
                {
                    arguments[i] = false;
                    continue;
                }

                if (parameterType == typeof(string))
                {
                    arguments[i] = projectile.gameObject.name;
                    continue;
                }

                // Matches Projectile and any of its base types, such as Component, MonoBehaviour
                // or object.
                if (parameterType.IsInstanceOfType(projectile))
                {
                    arguments[i] = projectile;
                    continue;
                }

                if (parameterType == typeof(GameObject))
                {
                    arguments[i] = projectile.gameObject;
                    continue;
                }

                if (parameterType == typeof(Transform))
                {
                    arguments[i] = projectile.transform;
                    continue;
                }

                if (parameterType == typeof(HitData))
                {
                    arguments[i] = CreateProjectileHitData(projectile, hitPoint);
                    continue;
                }

                // Optional parameters keep their declared defaults instead of a zero value.
                if (parameter.HasDefaultValue)
                {
                    arguments[i] = parameter.DefaultValue;
                    continue;
                }

                if (!parameterType.IsValueType)
                {
                    arguments[i] = null;
                    continue;
                }

                try
                {
                    arguments[i] = Activator.CreateInstance(parameterType);
                }
                catch
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Fields are set by name, so each of m_point, m_dir and m_damage is filled only when it
        /// exists on HitData and accepts the value. m_dir is the projectile's forward axis.
        /// </summary>
        private static HitData CreateProjectileHitData(Projectile projectile, Vector3 hitPoint)
        {
            HitData hitData = new HitData();
            SetFieldIfPresent(hitData, "m_point", hitPoint);
            SetFieldIfPresent(hitData, "m_dir", projectile.transform.forward);

            object damageObject = ReadProjectileDamageObject(projectile);
            if (damageObject != null)
            {
                SetFieldIfPresent(hitData, "m_damage", damageObject);
            }

            return hitData;
        }

        /// <summary>
        /// Prefers a parameterless GetTotalDamage on the damage object. If it is missing, throws or
        /// returns neither float nor double, all positive float, double and int fields are summed
        /// instead. Example: fields 10, 0, −5 and 2.5 give 12.5. The result is never below 1,
        /// including when the projectile has no damage object.
        /// </summary>
        private static float GetProjectileDamage(Projectile projectile)
        {
            object damageObject = ReadProjectileDamageObject(projectile);
            if (damageObject == null)
            {
                return 1f;
            }

            MethodInfo total = damageObject.GetType()
                .GetMethod("GetTotalDamage", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);

            if (total != null)
            {
                try
                {
                    object value = total.Invoke(damageObject, Array.Empty<object>());
                    if (value is float floatValue)
                    {
                        return Mathf.Max(1f, floatValue);
                    }

                    if (value is double doubleValue)
                    {
                        return Mathf.Max(1f, (float)doubleValue);
                    }
                }
                catch
                {
                }
            }

            // Negative and zero fields are skipped so they cannot cancel positive damage.
            float fallbackTotal = 0f;
            foreach (FieldInfo field in damageObject.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                try
                {
                    object value = field.GetValue(damageObject);
                    if (value is float floatValue && floatValue > 0f) fallbackTotal += floatValue;
                    else if (value is double doubleValue && doubleValue > 0.0) fallbackTotal += (float)doubleValue;
                    else if (value is int intValue && intValue > 0) fallbackTotal += intValue;
                }
                catch
                {
                }
            }

            return Mathf.Max(1f, fallbackTotal);
        }

        /// <summary>
        /// Returns the raw field value; a struct field comes back boxed, as reflection returns
        /// value types.
        /// </summary>
        private static object ReadProjectileDamageObject(Projectile projectile)
        {
            if (projectile == null)
            {
                return null;
            }

            Type type = projectile.GetType();
            foreach (string fieldName in DamageFieldNames)
            {
                FieldInfo field = type.GetField(fieldName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (field == null)
                {
                    continue;
                }

                try
                {
                    object value = field.GetValue(projectile);
                    if (value != null)
                    {
                        return value;
                    }
                }
                catch
                {
                }
            }

            return null;
        }

        /// <summary>
        /// Skips nulls and fields whose type cannot hold the value, so m_damage is left untouched
        /// when its type differs from the projectile's damage field.
        /// </summary>
        private static void SetFieldIfPresent(object instance, string fieldName, object value)
        {
            if (instance == null || value == null)
            {
                return;
            }

            FieldInfo field = instance.GetType().GetField(fieldName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (field == null || !field.FieldType.IsInstanceOfType(value))
            {
                return;
            }

            try
            {
                field.SetValue(instance, value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Treats a missing view, a missing parameterless IsOwner or a failed call as ownership, so
        /// the drain is still attempted in those cases.
        /// </summary>
        private static bool IsNetworkOwner(ZNetView netView)
        {
            if (netView == null)
            {
                return true;
            }

            MethodInfo isOwner = netView.GetType()
                .GetMethod("IsOwner", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);

            if (isOwner == null)
            {
                return true;
            }

            try
            {
                return (bool)isOwner.Invoke(netView, Array.Empty<object>());
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Uses the network view's parameterless Destroy when present and returns after it; any
        /// other case falls back to Unity's Object.Destroy on the projectile's GameObject.
        /// </summary>
        private static void DestroyProjectile(Projectile projectile)
        {
            if (projectile == null)
            {
                return;
            }

            ZNetView netView = projectile.GetComponent<ZNetView>();
            if (netView != null)
            {
                Type type = netView.GetType();
                MethodInfo destroy = type.GetMethod("Destroy", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
                if (destroy != null)
                {
                    try
                    {
                        destroy.Invoke(netView, Array.Empty<object>());
                        return;
                    }
                    catch
                    {
                    }
                }
            }

            UnityEngine.Object.Destroy(projectile.gameObject);
        }

        private static bool IsInsideSphere(Vector3 point, Vector3 center, float radius)
        {
            return (point - center).sqrMagnitude <= radius * radius;
        }

        /// <summary>
        /// Solves |start + t·d − center|² = r² as a·t² + b·t + c = 0 and returns the smallest root
        /// within [0,1]. Example: start (0,0,−10), end (0,0,10), centre at the origin, r 5 give
        /// a=400, b=−400, c=75, discriminant 40000, roots 0.25 and 0.75, so t=0.25 at (0,0,−5). If
        /// start is already inside, root0 is negative and only the far root can qualify.
        /// </summary>
        private static bool TrySegmentSphereEntry(Vector3 start, Vector3 end, Vector3 center, float radius, out float t, out Vector3 intersection)
        {
            t = 0f;
            intersection = default;

            Vector3 direction = end - start;
            float a = Vector3.Dot(direction, direction);
            // A squared length of 0.000001 is a segment 0.001 units long; anything shorter is
            // treated as no movement.
            if (a <= 0.000001f)
            {
                return false;
            }

            Vector3 fromCenter = start - center;
            float b = 2f * Vector3.Dot(fromCenter, direction);
            float c = Vector3.Dot(fromCenter, fromCenter) - (radius * radius);

            float discriminant = (b * b) - (4f * a * c);
            if (discriminant < 0f)
            {
                return false;
            }

            float sqrtDiscriminant = Mathf.Sqrt(discriminant);
            float denominator = 1f / (2f * a);
            float root0 = (-b - sqrtDiscriminant) * denominator;
            float root1 = (-b + sqrtDiscriminant) * denominator;

            float bestRoot = float.MaxValue;
            if (root0 >= 0f && root0 <= 1f)
            {
                bestRoot = root0;
            }
            if (root1 >= 0f && root1 <= 1f && root1 < bestRoot)
            {
                bestRoot = root1;
            }

            // Neither crossing lies between start and end, so the segment stops short of the
            // surface or lies past it.
            if (bestRoot == float.MaxValue)
            {
                return false;
            }

            t = bestRoot;
            intersection = start + (direction * bestRoot);
            return true;
        }

        /// <summary>
        /// Trims, strips one trailing "(Clone)" without regard to case, and trims again: " Arrow
        /// (Clone) " becomes "Arrow". Null or whitespace input gives an empty string, which
        /// Register skips.
        /// </summary>
        private static string NormalizePrefabName(string prefabName)
        {
            if (string.IsNullOrWhiteSpace(prefabName))
            {
                return string.Empty;
            }

            string normalized = prefabName.Trim();
            const string cloneSuffix = "(Clone)";
            if (normalized.EndsWith(cloneSuffix, StringComparison.OrdinalIgnoreCase))
            {
                normalized = normalized.Substring(0, normalized.Length - cloneSuffix.Length).Trim();
            }

            return normalized;
        }

        private static void CleanupShieldList()
        {
            // Walking backwards keeps RemoveAt from shifting entries that are still to be visited.
            for (int i = LiveShields.Count - 1; i >= 0; i--)
            {
                if (LiveShields[i] == null)
                {
                    LiveShields.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Picks a hit point from OnHit's arguments by priority: the first Vector3 or RaycastHit,
        /// then the first collider, then the position of the first component or GameObject, and
        /// otherwise the projectile's own position. Unity's Collider.ClosestPoint supports only
        /// box, sphere, capsule and convex mesh colliders, so other colliders use their bounds.
        /// </summary>
        private static Vector3 FindHitPoint(Projectile projectile, object[] arguments)
        {
            Vector3 fallback = projectile != null ? projectile.transform.position : Vector3.zero;
            if (arguments == null)
            {
                return fallback;
            }

            foreach (object argument in arguments)
            {
                if (argument is Vector3 vector)
                {
                    return vector;
                }

                if (argument is RaycastHit hit)
                {
                    return hit.point;
                }
            }

            foreach (object argument in arguments)
            {
                if (argument is Collider collider && collider != null)
                {
                    switch (collider)
                    {
                        case BoxCollider _:
                        case SphereCollider _:
                        case CapsuleCollider _:
                            return collider.ClosestPoint(fallback);
                        case MeshCollider meshCollider when meshCollider.convex:
                            return meshCollider.ClosestPoint(fallback);
                        default:
                            return collider.bounds.ClosestPoint(fallback);
                    }
                }
            }

            foreach (object argument in arguments)
            {
                switch (argument)
                {
                    case Component component when component != null:
                        return component.transform.position;
                    case GameObject gameObject when gameObject != null:
                        return gameObject.transform.position;
                }
            }

            return fallback;
        }

        #region Harmony patches

        /// <summary>
        /// Tracks every configured projectile as soon as it wakes up.
        /// </summary>
        [HarmonyPatch]
        private static class ProjectileAwakePatch
        {
            /// <summary>
            /// Targets only Awake declared on Projectile itself, not an inherited one.
            /// </summary>
            private static MethodBase TargetMethod()
            {
                return AccessTools.DeclaredMethod(typeof(Projectile), "Awake");
            }

            private static void Postfix(Projectile __instance)
            {
                // The result is discarded; the call only makes sure the tracker exists before the
                // first physics step.
                _ = EnsureTracker(__instance);
            }
        }

        [HarmonyPatch]
        private static class ProjectileFixedUpdatePatch
        {
            /// <summary>
            /// Patches every FixedUpdate declared on Projectile; no match means no patch.
            /// </summary>
            private static IEnumerable<MethodBase> TargetMethods()
            {
                return AccessTools.GetDeclaredMethods(typeof(Projectile))
                    .Where(method => method.Name == "FixedUpdate");
            }

            /// <summary>
            /// Runs before the vanilla step so the tracker is called both before and after the
            /// movement code.
            /// </summary>
            private static void Prefix(Projectile __instance)
            {
                EnsureTracker(__instance)?.BeforeProjectileStep();
            }

            private static void Postfix(Projectile __instance)
            {
                EnsureTracker(__instance)?.AfterProjectileStep();
            }
        }

        /// <summary>
        /// Backup for a projectile that touches a collider without starting a new movement step.
        /// Returning false skips the vanilla OnHit call when the tracker blocks the hit.
        /// </summary>
        [HarmonyPatch]
        private static class ProjectileOnHitPatch
        {
            private static IEnumerable<MethodBase> TargetMethods()
            {
                return AccessTools.GetDeclaredMethods(typeof(Projectile))
                    .Where(method => method.Name == "OnHit");
            }

            /// <summary>
            /// Returning true lets vanilla OnHit run, which always happens for unconfigured
            /// projectiles. __args carries all original arguments whatever the matched overload's
            /// signature.
            /// </summary>
            private static bool Prefix(Projectile __instance, object[] __args)
            {
                AntennaShieldProjectileTracker tracker = EnsureTracker(__instance);
                if (tracker == null)
                {
                    return true;
                }

                Vector3 hitPoint = FindHitPoint(__instance, __args);
                return !tracker.TryBlockOnHit(hitPoint);
            }
        }

        [HarmonyPatch]
        private static class ShieldInsidePatch
        {
            /// <summary>
            /// Limited to overloads of either name that return bool and take at least one Vector3.
            /// </summary>
            private static IEnumerable<MethodBase> TargetMethods()
            {
                return AccessTools.GetDeclaredMethods(typeof(ShieldGenerator))
                    .Where(method => (method.Name == "IsInsideShield" || method.Name == "IsInsideShieldCached")
                        && method.ReturnType == typeof(bool)
                        && method.GetParameters().Any(parameter => parameter.ParameterType == typeof(Vector3)));
            }

            /// <summary>
            /// Only ever turns false into true: any Vector3 argument inside an active antenna dome
            /// makes the point count as shielded.
            /// </summary>
            private static void Postfix(object[] __args, ref bool __result)
            {
                if (__result || __args == null)
                {
                    return;
                }

                foreach (object argument in __args)
                {
                    if (argument is Vector3 point && IsInsideActiveAntennaShield(point))
                    {
                        __result = true;
                        return;
                    }
                }
            }
        }

        #endregion
    }
}
