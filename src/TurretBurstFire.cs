/*
 * Turns a turret's single shot into a three-volley burst. TurretBurstFireSupport patches
 * Turret.ShootProjectile. The first normal shot claims the burst through TryBeginBurst, and the
 * postfix then starts a coroutine that fires two more volleys through FireScheduledVolley, 0.2 s
 * apart. Any normal shot that arrives while a burst is running is skipped. A per-thread call depth
 * and the _scheduledVolley flag let nested and scheduled calls pass the prefix without starting a
 * new burst, and the finalizer lowers the depth and cancels a burst whose opening shot threw.
 */
using System;
using System.Collections;
using System.Reflection;
using HarmonyLib;
using UnityEngine;

namespace Jalvozo;

// Gestiona una ráfaga autónoma de las torretas vanilla registradas.  No revive
// torretas destruidas: utiliza directamente el estado de cada componente Turret.
internal sealed class TurretBurstFire : MonoBehaviour
{
  /// <summary>
  /// Found by reflection whether the field is public or not. It is null if the field does not
  /// exist, which SetAttackRange reports once.
  /// </summary>
  private static readonly FieldInfo ViewDistanceField = typeof(Turret).GetField(
    "m_viewDistance",
    BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

  /// <summary>
  /// This count includes the opening shot, so the coroutine fires VolleysPerBurst - 1 extra
  /// volleys.
  /// </summary>
  private const int VolleysPerBurst = 3;
  private const float TimeBetweenVolleys = 0.2f;
  internal const float DefaultAttackRange = 60f;
  /// <summary>
  /// Static, so the missing-field warning is logged once across all turrets.
  /// </summary>
  private static bool _missingViewDistanceWarningShown;
  [SerializeField]
  private int _ammoPerVolley = 1;
  private Turret _turret;

  private bool _burstRunning;
  internal bool IsBurstRunning => _burstRunning;

  private void Awake()
  {
    _turret = GetComponent<Turret>();
    _burstRunning = false;
  }

  // Deactivating the object stops the coroutine before it clears the flag.
  private void OnDisable()
  {
    CancelBurst();
  }

  internal static void Attach(GameObject prefab, int ammoPerVolley, float attackRange = DefaultAttackRange)
  {
    if (prefab == null)
    {
      JalvozoPlugin.JalvozoLogger.LogWarning(
        "No se pudo configurar una ráfaga porque el prefab es null.");
      return;
    }

    var turret = prefab.GetComponentInChildren<Turret>(true);
    if (turret == null)
    {
      JalvozoPlugin.JalvozoLogger.LogWarning(
        $"El prefab {prefab.name} no contiene un componente Turret.");
      return;
    }

    // Reuses an existing component, so attaching again updates the settings instead of adding a
    // second component.
    var burstFire = turret.GetComponent<TurretBurstFire>() ?? turret.gameObject.AddComponent<TurretBurstFire>();
    burstFire._turret = turret;
    // Clamps both inputs: for example, an ammoPerVolley of 0 becomes 1 and a range of 0 becomes 1.
    burstFire._ammoPerVolley = Mathf.Max(1, ammoPerVolley);
    SetAttackRange(turret, Mathf.Max(1f, attackRange));
  }

  private static void SetAttackRange(Turret turret, float attackRange)
  {
    if (turret == null)
      return;

    if (ViewDistanceField == null)
    {
      if (!_missingViewDistanceWarningShown)
      {
        _missingViewDistanceWarningShown = true;
        JalvozoPlugin.JalvozoLogger.LogWarning(
          "No se encontró Turret.m_viewDistance; el rango deberá configurarse manualmente desde el prefab.");
      }

      return;
    }

    try
    {
      ViewDistanceField.SetValue(turret, attackRange);
    }
    catch (Exception ex)
    {
      JalvozoPlugin.JalvozoLogger.LogWarning(
        $"No se pudo establecer el rango de la torreta: {ex.Message}");
    }
  }

  internal bool TryBeginBurst()
  {
    // Test-and-set: only the first caller gets true, and the flag stays set until the coroutine
    // ends or CancelBurst clears it.
    if (_burstRunning)
      return false;

    _burstRunning = true;
    return true;
  }

  internal void StartRemainingVolleys()
  {
    // A coroutine cannot start on an inactive or disabled behaviour, so the claimed burst is
    // released here; otherwise the flag would stay set and block later shots.
    if (!isActiveAndEnabled)
    {
      _burstRunning = false;
      return;
    }

    StartCoroutine(FireRemainingVolleys());
  }

  internal void CancelBurst()
  {
    _burstRunning = false;
  }

  private IEnumerator FireRemainingVolleys()
  {
    var wait = new WaitForSeconds(TimeBetweenVolleys);
    // With VolleysPerBurst at 3, this runs for volleys 1 and 2, each after a 0.2 s wait, so the
    // burst ends about 0.4 s after the opening shot.
    for (int volley = 1; volley < VolleysPerBurst; volley++)
    {
      yield return wait;
      if (!CanContinueBurst())
        break;

      TurretBurstFireSupport.FireScheduledVolley(_turret);
    }

    _burstRunning = false;
  }

  private bool CanContinueBurst()
  {
    if (_turret == null || !gameObject.activeInHierarchy)
      return false;

    if (!_turret.HasAmmo())
      return false;

    // Antes de cada descarga posterior, se verifica la munición sin alterar el
    // estado de la torreta.
    if (_turret.m_maxAmmo > 0 && _turret.GetAmmo() < _ammoPerVolley)
      return false;

    return true;
  }
}

internal static class TurretBurstFireSupport
{
  /// <summary>
  /// Passed from the prefix to the postfix and the finalizer through Harmony's __state. It stays
  /// null when the turret has no burst component or the call was skipped.
  /// </summary>
  private sealed class BurstPatchState
  {
    internal TurretBurstFire BurstFire;
    internal bool TrackedCall;
    internal bool StartsBurst;
  }

  private static bool _installed;

  /// <summary>
  /// Counts how many ShootProjectile calls on this thread are currently inside the patched method;
  /// a nonzero value marks a nested call.
  /// </summary>
  [ThreadStatic]
  private static int _shootCallDepth;

  /// <summary>
  /// True only while FireScheduledVolley is calling ShootProjectile, so the prefix lets coroutine
  /// volleys through while a burst is running.
  /// </summary>
  [ThreadStatic]
  private static bool _scheduledVolley;

  internal static void Attach(GameObject prefab, int ammoPerVolley, float attackRange = TurretBurstFire.DefaultAttackRange)
  {
    TurretBurstFire.Attach(prefab, ammoPerVolley, attackRange);
  }

  internal static void Install(Harmony harmony)
  {
    if (_installed)
      return;

    MethodInfo shootProjectile = typeof(Turret).GetMethod(
      "ShootProjectile",
      BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
      null,
      Type.EmptyTypes,
      null);

    if (shootProjectile == null)
    {
      JalvozoPlugin.JalvozoLogger.LogWarning(
        "No se encontró Turret.ShootProjectile; las torretas conservarán su velocidad original.");
      return;
    }

    // Set only after the method is found, so a failed lookup can be retried by a later Install
    // call.
    _installed = true;
    harmony.Patch(
      shootProjectile,
      prefix: new HarmonyMethod(typeof(TurretBurstFireSupport), nameof(BeforeShootProjectile)),
      postfix: new HarmonyMethod(typeof(TurretBurstFireSupport), nameof(AfterShootProjectile)),
      finalizer: new HarmonyMethod(typeof(TurretBurstFireSupport), nameof(FinalizeShootProjectile)));
  }

  /// <summary>
  /// Returns false to skip the original method when a normal call arrives during a burst. A first
  /// normal shot (depth 0, not scheduled, no burst running) gets StartsBurst true. A coroutine
  /// volley runs with StartsBurst false. A skipped call leaves __state null, so the finalizer does
  /// not lower the depth it never raised.
  /// </summary>
  private static bool BeforeShootProjectile(Turret __instance, out BurstPatchState __state)
  {
    __state = null;
    if (__instance == null)
      return true;

    var burstFire = __instance.GetComponent<TurretBurstFire>();
    if (burstFire == null)
      return true;

    bool scheduledVolley = _shootCallDepth > 0;
    if (!scheduledVolley && !_scheduledVolley && burstFire.IsBurstRunning)
      return false;

    _shootCallDepth++;
    __state = new BurstPatchState
    {
      BurstFire = burstFire,
      TrackedCall = true,
      StartsBurst = !scheduledVolley && !_scheduledVolley && burstFire.TryBeginBurst()
    };

    return true;
  }

  private static void AfterShootProjectile(BurstPatchState __state)
  {
    // Only the call that began the burst starts the coroutine. Harmony skips postfixes when the
    // original throws, and the finalizer handles that case.
    if (__state == null || !__state.StartsBurst)
      return;

    __state.BurstFire.StartRemainingVolleys();
  }

  internal static void FireScheduledVolley(Turret turret)
  {
    if (turret == null)
      return;

    try
    {
      _scheduledVolley = true;
      turret.ShootProjectile();
    }
    catch (Exception ex)
    {
      JalvozoPlugin.JalvozoLogger.LogError(
        $"Error durante una descarga de la ráfaga: {ex}");
    }
    finally
    {
      // The finally block resets the flag even if the shot throws, so later normal calls are not
      // treated as scheduled volleys.
      _scheduledVolley = false;
    }
  }

  /// <summary>
  /// Harmony runs finalizers whether or not the original throws; returning __exception rethrows it
  /// unchanged, or returns null when there was no exception.
  /// </summary>
  private static Exception FinalizeShootProjectile(Exception __exception, BurstPatchState __state)
  {
    if (__state != null && __state.TrackedCall)
      _shootCallDepth = Mathf.Max(0, _shootCallDepth - 1);

    if (__exception != null && __state != null && __state.StartsBurst)
      __state.BurstFire.CancelBurst();

    return __exception;
  }
}
