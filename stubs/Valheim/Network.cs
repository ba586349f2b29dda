// Stand-in for the game's own classes (Valheim's assembly, not available): the network view, connections and
// remote calls, and the start screen's connection error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using TMPro;
using UnityEngine;

public class ZNetView : MonoBehaviour
{
    private bool m_isOwner = true;

    public bool IsOwner() => m_isOwner;

    /// <summary>
    /// Another peer's copy is not the owner.
    /// </summary>
    public void SetOwner(bool owner)
    {
        m_isOwner = owner;
    }

    public void Destroy()
    {
        UnityEngine.Object.Destroy(gameObject);
    }
}

public interface ISocket
{
    string GetHostName();

    bool IsConnected();

    void Send(ZPackage pkg);

    /// <summary>
    /// The next package the other end sent, or null when none waits.
    /// </summary>
    ZPackage Recv();

    void Close();
}

/// <summary>
/// One end of an in-memory connection, so that one process can hold both ends: what one end sends, the other
/// receives. Closing either end closes the connection.
/// </summary>
public class LoopbackSocket : ISocket
{
    private readonly Queue<ZPackage> m_inbox = new Queue<ZPackage>();
    private readonly string m_remoteHost;
    private LoopbackSocket m_other;
    private bool m_closed;

    private LoopbackSocket(string remoteHost)
    {
        m_remoteHost = remoteHost;
    }

    /// <summary>
    /// The first end is held by hostA and the second by hostB; each end's host name is the one at the far end.
    /// </summary>
    public static (LoopbackSocket, LoopbackSocket) CreatePair(string hostA, string hostB)
    {
        var a = new LoopbackSocket(hostB);
        var b = new LoopbackSocket(hostA);
        a.m_other = b;
        b.m_other = a;
        return (a, b);
    }

    public string GetHostName() => m_remoteHost;

    public bool IsConnected() => !m_closed;

    public void Send(ZPackage pkg)
    {
        if (!m_closed)
        {
            m_other.m_inbox.Enqueue(new ZPackage(pkg.GetArray()));
        }
    }

    public ZPackage Recv() => m_inbox.Count > 0 ? m_inbox.Dequeue() : null;

    public void Close()
    {
        m_closed = true;
        m_other.m_closed = true;
    }
}

public class ZPackage
{
    private readonly MemoryStream m_stream = new MemoryStream();
    private readonly BinaryWriter m_writer;
    private readonly BinaryReader m_reader;

    public ZPackage()
    {
        m_writer = new BinaryWriter(m_stream);
        m_reader = new BinaryReader(m_stream);
    }

    public ZPackage(byte[] data) : this()
    {
        m_writer.Write(data);
        m_stream.Position = 0;
    }

    public void Write(string value) => m_writer.Write(value);

    public void Write(int value) => m_writer.Write(value);

    public void Write(bool value) => m_writer.Write(value);

    public void Write(ZPackage pkg)
    {
        byte[] data = pkg.GetArray();
        m_writer.Write(data.Length);
        m_writer.Write(data);
    }

    public string ReadString() => m_reader.ReadString();

    public int ReadInt() => m_reader.ReadInt32();

    public bool ReadBool() => m_reader.ReadBoolean();

    public ZPackage ReadPackage() => new ZPackage(m_reader.ReadBytes(m_reader.ReadInt32()));

    public byte[] GetArray() => m_stream.ToArray();
}

/// <summary>
/// Remote calls over one connection: Invoke sends the method name and its package argument; Update hands each
/// received call to the handler registered under its name.
/// </summary>
public class ZRpc
{
    public ISocket m_socket;
    private readonly Dictionary<string, Action<ZRpc, ZPackage>> m_functions = new Dictionary<string, Action<ZRpc, ZPackage>>();

    public ZRpc(ISocket socket)
    {
        m_socket = socket;
    }

    public void Register<T>(string name, Action<ZRpc, T> handler)
    {
        m_functions[name] = (rpc, pkg) => handler(rpc, (T)(object)pkg);
    }

    public void Invoke(string method, params object[] parameters)
    {
        var pkg = new ZPackage();
        pkg.Write(method);
        foreach (object parameter in parameters)
        {
            pkg.Write((ZPackage)parameter);
        }

        m_socket.Send(pkg);
    }

    public void Update()
    {
        ZPackage pkg;
        while (m_socket.IsConnected() && (pkg = m_socket.Recv()) != null)
        {
            if (m_functions.TryGetValue(pkg.ReadString(), out Action<ZRpc, ZPackage> function))
            {
                function(this, pkg.ReadPackage());
            }
        }
    }
}

public class ZNetPeer
{
    public ZRpc m_rpc;

    public ZNetPeer(ISocket socket)
    {
        m_rpc = new ZRpc(socket);
    }
}

public class ZNet : MonoBehaviour
{
    public enum ConnectionStatus
    {
        None,
        ErrorDisconnected
    }

    /// <summary>
    /// The game's ZNet. A second one in the process (another game, joined to this one by loopback sockets) is the
    /// instance only while it runs its own network calls, as it would be in a process of its own.
    /// </summary>
    public static ZNet instance;

    public bool m_isServer;
    public bool m_localPlayerIsAdmin;
    public List<ZNetPeer> m_peers = new List<ZNetPeer>();
    public ConnectionStatus m_connectionStatus;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    public void OnDestroy()
    {
        foreach (ZNetPeer peer in m_peers.ToArray())
        {
            Disconnect(peer);
        }

        if (instance == this)
        {
            instance = null;
        }
    }

    public bool IsServer() => m_isServer;

    public ConnectionStatus GetConnectionStatus() => m_connectionStatus;

    public ZNetPeer GetPeer(ZRpc rpc) => m_peers.Find(peer => peer.m_rpc == rpc);

    /// <summary>
    /// A socket joined to another game (a client accepted by this server, or the server this client reached)
    /// becomes a peer.
    /// </summary>
    public ZNetPeer Connect(ISocket socket)
    {
        var peer = new ZNetPeer(socket);
        m_peers.Add(peer);
        RunAsInstance(() => OnNewConnection(peer));
        return peer;
    }

    public void Update()
    {
        RunAsInstance(() =>
        {
            foreach (ZNetPeer peer in m_peers.ToArray())
            {
                peer.m_rpc.Update();
                if (!peer.m_rpc.m_socket.IsConnected() && m_peers.Contains(peer))
                {
                    Disconnect(peer);
                }
            }
        });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnNewConnection(ZNetPeer peer)
    {
    }

    /// <summary>
    /// Closes the connection; a client that loses its server keeps the reason for the start screen.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Disconnect(ZNetPeer peer)
    {
        m_peers.Remove(peer);
        peer.m_rpc.m_socket.Close();
        if (!m_isServer)
        {
            m_connectionStatus = ConnectionStatus.ErrorDisconnected;
        }
    }

    private void RunAsInstance(Action action)
    {
        ZNet outer = instance;
        instance = this;
        try
        {
            action();
        }
        finally
        {
            instance = outer;
        }
    }

    /// <summary>
    /// Who is admin: the host, or a client the server has told it is on its admin list.
    /// </summary>
    public bool LocalPlayerIsAdminOrHost() => m_isServer || m_localPlayerIsAdmin;
}

public class FejdStartup : MonoBehaviour
{
    public GameObject m_connectionFailedPanel;
    public TMP_Text m_connectionFailedError;

    /// <summary>
    /// The start screen comes up when a game ends; a connection that ended in an error is reported there.
    /// </summary>
    public void Start()
    {
        if (ZNet.instance != null && ZNet.instance.GetConnectionStatus() != ZNet.ConnectionStatus.None)
        {
            ShowConnectError();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ShowConnectError()
    {
        // The game's reason for ErrorDisconnected, the one error status here.
        m_connectionFailedPanel.SetActive(true);
        m_connectionFailedError.text = "Disconnected from the server";
    }
}
