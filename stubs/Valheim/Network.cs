// Stand-in for the game's own classes (Valheim's assembly, not available): the network view, connections and
// remote calls, and the start screen's connection error.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using TMPro;
using UnityEngine;

public class ZNetView : MonoBehaviour
{
    private bool m_owner = true;

    public bool IsOwner() => m_owner;

    /// <summary>
    /// Whether this peer owns the object (another peer may, in a multiplayer world).
    /// </summary>
    public void SetOwner(bool owner) => m_owner = owner;

    public void Destroy()
    {
        UnityEngine.Object.Destroy(gameObject);
    }
}

public interface ISocket
{
    string GetHostName();
}

public class ZPackage
{
    private readonly List<object> m_values = new List<object>();
    private int m_read;

    public void Write(string value)
    {
        m_values.Add(value);
    }

    public string ReadString() => (string)m_values[m_read++];
}

public class ZRpc
{
    public ISocket m_socket;

    public void Register<T>(string name, Action<ZRpc, T> handler)
    {
    }

    public void Invoke(string method, params object[] parameters)
    {
    }
}

public class ZNetPeer
{
    public ZRpc m_rpc;
}

public class ZNet : MonoBehaviour
{
    public static ZNet instance;

    private bool m_isServer;
    private readonly List<ZNetPeer> m_peers = new List<ZNetPeer>();

    public bool IsServer() => m_isServer;

    public ZNetPeer GetPeer(ZRpc rpc) => m_peers.Find(peer => peer.m_rpc == rpc);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnNewConnection(ZNetPeer peer)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Disconnect(ZNetPeer peer)
    {
    }
}

public class FejdStartup : MonoBehaviour
{
    public GameObject m_connectionFailedPanel;
    public TMP_Text m_connectionFailedError;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ShowConnectError()
    {
    }
}
