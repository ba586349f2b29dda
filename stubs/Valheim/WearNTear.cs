// Stand-in for the game's own classes (Valheim's assembly, not available): structural wear and support of placed pieces.
using System.Runtime.CompilerServices;
using UnityEngine;

public class WearNTear : MonoBehaviour
{
    /// <summary>
    /// The world's terrain is flat, at this height.
    /// </summary>
    private const float GroundHeight = 0f;

    /// <summary>
    /// How far below its base a piece still rests on what is there.
    /// </summary>
    private const float RestDistance = 0.5f;

    public float m_health = 100f;

    /// <summary>
    /// Resting on the ground, or on another piece below that has support.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool HaveSupport()
    {
        Vector3 position = transform.position;
        if (position.y <= GroundHeight + RestDistance)
        {
            return true;
        }

        foreach (RaycastHit hit in Physics.RaycastAll(position + Vector3.up * RestDistance, Vector3.down, RestDistance * 2f,
                     Physics.DefaultRaycastLayers, QueryTriggerInteraction.Ignore))
        {
            WearNTear below = hit.collider.GetComponentInParent<WearNTear>();
            if (below != null && below.transform.position.y < position.y && below.HaveSupport())
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// A piece without support breaks.
    /// </summary>
    private void Update()
    {
        if (!HaveSupport())
        {
            Remove();
        }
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
