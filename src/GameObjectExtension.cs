/*
 * Extension methods that get or add a component, and that reparent an object with its local
 * position zeroed and its scale set to one.
 */
using UnityEngine;

namespace Util
{
    public static class GameObjectExtension
    {
        /// <summary>
        /// The component on go, added if it has none.
        /// </summary>
        public static T GetCom<T>(this GameObject go) where T : Component
        {
            T com = go.GetComponent<T>();
            return com != null ? com : go.AddComponent<T>();
        }

        public static void AttachAndReset(this GameObject go, Transform parent)
        {
            // SetParent keeps the world position by default, so local position and scale are reset
            // right after; rotation is left as it was.
            go.transform.SetParent(parent);
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
        }
    }
}
