using UnityEngine;

/// <summary>
/// The bar's sliding panel: its button slides it out of view and back.
/// </summary>
public class MenuMovePanel : MonoBehaviour
{
    public GameObject moveBtn;
    public Vector3 showPosition;
    public Vector3 hidePosition;

    bool isShow;

    public void Open()
    {
        UIEventListener.Get(moveBtn).onClick = () => { ShowHide(!isShow); };
    }

    public void ShowHide(bool bo)
    {
        isShow = bo;
        transform.localPosition = bo ? showPosition : hidePosition;
    }
}
