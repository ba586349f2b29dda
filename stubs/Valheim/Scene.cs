// Stand-in for the game's own classes (Valheim's assembly, not available): the prefab registries ZNetScene and
// ObjectDB, and Utils.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Static instances give access to two prefab lists, searched by exact name (null when nothing
/// matches), and to the world's global keys; Utils cuts an object's name at its first '(' and trims
/// it.
/// </summary>
public class ZNetScene : MonoBehaviour
{
    public static ZNetScene instance;

    public List<GameObject> m_prefabs = new List<GameObject>();

    public void Awake()
    {
        instance = this;
    }

    public GameObject GetPrefab(string name) => m_prefabs.FirstOrDefault(prefab => prefab != null && prefab.name == name);

    private void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }
}

public class ObjectDB : MonoBehaviour
{
    public static ObjectDB instance;

    public List<GameObject> m_items = new List<GameObject>();

    public void Awake()
    {
        instance = this;
    }

    public GameObject GetItemPrefab(string name) => m_items.FirstOrDefault(item => item != null && item.name == name);

    private void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }
}

public class ZoneSystem : MonoBehaviour
{
    public static ZoneSystem instance;

    private readonly HashSet<string> m_globalKeys = new HashSet<string>();

    private void Start()
    {
        instance = this;
    }

    public void SetGlobalKey(string name)
    {
        m_globalKeys.Add(name);
    }

    public void RemoveGlobalKey(string name)
    {
        m_globalKeys.Remove(name);
    }

    public bool GetGlobalKey(string name) => m_globalKeys.Contains(name);
}

public static class Utils
{
    /// <summary>
    /// The name an instance was made from: its own name up to a "(Clone)" suffix.
    /// </summary>
    public static string GetPrefabName(GameObject gameObject)
    {
        string name = gameObject.name;
        int suffix = name.IndexOf('(');
        return suffix >= 0 ? name.Substring(0, suffix).Trim() : name;
    }
}
