// Stand-in for the game's own classes (Valheim's assembly, not available): build pieces, their tables, items,
// crafting stations and the local player.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Piece : MonoBehaviour
{
    public string m_name = string.Empty;
    public string m_description = string.Empty;
}

public class PieceTable : MonoBehaviour
{
    public List<GameObject> m_pieces = new List<GameObject>();
    public List<string> m_categoryLabels = new List<string>();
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
