// Stand-in for the game's own classes (Valheim's assembly, not available): turrets, their ammo and trophy targets,
// and the characters they shoot at.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

public class Character : MonoBehaviour
{
}

public class Turret : MonoBehaviour
{
    public GameObject m_eye;
    public float m_viewDistance = 10f;
    public float m_attackCooldown = 1f;
    public float m_projectileVelocity = 40f;
    public int m_maxAmmo;

    /// <summary>
    /// One entry per trophy, "trophy item:target,target": a trophy used on the turret makes those characters its
    /// only targets.
    /// </summary>
    public List<string> m_configItems = new List<string>();

    private ItemDrop m_ammoItem;
    private int m_ammo;
    private Vector3 m_targetPoint;
    private readonly List<string> m_targets = new List<string>();
    private float m_lastAttackTime = float.NegativeInfinity;

    /// <summary>
    /// With m_maxAmmo 0 the loaded ammo never runs out.
    /// </summary>
    public bool HasAmmo() => m_ammoItem != null && (m_maxAmmo == 0 || m_ammo > 0);

    public int GetAmmo() => m_ammo;

    public void AddAmmo(ItemDrop ammo, int count)
    {
        m_ammoItem = ammo;
        m_ammo = Mathf.Min(m_maxAmmo, m_ammo + count);
    }

    public bool UseItem(ItemDrop item)
    {
        string trophy = Utils.GetPrefabName(item.gameObject) + ":";
        string entry = m_configItems.FirstOrDefault(config => config.StartsWith(trophy));
        if (entry == null)
        {
            return false;
        }

        m_targets.Clear();
        m_targets.AddRange(entry.Substring(trophy.Length).Split(','));
        return true;
    }

    private void Update()
    {
        if (!HasAmmo() || Time.time - m_lastAttackTime < m_attackCooldown)
        {
            return;
        }

        Character target = FindObjectsOfType<Character>()
            .Where(character => m_targets.Count == 0 || m_targets.Contains(Utils.GetPrefabName(character.gameObject)))
            .OrderBy(character => Vector3.Distance(character.transform.position, transform.position))
            .FirstOrDefault(character => Vector3.Distance(character.transform.position, transform.position) <= m_viewDistance);
        if (target == null)
        {
            return;
        }

        // The turret turns its eye toward the target before it shoots.
        m_targetPoint = target.transform.position;
        m_eye.transform.rotation = Quaternion.LookRotation(m_targetPoint - m_eye.transform.position);
        m_lastAttackTime = Time.time;
        ShootProjectile();
    }

    /// <summary>
    /// Fires the loaded ammo's projectile from m_eye along its forward; the last round unloads the ammo.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ShootProjectile()
    {
        GameObject prefab = ZNetScene.instance.GetPrefab(m_ammoItem.m_itemData.m_shared.m_attackProjectile);
        Transform eye = m_eye.transform;
        GameObject projectile = Instantiate(prefab, eye.position, eye.rotation);
        projectile.GetComponent<Projectile>().Setup(gameObject, eye.forward * m_projectileVelocity);
        if (m_maxAmmo > 0 && --m_ammo == 0)
        {
            m_ammoItem = null;
        }
    }
}
