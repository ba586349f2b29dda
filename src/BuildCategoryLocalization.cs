/*
 * Adds display text for seven build-category tokens to the game's Localization and keeps it in
 * step with language changes. Install patches Localization.SetupLanguage with a postfix. If a
 * Localization instance already exists, Install also applies the words at once, because the
 * postfix only runs on later language setups. Each run of the postfix adds the words again for the
 * newly selected language. It then rewrites the visible HUD category tab labels so they do not
 * keep the old text.
 */
using System;
using HarmonyLib;
using TMPro;
using UnityEngine;

namespace Jalvozo;

internal static class BuildCategoryLocalization
{
  private const string PlantsToken = "piecemanager_cat_plantas";
  private const string DecorationsToken = "piecemanager_cat_decoraciones";
  private const string DesertToken = "piecemanager_cat_desierto";
  private const string ImperiumToken = "piecemanager_cat_imperio";
  private const string ScenariosToken = "piecemanager_cat_escenarios";
  private const string UtilitiesToken = "piecemanager_cat_utilidades";
  private const string EndorToken = "piecemanager_cat_endor";

  private static bool _installed;

  internal static void Install(Harmony harmony)
  {
    if (_installed)
      return;

    // The flag is set before the method lookup, so if the lookup fails, later calls do not retry
    // it.
    _installed = true;

    var setupLanguageMethod = AccessTools.DeclaredMethod(typeof(Localization), nameof(Localization.SetupLanguage));
    if (setupLanguageMethod == null)
    {
      JalvozoPlugin.JalvozoLogger.LogWarning(
        "No se encontró Localization.SetupLanguage; no se pudo instalar la actualización de categorías.");
      return;
    }

    harmony.Patch(
      setupLanguageMethod,
      postfix: new HarmonyMethod(typeof(BuildCategoryLocalization), nameof(AfterLanguageChanged)));

    if (Localization.m_instance != null)
      Apply(Localization.instance);
  }

  private static void AfterLanguageChanged(Localization __instance)
  {
    Apply(__instance);
    RefreshVisibleCategoryTabs(__instance);
  }

  private static void Apply(Localization localization)
  {
    // Falls back to English when no language is selected. Any language name that starts with
    // "Spanish" (ignoring case) gets the Spanish words; every other language gets English.
    var language = localization.GetSelectedLanguage() ?? "English";
    var spanish = language.StartsWith("Spanish", StringComparison.OrdinalIgnoreCase);

    localization.AddWord(PlantsToken, spanish ? "Plantas" : "Plants");
    localization.AddWord(DecorationsToken, spanish ? "Decoraciones" : "Decorations");
    localization.AddWord(DesertToken, spanish ? "Desierto" : "Desert");
    localization.AddWord(ImperiumToken, spanish ? "Imperio" : "Imperium");
    localization.AddWord(ScenariosToken, spanish ? "Escenarios" : "Scenarios");
    localization.AddWord(UtilitiesToken, spanish ? "Utilidades" : "Utilities");
    // This name is the same in both languages.
    localization.AddWord(EndorToken, "Endor");
  }

  private static void RefreshVisibleCategoryTabs(Localization localization)
  {
    if (Hud.instance == null)
      return;

    // Actualiza de inmediato los textos del HUD y las pestañas de categorías
    // visibles tras cada cambio de idioma.
    Localize hudLocalizer = Hud.instance.GetComponentInParent<Localize>();
    if (hudLocalizer != null)
      hudLocalizer.RefreshLocalization();

    if (Player.m_localPlayer == null || Player.m_localPlayer.m_buildPieces == null)
      return;

    PieceTable buildPieces = Player.m_localPlayer.m_buildPieces;
    // Uses the smaller of the tab count and the label count so that index i is valid in both
    // arrays; for example, 8 tabs and 6 labels refresh only tabs 0 to 5.
    int count = Math.Min(Hud.instance.m_pieceCategoryTabs.Length, buildPieces.m_categoryLabels.Count);
    for (int i = 0; i < count; i++)
    {
      GameObject tab = Hud.instance.m_pieceCategoryTabs[i];
      if (tab == null)
        continue;

      // Passing true includes inactive children, so hidden tabs get the new text too.
      TMP_Text label = tab.GetComponentInChildren<TMP_Text>(true);
      if (label != null)
        label.text = localization.Localize(buildPieces.m_categoryLabels[i]);
    }
  }
}
