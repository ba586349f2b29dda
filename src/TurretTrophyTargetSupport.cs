/*
 * Fills in missing settings on registered custom turret prefabs, taking them from the game's
 * piece_turret. Register collects the prefabs. After ZNetScene.Awake, and again after
 * ZoneSystem.Start, ConfigureAll finds the vanilla turret and goes through each registered
 * prefab's Turret. It copies every serialized field that is not in the preserve list and whose
 * value in the destination is still unset. Arrays and lists are copied only when they are empty in
 * the destination, and they are cloned so the custom turret does not share the vanilla collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using HarmonyLib;
using UnityEngine;

namespace Jalvozo;

// Registra los prefabs propios y, al inicializar ZNetScene, copia únicamente
// los campos de Turret que falten respecto de piece_turret.  Esto preserva la
// lógica vanilla para clasificar trofeos sin sobrescribir modelos ni ajustes
// intencionalmente propios de cada torreta.
internal static class TurretTrophyTargetSupport
{
  private const string VanillaTurretPrefabName = "piece_turret";

  /// <summary>
  /// Keeps registration order; Register skips a prefab that is already in the list, comparing by
  /// reference.
  /// </summary>
  private static readonly List<GameObject> RegisteredPrefabs = new List<GameObject>();

  /// <summary>
  /// These fields are never overwritten from the vanilla turret, so each custom turret keeps its
  /// own model parts, aiming and ammo settings. The comparison is ordinal, so names must match case
  /// exactly.
  /// </summary>
  private static readonly HashSet<string> PreserveCustomFields = new HashSet<string>(StringComparer.Ordinal)
  {
    "m_name",
    "m_turretBody",
    "m_turretBodyArmed",
    "m_turretBodyUnarmed",
    "m_turretNeck",
    "m_eye",
    "m_turnRate",
    "m_horizontalAngle",
    "m_verticalAngle",
    "m_viewDistance",
    "m_noTargetScanRate",
    "m_lookAcceleration",
    "m_lookDeceleration",
    "m_lookDeacceleration",
    "m_lookMinDegreesDelta",
    "m_defaultAmmo",
    "m_attackCooldown",
    "m_attackWarmup",
    "m_hitNoise",
    "m_shootWhenAimDiff",
    "m_predictionModifier",
    "m_updateTargetIntervalNear",
    "m_updateTargetIntervalFar",
    "m_maxAmmo",
    "m_ammoType",
    "m_allowedAmmo"
  };

  [HarmonyPatch(typeof(ZNetScene), nameof(ZNetScene.Awake))]
  private static class ZNetSceneAwakePatch
  {
    private static void Postfix(ZNetScene __instance)
    {
      ConfigureAll(__instance);
    }
  }

  // En un listen host los prefabs locales pueden registrarse sin ejecutar de
  // nuevo ZNetScene.Awake.  Esta pasada adicional es idempotente.
  [HarmonyPatch(typeof(ZoneSystem), "Start")]
  private static class ZoneSystemStartPatch
  {
    private static void Postfix()
    {
      if (ZNetScene.instance != null)
      {
        ConfigureAll(ZNetScene.instance);
      }
    }
  }

  internal static void Register(GameObject prefab)
  {
    if (prefab == null)
    {
      JalvozoPlugin.JalvozoLogger.LogWarning(
        "No se pudo activar el soporte de trofeos porque el prefab de la torreta es null.");
      return;
    }

    if (!RegisteredPrefabs.Contains(prefab))
    {
      RegisteredPrefabs.Add(prefab);
    }
  }

  private static void ConfigureAll(ZNetScene scene)
  {
    if (scene == null)
      return;

    GameObject vanillaPrefab = scene.GetPrefab(VanillaTurretPrefabName);
    if (vanillaPrefab == null)
    {
      JalvozoPlugin.JalvozoLogger.LogWarning(
        $"No se encontró el prefab vanilla {VanillaTurretPrefabName}. No fue posible copiar su configuración de trofeos.");
      return;
    }

    Turret vanillaTurret = vanillaPrefab.GetComponentInChildren<Turret>(true);
    if (vanillaTurret == null)
    {
      JalvozoPlugin.JalvozoLogger.LogWarning(
        $"El prefab vanilla {VanillaTurretPrefabName} no contiene un componente Turret.");
      return;
    }

    // Iterates over a snapshot, so the list can change during the pass without breaking the
    // enumeration.
    foreach (GameObject registeredPrefab in RegisteredPrefabs.ToArray())
    {
      // Destroyed Unity objects compare equal to null, so stale entries are skipped.
      if (registeredPrefab == null)
        continue;

      Turret customTurret = registeredPrefab.GetComponentInChildren<Turret>(true);
      if (customTurret == null)
      {
        JalvozoPlugin.JalvozoLogger.LogWarning(
          $"El prefab {registeredPrefab.name} no contiene un componente Turret.");
        continue;
      }

      CopyMissingSerializedConfiguration(vanillaTurret, customTurret);
    }
  }

  private static void CopyMissingSerializedConfiguration(Turret source, Turret destination)
  {
    // Includes non-public fields; IsSerializedField then narrows them to the ones Unity would
    // serialize.
    FieldInfo[] fields = typeof(Turret).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    var copiedFields = new List<string>();

    foreach (FieldInfo field in fields)
    {
      if (!IsSerializedField(field))
        continue;

      // Los campos preservados conservan el valor propio de cada torreta.
      if (PreserveCustomFields.Contains(field.Name))
        continue;

      // Each field has its own try, so one failing field does not stop the others from being
      // copied.
      try
      {
        object sourceValue = field.GetValue(source);
        object destinationValue = field.GetValue(destination);
        if (!ShouldCopyValue(sourceValue, destinationValue, field.FieldType))
          continue;

        field.SetValue(destination, CloneCollectionIfNeeded(sourceValue));
        copiedFields.Add(field.Name);
      }
      catch (Exception ex)
      {
        JalvozoPlugin.JalvozoLogger.LogWarning(
          $"No se pudo copiar Turret.{field.Name} a {destination.gameObject.name}: {ex.Message}");
      }
    }

    if (copiedFields.Count > 0)
    {
      JalvozoPlugin.JalvozoLogger.LogInfo(
        $"Soporte de trofeos aplicado a {destination.gameObject.name}. Campos copiados: {string.Join(", ", copiedFields)}");
    }
    else
    {
      JalvozoPlugin.JalvozoLogger.LogDebug(
        $"La torreta {destination.gameObject.name} ya tenía su configuración serializada completa.");
    }
  }

  private static bool IsSerializedField(FieldInfo field)
  {
    // Static, const and readonly fields are excluded because they are not per-instance, writable
    // serialized data.
    if (field == null || field.IsStatic || field.IsLiteral || field.IsInitOnly)
      return false;

    if (field.IsDefined(typeof(NonSerializedAttribute), true))
      return false;

    // Follows Unity's rule: a field is serialized if it is public or marked with SerializeField.
    return field.IsPublic || field.IsDefined(typeof(SerializeField), true);
  }

  private static bool ShouldCopyValue(object sourceValue, object destinationValue, Type fieldType)
  {
    if (sourceValue == null)
      return false;

    // A Unity object field is copied only when the destination is missing or destroyed; the cast
    // to UnityEngine.Object makes the == null check use Unity's own comparison.
    if (typeof(UnityEngine.Object).IsAssignableFrom(fieldType))
    {
      UnityEngine.Object destinationObject = destinationValue as UnityEngine.Object;
      return destinationObject == null;
    }

    if (sourceValue is Array sourceArray)
    {
      if (sourceArray.Length == 0)
        return false;

      // For example, if the vanilla array has 3 entries and the custom one is null or empty, it is
      // copied; a custom array with 1 entry is kept.
      return !(destinationValue is Array destinationArray) || destinationArray.Length == 0;
    }

    if (sourceValue is IList sourceList)
    {
      if (sourceList.Count == 0)
        return false;

      return !(destinationValue is IList destinationList) || destinationList.Count == 0;
    }

    // Any other value is copied only when the destination still holds its type's default (0, false
    // or null) or is an empty string. For example, a destination float of 0 with a source of 2.5
    // is replaced by 2.5.
    object defaultValue = fieldType.IsValueType ? Activator.CreateInstance(fieldType) : null;
    return Equals(destinationValue, defaultValue) ||
           (destinationValue is string text && string.IsNullOrEmpty(text));
  }

  private static object CloneCollectionIfNeeded(object value)
  {
    if (value is Array array)
    {
      // Array.Clone is shallow: the new array holds the same element references as the source.
      return array.Clone();
    }

    if (value is IList list)
    {
      try
      {
        // This needs a parameterless constructor. If creating the list fails, the exception is
        // swallowed and the original list is returned, which is then shared with the source.
        if (Activator.CreateInstance(value.GetType()) is IList result)
        {
          foreach (object item in list)
          {
            result.Add(item);
          }

          return result;
        }
      }
      catch
      {
      }
    }

    return value;
  }
}
