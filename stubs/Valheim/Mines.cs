// Stand-in for the game's own classes (Valheim's assembly, not available): destructible objects, their drops and hover texts.
using System.Runtime.CompilerServices;
using UnityEngine;

public class HoverText : MonoBehaviour
{
    public string m_text = string.Empty;
}

public class DropOnDestroyed : MonoBehaviour
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnDestroyed()
    {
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
