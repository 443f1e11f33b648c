using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A button that a click moves between two points, on and off.
/// </summary>
public class PointButton : MonoBehaviour, IPointerClickHandler
{
    public bool isOn;
    public Vector3 onPoint;
    public Vector3 offPoint;

    public CallBack<bool> endAction;

    public void OnPointerClick(PointerEventData eventData)
    {
        isOn = !isOn;
        transform.localPosition = isOn ? onPoint : offPoint;
        if (endAction != null)
        {
            endAction(isOn);
        }
    }
}
