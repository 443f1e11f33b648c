/*
 * Turns Unity pointer clicks on a GameObject into plain callbacks, calling onClick first and then
 * onClickGo with the clicked object.
 */
using Util;
using UnityEngine;
using UnityEngine.EventSystems;

public class UIEventListener : MonoBehaviour, IPointerClickHandler
{
    public CallBack onClick;
    public CallBack<GameObject> onClickGo;

    /// <summary>
    /// The listener on go, added on the first call.
    /// </summary>
    public static UIEventListener Get(GameObject go)
    {
        // GetCom reuses an existing listener, so assigning onClick replaces an earlier handler
        // rather than adding to it.
        return go.GetCom<UIEventListener>();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (onClick != null)
        {
            onClick();
        }
        if (onClickGo != null)
        {
            onClickGo(gameObject);
        }
    }
}
