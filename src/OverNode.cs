using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level's result: the image named, the next level after a success, retry and the main
/// screen. There is no way back into the ended level.
/// </summary>
public class OverNode : MenuNode
{
    public Image image;
    public GameObject nextBtn;

    public void Init(bool isSuccess, string imgName)
    {
        image.SetImageSprite(UtilPath.over + imgName, true);
        closeBtn.SetActive(false);
        int next = GameController.Instance.CurLevel + 1;
        nextBtn.SetActive(isSuccess && DataManage.Instance.levelList.Exists(p => p.id == next));
        UIEventListener.Get(nextBtn).onClick = () =>
        {
            Close();
            FrameManager.Instance.OpenLevel(next);
        };
    }
}
