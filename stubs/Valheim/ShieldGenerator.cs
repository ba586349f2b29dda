// Stand-in for the game's own classes (Valheim's assembly, not available): the shield generator, its fuel and its
// dome.
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

public class ShieldGenerator : MonoBehaviour
{
    public string m_name = string.Empty;
    public GameObject m_shieldDome;
    public ItemDrop m_fuelItem;
    public float m_maxFuel = 20f;
    public bool m_useFuel;
    public float m_fuelPerDamage = 0.01f;
    public float m_fuelBurnChance = 0.5f;
    public bool m_offWhenNoFuel;

    [NonSerialized]
    public float m_lastFlashTime = float.NegativeInfinity;

    private float m_fuel;

    public float GetFuel() => m_fuel;

    /// <summary>
    /// One item of the generator's own fuel adds one unit, up to m_maxFuel.
    /// </summary>
    public bool AddFuel(ItemDrop item)
    {
        if (item.m_itemData.m_shared.m_name != m_fuelItem.m_itemData.m_shared.m_name || m_fuel + 1f > m_maxFuel)
        {
            return false;
        }

        m_fuel += 1f;
        return true;
    }

    private void Update()
    {
        m_shieldDome.SetActive(!m_useFuel || !m_offWhenNoFuel || m_fuel > 0f);
    }

    /// <summary>
    /// A hit on the dome burns damage × m_fuelPerDamage fuel, with chance m_fuelBurnChance.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Drain(float damage)
    {
        if (m_useFuel && UnityEngine.Random.value < m_fuelBurnChance)
        {
            m_fuel = Mathf.Max(0f, m_fuel - damage * m_fuelPerDamage);
        }

        FlashShield();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void FlashShield()
    {
        m_lastFlashTime = Time.time;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetHoverText() => Localization.instance.Localize($"{m_name}\n{m_fuel:0.##} / {m_maxFuel:0.##}");

    /// <summary>
    /// A point inside the dome is its own closest point on the dome's sphere.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsInsideShield(Vector3 point) =>
        FindObjectsOfType<ShieldGenerator>().Any(generator => generator.m_shieldDome.activeInHierarchy &&
            generator.m_shieldDome.GetComponent<SphereCollider>().ClosestPoint(point) == point);
}
