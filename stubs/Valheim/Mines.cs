// Stand-in for the game's own classes (Valheim's assembly, not available): destructible objects, their drops and hover texts.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class HoverText : MonoBehaviour
{
    public string m_text = string.Empty;

    public string GetHoverText() => Localization.instance.Localize(m_text);
}

public class DropOnDestroyed : MonoBehaviour
{
    public DropTable m_dropWhenDestroyed = new DropTable();

    /// <summary>
    /// Each entry of the drop table falls where the object stood, between its least and greatest number.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnDestroyed()
    {
        foreach (DropTable.DropData drop in m_dropWhenDestroyed.m_drops)
        {
            int amount = UnityEngine.Random.Range(drop.m_stackMin, drop.m_stackMax + 1);
            for (int i = 0; i < amount; i++)
            {
                Instantiate(drop.m_item, transform.position + Vector3.up * 0.5f, Quaternion.identity);
            }
        }
    }
}

[Serializable]
public class DropTable
{
    public List<DropData> m_drops = new List<DropData>();

    [Serializable]
    public struct DropData
    {
        public GameObject m_item;
        public int m_stackMin;
        public int m_stackMax;
    }
}

public class Destructible : MonoBehaviour
{
    public float m_health = 10f;

    public void Damage(HitData hit)
    {
        m_health -= hit.GetTotalDamage();
        if (m_health <= 0f)
        {
            Destroy();
        }
    }

    /// <summary>
    /// Its drops first, then the object leaves the world.
    /// </summary>
    public void Destroy()
    {
        foreach (DropOnDestroyed drop in GetComponentsInChildren<DropOnDestroyed>(true))
        {
            drop.OnDestroyed();
        }

        GetComponent<ZNetView>().Destroy();
    }
}
