// Stand-in for the game's own classes (Valheim's assembly, not available): the smelter and the blast furnace,
// which turn each ore they accept into its conversion's output after their processing time (no fuel).
using System;
using System.Collections.Generic;
using UnityEngine;

public class Smelter : MonoBehaviour
{
    public float m_secPerProduct = 30f;
    public List<ItemConversion> m_conversion = new List<ItemConversion>();

    private readonly Queue<ItemConversion> m_queue = new Queue<ItemConversion>();
    private float m_processed;

    [Serializable]
    public class ItemConversion
    {
        public ItemDrop m_from;
        public ItemDrop m_to;
    }

    /// <summary>
    /// An ore is refused unless the smelter holds a conversion for it.
    /// </summary>
    public bool AddOre(string oreName)
    {
        ItemConversion conversion = m_conversion.Find(candidate => candidate.m_from.name == oreName);
        if (conversion == null)
        {
            return false;
        }

        m_queue.Enqueue(conversion);
        return true;
    }

    private void FixedUpdate()
    {
        if (m_queue.Count == 0)
        {
            return;
        }

        m_processed += Time.fixedDeltaTime;
        if (m_processed >= m_secPerProduct)
        {
            m_processed = 0f;
            Instantiate(m_queue.Dequeue().m_to.gameObject, transform.position + Vector3.up, Quaternion.identity);
        }
    }
}
