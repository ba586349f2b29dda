/*
 * Stops listed projectiles from hitting the turrets they are registered against. Register adds the
 * component to a turret prefab along with normalized projectile names. A Harmony prefix on every
 * Projectile.OnHit overload finds the hit object among the call arguments and looks for the
 * component on that object or anywhere under its root. When the projectile's name is listed, the
 * prefix deactivates and destroys the projectile and skips OnHit. Unlisted projectiles that hit a
 * protected turret go on normally, and each such name is logged once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HarmonyLib;
using UnityEngine;

namespace Jalvozo;

// Componente adjunto a la torreta.  Los proyectiles registrados no aplican su
// impacto cuando alcanzan esta torreta.
internal sealed class TurretProjectileDamageImmunity : MonoBehaviour
{
  [SerializeField]
  private List<string> _ignoredProjectiles = new List<string>();

  internal void AddIgnoredProjectile(string projectilePrefabName)
  {
    string normalized = TurretProjectileDamageImmunitySupport.NormalizeProjectileName(projectilePrefabName);
    if (!string.IsNullOrEmpty(normalized))
    {
      // Duplicates are not filtered out; Contains still matches them.
      _ignoredProjectiles.Add(normalized);
    }
  }

  internal bool ShouldIgnoreProjectile(string projectilePrefabName)
  {
    string normalized = TurretProjectileDamageImmunitySupport.NormalizeProjectileName(projectilePrefabName);
    // The comparison ignores case, so "bolt_Proj" matches a stored "Bolt_proj".
    return !string.IsNullOrEmpty(normalized) && _ignoredProjectiles.Contains(normalized, StringComparer.OrdinalIgnoreCase);
  }
}

// Comprueba si uno de los proyectiles registrados alcanza una torreta protegida.
internal static class TurretProjectileDamageImmunitySupport
{
  /// <summary>
  /// Remembers names already warned about so each unknown projectile is logged only once; the set
  /// is never cleared.
  /// </summary>
  private static readonly HashSet<string> LoggedUnknownProjectileNames = new HashSet<string>(
    StringComparer.OrdinalIgnoreCase);

  internal static void Register(GameObject turretPrefab, params string[] ignoredProjectilePrefabNames)
  {
    if (turretPrefab == null)
    {
      JalvozoPlugin.JalvozoLogger.LogWarning(
        "No se pudo activar la protección contra daño propio porque el prefab de la torreta es null.");
      return;
    }

    var immunity = turretPrefab.GetComponent<TurretProjectileDamageImmunity>();
    if (immunity == null)
    {
      immunity = turretPrefab.AddComponent<TurretProjectileDamageImmunity>();
    }

    // The component is added before this check, so a call with no names still leaves an empty
    // component on the prefab, and that component ignores nothing.
    if (ignoredProjectilePrefabNames == null || ignoredProjectilePrefabNames.Length == 0)
    {
      JalvozoPlugin.JalvozoLogger.LogWarning(
        $"No se indicaron proyectiles ignorados para {turretPrefab.name}.");
      return;
    }

    foreach (string projectilePrefabName in ignoredProjectilePrefabNames)
    {
      immunity.AddIgnoredProjectile(projectilePrefabName);
    }

    JalvozoPlugin.JalvozoLogger.LogInfo(
      $"Protección directa de Projectile.OnHit activada para {turretPrefab.name}. Proyectiles ignorados: {string.Join(", ", ignoredProjectilePrefabNames)}");
  }

  internal static string NormalizeProjectileName(string projectileName)
  {
    if (string.IsNullOrWhiteSpace(projectileName))
      return string.Empty;

    string normalized = projectileName.Trim();
    // Removes Unity's "(Clone)" suffix so instance names match prefab names; for example, "
    // Arrow(Clone) " becomes "Arrow".
    if (normalized.EndsWith("(Clone)", StringComparison.OrdinalIgnoreCase))
    {
      normalized = normalized.Substring(0, normalized.Length - "(Clone)".Length).Trim();
    }

    return normalized;
  }

  /// <summary>
  /// Scans the arguments in order and returns the first one that resolves to a GameObject. A
  /// RaycastHit or Collision resolves through its collider; a Collider, GameObject or other
  /// Component resolves directly. Returns null if no argument resolves.
  /// </summary>
  private static GameObject FindHitObject(object[] arguments)
  {
    if (arguments == null)
      return null;

    foreach (object argument in arguments)
    {
      if (argument == null)
        continue;

      if (argument is RaycastHit hit && hit.collider != null)
        return hit.collider.gameObject;

      if (argument is Collision collision && collision.collider != null)
        return collision.collider.gameObject;

      if (argument is Collider collider)
        return collider.gameObject;

      if (argument is GameObject gameObject)
        return gameObject;

      if (argument is Component component)
        return component.gameObject;
    }

    return null;
  }

  private static TurretProjectileDamageImmunity FindTurretImmunity(GameObject hitObject)
  {
    if (hitObject == null)
      return null;

    var immunity = hitObject.GetComponentInParent<TurretProjectileDamageImmunity>();
    if (immunity != null)
      return immunity;

    // Falls back to searching the whole hierarchy under the root, inactive children included, for
    // cases where the component is on a sibling branch rather than an ancestor.
    Transform root = hitObject.transform.root;
    return root == null
      ? null
      : root.GetComponentInChildren<TurretProjectileDamageImmunity>(true);
  }

  private static void RemoveProjectile(Projectile projectile)
  {
    if (projectile == null || projectile.gameObject == null)
      return;

    GameObject projectileObject = projectile.gameObject;
    // Deactivated first because Destroy only takes effect later in the frame, so the projectile
    // stops acting right away.
    projectileObject.SetActive(false);
    UnityEngine.Object.Destroy(projectileObject);
  }

  // Parchea todas las sobrecargas de OnHit declaradas en Projectile.
  [HarmonyPatch]
  private static class ProjectileOnHitPatch
  {
    /// <summary>
    /// Harmony patches every method this returns, so each OnHit overload gets the same prefix.
    /// </summary>
    private static IEnumerable<MethodBase> TargetMethods()
    {
      return AccessTools.GetDeclaredMethods(typeof(Projectile))
        .Where(method => string.Equals(method.Name, "OnHit", StringComparison.Ordinal));
    }

    /// <summary>
    /// __args holds the original call's arguments as an array, whatever the overload's signature.
    /// </summary>
    private static bool Prefix(Projectile __instance, object[] __args)
    {
      if (__instance == null)
        return true;

      GameObject hitObject = FindHitObject(__args);
      TurretProjectileDamageImmunity immunity = FindTurretImmunity(hitObject);

      if (immunity == null)
        return true;

      string projectileName = NormalizeProjectileName(__instance.gameObject.name);
      if (!immunity.ShouldIgnoreProjectile(projectileName))
      {
        if (!string.IsNullOrEmpty(projectileName) && LoggedUnknownProjectileNames.Add(projectileName))
        {
          JalvozoPlugin.JalvozoLogger.LogWarning(
            $"Un proyectil no registrado golpeó una torreta protegida. Nombre real: '{projectileName}'.");
        }

        return true;
      }

      JalvozoPlugin.JalvozoLogger.LogDebug(
        $"Impacto cancelado antes de aplicar daño. Torreta: {immunity.gameObject.name}; proyectil: {projectileName}.");
      RemoveProjectile(__instance);
      // Returning false skips the original OnHit, so the hit applies no damage.
      return false;
    }
  }
}
