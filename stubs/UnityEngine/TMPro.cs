// Stand-in for TextMesh Pro (part of the Unity engine, not available): a text component that holds its text.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : MonoBehaviour
    {
        [SerializeField]
        private string m_text = string.Empty;

        [SerializeField]
        private float m_fontSizeMin = 18f;

        [SerializeField]
        private float m_fontSizeMax = 72f;

        public string text
        {
            get => m_text;
            set => m_text = value ?? string.Empty;
        }

        public float fontSizeMin
        {
            get => m_fontSizeMin;
            set => m_fontSizeMin = value;
        }

        public float fontSizeMax
        {
            get => m_fontSizeMax;
            set => m_fontSizeMax = value;
        }
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }
}
