// Stand-in for the game's own classes (Valheim's assembly, not available): the map table and its switches.
using System.Runtime.CompilerServices;
using UnityEngine;

public class MapTable : MonoBehaviour
{
    public ZNetView m_nview;
    public Switch m_readSwitch;
    public Switch m_writeSwitch;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Start()
    {
    }
}

public class Switch : MonoBehaviour
{
}
