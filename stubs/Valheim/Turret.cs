// Stand-in for the game's own classes (Valheim's assembly, not available): turrets.
using System.Runtime.CompilerServices;
using UnityEngine;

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
