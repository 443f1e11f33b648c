using UnityEngine;

/// <summary>
/// The level's menu: its close button goes back to the level.
/// </summary>
public class MenuNode : Node
{
    public GameObject restartBtn;
    public GameObject homeBtn;

    public override void Open()
    {
        base.Open();
        UIEventListener.Get(restartBtn).onClick = () =>
        {
            Close();
            FrameManager.Instance.OpenLevel(GameController.Instance.CurLevel);
        };
        UIEventListener.Get(homeBtn).onClick = () =>
        {
            Close();
            FrameManager.Instance.OpenFrame<MainFrame>(true);
        };
    }
}
