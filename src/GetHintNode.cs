/// <summary>
/// Shows the current level's hint and marks it taken.
/// </summary>
public class GetHintNode : Node
{
    public HintItem hintItem;

    public override void Open()
    {
        base.Open();
        int id = GameController.Instance.CurLevel;
        hintItem.Init(DataManage.Instance.hintList.Find(p => p.Id == id));
        DataManage.Instance.SetHint(DataManage.Instance.levelList.Find(p => p.id == id));
    }
}
