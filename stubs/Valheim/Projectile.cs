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

        public float GetTotalDamage() => m_damage + m_blunt + m_slash + m_pierce + m_fire + m_lightning;
    }
}

public class Projectile : MonoBehaviour
{
    public HitData.DamageTypes m_damage;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Awake()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void FixedUpdate()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnHit(Collider collider, Vector3 hitPoint, bool water, Vector3 normal)
    {
    }
}
