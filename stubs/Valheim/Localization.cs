// Stand-in for the game's own classes (Valheim's assembly, not available): the localization table, the
// Localize component and the HUD's category tabs.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;

public class Localization
{
    public static Localization m_instance;

    private readonly Dictionary<string, string> m_translations = new Dictionary<string, string>();
    private string m_language = "English";

    public static Localization instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new Localization();
                m_instance.SetupLanguage("English");
            }

            return m_instance;
        }
    }

    public bool SetupLanguage(string language)
    {
        m_language = language;
        m_translations.Clear();
        return true;
    }

    public string GetSelectedLanguage() => m_language;

    public void AddWord(string key, string value)
    {
        m_translations[key] = value;
    }

    /// <summary>
    /// Replaces each "$token" with its word; a token without a word stays as it is.
    /// </summary>
    public string Localize(string text) =>
        Regex.Replace(text ?? string.Empty, @"\$([\w.\-]+)",
            match => m_translations.TryGetValue(match.Groups[1].Value, out string word) ? word : match.Value);
}

public class Localize : MonoBehaviour
{
    public void RefreshLocalization()
    {
    }
}

public class Hud : MonoBehaviour
{
    public static Hud instance;

    public GameObject[] m_pieceCategoryTabs = new GameObject[0];

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// The build menu shows each tab of the local player's build table with its label in the selected language.
    /// </summary>
    private void Update()
    {
        PieceTable table = Player.m_localPlayer == null ? null : Player.m_localPlayer.m_buildPieces;
        for (int i = 0; table != null && i < Math.Min(m_pieceCategoryTabs.Length, table.m_categoryLabels.Count); i++)
        {
            m_pieceCategoryTabs[i].GetComponentInChildren<TMP_Text>(true).text = Localization.instance.Localize(table.m_categoryLabels[i]);
        }
    }
}
