// Stand-in for the game's own classes (Valheim's assembly, not available): structural wear and support of placed pieces.
using System.Runtime.CompilerServices;
using UnityEngine;

public class WearNTear : MonoBehaviour
{
    public float m_health = 100f;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool HaveSupport()
    {
        return true;
    }

    public void Damage(HitData hit)
    {
        m_health -= hit.GetTotalDamage();
        if (m_health <= 0f)
        {
            Remove();
        }
    }

    public void Remove()
    {
        GetComponent<ZNetView>().Destroy();
    }
}
