/*
 * Extends the game's support check for building pieces: a Harmony postfix on WearNTear.HaveSupport
 * turns a failed check into success when a listed house prefab is found under or near the piece.
 * It first casts a ray up to 200 units down from half a unit above the piece and keeps the nearest
 * hit that belongs to a different root object. If that object is not listed, it scans colliders
 * within 4 units and accepts the first listed neighbour. Both queries reuse static buffers instead
 * of allocating new ones on each call.
 */
using HarmonyLib;
using UnityEngine;
using System.Collections.Generic;

namespace Jalvozo;

[HarmonyPatch(typeof(WearNTear), "HaveSupport")]
public static class PiecesPatchSupport
{
    private static readonly string[] starwarshouseprefabs = new string[]
    {
        "STA_Piece_BunkerEndor", "STA_Piece_DoorBunkerEndor",
        "STA_LargeTree", "STA_LargeTree1", "STA_LargeTree2", "STA_LargeTree3", "STA_LargeArboleada", "STA_Largeroca", "STA_CentralTronco", "STA_CentralTronco1", "STA_CentralTronco2", "STA_CentralTronco3",
        "STA_EwookPlataform", "STA_EwookPlataform1", "STA_EwookPlataform2", "STA_EwookPlataform3", "STA_EwookPlataform4", "STA_EwookWALL", "STA_EwookWALL1", "STA_Ewookpuentewood", "STA_Ewookpuentewood1", "STA_Totemewook1", "STA_TotemGorax", "STA_EwookCable", "STA_EwookCable1",
        "STA_EwookTrompetaceremonial", "STA_EwookTamborceremonial", "STA_EwookTamborceremonial1", "STA_EwookDrumceremonial", "STA_EwookWallRug", "STA_EwookWallRug1", "STA_EwookPot", "STA_EwookPot1", "STA_EwookPot2", "STA_EwookPot3", "STA_EwookWallLanza", "STA_EwookColgantedecoracion",
        "STA_Ewookclonheaddecoracion", "STA_Ewookclonheaddecoracion1", "STA_Ewookclonheaddecoracion2", "STA_Ewookclonheaddecoracion3", "STA_Ewookchoza"
    };

    /// <summary>
    /// Lookups ignore case, so "sta_ewookpot" matches "STA_EwookPot".
    /// </summary>
    private static readonly HashSet<string> StarWarsHousePrefabSet = new HashSet<string>(starwarshouseprefabs, System.StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// These buffers cap the results: at most 64 downward hits and 128 lateral colliders are
    /// examined, and Unity drops any beyond that.
    /// </summary>
    private static readonly RaycastHit[] VerticalHits = new RaycastHit[64];
    private static readonly Collider[] LateralHits = new Collider[128];
    private const float VerticalCheckDistance = 200f;
    private const float LateralCheckRadius = 4f;

    private static void Postfix(WearNTear __instance, ref bool __result)
    {
        // Runs only when the game has already refused support; a true result is never changed.
        if (__instance == null || __result || StarWarsHousePrefabSet.Count == 0)
            return;

        // Compared against each hit's root, so the piece and its own child colliders never count
        // as its own support.
        GameObject thisPrefabRoot = GetPrefabRoot(__instance.gameObject);
        Vector3 position = __instance.transform.position;

        // Check directly beneath first and pick the closest hit of another piece.
        int verticalCount = Physics.RaycastNonAlloc(
            position + Vector3.up * 0.5f,
            Vector3.down,
            VerticalHits,
            VerticalCheckDistance,
            Physics.DefaultRaycastLayers,
            QueryTriggerInteraction.Ignore);

        Collider closestVertical = null;
        float closestDistance = float.MaxValue;

        // RaycastNonAlloc does not return hits sorted by distance, so the nearest one is tracked
        // by hand.
        for (int i = 0; i < verticalCount; ++i)
        {
            RaycastHit hit = VerticalHits[i];
            if (hit.collider == null || hit.distance >= closestDistance)
                continue;

            GameObject hitPrefabRoot = GetPrefabRoot(hit.collider.gameObject);
            if (hitPrefabRoot == null || hitPrefabRoot == thisPrefabRoot)
                continue;

            closestDistance = hit.distance;
            closestVertical = hit.collider;
        }

        // Only the nearest other object counts here. For example, an unlisted floor 1 unit below
        // that hides a listed bunker 3 units below gives no support from this pass.
        if (closestVertical != null && IsRegisteredSupport(closestVertical.gameObject))
        {
            __result = true;
            return;
        }

        // Fallback: if direct below is not a support, check lateral neighborhood.
        int lateralCount = Physics.OverlapSphereNonAlloc(
            position,
            LateralCheckRadius,
            LateralHits,
            Physics.DefaultRaycastLayers,
            QueryTriggerInteraction.Ignore);

        for (int i = 0; i < lateralCount; ++i)
        {
            Collider hit = LateralHits[i];
            if (hit == null)
                continue;

            GameObject hitPrefabRoot = GetPrefabRoot(hit.gameObject);
            if (hitPrefabRoot == null || hitPrefabRoot == thisPrefabRoot)
                continue;

            // Any listed neighbour inside the sphere is enough, whatever its direction or
            // distance.
            if (IsRegisteredSupport(hitPrefabRoot))
            {
                __result = true;
                return;
            }
        }
    }

    /// <summary>
    /// Resolves the root again, strips clone suffixes and checks the name against the set; an empty
    /// name never matches.
    /// </summary>
    private static bool IsRegisteredSupport(GameObject hitObject)
    {
        GameObject prefabRoot = GetPrefabRoot(hitObject);
        if (prefabRoot == null)
            return false;

        string prefabName = NormalizePrefabName(Utils.GetPrefabName(prefabRoot));
        return !string.IsNullOrEmpty(prefabName) && StarWarsHousePrefabSet.Contains(prefabName);
    }

    /// <summary>
    /// Prefers the object holding a ZNetView, then the one holding a WearNTear, then the transform
    /// root. The result is null only for a null input.
    /// </summary>
    private static GameObject GetPrefabRoot(GameObject gameObject)
    {
        if (gameObject == null)
            return null;

        ZNetView view = gameObject.GetComponentInParent<ZNetView>();
        if (view != null)
            return view.gameObject;

        WearNTear wearNTear = gameObject.GetComponentInParent<WearNTear>();
        if (wearNTear != null)
            return wearNTear.gameObject;

        Transform root = gameObject.transform.root;
        return root != null ? root.gameObject : gameObject;
    }

    /// <summary>
    /// Trims the name and removes every trailing "(Clone)". For example, "
    /// STA_EwookPot(Clone)(Clone) " becomes "STA_EwookPot".
    /// </summary>
    private static string NormalizePrefabName(string prefabName)
    {
        if (string.IsNullOrWhiteSpace(prefabName))
            return string.Empty;

        string normalized = prefabName.Trim();
        while (normalized.EndsWith("(Clone)", System.StringComparison.OrdinalIgnoreCase))
            normalized = normalized.Substring(0, normalized.Length - "(Clone)".Length).Trim();

        return normalized;
    }
}
