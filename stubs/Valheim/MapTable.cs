// Stand-in for the game's own classes (Valheim's assembly, not available): the map table, its switches and the
// player's explored map.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class MapTable : MonoBehaviour
{
    /// <summary>
    /// The map each table shares, kept with its network object (by the object's id), as the game keeps it in the
    /// object's network data.
    /// </summary>
    private static readonly Dictionary<int, HashSet<Vector2>> s_tableMaps = new Dictionary<int, HashSet<Vector2>>();

    public ZNetView m_nview;
    public Switch m_readSwitch;
    public Switch m_writeSwitch;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Start()
    {
        s_tableMaps.TryAdd(m_nview.GetInstanceID(), new HashSet<Vector2>());
        m_readSwitch.m_onUse = OnRead;
        m_writeSwitch.m_onUse = OnWrite;
    }

    private bool OnRead()
    {
        Minimap.s_explored.UnionWith(s_tableMaps[m_nview.GetInstanceID()]);
        return true;
    }

    private bool OnWrite()
    {
        s_tableMaps[m_nview.GetInstanceID()].UnionWith(Minimap.s_explored);
        return true;
    }
}

public class Switch : MonoBehaviour
{
    public Func<bool> m_onUse;

    public bool Interact() => m_onUse != null && m_onUse();
}

/// <summary>
/// The local player's map: the points explored so far.
/// </summary>
public static class Minimap
{
    public static readonly HashSet<Vector2> s_explored = new HashSet<Vector2>();
}
