// Stand-in for the game's own classes (Valheim's assembly, not available): turrets, projectiles, hits, the
// shield generator, mines and their drops.
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

public class HitData
{
    public Vector3 m_point;
    public Vector3 m_dir;
    public DamageTypes m_damage;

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

public class Turret : MonoBehaviour
{
    public GameObject m_eye;
    public float m_viewDistance = 10f;
    public int m_maxAmmo;
    private int m_ammo;

    public bool HasAmmo() => m_maxAmmo == 0 || m_ammo > 0;

    public int GetAmmo() => m_ammo;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ShootProjectile()
    {
    }
}

public class ShieldGenerator : MonoBehaviour
{
    public GameObject m_shieldDome;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetHoverText() => name;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsInsideShield(Vector3 point) => false;
}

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
}

public class CraftingStation : MonoBehaviour
{
    public string m_name = string.Empty;
}
