using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A switch: a click flips it. It shows onShowGo while on and offShowGo while off.
/// </summary>
public class RadioButton : MonoBehaviour, IPointerClickHandler
{
    public bool isOn;
    public GameObject[] onShowGo;
    public GameObject[] offShowGo;

    public CallBack<bool> onValueChange;

    public void SetValue(bool value)
    {
        isOn = value;
        foreach (GameObject go in onShowGo)
        {
            go.SetActive(isOn);
        }
        foreach (GameObject go in offShowGo)
        {
            go.SetActive(!isOn);
        }
        if (onValueChange != null)
        {
            onValueChange(isOn);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        SetValue(!isOn);
    }
}
