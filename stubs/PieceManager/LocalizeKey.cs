// Stand-in for the PieceManager library (not available from a registry): a localization key with its texts per
// language. Its word for the selected language (English where it has none) is added to the game's Localization,
// and again after every language change. The ItemManager stand-in uses it for item names too.
using System.Collections.Generic;
using HarmonyLib;

namespace PieceManager
{
    public class LocalizeKey
    {
        private static readonly List<LocalizeKey> s_Keys = new List<LocalizeKey>();
        private readonly Dictionary<string, string> m_Texts = new Dictionary<string, string>();

        static LocalizeKey()
        {
            new Harmony("PieceManager.LocalizeKey").Patch(
                AccessTools.Method(typeof(Localization), nameof(Localization.SetupLanguage)),
                postfix: new HarmonyMethod(typeof(LocalizeKey), nameof(AddWords)));
        }

        public LocalizeKey(string key)
        {
            Key = key.TrimStart('$');
            s_Keys.Add(this);
        }

        public string Key { get; }

        public LocalizeKey English(string text) => Set("English", text);

        public LocalizeKey Spanish(string text) => Set("Spanish", text);

        private LocalizeKey Set(string language, string text)
        {
            m_Texts[language] = text;
            if (Localization.m_instance != null)
            {
                AddWord(Localization.m_instance);
            }

            return this;
        }

        private void AddWord(Localization localization)
        {
            if (m_Texts.TryGetValue(localization.GetSelectedLanguage(), out string text) ||
                m_Texts.TryGetValue("English", out text))
            {
                localization.AddWord(Key, text);
            }
        }

        private static void AddWords(Localization __instance)
        {
            foreach (LocalizeKey key in s_Keys)
            {
                key.AddWord(__instance);
            }
        }
    }
}
