// Stand-in for the Unity engine: GameObject, with components, activity, Find and SendMessage. A
// placeholder stands for a prefab part that is not written: it hands out blank components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        internal bool placeholder;
        internal bool asset;
        bool active = true;

        public string tag = "Untagged";

        public Transform transform { get; private set; }

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transform = Array.IndexOf(types, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            Attach(transform);
            all.Add(this);
            foreach (Type t in types)
            {
                if (!typeof(Transform).IsAssignableFrom(t))
                    AddComponent(t);
            }
        }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = transform.parent;
                return active && (parent == null ? !asset : parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            Attach(c);
            if (placeholder)
                Placeholders.Fill(c);
            c.Send("Awake");
            return c;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            Component c = components.Find(p => type.IsInstanceOfType(p));
            if (c == null && placeholder && !type.IsAbstract && !type.IsInterface)
                c = AddComponent(type);
            return c;
        }

        /// <summary>
        /// Only a component the object really has; a placeholder adds none here.
        /// </summary>
        public bool TryGetComponent<T>(out T component)
        {
            component = (T)(object)components.Find(p => p is T);
            return component != null;
        }

        /// <summary>
        /// The newest active object with the name.
        /// </summary>
        public static GameObject Find(string name)
        {
            return all.FindLast(p => p.name == name && p.activeInHierarchy);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
                c.Send(methodName, value);
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (Transform child in transform.children.ToArray())
                foreach (GameObject go in child.gameObject.Tree())
                    yield return go;
        }

        internal GameObject CloneTree(Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(name, transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
            copy.placeholder = placeholder;
            copy.active = active;
            copy.tag = tag;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            map[this] = copy;
            map[transform] = copy.transform;
            foreach (Component c in components)
            {
                if (c is Transform)
                    continue;
                Component k = c is MonoBehaviour ? (Component)Activator.CreateInstance(c.GetType()) : c.Copy();
                copy.Attach(k);
                map[c] = k;
            }
            foreach (Transform child in transform.children)
                child.gameObject.CloneTree(map).transform.SetParent(copy.transform);
            return copy;
        }

        internal void DestroyTree()
        {
            if (destroyed)
                return;
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.DestroyTree();
            foreach (Component c in components.ToArray())
                c.Send("OnDestroy");
            foreach (Component c in components)
                c.destroyed = true;
            destroyed = true;
            all.Remove(this);
            transform.SetParent(null);
        }
    }
}
