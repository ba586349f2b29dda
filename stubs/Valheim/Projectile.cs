// Stand-in for the game's own classes (Valheim's assembly, not available): projectiles and hits.
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

public class HitData
{
    public Vector3 m_point;
    public Vector3 m_dir;
    public DamageTypes m_damage;

    public float GetTotalDamage() => m_damage.GetTotalDamage();

    [Serializable]
    public struct DamageTypes
    {
        public float m_damage;
        public float m_blunt;
        public float m_slash;
        public float m_pierce;
        public float m_fire;
        public float m_lightning;

        /// <summary>
        /// This stub has and sums only six damage types, unlike the game's DamageTypes, which also
        /// has chop, pickaxe, frost, poison and spirit damage and counts them in its total.
        /// </summary>
        public float GetTotalDamage() => m_damage + m_blunt + m_slash + m_pierce + m_fire + m_lightning;
    }
}

public class Projectile : MonoBehaviour
{
    public HitData.DamageTypes m_damage;
    public GameObject m_owner;
    public Vector3 m_vel;

    public void Setup(GameObject owner, Vector3 velocity)
    {
        m_owner = owner;
        m_vel = velocity;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Awake()
    {
    }

    /// <summary>
    /// One step along its velocity; a step that crosses a (non-trigger) collider stops at it and hits it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void FixedUpdate()
    {
        Vector3 start = transform.position;
        Vector3 step = m_vel * Time.fixedDeltaTime;
        transform.position = start + step;
        if (step.sqrMagnitude > 0f &&
            Physics.Raycast(start, step, out RaycastHit hit, step.magnitude, Physics.DefaultRaycastLayers, QueryTriggerInteraction.Ignore))
        {
            transform.position = hit.point;
            OnHit(hit.collider, hit.point, false, hit.normal);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnHit(Collider collider, Vector3 hitPoint, bool water, Vector3 normal)
    {
        var hit = new HitData { m_point = hitPoint, m_dir = m_vel.normalized, m_damage = m_damage };
        WearNTear wearNTear = collider.GetComponentInParent<WearNTear>();
        Destructible destructible = collider.GetComponentInParent<Destructible>();
        if (wearNTear != null)
        {
            wearNTear.Damage(hit);
        }
        else if (destructible != null)
        {
            destructible.Damage(hit);
        }

        Destroy(gameObject);
    }
}
