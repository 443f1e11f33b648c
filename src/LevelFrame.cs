using UnityEngine;

/// <summary>
/// The base of every level: its inventory bar, using goods, moving the view and the level's end.
/// </summary>
public class LevelFrame : Frame
{
    public MenuFrame menuFrame;
    public Transform view;
    public Vector3 backPosition;

    public CallBack moveAction;

    public override void Open()
    {
        base.Open();
        menuFrame.Open();
    }

    /// <summary>
    /// One of the goods used leaves the bar.
    /// </summary>
    public virtual void UseGoods(string goodsName, GameObject zoneGo)
    {
        MenuGoodsItem item = MenuFrame.Instance.FindGoods(goodsName);
        if (item.Data.Num > 1)
        {
            item.AddGoodsNum(-1);
        }
        else
        {
            MenuFrame.Instance.RemoveGoods(item);
        }
    }

    /// <summary>
    /// Ends the level: the result node shows imgName. A success unlocks the level addLevel after
    /// this one; isClose also closes the level under the result.
    /// </summary>
    public void OverFrame(bool isSuccess, string imgName, int addLevel = 1, bool isClose = false)
    {
        if (isSuccess)
        {
            BarrierData data = DataManage.Instance.GetBarrierData();
            int level = GameController.Instance.CurLevel + addLevel;
            if (level > data.unlockLevel)
            {
                data.unlockLevel = level;
                DataManage.Instance.SetBarrierData(data);
            }
        }
        NodeManager.OpenNode<OverNode>(true).Init(isSuccess, imgName);
        if (isClose)
        {
            Close();
        }
    }

    /// <summary>
    /// Moves the view to backPosition (true) or home (false), then runs moveAction.
    /// </summary>
    public void MoveBack(bool isBack)
    {
        view.localPosition = isBack ? backPosition : Vector3.zero;
        if (moveAction != null)
        {
            moveAction();
        }
    }
}
