// Stand-in for the game's own classes (Valheim's assembly, not available): build pieces, their tables, items,
// crafting stations and the local player.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class Piece : MonoBehaviour
{
    public string m_name = string.Empty;
    public string m_description = string.Empty;
    public Sprite m_icon;
    public PieceCategory m_category;
    public CraftingStation m_craftingStation;
    public Requirement[] m_resources = new Requirement[0];

    /// <summary>
    /// The game's own build tabs; tools may have more (values past these).
    /// </summary>
    public enum PieceCategory
    {
        Misc,
        Crafting,
        Building,
        Furniture
    }

    [Serializable]
    public class Requirement
    {
        public ItemDrop m_resItem;
        public int m_amount = 1;
        public bool m_recover = true;
    }
}

/// <summary>
/// A tool's build menu: its pieces, and its tabs (each category with its label, paired by index).
/// </summary>
public class PieceTable : MonoBehaviour
{
    public List<GameObject> m_pieces = new List<GameObject>();
    public List<Piece.PieceCategory> m_categories = new List<Piece.PieceCategory>();
    public List<string> m_categoryLabels = new List<string>();

    [NonSerialized]
    public List<Piece> m_availablePieces = new List<Piece>();

    /// <summary>
    /// Fills the pieces the build menu offers to the local player.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateAvailable()
    {
        m_availablePieces.Clear();
        foreach (GameObject prefab in m_pieces)
        {
            m_availablePieces.Add(prefab.GetComponent<Piece>());
        }
    }
}

public class ItemDrop : MonoBehaviour
{
    public ItemData m_itemData = new ItemData();

    [Serializable]
    public class ItemData
    {
        public SharedData m_shared = new SharedData();
    }

    [Serializable]
    public class SharedData
    {
        public string m_name = string.Empty;
        public string m_description = string.Empty;
        public Sprite[] m_icons = new Sprite[0];
        public PieceTable m_buildPieces;

        /// <summary>
        /// The name of the projectile prefab this item fires as ammo, held by the network scene.
        /// </summary>
        public string m_attackProjectile = string.Empty;
    }
}

public class CraftingStation : MonoBehaviour
{
    public string m_name = string.Empty;
}

public class Player : MonoBehaviour
{
    public static Player m_localPlayer;

    public PieceTable m_buildPieces;
}
