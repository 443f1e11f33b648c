using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public static class InputUtils
{
    /// <summary>
    /// The tag of the UI object under the pointer; empty when there is none.
    /// </summary>
    public static string PointerUITag()
    {
        PointerEventData data = new PointerEventData(EventSystem.current);
        data.position = Input.mousePosition;
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(data, results);
        return results.Count > 0 ? results[0].gameObject.tag : "";
    }
}
