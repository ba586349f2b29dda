/*
 * Turns shield generator pieces into projectile barriers and adds a battery-based energy readout
 * to them. AntennaShieldMarker finds the shield's sphere through reflection and registers with
 * AntennaShieldSupport while it is enabled. AntennaShieldProjectileTracker records a projectile's
 * position around each step and asks AntennaShieldSupport whether that path crossed a registered
 * shield; the first match absorbs the projectile. AntennaShieldEnergy rewrites the generator's
 * fuel fields so that one battery is worth a fixed amount of energy, and re-applies them on a
 * timer. A Harmony postfix appends that energy to the generator's hover text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using HarmonyLib;
using UnityEngine;

namespace Jalvozo
{
    /// <summary>
    /// Exposes the live sphere of one shield generator. The sphere comes from the generator's
    /// force-field object, from a large child SphereCollider, or from a fallback radius.
    /// </summary>
    internal sealed class AntennaShieldMarker : MonoBehaviour
    {
        /// <summary>
        /// Used as the radius when no collider or renderer gives one. Configure keeps it at 1 or
        /// more.
        /// </summary>
        [SerializeField] private float _fallbackRadius = 30f;
        private ShieldGenerator _shieldGenerator;
        private ZNetView _zNetView;
        private SphereCollider _shieldSphere;
        private Transform _forceFieldTransform;

        /// <summary>
        /// Candidate generator fields that may hold the force-field object. They are tried in this
        /// order.
        /// </summary>
        private static readonly string[] ForceFieldFieldNames =
        {
            "m_forceField",
            "m_shieldDome",
            "m_shieldDomeEffect"
        };

        /// <summary>
        /// Candidate numeric radius fields. These are read only when no force-field transform and
        /// no sphere collider were found.
        /// </summary>
        private static readonly string[] RadiusFieldNames =
        {
            "m_currentRadius",
            "m_shieldRadius",
            "m_maxShieldRadius",
            "m_radius"
        };

        /// <summary>
        /// Both accessors re-run the non-forced cache, so a generator or net view added after Awake
        /// is still found on the next read.
        /// </summary>
        internal ShieldGenerator ShieldGenerator
        {
            get
            {
                CacheReferences();
                return _shieldGenerator;
            }
        }

        internal ZNetView NetView
        {
            get
            {
                CacheReferences();
                return _zNetView;
            }
        }

        /// <summary>
        /// Forces a full re-scan, because the components may differ from those seen in Awake.
        /// </summary>
        internal void Configure(float fallbackRadius)
        {
            _fallbackRadius = Mathf.Max(1f, fallbackRadius);
            CacheReferences(force: true);
        }

        private void Awake()
        {
            CacheReferences(force: true);
        }

        /// <summary>
        /// Registration follows the enabled state, so disabled or destroyed shields drop out of the
        /// live set that projectile checks read.
        /// </summary>
        private void OnEnable()
        {
            AntennaShieldSupport.RegisterLiveShield(this);
        }

        private void OnDisable()
        {
            AntennaShieldSupport.UnregisterLiveShield(this);
        }

        private void OnDestroy()
        {
            AntennaShieldSupport.UnregisterLiveShield(this);
        }

        /// <summary>
        /// Returns false while the generator is missing or disabled, or while the object is
        /// inactive or outside a valid scene. The out values still hold the transform position and
        /// the fallback radius in that case.
        /// </summary>
        internal bool TryGetActiveSphere(out Vector3 center, out float radius)
        {
            center = transform.position;
            radius = _fallbackRadius;

            CacheReferences();

            if (_shieldGenerator == null ||
                !_shieldGenerator.enabled ||
                !gameObject.activeInHierarchy ||
                !gameObject.scene.IsValid())
            {
                return false;
            }

            bool visualActive = false;

            // A sphere collider takes priority over the force-field transform. Its world radius
            // uses the largest absolute axis of lossyScale, so a radius of 0.5 under a scale of
            // (60, -60, 20) gives 30.
            if (_shieldSphere != null)
            {
                visualActive = _shieldSphere.enabled && _shieldSphere.gameObject.activeInHierarchy;
                center = _shieldSphere.transform.TransformPoint(_shieldSphere.center);

                Vector3 scale = _shieldSphere.transform.lossyScale;
                float maxScale = Mathf.Max(Mathf.Abs(scale.x), Mathf.Abs(scale.y), Mathf.Abs(scale.z));
                radius = _shieldSphere.radius * maxScale;
            }
            else if (_forceFieldTransform != null)
            {
                visualActive = _forceFieldTransform.gameObject.activeInHierarchy;
                center = _forceFieldTransform.position;

                Renderer renderer = _forceFieldTransform.GetComponentInChildren<Renderer>(true);
                if (renderer != null)
                {
                    // The largest half-extent of the world bounding box. For a sphere of radius 10
                    // this is 10.
                    Vector3 extents = renderer.bounds.extents;
                    radius = Mathf.Max(extents.x, extents.y, extents.z);
                }
            }

            // The generator's own radius field is only a last resort, used when no visual object
            // exists.
            if (_shieldSphere == null && _forceFieldTransform == null && TryReadRadius(_shieldGenerator, out float generatorRadius))
            {
                radius = generatorRadius;
            }

            // When a visual was found, its active state alone decides. A radius of 1 or less
            // counts as inactive.
            if (_shieldSphere != null || _forceFieldTransform != null)
            {
                return visualActive && radius > 1f;
            }

            // With no visual, a readable bool method on the generator decides the state.
            if (TryReadActiveState(_shieldGenerator, out bool generatorActive))
            {
                return generatorActive && radius > 1f;
            }

            // With no visual and no readable state, only the radius decides. A fallback of exactly
            // 1 (the Configure minimum) gives false, because the check is strict.
            return radius > 1f;
        }

        /// <summary>
        /// Tries each method name in order. The first parameterless instance method that returns
        /// bool and does not throw gives the answer.
        /// </summary>
        private static bool TryReadActiveState(ShieldGenerator generator, out bool active)
        {
            active = false;

            string[] methodNames =
            {
                "IsActive",
                "IsShieldActive",
                "HaveFuel",
                "HasFuel"
            };

            foreach (string methodName in methodNames)
            {
                MethodInfo method = generator.GetType().GetMethod(
                    methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null,
                    Type.EmptyTypes,
                    null);

                if (method == null || method.ReturnType != typeof(bool))
                {
                    continue;
                }

                // An exception from one candidate method moves on to the next name instead of
                // failing the whole read.
                try
                {
                    active = (bool)method.Invoke(generator, Array.Empty<object>());
                    return true;
                }
                catch
                {
                    continue;
                }
            }

            return false;
        }
 
        /// <summary>
        /// Without force, the generator and net view are looked up again only while they are null.
        /// </summary>
        private void CacheReferences(bool force = false)
        {
            if (force || _shieldGenerator == null)
            {
                _shieldGenerator = GetComponent<ShieldGenerator>() ?? GetComponentInChildren<ShieldGenerator>(true);
            }

            if (force || _zNetView == null)
            {
                _zNetView = GetComponent<ZNetView>() ?? GetComponentInParent<ZNetView>();
            }

            // Once either visual reference is cached, non-forced calls skip the costly reflection
            // and hierarchy search.
            if (!force &&
                (_shieldSphere != null || _forceFieldTransform != null))
            {
                return;
            }

            // Both references are cleared first, so a forced scan never keeps a stale collider
            // from earlier.
            _shieldSphere = null;
            _forceFieldTransform = null;

            if (_shieldGenerator != null)
            {
                foreach (string fieldName in ForceFieldFieldNames)
                {
                    object value = ReadFieldValue(_shieldGenerator, fieldName);
                    Transform candidate = GetTransformFromObject(value);

                    if (candidate == null)
                    {
                        continue;
                    }

                    // The transform is kept even when it has no SphereCollider. A later field name
                    // can then replace it with a candidate that does have one.
                    _forceFieldTransform = candidate;
                    _shieldSphere = candidate.GetComponent<SphereCollider>() ??
                                    candidate.GetComponentInChildren<SphereCollider>(true);

                    if (_shieldSphere != null)
                    {
                        break;
                    }
                }
            }

            // Fallback picks the largest child sphere, and only if its world radius is at least 5.
            // Spheres of 2 and 30 give the 30 one; a lone sphere of 2 gives null.
            if (_shieldSphere == null)
            {
                _shieldSphere = GetComponentsInChildren<SphereCollider>(true)
                    .OrderByDescending(GetWorldSphereRadius)
                    .FirstOrDefault(sphere => GetWorldSphereRadius(sphere) >= 5f);
            }
        }

        /// <summary>
        /// Returns 0 for a null collider, so the ordering in CacheReferences never throws on a
        /// destroyed entry.
        /// </summary>
        private static float GetWorldSphereRadius(SphereCollider sphere)
        {
            if (sphere == null)
            {
                return 0f;
            }

            Vector3 scale = sphere.transform.lossyScale;
            float maxScale = Mathf.Max(Mathf.Abs(scale.x), Mathf.Abs(scale.y), Mathf.Abs(scale.z));
            return sphere.radius * maxScale;
        }

        /// <summary>
        /// Takes the first field, in RadiusFieldNames order, that holds a positive float, double or
        /// int. Zero or negative values fall through to the next name.
        /// </summary>
        private static bool TryReadRadius(ShieldGenerator generator, out float radius)
        {
            radius = 0f;

            foreach (string fieldName in RadiusFieldNames)
            {
                object value = ReadFieldValue(generator, fieldName);

                switch (value)
                {
                    case float floatValue when floatValue > 0f:
                        radius = floatValue;
                        return true;

                    case double doubleValue when doubleValue > 0d:
                        radius = (float)doubleValue;
                        return true;

                    case int intValue when intValue > 0:
                        radius = intValue;
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns null when the instance or field is missing, or when reading it throws. Callers
        /// treat that the same as an unusable value.
        /// </summary>
        private static object ReadFieldValue(object instance, string fieldName)
        {
            if (instance == null)
            {
                return null;
            }

            FieldInfo field = instance.GetType().GetField(
                fieldName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            if (field == null)
            {
                return null;
            }

            try
            {
                return field.GetValue(instance);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Accepts a Transform directly or takes it from a GameObject or another Component. Any
        /// other value gives null.
        /// </summary>
        private static Transform GetTransformFromObject(object value)
        {
            return value switch
            {
                Transform transform => transform,
                GameObject gameObject => gameObject.transform,
                Component component => component.transform,
                _ => null
            };
        }
    }

    /// <summary>
    /// Attached to a projectile. It checks each movement segment, and each hit point, against
    /// registered shields, and absorbs the projectile at most once.
    /// </summary>
    internal sealed class AntennaShieldProjectileTracker : MonoBehaviour
    {
        /// <summary>
        /// Candidate Projectile fields holding the firing origin. Only Vector3 fields are accepted.
        /// </summary>
        private static readonly string[] SpawnPointFieldNames =
        {
            "m_originalSpawnPoint",
            "m_spawnPoint",
            "m_startPoint"
        };

        private Projectile _projectile;
        private Vector3 _previousPosition;
        private Vector3 _spawnPosition;
        /// <summary>
        /// Once set, every later step and hit check short-circuits, so a projectile is absorbed
        /// only once.
        /// </summary>
        private bool _blocked;

        private void Awake()
        {
            _projectile = GetComponent<Projectile>();
            _previousPosition = transform.position;
            // The spawn point is read once, in Awake, and passed to every intersection query.
            _spawnPosition = ReadOriginalSpawnPoint(_projectile, transform.position);
        }

        /// <summary>
        /// Records the start of the segment that AfterProjectileStep tests. After blocking, the
        /// position is frozen.
        /// </summary>
        internal void BeforeProjectileStep()
        {
            if (_blocked)
            {
                return;
            }

            _previousPosition = transform.position;
        }

        /// <summary>
        /// Tests the segment from the recorded position to the current one. The spawn position is
        /// also passed, so the support code can judge direction.
        /// </summary>
        internal void AfterProjectileStep()
        {
            if (_blocked || _projectile == null)
            {
                return;
            }

            Vector3 currentPosition = transform.position;
            if (AntennaShieldSupport.TryFindIncomingIntersection(
                    _spawnPosition,
                    _previousPosition,
                    currentPosition,
                    out AntennaShieldMarker shield,
                    out Vector3 entryPoint))
            {
                // The flag is set before absorbing, so a re-entrant step or hit during absorption
                // does nothing.
                _blocked = true;
                AntennaShieldSupport.AbsorbProjectile(shield, _projectile, entryPoint);
            }
        }

        /// <summary>
        /// Returns true if the projectile was already absorbed earlier. It returns false when the
        /// projectile component is missing and nothing was blocked.
        /// </summary>
        internal bool TryBlockOnHit(Vector3 hitPoint)
        {
            if (_blocked || _projectile == null)
            {
                return _blocked;
            }

            if (!AntennaShieldSupport.TryFindShieldContainingIncomingHit(
                    _spawnPosition,
                    transform.position,
                    hitPoint,
                    out AntennaShieldMarker shield,
                    out Vector3 entryPoint))
            {
                return false;
            }

            _blocked = true;
            AntennaShieldSupport.AbsorbProjectile(shield, _projectile, entryPoint);
            return true;
        }

        /// <summary>
        /// Returns the first readable Vector3 field from SpawnPointFieldNames.
        /// </summary>
        private static Vector3 ReadOriginalSpawnPoint(Projectile projectile, Vector3 fallback)
        {
            if (projectile == null)
            {
                return fallback;
            }

            Type projectileType = projectile.GetType();
            foreach (string fieldName in SpawnPointFieldNames)
            {
                FieldInfo field = projectileType.GetField(
                    fieldName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

                // Fields of another type are skipped rather than converted.
                if (field == null || field.FieldType != typeof(Vector3))
                {
                    continue;
                }

                try
                {
                    return (Vector3)field.GetValue(projectile);
                }
                catch
                {
                    continue;
                }
            }

            // Fallback conservador: si no encuentra el spawn original, usa la posición de creación.
            return fallback;
        }
    }

    /// <summary>
    /// Presents the generator's fuel as shield energy. One battery counts as _energyPerBattery
    /// units, capped at _maxEnergy.
    /// </summary>
    internal sealed class AntennaShieldEnergy : MonoBehaviour
    {
        /// <summary>
        /// Compared, ignoring case, with the configured fuel item name after any "(Clone)" suffix
        /// is removed.
        /// </summary>
        private const string ExpectedFuelPrefab = "STA_Energybatery";
        /// <summary>
        /// Limits the fuel mismatch warning to once per component.
        /// </summary>
        private bool _fuelWarningShown;

        [SerializeField]
        private float _maxEnergy = 5000f;

        [SerializeField]
        private float _energyPerBattery = 500f;

        private ShieldGenerator _generator;

        internal float MaxEnergy => _maxEnergy;
        internal float EnergyPerBattery => _energyPerBattery;

        /// <summary>
        /// Both values are clamped to at least 1. This keeps the division in ApplyGeneratorSettings
        /// from ever dividing by zero.
        /// </summary>
        internal void Configure(float maxEnergy, float energyPerBattery)
        {
            _maxEnergy = Mathf.Max(1f, maxEnergy);
            _energyPerBattery = Mathf.Max(1f, energyPerBattery);

            CacheGenerator();
            ApplyGeneratorSettings();
        }

        private void Awake()
        {
            CacheGenerator();
            ApplyGeneratorSettings();
        }

        private void Start()
        {
            ApplyGeneratorSettings();
            // Re-applies the settings after 5 seconds and then every 30 seconds, in case the
            // generator's fields are reset.
            InvokeRepeating(nameof(ApplyGeneratorSettings), 5f, 30f);
        }

        private void OnDestroy()
        {
            CancelInvoke(nameof(ApplyGeneratorSettings));
        }

        /// <summary>
        /// Converts fuel units into energy. With 3 fuel and 500 per battery this gives 1500, and
        /// the result always stays between 0 and _maxEnergy.
        /// </summary>
        internal float GetCurrentEnergy()
        {
            CacheGenerator();
            float fuel = ReadFuel(_generator);
            return Mathf.Clamp(fuel * _energyPerBattery, 0f, _maxEnergy);
        }

        internal string BuildHoverText()
        {
            float current = GetCurrentEnergy();
            bool spanish = IsSpanishLanguage();

            string shieldLabel = spanish ? "Escudo" : "Shield";
            string batteryLabel = spanish ? "Batería" : "Battery";
            string statusLabel = spanish ? "Estado" : "Status";
            string activeLabel = spanish ? "Activo" : "Active";
            string depletedLabel = spanish ? "Agotado" : "Depleted";
            // The status reads Depleted at 0.5 energy or less, which matches a value that
            // CeilToInt would show as 0 or 1.
            string statusValue = current > 0.5f ? activeLabel : depletedLabel;

            // Produces three lines: current over maximum energy, the status, and the energy one
            // battery adds.
            return $"{shieldLabel}: {Mathf.CeilToInt(current):N0} / " +
                   $"{Mathf.CeilToInt(_maxEnergy):N0}\n" +
                   $"{statusLabel}: {statusValue}\n" +
                   $"{batteryLabel}: +{Mathf.CeilToInt(_energyPerBattery):N0}";
        }

        private void CacheGenerator()
        {
            if (_generator != null)
            {
                return;
            }

            _generator = GetComponent<ShieldGenerator>() ?? GetComponentInChildren<ShieldGenerator>(true);
        }

        /// <summary>
        /// Nothing is written while no generator is found. The timer keeps retrying.
        /// </summary>
        private void ApplyGeneratorSettings()
        {
            CacheGenerator();
            if (_generator == null)
            {
                return;
            }

            // Fuel capacity equals the energy capacity divided by the energy per battery. For 5000
            // and 500 that is 10 batteries.
            float compatibleMaxFuel = _maxEnergy / _energyPerBattery;

            SetNumericField(_generator, "m_maxFuel", compatibleMaxFuel);
            // Each point of damage burns 1/500 = 0.002 fuel, which is one energy unit. The burn
            // chance of 1 makes every hit drain energy.
            SetNumericField(_generator, "m_fuelPerDamage", 1f / _energyPerBattery);
            SetNumericField(_generator, "m_fuelBurnChance", 1f);
            SetBooleanField(_generator, "m_useFuel", true);
            SetBooleanField(_generator, "m_offWhenNoFuel", true);

            ValidateFuelItem();
        }

        /// <summary>
        /// Reads the configured fuel item and warns once when it is set to something else. A
        /// missing field, a failed read or an empty name gives no warning.
        /// </summary>
        private void ValidateFuelItem()
        {
            if (_fuelWarningShown || _generator == null)
            {
                return;
            }

            FieldInfo field = _generator.GetType().GetField(
                "m_fuelItem",
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            if (field == null)
            {
                return;
            }

            object fuelObject;
            try
            {
                fuelObject = field.GetValue(_generator);
            }
            catch
            {
                return;
            }

            string fuelName = GetUnityObjectName(fuelObject);
            if (string.IsNullOrEmpty(fuelName))
            {
                return;
            }

            fuelName = NormalizeName(fuelName);

            if (string.Equals(fuelName, ExpectedFuelPrefab, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            _fuelWarningShown = true;
            JalvozoPlugin.JalvozoLogger.LogWarning(
                "STA_Piece_Antenashield tiene configurado como combustible " +
                $"'{fuelName}', pero se esperaba '{ExpectedFuelPrefab}'. " +
                $"Revisa m_fuelItem en Unity.");
        }

        /// <summary>
        /// Reads fuel through a parameterless GetFuel method. A missing method, a throw, or an
        /// unexpected return type gives 0.
        /// </summary>
        private static float ReadFuel(ShieldGenerator generator)
        {
            if (generator == null)
            {
                return 0f;
            }

            MethodInfo method = generator.GetType().GetMethod(
                "GetFuel",
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null,
                Type.EmptyTypes,
                null);

            if (method == null)
            {
                return 0f;
            }

            try
            {
                object value = method.Invoke(generator, Array.Empty<object>());
                return value switch
                {
                    float floatValue => floatValue,
                    double doubleValue => (float)doubleValue,
                    int intValue => intValue,
                    _ => 0f
                };
            }
            catch
            {
                return 0f;
            }
        }

        /// <summary>
        /// Writes the value only to float, double or int fields. Int fields receive the rounded
        /// value, so 0.002 becomes 0.
        /// </summary>
        private static void SetNumericField(object instance, string fieldName, float value)
        {
            FieldInfo field = instance.GetType().GetField(
                fieldName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            if (field == null)
            {
                return;
            }

            try
            {
                if (field.FieldType == typeof(float))
                {
                    field.SetValue(instance, value);
                }
                else if (field.FieldType == typeof(double))
                {
                    field.SetValue(instance, (double)value);
                }
                else if (field.FieldType == typeof(int))
                {
                    field.SetValue(instance, Mathf.RoundToInt(value));
                }
            }
            catch
            {
                // Si Valheim cambia el tipo del campo, no rompemos el prefab.
            }
        }

        /// <summary>
        /// Writes only when the field exists and is exactly bool.
        /// </summary>
        private static void SetBooleanField(object instance, string fieldName, bool value)
        {
            FieldInfo field = instance.GetType().GetField(
                fieldName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            if (field == null || field.FieldType != typeof(bool))
            {
                return;
            }

            try
            {
                field.SetValue(instance, value);
            }
            catch
            {
                // Ignorar por compatibilidad.
            }
        }

        /// <summary>
        /// Components report their GameObject's name. Non-Unity values give an empty string.
        /// </summary>
        private static string GetUnityObjectName(object value)
        {
            return value switch
            {
                GameObject gameObject => gameObject.name,
                Component component => component.gameObject.name,
                UnityEngine.Object unityObject => unityObject.name,
                _ => string.Empty
            };
        }

        /// <summary>
        /// Trims the name and removes one trailing "(Clone)", so "STA_Energybatery(Clone) " becomes
        /// "STA_Energybatery".
        /// </summary>
        private static string NormalizeName(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }

            string result = value.Trim();
            if (result.EndsWith("(Clone)", StringComparison.OrdinalIgnoreCase))
            {
                result = result.Substring(0, result.Length - "(Clone)".Length).Trim();
            }

            return result;
        }

        /// <summary>
        /// Treats the selected language as Spanish when its name contains "spanish" or "español",
        /// ignoring case. Any lookup failure falls back to English.
        /// </summary>
        private static bool IsSpanishLanguage()
        {
            if (Localization.instance == null)
            {
                return false;
            }

            MethodInfo method = Localization.instance.GetType().GetMethod(
                "GetSelectedLanguage",
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null,
                Type.EmptyTypes,
                null);

            if (method == null)
            {
                return false;
            }

            try
            {
                string language = method.Invoke(Localization.instance, Array.Empty<object>()) as string;
                return !string.IsNullOrEmpty(language) &&
                       (language.IndexOf("spanish", StringComparison.OrdinalIgnoreCase) >= 0 ||
                        language.IndexOf("español", StringComparison.OrdinalIgnoreCase) >= 0);
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Attaches the energy component to the antenna prefab and links it to hover text through a
    /// Harmony patch.
    /// </summary>
    internal static class AntennaShieldEnergySupport
    {
        /// <summary>
        /// Reuses an existing component, so registering the same prefab twice only reconfigures it.
        /// </summary>
        internal static void Register(GameObject antennaPrefab, float maxEnergy, float energyPerBattery)
        {
            if (antennaPrefab == null)
            {
                return;
            }

            AntennaShieldEnergy energy = antennaPrefab.GetComponent<AntennaShieldEnergy>() ??
                                        antennaPrefab.AddComponent<AntennaShieldEnergy>();
            energy.Configure(maxEnergy, energyPerBattery);
        }

        /// <summary>
        /// Searches the generator's parents first, then the whole hierarchy under its root,
        /// including inactive children.
        /// </summary>
        private static AntennaShieldEnergy FindEnergy(ShieldGenerator generator)
        {
            if (generator == null)
            {
                return null;
            }

            AntennaShieldEnergy energy = generator.GetComponentInParent<AntennaShieldEnergy>();
            if (energy != null)
            {
                return energy;
            }

            Transform root = generator.transform.root;
            return root != null ? root.GetComponentInChildren<AntennaShieldEnergy>(true) : null;
        }

        // Añade los datos de energía al hover original sin eliminar los textos del motor.
        [HarmonyPatch]
        private static class ShieldGeneratorHoverTextPatch
        {
            /// <summary>
            /// Patches every GetHoverText overload on ShieldGenerator that returns a string.
            /// </summary>
            private static IEnumerable<MethodBase> TargetMethods()
            {
                return typeof(ShieldGenerator)
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(method => method.Name == "GetHoverText" &&
                                     method.ReturnType == typeof(string));
            }

            /// <summary>
            /// Generators without an AntennaShieldEnergy in their hierarchy keep their hover text
            /// unchanged.
            /// </summary>
            private static void Postfix(ShieldGenerator __instance, ref string __result)
            {
                AntennaShieldEnergy energy = FindEnergy(__instance);
                if (energy == null)
                {
                    return;
                }

                string customText = energy.BuildHoverText();
                if (string.IsNullOrEmpty(customText))
                {
                    return;
                }

                // A newline is added only when there is existing text, so the energy block never
                // starts with a blank line.
                if (!string.IsNullOrEmpty(__result))
                {
                    __result += "\n";
                }

                __result += customText;
            }
        }
    }

}
