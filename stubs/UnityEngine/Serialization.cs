// Stand-in for the Unity engine (UnityEngine): the serializer's rules as the game sees them.
// Serialized fields are never null, and Instantiate copies serialized fields (not the others).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Works out a type's serialized fields once and caches them, then uses that list for two
    /// walks: Fill replaces null strings, arrays, lists and [Serializable] objects with empty or
    /// new ones, and CopyValue makes deep copies that swap mapped Unity objects for their clones.
    /// Both stop descending into nested objects at depth 10, and a nested object past that depth is
    /// copied as null.
    /// </summary>
    internal static class Serializer
    {
        const int MaxDepth = 10; // Unity's limit for nested serialized classes
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        // Public or [SerializeField], not static/readonly/const/[NonSerialized], of a type Unity serializes;
        // declared by the script's classes (the engine's own bases hold runtime state only).
        internal static FieldInfo[] SerializedFields(Type type)
        {
            if (fieldCache.TryGetValue(type, out FieldInfo[] cached)) return cached;
            var list = new List<FieldInfo>();
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && !IsEngineBase(t); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(flags))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                    if (IsSerializable(f.FieldType)) list.Add(f);
                }
            }
            return fieldCache[type] = list.ToArray();
        }

        static bool IsEngineBase(Type t) => t == typeof(object) || t == typeof(ValueType) || t == typeof(Object)
            || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(ScriptableObject);

        static bool IsLeaf(Type t) => t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal)
            || (t.IsValueType && t.Namespace != null && t.Namespace.StartsWith("UnityEngine", StringComparison.Ordinal));

        static bool IsUnityObject(Type t) => typeof(Object).IsAssignableFrom(t);

        // A [Serializable] class or struct of the game's (or a library's) own.
        static bool IsCustom(Type t) => !IsLeaf(t) && !IsUnityObject(t) && !t.IsAbstract && !t.IsInterface && !t.IsArray
            && !typeof(Delegate).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false)
            && !(t.Namespace ?? "").StartsWith("System", StringComparison.Ordinal);

        static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

        static bool IsElement(Type t) => IsLeaf(t) || IsUnityObject(t) || IsCustom(t);

        static bool IsSerializable(Type t)
            => IsElement(t) || (t.IsArray && t.GetArrayRank() == 1 && IsElement(t.GetElementType()))
               || (IsList(t) && IsElement(t.GetGenericArguments()[0]));

        static object New(Type t)
        {
            if (t.IsValueType || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                return Activator.CreateInstance(t, true);
            return RuntimeHelpers.GetUninitializedObject(t);
        }

        // Unity's rule: strings become "", arrays and lists empty, [Serializable] classes new instances
        // (filled the same way); UnityEngine.Object references stay null.
        internal static void ApplyNeverNullRule(object target) => Fill(target, 0);

        static void Fill(object target, int depth)
        {
            foreach (FieldInfo f in SerializedFields(target.GetType()))
            {
                Type t = f.FieldType;
                object value = f.GetValue(target);
                if (t == typeof(string))
                {
                    if (value == null) f.SetValue(target, "");
                }
                else if (t.IsArray)
                {
                    if (value == null) f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
                    else FillElements((IList)value, t.GetElementType(), depth);
                }
                else if (IsList(t))
                {
                    if (value == null) f.SetValue(target, Activator.CreateInstance(t));
                    else FillElements((IList)value, t.GetGenericArguments()[0], depth);
                }
                else if (IsCustom(t) && depth < MaxDepth)
                {
                    if (value == null) value = New(t);
                    Fill(value, depth + 1);
                    f.SetValue(target, value);
                }
            }
        }

        static void FillElements(IList items, Type elementType, int depth)
        {
            if (depth >= MaxDepth) return;
            for (int i = 0; i < items.Count; i++)
            {
                if (elementType == typeof(string) && items[i] == null) items[i] = "";
                else if (IsCustom(elementType))
                {
                    object item = items[i] ?? New(elementType);
                    Fill(item, depth + 1);
                    items[i] = item;
                }
            }
        }

        // Copies every serialized field of source into target, replacing references found in map
        // (originals to their clones); arrays, lists and [Serializable] values are copied, not shared.
        internal static void CopySerialized(object source, object target, Dictionary<Object, Object> map)
            => CopyFields(source, target, map, 0);

        static void CopyFields(object source, object target, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo f in SerializedFields(source.GetType()))
                f.SetValue(target, CopyValue(f.GetValue(source), map, depth));
        }

        static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
        {
            if (value == null) return null;
            if (value is Object o) return map.TryGetValue(o, out Object clone) ? clone : o;
            Type t = value.GetType();
            if (IsLeaf(t)) return value;
            if (t.IsArray)
            {
                var source = (Array)value;
                Array copy = Array.CreateInstance(t.GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++) copy.SetValue(CopyValue(source.GetValue(i), map, depth), i);
                return copy;
            }
            if (IsList(t))
            {
                var copy = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)value) copy.Add(CopyValue(item, map, depth));
                return copy;
            }
            if (IsCustom(t))
            {
                if (depth >= MaxDepth) return null;
                object copy = New(t);
                CopyFields(value, copy, map, depth + 1);
                return copy;
            }
            return value;
        }
    }
}
