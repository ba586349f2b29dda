// Stand-in for the game's own classes (Valheim's assembly, not available): destructible objects, their drops and hover texts.
using System.Runtime.CompilerServices;
using UnityEngine;

public class HoverText : MonoBehaviour
{
    public string m_text = string.Empty;
}

public class DropOnDestroyed : MonoBehaviour
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnDestroyed()
    {
    }
}

public class Destructible : MonoBehaviour
{
    public float m_health = 10f;
}
