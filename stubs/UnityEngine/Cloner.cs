// Stand-in for UnityEngine (the engine is not available): Instantiate. As in Unity, a copy takes only what Unity
// serializes (public or [SerializeField] instance fields that are not readonly, const or [NonSerialized]);
// references into the copied hierarchy point at the copy's objects, and everything else starts from the field
// initializers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        private static readonly object Skip = new object();

        internal static T Clone<T>(T original, Transform parent, Vector3 position, Quaternion rotation, bool worldSpace)
            where T : Object
        {
            GameObject sourceRoot = original as GameObject ?? (original as Component)?.gameObject;
            if (original == null || sourceRoot == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }

            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copyRoot = CopyHierarchy(sourceRoot, map);
            copyRoot.name = sourceRoot.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component source && !(source is Transform))
                {
                    CopyFields(source, pair.Value, map);
                }
            }

            if (parent != null)
            {
                copyRoot.transform.SetParent(parent, false);
            }

            if (worldSpace)
            {
                copyRoot.transform.SetPositionAndRotation(position, rotation);
            }
            else
            {
                copyRoot.transform.localPosition = position;
                copyRoot.transform.localRotation = rotation;
            }

            if (parent == null || parent.gameObject.InScene)
            {
                foreach (Object copy in map.Values)
                {
                    if (copy is GameObject gameObject)
                    {
                        gameObject.m_IsAsset = false;
                        GameLoop.AddToScene(gameObject);
                    }
                }

                Lifecycle.HierarchyActivityChanged(copyRoot, false);
            }

            return (T)map[original];
        }

        private static GameObject CopyHierarchy(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, true)
            {
                layer = source.layer,
                tag = source.tag
            };
            copy.m_ActiveSelf = source.m_ActiveSelf;
            copy.transform.m_LocalPosition = source.transform.m_LocalPosition;
            copy.transform.m_LocalRotation = source.transform.m_LocalRotation;
            copy.transform.m_LocalScale = source.transform.m_LocalScale;
            map[source] = copy;
            map[source.transform] = copy.transform;

            foreach (Component component in source.m_Components)
            {
                if (!(component is Transform))
                {
                    map[component] = copy.AttachComponent(component.GetType());
                }
            }

            foreach (Transform child in source.transform.m_Children)
            {
                GameObject childCopy = CopyHierarchy(child.gameObject, map);
                childCopy.transform.m_Parent = copy.transform;
                copy.transform.m_Children.Add(childCopy.transform);
            }

            return copy;
        }

        private static void CopyFields(object source, object destination, Dictionary<Object, Object> map, int depth = 0)
        {
            for (Type type = source.GetType(); type != null && type != typeof(Component) && type != typeof(object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!IsSerialized(field))
                    {
                        continue;
                    }

                    object value = CopyValue(field.FieldType, field.GetValue(source), map, depth);
                    if (value != Skip)
                    {
                        field.SetValue(destination, value);
                    }
                }
            }
        }

        internal static bool IsSerialized(FieldInfo field) =>
            !field.IsStatic && !field.IsInitOnly && !field.IsLiteral && !field.IsDefined(typeof(NonSerializedAttribute), false) &&
            (field.IsPublic || field.IsDefined(typeof(SerializeField), true));

        private static object CopyValue(Type type, object value, Dictionary<Object, Object> map, int depth)
        {
            if (typeof(Object).IsAssignableFrom(type))
            {
                return value != null && map.TryGetValue((Object)value, out Object mapped) ? mapped : value;
            }

            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type.IsValueType)
            {
                return value;
            }

            if (depth > 7)
            {
                return Skip;
            }

            if (type.IsArray)
            {
                Type elementType = type.GetElementType();
                var source = (Array)value ?? Array.CreateInstance(elementType, 0);
                Array copy = Array.CreateInstance(elementType, source.Length);
                for (int i = 0; i < source.Length; i++)
                {
                    object element = CopyValue(elementType, source.GetValue(i), map, depth + 1);
                    if (element == Skip)
                    {
                        return Skip;
                    }

                    copy.SetValue(element, i);
                }

                return copy;
            }

            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type elementType = type.GetGenericArguments()[0];
                var copy = (IList)Activator.CreateInstance(type);
                foreach (object element in (IList)value ?? Array.Empty<object>())
                {
                    object elementCopy = CopyValue(elementType, element, map, depth + 1);
                    if (elementCopy == Skip)
                    {
                        return Skip;
                    }

                    copy.Add(elementCopy);
                }

                return copy;
            }

            // A [Serializable] class is copied by value; Unity never leaves one null.
            if (type.IsClass && !type.IsAbstract && type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(type) &&
                type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                object copy = Activator.CreateInstance(type, true);
                if (value != null)
                {
                    CopyFields(value, copy, map, depth + 1);
                }

                return copy;
            }

            return Skip;
        }
    }
}
