/*
 * One level-select entry. Init stores the level and its SelectNode, locks the entry when its id
 * exceeds the saved unlockLevel, and builds a one- or two-digit number from the node's sprites.
 * Clicking an unlocked entry makes it the node's current item.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SelectItem : MonoBehaviour, IPointerClickHandler
{
    public Image icon;
    public Image num;
    public Image num1;
    public Sprite locking;

    public GameObject select;

    LevelData levelData;
    SelectNode node;
    bool isOn = true;

    public LevelData LevelData { get { return levelData; } }

    public void Init(LevelData level, SelectNode _node)
    {
        node = _node;
        levelData = level;

        SetState();
        SelectEffect(false);
    }

    void SetState()
    {
        string str = this.LevelData.id.ToString();
        BarrierData barrierData = DataManage.Instance.GetBarrierData();

        // A locked entry shows the locking icon and draws its digits from node.lockSprite. Nothing
        // here sets isOn back to true.
        if (levelData.id > barrierData.unlockLevel)
        {
            isOn = false;
            icon.sprite = locking;
        }

        // Example: id 12 shows "1" in num and "2" in num1, while id 7 hides num1 and shows "7" in
        // num.
        if (str.Length > 1)
        {
            num.sprite = node.GetNumSprite(isOn ? node.unLockSprite : node.lockSprite, str.Substring(0, 1));
            num1.sprite = node.GetNumSprite(isOn ? node.unLockSprite : node.lockSprite, str.Substring(1, 1));
        }
        else
        {
            num1.gameObject.SetActive(false);
            num.sprite = node.GetNumSprite(isOn ? node.unLockSprite : node.lockSprite, str);
        }

        num.SetNativeSize();
        num1.SetNativeSize();
    }

    /// <summary>
    /// The parameter shadows the isOn field, so this only toggles the select highlight and never
    /// the lock state.
    /// </summary>
    public void SelectEffect(bool isOn)
    {
        select.SetActive(isOn);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (isOn)
            node.CurLevelItem = this;
    }
}
