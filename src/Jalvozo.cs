/*
 * Adds three behaviours through Harmony patches and prefab setup. A turret patch wraps every
 * declared Turret.ShootProjectile overload so that, on a turret carrying ImperialTurretDualMuzzle,
 * one call fires twice: first from one shot point, then from a right shot point, by swapping m_eye
 * and re-invoking the same method. A map table helper tags MapTable objects and, before their
 * Start runs, fills m_nview, m_readSwitch and m_writeSwitch through reflection, skipping Start
 * when that fails. Minas registers 25 deposit prefabs with localized hover names and replaces
 * their destruction drops with fixed items spawned around the deposit.
 */
using BepInEx;
using ItemManager;
using UnityEngine;
using System.Linq;
using HarmonyLib;
using BepInEx.Logging;
using System;
using System.Reflection;

namespace Jalvozo
{
    /// <summary>
    /// The shared state is the thread-static reentrancy flag plus a per-call DualShotState that
    /// Harmony passes from the prefix to the postfix and the finalizer. Install must run once with
    /// a Harmony instance before turrets fire, and Attach is done per prefab.
    /// </summary>
    internal static class ImperialTurretDualMuzzleSupport
    {
        /// <summary>
        /// Set only while the postfix re-invokes the patched method, so the nested call's prefix,
        /// postfix and finalizer return early instead of arming a third shot. ThreadStatic keeps
        /// the flag per thread, so a shot on one thread does not suppress a shot on another.
        /// </summary>
        [ThreadStatic]
        private static bool _executingSecondShot;
        /// <summary>
        /// Guards Install so a second call does not patch the same methods again, which would stack
        /// the handlers and fire extra shots.
        /// </summary>
        private static bool _installed;

        /// <summary>
        /// Passes the prefab to ImperialTurretDualMuzzle. BeforeShootProjectile later looks that
        /// component up on the turret with GetComponent, so a turret built from a prefab that never
        /// came through here keeps its single shot.
        /// </summary>
        internal static void Attach(GameObject prefab)
        {
            ImperialTurretDualMuzzle.Attach(prefab);
        }

        internal static void Install(Harmony harmony)
        {
            if (_installed)
            {
                return;
            }

            // The flag is set before the lookup, so when no method is found the warning is logged
            // once and later calls do not retry.
            _installed = true;

            // The method is declared by Valheim but resolved by name so a renamed
            // overload does not prevent the plugin from starting.
            var methods = AccessTools.GetDeclaredMethods(typeof(Turret))
                .Where(method => method.Name == "ShootProjectile")
                .ToArray();

            if (methods.Length == 0)
            {
                JalvozoPlugin.JalvozoLogger.LogWarning(
                    "No se encontró Turret.ShootProjectile; la torreta conservará su disparo original.");
                return;
            }

            // The three handlers are shared by every overload. Harmony binds their __instance,
            // __state, __args and __originalMethod parameters by name, so those parameter names
            // must stay exactly as written.
            var before = new HarmonyMethod(typeof(ImperialTurretDualMuzzleSupport), nameof(BeforeShootProjectile));
            var after = new HarmonyMethod(typeof(ImperialTurretDualMuzzleSupport), nameof(AfterShootProjectile));
            var finalize = new HarmonyMethod(typeof(ImperialTurretDualMuzzleSupport), nameof(FinalizeShootProjectile));

            foreach (MethodInfo method in methods)
            {
                // Each overload gets all three handlers. Because the postfix re-invokes
                // __originalMethod, whichever overload fired is the one fired again, with the same
                // arguments.
                harmony.Patch(method, prefix: before, postfix: after, finalizer: finalize);
            }
        }

        /// <summary>
        /// Harmony prefix. __state starts null, and null tells the postfix and finalizer to do
        /// nothing; that covers the nested second call, a null turret, a turret without the dual
        /// muzzle component, and TryPrepareDualShot returning false. It returns void, so the
        /// original always runs.
        /// </summary>
        private static void BeforeShootProjectile(Turret __instance, out DualShotState __state)
        {
            __state = null;

            if (_executingSecondShot || __instance == null)
            {
                return;
            }

            ImperialTurretDualMuzzle muzzle = __instance.GetComponent<ImperialTurretDualMuzzle>();
            if (muzzle == null || !muzzle.TryPrepareDualShot(
                    out GameObject originalEye,
                    out GameObject firstShotPoint,
                    out GameObject rightShotPoint))
            {
                return;
            }

            // OriginalEye is captured before m_eye is overwritten, so the postfix and finalizer
            // can both put it back. RightShotPoint is kept for the second shot.
            __state = new DualShotState
            {
                OriginalEye = originalEye,
                RightShotPoint = rightShotPoint
            };

            // The native method calculates its aim rotation from m_eye. Moving it to
            // the left point makes the first projectile leave from that barrel.
            __instance.m_eye = firstShotPoint;
        }

        /// <summary>
        /// Harmony postfix, which runs only after the first shot returns without throwing. It moves
        /// m_eye to the right point, raises the reentrancy flag and calls the same patched method
        /// with the same argument array, so the second projectile goes through the game's own
        /// shooting path again.
        /// </summary>
        private static void AfterShootProjectile(
            Turret __instance,
            MethodBase __originalMethod,
            object[] __args,
            DualShotState __state)
        {
            if (_executingSecondShot || __instance == null || __state == null)
            {
                return;
            }

            // Errors from the second shot are logged and not rethrown. A failing second shot
            // therefore leaves the first projectile in place, and the caller sees a normal return.
            try
            {
                __instance.m_eye = __state.RightShotPoint;
                _executingSecondShot = true;

                // Execute exactly the same method again; no owner, ammo, sound,
                // rigidbody, collider or projectile setup is reimplemented here.
                __originalMethod.Invoke(__instance, __args);
            }
            catch (TargetInvocationException invocation)
            {
                // MethodBase.Invoke wraps whatever the target throws in a
                // TargetInvocationException. Logging InnerException shows the real error, and the
                // wrapper itself is logged when it has no inner exception.
                Exception exception = invocation.InnerException ?? invocation;
                JalvozoPlugin.JalvozoLogger.LogError(
                    "Error al ejecutar el segundo disparo de STA_Piece_ImperialTurret: " + exception);
            }
            catch (Exception exception)
            {
                JalvozoPlugin.JalvozoLogger.LogError(
                    "Error al ejecutar el segundo disparo de STA_Piece_ImperialTurret: " + exception);
            }
            finally
            {
                // Both steps sit in finally so they happen even after an exception. A flag left
                // set would disable dual shots on this thread, and m_eye left on the right point
                // would make later shots aim from that barrel.
                _executingSecondShot = false;
                __instance.m_eye = __state.OriginalEye;
            }
        }

        /// <summary>
        /// Harmony finalizer, which runs whether or not the original threw. Returning __exception
        /// unchanged rethrows it when it is not null and reports success when it is null, so errors
        /// from the first shot still reach the caller.
        /// </summary>
        private static Exception FinalizeShootProjectile(
            Exception __exception,
            Turret __instance,
            DualShotState __state)
        {
            // On the normal path the postfix has already restored OriginalEye, and this line
            // writes the same value again. The flag check skips the nested call, whose state is
            // null anyway.
            if (!_executingSecondShot && __instance != null && __state != null && __state.OriginalEye != null)
            {
                // AfterShootProjectile restores the normal path. This finalizer only
                // covers unusual exceptions thrown before the postfix can run.
                __instance.m_eye = __state.OriginalEye;
            }

            return __exception;
        }

        /// <summary>
        /// Carries per-call data from the prefix to the postfix and finalizer through Harmony's
        /// __state. A new instance is created for each armed shot, so two turrets never share saved
        /// eyes.
        /// </summary>
        private sealed class DualShotState
        {
            internal GameObject OriginalEye;
            internal GameObject RightShotPoint;
        }
    }

    /// <summary>
    /// Empty tag component. Its presence on a MapTable, or on one of that table's parents, is the
    /// only thing that lets MapTableStartPatch act on the table.
    /// </summary>
    internal sealed class ImperialMapTableMarker : MonoBehaviour
    {
    }

    /// <summary>
    /// Register tags a prefab and repairs its table fields once at load. MapTableStartPatch repairs
    /// each tagged instance again just before Start. TryRepair is the routine both of them share.
    /// </summary>
    public static class ImperialMapTableSupport
    {
        /// <summary>
        /// Searches the root first, then all children including inactive ones, so the marker lands
        /// on whichever object holds the MapTable, not necessarily the prefab root. The repair
        /// result is not checked here: a prefab whose repair fails is still logged as registered
        /// and gets another attempt in Start.
        /// </summary>
        public static void Register(GameObject prefab)
        {
            if (prefab == null)
            {
                LogError("El prefab recibido es null.");
                return;
            }

            MapTable mapTable = prefab.GetComponent<MapTable>();
            if (mapTable == null)
            {
                mapTable = prefab.GetComponentInChildren<MapTable>(true);
            }

            if (mapTable == null)
            {
                LogError(prefab.name + " no contiene MapTable.");
                return;
            }

            // The marker is added only when missing, so repeated Register calls do not stack
            // copies.
            if (mapTable.GetComponent<ImperialMapTableMarker>() == null)
            {
                mapTable.gameObject.AddComponent<ImperialMapTableMarker>();
            }

            // Repair before Piece registration and before any placement clone or
            // Container ghost disables/copies its components.
            TryRepair(mapTable, prefab.name, false);
            LogInfo("Registrada: " + prefab.name + ".");
        }

        /// <summary>
        /// Fills MapTable's m_nview, m_readSwitch and m_writeSwitch by reflection and returns true
        /// only when all three were written. Switches already set on the table are kept; empty ones
        /// are searched for as children named ReadMap and WriteMap anywhere below the table. It
        /// returns false without logging when no ZNetView is found, and false with an error when a
        /// switch or field is missing.
        /// </summary>
        private static bool TryRepair(MapTable mapTable, string objectName, bool logSuccess)
        {
            if (mapTable == null)
            {
                return false;
            }

            ZNetView nview = FindZNetView(mapTable.transform);

            // The Switch references are read from MapTable's fields; missing ones
            // are looked up among the child objects by name.
            Switch readSwitch = GetFieldValue<Switch>(mapTable, "m_readSwitch");
            Switch writeSwitch = GetFieldValue<Switch>(mapTable, "m_writeSwitch");

            if (readSwitch == null)
            {
                // The search starts under the table's own transform, not the prefab root, and the
                // name match ignores case.
                Transform readTransform = FindChildRecursive(mapTable.transform, "ReadMap");
                if (readTransform != null)
                {
                    readSwitch = readTransform.GetComponent<Switch>();
                }
            }

            if (writeSwitch == null)
            {
                Transform writeTransform = FindChildRecursive(mapTable.transform, "WriteMap");
                if (writeTransform != null)
                {
                    writeSwitch = writeTransform.GetComponent<Switch>();
                }
            }

            // This check follows the switch lookup but precedes the switch errors, so a copy with
            // no ZNetView fails quietly instead of logging missing switches.
            if (nview == null)
            {
                // Without a ZNetView there is nothing to repair or synchronize.
                return false;
            }

            if (readSwitch == null)
            {
                LogError(objectName + ": falta ReadMap (Switch).");
                return false;
            }

            if (writeSwitch == null)
            {
                LogError(objectName + ": falta WriteMap (Switch).");
                return false;
            }

            // All three setters run before any result is checked, so a missing m_readSwitch field
            // still lets m_nview be written. The error that follows only reports that at least one
            // assignment failed.
            bool nviewSet = SetFieldValue(mapTable, "m_nview", nview);
            bool readSet = SetFieldValue(mapTable, "m_readSwitch", readSwitch);
            bool writeSet = SetFieldValue(mapTable, "m_writeSwitch", writeSwitch);

            if (!nviewSet || !readSet || !writeSet)
            {
                LogError(objectName + ": no fue posible asignar uno o más campos internos de MapTable.");
                return false;
            }

            if (logSuccess)
            {
                LogInfo(objectName + " reparada antes de Start(). " +
                        "ZNetView=" + nview.gameObject.name +
                        ", Read=" + readSwitch.gameObject.name +
                        ", Write=" + writeSwitch.gameObject.name + ".");
            }

            return true;
        }

        /// <summary>
        /// Checks the table's own object and then each ancestor up to the root, nearest first. If
        /// none of them has a ZNetView, it falls back to any ZNetView under the root, including
        /// inactive objects and ones on a sibling branch of the table.
        /// </summary>
        private static ZNetView FindZNetView(Transform start)
        {
            if (start == null)
            {
                return null;
            }

            Transform current = start;
            while (current != null)
            {
                ZNetView direct = current.GetComponent<ZNetView>();
                if (direct != null)
                {
                    return direct;
                }

                current = current.parent;
            }

            Transform root = start.root;
            if (root == null)
            {
                return null;
            }

            ZNetView rootView = root.GetComponent<ZNetView>();
            if (rootView != null)
            {
                return rootView;
            }

            return root.GetComponentInChildren<ZNetView>(true);
        }

        /// <summary>
        /// Returns null for a null instance, for a field that does not exist on the type or its
        /// bases, and for a value that is not a T. Callers treat all three the same as an unset
        /// reference.
        /// </summary>
        private static T GetFieldValue<T>(object instance, string fieldName) where T : class
        {
            if (instance == null)
            {
                return null;
            }

            FieldInfo field = AccessTools.Field(instance.GetType(), fieldName);
            if (field == null)
            {
                return null;
            }

            return field.GetValue(instance) as T;
        }

        /// <summary>
        /// Logs and returns false when the field is missing; true means the value was assigned.
        /// </summary>
        private static bool SetFieldValue(object instance, string fieldName, object value)
        {
            if (instance == null)
            {
                return false;
            }

            FieldInfo field = AccessTools.Field(instance.GetType(), fieldName);
            if (field == null)
            {
                LogError("No existe el campo interno '" + fieldName + "' en " + instance.GetType().Name + ".");
                return false;
            }

            field.SetValue(instance, value);
            return true;
        }

        /// <summary>
        /// Searches depth-first in child order: a child's whole subtree is searched before its next
        /// sibling, and the first match wins. Matching ignores case, so a child named readmap also
        /// matches ReadMap. The starting object itself is never compared.
        /// </summary>
        private static Transform FindChildRecursive(Transform parent, string childName)
        {
            if (parent == null)
            {
                return null;
            }

            for (int i = 0; i < parent.childCount; i++)
            {
                Transform child = parent.GetChild(i);
                if (string.Equals(child.name, childName, StringComparison.OrdinalIgnoreCase))
                {
                    return child;
                }

                Transform found = FindChildRecursive(child, childName);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        private static void LogInfo(string message)
        {
            JalvozoPlugin.JalvozoLogger.LogInfo("[ImperialMapTable] " + message);
        }

        private static void LogWarning(string message)
        {
            JalvozoPlugin.JalvozoLogger.LogWarning("[ImperialMapTable] " + message);
        }

        private static void LogError(string message)
        {
            JalvozoPlugin.JalvozoLogger.LogError("[ImperialMapTable] " + message);
        }

        /// <summary>
        /// Harmony prefix on MapTable.Start. Returning false skips Start for that instance only.
        /// </summary>
        [HarmonyPatch(typeof(MapTable), "Start")]
        private static class MapTableStartPatch
        {
            /// <summary>
            /// Returning true lets the game's Start run. Unmarked tables always run unchanged. A
            /// marked table is repaired first and runs Start only when TryRepair succeeds;
            /// otherwise Start is skipped for that instance.
            /// </summary>
            private static bool Prefix(MapTable __instance)
            {
                if (__instance == null)
                {
                    return true;
                }

                ImperialMapTableMarker marker = __instance.GetComponent<ImperialMapTableMarker>();
                if (marker == null)
                {
                    // Also accepts a marker placed on any parent object of the table.
                    marker = __instance.GetComponentInParent<ImperialMapTableMarker>();
                }

                if (marker == null)
                {
                    // Leave every vanilla MapTable completely untouched.
                    return true;
                }

                // This name may still carry a (Clone) suffix and is used only in log messages.
                string objectName = __instance.gameObject.name;
                bool repaired = TryRepair(__instance, objectName, true);

                if (repaired)
                {
                    return true;
                }

                LogWarning(objectName + " no posee un ZNetView operativo. Se omitió MapTable.Start() únicamente para esta copia temporal, evitando el NullReferenceException.");
                return false;
            }
        }
    }

    /// <summary>
    /// Register loads the 25 deposit prefabs and sets their hover names, and DropOnDestroyedPatch
    /// replaces the drops for the same prefab names. The names in Register, TryDropManual and
    /// IsManualMine must match exactly. A name listed only in IsManualMine would have its vanilla
    /// drops cancelled and nothing spawned in their place.
    /// </summary>
    internal static class Minas
    {
        public static void Register()
        {
            // Each prefab is loaded by name from the minas1 bundle. The returned object goes to
            // SetHoverName, which returns quietly when it is null.
            GameObject minecatarra = PrefabManager.RegisterPrefab("minas1", "MineCatarra", "assets");
            GameObject mineRock_beskar1 = PrefabManager.RegisterPrefab("minas1", "MineRock_beskar1", "assets");
            GameObject mineRock_beskar2 = PrefabManager.RegisterPrefab("minas1", "MineRock_beskar2", "assets");
            GameObject mineRock_Carbon1 = PrefabManager.RegisterPrefab("minas1", "MineRock_Carbon1", "assets");
            GameObject mineRock_Carbon2 = PrefabManager.RegisterPrefab("minas1", "MineRock_Carbon2", "assets");
            GameObject mineRock_Cobre1 = PrefabManager.RegisterPrefab("minas1", "MineRock_Cobre1", "assets");
            GameObject mineRock_Cobre2 = PrefabManager.RegisterPrefab("minas1", "MineRock_Cobre2", "assets");
            GameObject mineRock_Cristal1 = PrefabManager.RegisterPrefab("minas1", "MineRock_Cristal1", "assets");
            GameObject mineRock_Cristal2 = PrefabManager.RegisterPrefab("minas1", "MineRock_Cristal2", "assets");
            GameObject mineRock_Cristal3 = PrefabManager.RegisterPrefab("minas1", "MineRock_Cristal3", "assets");
            GameObject mineRock_Cristal4 = PrefabManager.RegisterPrefab("minas1", "MineRock_Cristal4", "assets");
            GameObject mineRock_Cristal5 = PrefabManager.RegisterPrefab("minas1", "MineRock_Cristal5", "assets");
            GameObject mineRock_Cristal6 = PrefabManager.RegisterPrefab("minas1", "MineRock_Cristal6", "assets");
            GameObject mineRock_Cristal7 = PrefabManager.RegisterPrefab("minas1", "MineRock_Cristal7", "assets");
            GameObject mineRock_Cristal8 = PrefabManager.RegisterPrefab("minas1", "MineRock_Cristal8", "assets");
            GameObject mineRock_Cristal9 = PrefabManager.RegisterPrefab("minas1", "MineRock_Cristal9", "assets");
            GameObject mineRock_Cristal10 = PrefabManager.RegisterPrefab("minas1", "MineRock_Cristal10", "assets");
            GameObject mineRock_Obcidiana1 = PrefabManager.RegisterPrefab("minas1", "MineRock_Obcidiana1", "assets");
            GameObject mineRock_Obcidiana2 = PrefabManager.RegisterPrefab("minas1", "MineRock_Obcidiana2", "assets");
            GameObject mineRock_Oro1 = PrefabManager.RegisterPrefab("minas1", "MineRock_Oro1", "assets");
            GameObject mineRock_Oro2 = PrefabManager.RegisterPrefab("minas1", "MineRock_Oro2", "assets");
            GameObject mineRock_Piedra1 = PrefabManager.RegisterPrefab("minas1", "MineRock_Piedra1", "assets");
            GameObject mineRock_Piedra2 = PrefabManager.RegisterPrefab("minas1", "MineRock_Piedra2", "assets");
            GameObject mineRock_Staño1 = PrefabManager.RegisterPrefab("minas1", "MineRock_Staño1", "assets");
            GameObject mineRock_Staño2 = PrefabManager.RegisterPrefab("minas1", "MineRock_Staño2", "assets");

            //Nombres

            SetHoverName(minecatarra, "$vor_mine_scrap", "Scrap Deposit", "Yacimiento de chatarra");
            SetHoverName(mineRock_beskar1, "$vor_mine_beskar1", "Beskar Deposit", "Yacimiento de beskar");
            SetHoverName(mineRock_beskar2, "$vor_mine_beskar2", "Beskar Deposit", "Yacimiento de beskar");
            SetHoverName(mineRock_Carbon1, "$vor_mine_coal1", "Coal Deposit", "Yacimiento de carbón");
            SetHoverName(mineRock_Carbon2, "$vor_mine_coal2", "Coal Deposit", "Yacimiento de carbón");
            SetHoverName(mineRock_Cobre1, "$vor_mine_copper1", "Copper Deposit", "Yacimiento de cobre");
            SetHoverName(mineRock_Cobre2, "$vor_mine_copper2", "Copper Deposit", "Yacimiento de cobre");
            SetHoverName(mineRock_Cristal1, "$vor_mine_crystal1", "White Crystal Deposit", "Yacimiento de cristal blanco");
            SetHoverName(mineRock_Cristal2, "$vor_mine_crystal2", "Black Crystal Deposit", "Yacimiento de cristal negro");
            SetHoverName(mineRock_Cristal3, "$vor_mine_crystal3", "Red Crystal Deposit", "Yacimiento de cristal rojo");
            SetHoverName(mineRock_Cristal4, "$vor_mine_crystal4", "Blue Crystal Deposit", "Yacimiento de cristal azul");
            SetHoverName(mineRock_Cristal5, "$vor_mine_crystal5", "Yellow Crystal Deposit", "Yacimiento de cristal amarillo");
            SetHoverName(mineRock_Cristal6, "$vor_mine_crystal6", "Pink Crystal Deposit", "Yacimiento de cristal rosa");
            SetHoverName(mineRock_Cristal7, "$vor_mine_crystal7", "Purple Crystal Deposit", "Yacimiento de cristal morado");
            SetHoverName(mineRock_Cristal8, "$vor_mine_crystal8", "Aqua Crystal Deposit", "Yacimiento de cristal aqua");
            SetHoverName(mineRock_Cristal9, "$vor_mine_crystal9", "Rainbow Crystal Deposit", "Yacimiento de cristal arcoíris");
            SetHoverName(mineRock_Cristal10, "$vor_mine_crystal10", "Green Crystal Deposit", "Yacimiento de cristal verde");
            SetHoverName(mineRock_Obcidiana1, "$vor_mine_obsidian1", "Obsidian Deposit", "Yacimiento de obsidiana");
            SetHoverName(mineRock_Obcidiana2, "$vor_mine_obsidian2", "Obsidian Deposit", "Yacimiento de obsidiana");
            SetHoverName(mineRock_Oro1, "$vor_mine_gold1", "Gold Deposit", "Yacimiento de oro");
            SetHoverName(mineRock_Oro2, "$vor_mine_gold2", "Gold Deposit", "Yacimiento de oro");
            SetHoverName(mineRock_Piedra1, "$vor_mine_stone1", "Stone Deposit", "Yacimiento de piedra");
            SetHoverName(mineRock_Piedra2, "$vor_mine_stone2", "Stone Deposit", "Yacimiento de piedra");
            SetHoverName(mineRock_Staño1, "$vor_mine_tin1", "Tin Deposit", "Yacimiento de estaño");
            SetHoverName(mineRock_Staño2, "$vor_mine_tin2", "Tin Deposit", "Yacimiento de estaño");
        }

        /// <summary>
        /// Registers the English and Spanish text under localizationKey, then writes the $-prefixed
        /// key itself, not the text, into HoverText.m_text. When no HoverText is found the method
        /// logs and returns before the key is registered.
        /// </summary>
        private static void SetHoverName(GameObject prefab, string localizationKey,
                                 string english, string spanish)
        {
            if (prefab == null)
            {
                return;
            }

            // HoverText normalmente está en el objeto raíz, pero una búsqueda
            // recursiva evita fallos si el prefab del bundle lo anida.
            HoverText hoverText = prefab.GetComponent<HoverText>();

            if (hoverText == null)
            {
                hoverText = prefab.GetComponentInChildren<HoverText>(true);
            }

            if (hoverText == null)
            {
                JalvozoPlugin.JalvozoLogger.LogWarning(
                    "[Minas] No se encontró HoverText en " + prefab.name);
                return;
            }

            // La clave debe existir en el diccionario de idiomas que usa el juego.
            new PieceManager.LocalizeKey(localizationKey)
                .English(english)
                .Spanish(spanish);

            // Usar reflexión evita depender de si Valheim declara `m_text`
            // como campo público o privado en tu versión actual.
            FieldInfo textField = AccessTools.Field(typeof(HoverText), "m_text");

            if (textField != null)
            {
                textField.SetValue(hoverText, localizationKey);
            }
            else
            {
                JalvozoPlugin.JalvozoLogger.LogWarning(
                    "[Minas] No se encontró HoverText.m_text en " + prefab.name);
            }
        }

        /// <summary>
        /// Harmony prefix on DropOnDestroyed.OnDestroyed. Returning false skips the vanilla drop
        /// table.
        /// </summary>
        [HarmonyPatch(typeof(DropOnDestroyed), "OnDestroyed")]
        private static class DropOnDestroyedPatch
        {
            /// <summary>
            /// Objects that are not listed deposits fall through to the vanilla drops. For a listed
            /// deposit the vanilla drop is always skipped. When a ZNetView is present and this peer
            /// does not own it, nothing drops at all, so only the owner, or an object without a
            /// ZNetView, spawns the manual items.
            /// </summary>
            private static bool Prefix(DropOnDestroyed __instance)
            {
                if (__instance == null)
                {
                    return true;
                }

                string prefabName = GetPrefabName(__instance.gameObject);

                if (!IsManualMine(prefabName))
                {
                    return true;
                }

                ZNetView nview = __instance.GetComponentInParent<ZNetView>();

                if (nview != null && !nview.IsOwner())
                {
                    return false;
                }

                // Cancela el DropTable vanilla y suelta los objetos propios de la mina.
                TryDropManual(__instance);
                return false;
            }
        }

        /// <summary>
        /// Spawns a deposit's fixed items at its position and returns true, or returns false for an
        /// unlisted name. Counts are inclusive ranges, and each deposit with a Stone line gives
        /// exactly one Stone plus its ore. Crystal item numbers follow the deposit numbers only
        /// through Cristal4: from Cristal5 on they shift, so Cristal5 gives Cista_Item10 and
        /// Cristal6 gives Cista_Item5.
        /// </summary>
        private static bool TryDropManual(DropOnDestroyed component)
        {
            if (component == null)
            {
                return false;
            }

            string prefabName = GetPrefabName(component.gameObject);

            switch (prefabName)
            {
                case "MineCatarra":
                    Spawn("Ore_chatarra", 3, 8, component.transform.position);
                    return true;

                case "MineRock_Cristal1":
                    Spawn("Cista_Item1", 1, 3, component.transform.position);
                    return true;

                case "MineRock_Cristal2":
                    Spawn("Cista_Item2", 1, 3, component.transform.position);
                    return true;

                case "MineRock_Cristal3":
                    Spawn("Cista_Item3", 1, 3, component.transform.position);
                    return true;

                case "MineRock_Cristal4":
                    Spawn("Cista_Item4", 1, 3, component.transform.position);
                    return true;

                case "MineRock_Cristal5":
                    Spawn("Cista_Item10", 1, 3, component.transform.position);
                    return true;

                case "MineRock_Cristal6":
                    Spawn("Cista_Item5", 1, 3, component.transform.position);
                    return true;

                case "MineRock_Cristal7":
                    Spawn("Cista_Item6", 1, 3, component.transform.position);
                    return true;

                case "MineRock_Cristal8":
                    Spawn("Cista_Item7", 1, 3, component.transform.position);
                    return true;

                case "MineRock_Cristal9":
                    Spawn("Cista_Item8", 1, 3, component.transform.position);
                    return true;

                case "MineRock_Cristal10":
                    Spawn("Cista_Item9", 1, 3, component.transform.position);
                    return true;

                case "MineRock_beskar1":
                    Spawn("Stone", 1, 1, component.transform.position);
                    Spawn("Ore_beskar", 2, 4, component.transform.position);
                    return true;

                case "MineRock_beskar2":
                    Spawn("Stone", 1, 1, component.transform.position);
                    Spawn("Ore_beskar", 6, 10, component.transform.position);
                    return true;

                case "MineRock_Carbon1":
                    Spawn("Coal", 1, 3, component.transform.position);
                    return true;

                case "MineRock_Carbon2":
                    Spawn("Coal", 4, 8, component.transform.position);
                    return true;

                case "MineRock_Cobre1":
                    Spawn("Stone", 1, 1, component.transform.position);
                    Spawn("CopperOre", 2, 4, component.transform.position);
                    return true;

                case "MineRock_Cobre2":
                    Spawn("Stone", 1, 1, component.transform.position);
                    Spawn("CopperOre", 6, 10, component.transform.position);
                    return true;

                case "MineRock_Obcidiana1":
                    Spawn("Obsidian", 2, 4, component.transform.position);
                    return true;

                case "MineRock_Obcidiana2":
                    Spawn("Obsidian", 6, 8, component.transform.position);
                    return true;

                case "MineRock_Oro1":
                    Spawn("Stone", 1, 1, component.transform.position);
                    Spawn("Ore_Oro", 2, 4, component.transform.position);
                    return true;

                case "MineRock_Oro2":
                    Spawn("Stone", 1, 1, component.transform.position);
                    Spawn("Ore_Oro", 6, 10, component.transform.position);
                    return true;

                case "MineRock_Piedra1":
                    Spawn("Stone", 1, 3, component.transform.position);
                    return true;

                case "MineRock_Piedra2":
                    Spawn("Stone", 4, 8, component.transform.position);
                    return true;

                case "MineRock_Staño1":
                    Spawn("Stone", 1, 1, component.transform.position);
                    Spawn("TinOre", 2, 4, component.transform.position);
                    return true;

                case "MineRock_Staño2":
                    Spawn("Stone", 1, 1, component.transform.position);
                    Spawn("TinOre", 6, 10, component.transform.position);
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Does nothing when ObjectDB is not ready, and logs a warning when the item name is
        /// unknown. Otherwise it picks one count and instantiates that many separate copies, each
        /// with its own random offset, rotation and upward push.
        /// </summary>
        private static void Spawn(string itemPrefabName, int min, int max, Vector3 origin)
        {
            if (ObjectDB.instance == null)
            {
                return;
            }

            GameObject itemPrefab = ObjectDB.instance.GetItemPrefab(itemPrefabName);

            if (itemPrefab == null)
            {
                JalvozoPlugin.JalvozoLogger.LogWarning(
                    "[Minas] No se encontró el item '" + itemPrefabName + "' en ObjectDB.");

                return;
            }

            // The int overload of Random.Range excludes its upper bound, so max + 1 makes the
            // range inclusive. Spawn("Ore_beskar", 2, 4) becomes Range(2, 5) and picks 2, 3 or 4.
            // With min equal to max, as for Stone 1..1, the result is always 1.
            int amount = UnityEngine.Random.Range(min, max + 1);

            for (int i = 0; i < amount; i++)
            {
                // Each copy starts within 0.65 units of the origin horizontally and 0.35 to 0.70
                // units above it, so the copies do not all appear at one point.
                Vector2 horizontal = UnityEngine.Random.insideUnitCircle * 0.65f;
                Vector3 spawnPosition =
                    origin + new Vector3(horizontal.x,
                    0.35f + UnityEngine.Random.Range(0f, 0.35f),
                    horizontal.y);

                GameObject spawned =
                    UnityEngine.Object.Instantiate(itemPrefab, spawnPosition,
               UnityEngine.Random.rotation);

                Rigidbody rb = spawned.GetComponent<Rigidbody>();

                if (rb != null)
                {
                    // Sideways speed of up to 1.2 each way on x and z, plus 1.5 to 2.5 upward,
                    // scatters the items. Copies without a Rigidbody keep their spawn pose.
                    Vector3 burstVelocity =
                        new Vector3(
                            UnityEngine.Random.Range(-1.2f, 1.2f),
                            UnityEngine.Random.Range(1.5f, 2.5f),
                            UnityEngine.Random.Range(-1.2f, 1.2f));

                    rb.velocity = burstVelocity;
                }
            }
        }

        /// <summary>
        /// Takes the deposit's name from its network object rather than from the child that holds
        /// DropOnDestroyed: the nearest ZNetView on the object or a parent, or else the hierarchy
        /// root. Utils.GetPrefabName supplies the name, with the object's own name used when it
        /// returns empty. A null object yields "", which IsManualMine rejects.
        /// </summary>
        private static string GetPrefabName(GameObject gameObject)
        {
            if (gameObject == null)
            {
                return string.Empty;
            }

            GameObject source = gameObject;

            ZNetView nview = gameObject.GetComponentInParent<ZNetView>();
            if (nview != null)
            {
                source = nview.gameObject;
            }
            else if (gameObject.transform.root != null)
            {
                source = gameObject.transform.root.gameObject;
            }

            string prefabName = Utils.GetPrefabName(source);

            if (string.IsNullOrEmpty(prefabName))
            {
                prefabName = source.name;
            }

            // Elimina repetidamente un sufijo posterior al nombre, por ejemplo:
            // "MinaPiedraT1Prefab_01 (Clone) (Clone)".
            while (prefabName.EndsWith("(Clone)",
                   System.StringComparison.OrdinalIgnoreCase))
            {
                // Trimming after each removal lets the next pass see the next suffix.
                // "MineRock_Oro1 (Clone) (Clone)" becomes "MineRock_Oro1 (Clone)" and then
                // "MineRock_Oro1", and the loop stops once no suffix remains.
                prefabName = prefabName.Substring(0,
                                 prefabName.Length - "(Clone)".Length).Trim();
            }

            return prefabName;
        }

        /// <summary>
        /// Must list exactly the names TryDropManual handles. These names are compared
        /// case-sensitively, unlike the case-insensitive "(Clone)" stripping in GetPrefabName.
        /// </summary>
        private static bool IsManualMine(string prefabName)
        {
            switch (prefabName)
            {
                case "MineCatarra":
                case "MineRock_Cristal1":
                case "MineRock_Cristal2":
                case "MineRock_Cristal3":
                case "MineRock_Cristal4":
                case "MineRock_Cristal5":
                case "MineRock_Cristal6":
                case "MineRock_Cristal7":
                case "MineRock_Cristal8":
                case "MineRock_Cristal9":
                case "MineRock_Cristal10":
                case "MineRock_beskar1":
                case "MineRock_beskar2":
                case "MineRock_Carbon1":
                case "MineRock_Carbon2":
                case "MineRock_Cobre1":
                case "MineRock_Cobre2":
                case "MineRock_Obcidiana1":
                case "MineRock_Obcidiana2":
                case "MineRock_Oro1":
                case "MineRock_Oro2":
                case "MineRock_Piedra1":
                case "MineRock_Piedra2":
                case "MineRock_Staño1":
                case "MineRock_Staño2":
                    return true;

                default:
                    return false;
            }
        }
    }
}
