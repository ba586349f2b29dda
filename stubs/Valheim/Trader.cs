// Stand-in for the game's own classes (Valheim's assembly, not available): a trader and the items it sells.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Trader : MonoBehaviour
{
    public List<TradeItem> m_items = new List<TradeItem>();

    [Serializable]
    public class TradeItem
    {
        public ItemDrop m_prefab;
        public int m_stack = 1;
        public int m_price = 100;
        public string m_requiredGlobalKey = string.Empty;
    }

    /// <summary>
    /// What it offers now: the items that need no global key, and those whose key the world holds.
    /// </summary>
    public List<TradeItem> GetAvailableItems() =>
        m_items.Where(item => string.IsNullOrEmpty(item.m_requiredGlobalKey) || ZoneSystem.instance.GetGlobalKey(item.m_requiredGlobalKey))
            .ToList();
}
