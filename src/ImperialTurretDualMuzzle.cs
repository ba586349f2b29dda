using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Jalvozo
{
    /// <summary>
    /// Behaviour privado para la torreta imperial: prepara dos puntos de disparo a
    /// partir de EyeLeft y EyeRight, orientados hacia un punto de mira común y
    /// desplazados hasta una posición que no se solape con los colliders de la
    /// propia torreta.
    /// Requisitos en la prefab:
    /// - la torreta debe tener el componente Turret;
    /// - bajo el Eye asignado a m_eye debe existir un Transform llamado EyeLeft;
    /// - y uno llamado EyeRight;
    /// - los dummies no se mueven: en runtime solo se colocan proxies en la
    ///   posición segura calculada al disparar.
    /// </summary>
    internal sealed class ImperialTurretDualMuzzle : MonoBehaviour
    {
        private const string LeftMuzzleName = "EyeLeft";
        private const string RightMuzzleName = "EyeRight";
        private const string LeftProxyName = "__ImperialTurret_LeftMuzzle";
        private const string RightProxyName = "__ImperialTurret_RightMuzzle";

        // Empujón a lo largo de la dirección de disparo para que el proyectil no nazca
        // dentro de los cuerpos de la plataforma.
        private const float MuzzleForwardOffset = 0.75f;
        /// <summary>
        /// Radius of the overlap probe around each candidate spawn point.
        /// </summary>
        private const float MuzzleSafetyRadius = 0.12f;
        private const float MuzzlePushStep = 0.2f;
        /// <summary>
        /// Worked number: after 12 blocked probes the point sits 0.75 + 12 × 0.2 = 3.15 m ahead of
        /// the muzzle.
        /// </summary>
        private const int MaxSafetyPushes = 12;
        // Campo del punto objetivo de Turret, que no es público; se busca por reflexión.
        private static readonly FieldInfo TargetPointField =
            typeof(Turret).GetField("m_targetPoint", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) ??
            typeof(Turret).GetField("m_targetPos", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        /// <summary>
        /// Private fields are not serialized, so a copy of the prefab starts with these empty and
        /// finds its muzzles on the first shot.
        /// </summary>
        private Turret _turret;
        private Transform _eyeLeft;
        private Transform _eyeRight;
        private GameObject _leftProxy;
        private GameObject _rightProxy;
        private bool _searched;
        private bool _missingPointsWarningShown;

        /// <summary>
        /// The behaviour goes on the object that holds Turret, not on the prefab root. An existing
        /// one is reused, so repeated calls never stack components.
        /// </summary>
        internal static void Attach(GameObject prefab)
        {
            if (prefab == null)
            {
                JalvozoPlugin.JalvozoLogger.LogWarning("STA_Piece_ImperialTurret es null; no se pudo activar el disparo simultáneo.");
                return;
            }

            Turret turret = prefab.GetComponentInChildren<Turret>(true);
            if (turret == null)
            {
                JalvozoPlugin.JalvozoLogger.LogWarning("STA_Piece_ImperialTurret no contiene un componente Turret.");
                return;
            }

            ImperialTurretDualMuzzle behaviour = turret.GetComponent<ImperialTurretDualMuzzle>() ?? turret.gameObject.AddComponent<ImperialTurretDualMuzzle>();
            behaviour._turret = turret;
            behaviour.FindMuzzles();
        }

        private void Awake()
        {
            _turret = GetComponent<Turret>();
            _searched = false;
        }

        /// <summary>
        /// On false, both shot points are null. originalEye may already be set when only a proxy is
        /// missing.
        /// </summary>
        internal bool TryPrepareDualShot(
            out GameObject originalEye,
            out GameObject leftShotPoint,
            out GameObject rightShotPoint)
        {
            originalEye = null;
            leftShotPoint = null;
            rightShotPoint = null;

            if (_turret == null)
                _turret = GetComponent<Turret>();

            if (_turret == null || _turret.m_eye == null)
                return false;

            // The search repeats on every call while either muzzle is missing, although the
            // warning is logged only once.
            if (!_searched || _eyeLeft == null || _eyeRight == null)
                FindMuzzles();

            if (_eyeLeft == null || _eyeRight == null)
                return false;

            originalEye = _turret.m_eye;
            EnsureProxy(ref _leftProxy, LeftProxyName);
            EnsureProxy(ref _rightProxy, RightProxyName);
            if (_leftProxy == null || _rightProxy == null)
                return false;

            Vector3 originalPosition = originalEye.transform.position;
            Vector3 originalForward = originalEye.transform.forward;
            // Worked number: with the target 12 m away, the aim point is 12 m along the eye's
            // forward. The range is never under 1, and falls back to 30 when the target cannot be
            // read.
            float range = 30f;
            if (TryReadTargetPoint(_turret, out Vector3 target))
            {
                range = Mathf.Max(1f, Vector3.Distance(originalPosition, target));
            }

            Vector3 commonAimPoint = originalPosition + originalForward * range;
            // Using the eye's up keeps both proxies rolled the same way as the original eye.
            Quaternion leftRotation = GetLookRotation(_eyeLeft.position, commonAimPoint, originalEye.transform.up);
            Quaternion rightRotation = GetLookRotation(_eyeRight.position, commonAimPoint, originalEye.transform.up);

            Vector3 leftDirection = leftRotation * Vector3.forward;
            Vector3 rightDirection = rightRotation * Vector3.forward;

            // Los proxies se colocan en una posición segura delante de EyeLeft/EyeRight,
            // orientados hacia el punto de mira común.
            Vector3 safeLeftPosition = GetSafeMuzzlePosition(_eyeLeft.position, leftDirection);
            Vector3 safeRightPosition = GetSafeMuzzlePosition(_eyeRight.position, rightDirection);
            
            _leftProxy.transform.SetPositionAndRotation(safeLeftPosition, leftRotation);
            _rightProxy.transform.SetPositionAndRotation(safeRightPosition, rightRotation);
            leftShotPoint = _leftProxy;
            rightShotPoint = _rightProxy;
            return true;
        }

        private void FindMuzzles()
        {
            _searched = true;
            _eyeLeft = null;
            _eyeRight = null;

            if (_turret == null)
                _turret = GetComponent<Turret>();

            if (_turret == null || _turret.m_eye == null)
                return;

            Transform eyeParent = _turret.m_eye.transform;

            _eyeLeft = FindChildExact(eyeParent, LeftMuzzleName);
            _eyeRight = FindChildExact(eyeParent, RightMuzzleName);

            if (_eyeLeft == null || _eyeRight == null)
            {
                // El aviso se muestra una sola vez.
                if (!_missingPointsWarningShown)
                {
                    _missingPointsWarningShown = true;
                    JalvozoPlugin.JalvozoLogger.LogWarning(
                        "STA_Piece_ImperialTurret necesita dos puntos llamados exactamente EyeLeft y EyeRight debajo del Eye asignado a m_eye. " +
                        $"{LeftMuzzleName} encontrado: {_eyeLeft != null}; " +
                        $"{RightMuzzleName} encontrado: {_eyeRight != null}.");
                }
                return;
            }

            JalvozoPlugin.JalvozoLogger.LogDebug(
                "Torreta imperial configurada para disparar simultáneamente desde EyeLeft y EyeRight.");
        }

        private Vector3 GetSafeMuzzlePosition(Vector3 muzzlePosition, Vector3 shotDirection)
        {
            // A zero direction would stay zero after Normalize and push nothing, so the eye's
            // forward is used instead.
            if (shotDirection.sqrMagnitude < 0.0001f)
            {
                shotDirection = _turret != null && _turret.m_eye != null
                    ? _turret.m_eye.transform.forward
                    : transform.forward;
            }

            shotDirection.Normalize();

            // The topmost root is used, so every collider in the whole hierarchy counts as the
            // turret's own.
            Transform ownerRoot = _turret != null ? _turret.transform.root : transform.root;
            Vector3 safePosition = muzzlePosition + shotDirection * MuzzleForwardOffset;
            
            for (int i = 0; i < MaxSafetyPushes; i++)
            {
                Collider[] overlaps = Physics.OverlapSphere(
                    safePosition,
                    MuzzleSafetyRadius,
                    Physics.AllLayers,
                    QueryTriggerInteraction.Ignore);

                // Only the turret's own colliders block a candidate point. Other colliders are
                // ignored, and triggers are excluded by the query.
                bool blockedByOwner = overlaps.Any(collider =>
                    collider != null &&
                    ownerRoot != null &&
                    (collider.transform == ownerRoot || collider.transform.IsChildOf(ownerRoot)));

                if (!blockedByOwner)
                {
                    return safePosition;
                }

                // Si la posición se solapa con un collider propio, se avanza un paso
                // para evitar que el proyectil nazca dentro de él.
                safePosition += shotDirection * MuzzlePushStep;
            }

            // Reached after the last push, this position is returned even if it still overlaps.
            return safePosition;
        }

        /// <summary>
        /// Reuses a child already carrying the proxy name, so the proxies are never duplicated
        /// under this object.
        /// </summary>
        private void EnsureProxy(ref GameObject proxy, string proxyName)
        {
            if (proxy != null)
                return;

            Transform existing = transform.Find(proxyName);
            if (existing != null)
            {
                proxy = existing.gameObject;
                return;
            }

            proxy = new GameObject(proxyName);
            proxy.transform.SetParent(transform, false);
        }

        /// <summary>
        /// Returns false when the field is missing, holds something other than a Vector3, or throws
        /// when read.
        /// </summary>
        private static bool TryReadTargetPoint(Turret turret, out Vector3 targetPoint)
        {
            targetPoint = default;
            if (turret == null || TargetPointField == null)
                return false;

            try
            {
                object value = TargetPointField.GetValue(turret);
                if (value is Vector3 point)
                {
                    targetPoint = point;
                    return true;
                }
            }
            catch (Exception)
            {
                // No es necesario un mensaje en cada disparo. El fallback calcula el punto
                // a partir del eje del Eye original y evita depender de un nombre interno.
            }

            return false;
        }

        private static Quaternion GetLookRotation(Vector3 origin, Vector3 destination, Vector3 up)
        {
            Vector3 direction = destination - origin;
            // When origin and destination coincide there is no direction, so identity is returned
            // instead of calling LookRotation.
            if (direction.sqrMagnitude < 0.0001f)
                return Quaternion.identity;

            return Quaternion.LookRotation(direction.normalized, up);
        }

        /// <summary>
        /// Searches the whole subtree, inactive children included, with a case-sensitive match. If
        /// names repeat, the first match in hierarchy order wins.
        /// </summary>
        private static Transform FindChildExact(Transform root, string childName)
        {
            if (root == null)
                return null;

            return root.GetComponentsInChildren<Transform>(true).FirstOrDefault(child =>
                child != root && string.Equals(child.name, childName, StringComparison.Ordinal));
        }
    }
}
