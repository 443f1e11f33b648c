using UnityEngine;

/// <summary>
/// The level select: one SelectItem per level.
/// </summary>
public class SelectNode : Node
{
    public SelectItem item;
    public Transform grid;

    // Digit sprites are named prefix + digit.
    public string unLockSprite = "num_";
    public string lockSprite = "num_lock_";

    SelectItem curLevelItem;

    /// <summary>
    /// Highlights the item and starts its level.
    /// </summary>
    public SelectItem CurLevelItem
    {
        set
        {
            if (curLevelItem != null)
                curLevelItem.SelectEffect(false);
            curLevelItem = value;
            curLevelItem.SelectEffect(true);
            Close();
            FrameManager.Instance.OpenLevel(curLevelItem.LevelData.id);
        }
    }

    public override void Open()
    {
        base.Open();
        foreach (LevelData level in DataManage.Instance.levelList)
        {
            GameObject go = Instantiate(item.gameObject, grid);
            go.name = "Item" + level.id;
            go.SetActive(true);
            go.GetComponent<SelectItem>().Init(level, this);
        }
        item.gameObject.SetActive(false);
    }

    public Sprite GetNumSprite(string which, string digit)
    {
        return ResourcesManager.Instance.GetSprite(UtilPath.com + which + digit);
    }
}
