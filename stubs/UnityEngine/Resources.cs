// Stand-in for the Unity engine: Resources.Load. Unity assets (prefabs, sprites, clips) are not
// written here, so each path gives a blank placeholder named after it; a component added to a
// placeholder gets its empty serialized fields filled with placeholders named after the fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object
        {
            Object asset;
            if (!loaded.TryGetValue(typeof(T).Name + ":" + path, out asset))
            {
                asset = Placeholders.Make(typeof(T), path, null);
                loaded.Add(typeof(T).Name + ":" + path, asset);
            }
            return (T)asset;
        }
    }

    static class Placeholders
    {
        /// <summary>
        /// The fields Unity serializes: public or [SerializeField], not static, readonly or
        /// [NonSerialized], and no delegates; the engine's own types are left out.
        /// </summary>
        internal static IEnumerable<FieldInfo> SerializedFields(Type type, bool fillable)
        {
            for (Type t = type; t.Assembly != typeof(Object).Assembly; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute))
                        && !typeof(Delegate).IsAssignableFrom(f.FieldType) && !(fillable && f.IsDefined(typeof(HideInInspector))))
                        yield return f;
                }
            }
        }

        internal static void Fill(Component c)
        {
            foreach (FieldInfo f in SerializedFields(c.GetType(), true))
            {
                object value = f.GetValue(c);
                Type type = f.FieldType;
                Type element = type.IsArray ? type.GetElementType() : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
                if (typeof(Object).IsAssignableFrom(type))
                {
                    if ((Object)value == null)
                        f.SetValue(c, Make(type, f.Name, c.gameObject));
                }
                else if (element != null && (value == null || ((IList)value).Count == 0))
                {
                    object item = typeof(Object).IsAssignableFrom(element) ? Make(element, f.Name, c.gameObject) : element.IsValueType ? Activator.CreateInstance(element) : null;
                    IList list = type.IsArray ? Array.CreateInstance(element, 1) : (IList)Activator.CreateInstance(type);
                    if (type.IsArray)
                        list[0] = item;
                    else
                        list.Add(item);
                    f.SetValue(c, list);
                }
            }
        }

        internal static Object Make(Type type, string name, GameObject parent)
        {
            if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
            {
                Object asset = (Object)Activator.CreateInstance(type);
                asset.name = name;
                return asset;
            }
            GameObject go = new GameObject(name);
            go.placeholder = true;
            go.asset = parent == null;
            if (parent != null)
                go.transform.SetParent(parent.transform);
            if (type == typeof(GameObject))
                return go;
            return typeof(Transform).IsAssignableFrom(type) ? go.transform : go.AddComponent(type);
        }
    }
}
