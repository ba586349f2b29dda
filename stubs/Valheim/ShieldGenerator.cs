// Stand-in for the game's own classes (Valheim's assembly, not available): the shield generator.
using System.Runtime.CompilerServices;
using UnityEngine;

public class ShieldGenerator : MonoBehaviour
{
    public GameObject m_shieldDome;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetHoverText() => name;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsInsideShield(Vector3 point) => false;
}
