// Stand-in for the Unity engine: the base of engine objects, with Unity's rule that a destroyed
// object compares equal to null, and Instantiate and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return this == other as Object;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        /// <summary>
        /// Copies the whole tree with its components; serialized fields that point inside the tree
        /// point at the copies.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent = null)
        {
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = original.CloneTree(map);
            foreach (KeyValuePair<object, object> pair in map)
            {
                if (pair.Key is MonoBehaviour)
                {
                    foreach (FieldInfo f in Placeholders.SerializedFields(pair.Key.GetType(), false))
                        f.SetValue(pair.Value, CopyValue(f.GetValue(pair.Key), map));
                }
            }
            copy.name = original.name + "(Clone)";
            if (parent != null)
                copy.transform.SetParent(parent);
            foreach (GameObject go in copy.Tree())
                foreach (Component c in go.components.ToArray())
                    c.Send("Awake");
            return copy;
        }

        static object CopyValue(object value, Dictionary<object, object> map)
        {
            object mapped;
            if (value is Object && map.TryGetValue(value, out mapped))
                return mapped;
            IList list = value as IList;
            if (list == null)
                return value;
            IList copy = value is Array ? Array.CreateInstance(value.GetType().GetElementType(), list.Count) : (IList)Activator.CreateInstance(value.GetType());
            for (int i = 0; i < list.Count; i++)
            {
                if (value is Array)
                    copy[i] = CopyValue(list[i], map);
                else
                    copy.Add(CopyValue(list[i], map));
            }
            return copy;
        }

        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
            {
                go.DestroyTree();
            }
            else if (obj is Component c && c.destroyed == false)
            {
                c.Send("OnDestroy");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }
}
