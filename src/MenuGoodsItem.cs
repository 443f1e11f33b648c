using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A slot of the inventory bar. Dragging a slot whose goods can be used drags its MenuGoods; a
/// drop while that is over one of the goods' zones uses the goods in the level.
/// </summary>
public class MenuGoodsItem : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public Image icon;
    public Text num;
    public MenuGoods goods;

    public GoodsData Data { get; private set; }

    /// <summary>
    /// Empties the slot.
    /// </summary>
    public void Init()
    {
        Data = null;
        icon.gameObject.SetActive(false);
        num.text = "";
        goods.gameObject.SetActive(false);
    }

    public void SetGoodsData(GoodsData data, Sprite sprite)
    {
        Data = data;
        Data.Num = 0;
        icon.sprite = sprite;
        icon.SetNativeSize();
        icon.gameObject.SetActive(true);
        AddGoodsNum(1);
    }

    /// <summary>
    /// The count is shown only above one.
    /// </summary>
    public void AddGoodsNum(int n)
    {
        Data.Num += n;
        num.text = Data.Num > 1 ? Data.Num.ToString() : "";
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (Data == null || !Data.IsUse)
        {
            return;
        }
        goods.Clear();
        goods.Init(Data);
        goods.transform.position = eventData.position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        goods.transform.position = eventData.position;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (!goods.gameObject.activeSelf)
        {
            return;
        }
        goods.gameObject.SetActive(false);
        if (goods.isTrigger)
        {
            ((LevelFrame)FrameManager.Instance.CurrentFrame).UseGoods(Data.IconID, goods.triggerGo);
        }
    }
}
