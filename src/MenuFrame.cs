/*
 * Runs the in-level inventory bar. Sync copies the goods definitions for the current level and
 * re-initializes the slot pool, and AddGoods shows a pickup panel and fills a slot or raises its
 * count. ResetGoods puts a used item back, and InstantiateGoodsItem merges combinable items. Slots
 * are MenuGoodsItem clones of prefab under grid; one with null Data is reused. Level scripts call
 * through Instance, which Open sets.
 */
using System.Collections.Generic;
using Util;
using UnityEngine;
using UnityEngine.UI;

public class MenuFrame : MonoBehaviour
{
    /// <summary>
    /// Set by the first Open call, so it stays null until some MenuFrame has been opened.
    /// </summary>
    public static MenuFrame Instance;

    public Text levelNum;
    public GameObject levelImg;
    public GameObject tiShiBtn;
    public GameObject menuBtn;

    public MenuMovePanel moveBtnPanel;

    public Transform grid;

    /// <summary>
    /// Copies of DataManage.goodsList made by Sync; every IconID lookup in this class reads this
    /// list.
    /// </summary>
    public List<GoodsData> goodsDataList = new List<GoodsData>();
    /// <summary>
    /// Slot pool; a slot with null Data counts as free. Slots are never destroyed here.
    /// </summary>
    List<MenuGoodsItem> goodsList = new List<MenuGoodsItem>();
    /// <summary>
    /// Sprite cache keyed by goods name, filled on first use from UtilPath.goods + IconID and never
    /// cleared.
    /// </summary>
    Dictionary<string, Sprite> goodsSpriteDic = new Dictionary<string, Sprite>();

    public MenuGoodsItem prefab;
    public GameObject getGoodsPanel;
    public GameObject trueBtn;
    public Image getGoodsIcon;
    public CallBack getCallBack;

    /// <summary>
    /// Adds SetTiShiImage to onUpdataLevel, which OnDestroy removes, then Sync loads the current
    /// level.
    /// </summary>
    public void Open()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        moveBtnPanel.Open();
        UIEventListener.Get(tiShiBtn).onClick = () => { NodeManager.OpenNode<GetHintNode>(true); };
        UIEventListener.Get(menuBtn).onClick = () => { NodeManager.OpenNode<MenuNode>(true); };
        DataManage.Instance.onUpdataLevel.Add(SetTiShiImage);
        Sync();
    }

    /// <summary>
    /// 同步数据
    /// </summary>
    public void Sync()
    {
        // Confirm runs getCallBack if it is set, then closes the pickup panel; getCallBack is not
        // cleared afterward.
        UIEventListener.Get(trueBtn).onClick = () =>
        {
            if (getCallBack != null)
            {
                getCallBack();
            }
            getGoodsPanel.SetActive(false);
        };
        // Level data is refreshed only while a frame is open. Each GoodsData is rebuilt field by
        // field, so reassigning a field on a copy leaves DataManage's entry unchanged.
        if (FrameManager.Instance.CurrentFrame != null)
        {
            int id = GameController.Instance.CurLevel;
            levelNum.text = id.ToString();
            LevelData data = DataManage.Instance.levelList.Find(p => p.id == id);
            SetTiShiImage(data);
            goodsDataList.Clear();
            moveBtnPanel.ShowHide(true);
            getGoodsPanel.SetActive(false);
            List<GoodsData> goodsList = DataManage.Instance.goodsList;
            for (int i = 0; i < goodsList.Count; i++)
            {
                GoodsData data1 = new GoodsData()
                {
                    Num = goodsList[i].Num,
                    IconID = goodsList[i].IconID,
                    IsUse = goodsList[i].IsUse,
                    IsShow = goodsList[i].IsShow,
                    UseTarget = goodsList[i].UseTarget,
                    ShowUrl = goodsList[i].ShowUrl,
                    Sound = goodsList[i].Sound,
                    CombineItemID = goodsList[i].CombineItemID,
                    ComposeID = goodsList[i].ComposeID,
                    IsCanCombine = goodsList[i].IsCanCombine,
                };
                goodsDataList.Add(data1);
            }
        }
        // Calls Init on every slot created so far, whether or not a frame is open.
        if (goodsList.Count > 0)
        {
            foreach (var item in goodsList)
            {
                item.Init();
            }
        }
    }

    /// <summary>
    /// 添加物品
    /// </summary>
    public void AddGoods(GameObject go)
    {
        // The object is hidden even when AddGoods finds no matching data.
        AddGoods(go.name);
        go.SetActive(false);
    }

    /// <summary>
    /// 添加物品
    /// </summary>
    public void AddGoods(string goodsName)
    {
        // Goods are matched by IconID, so a pickup object's name must equal its IconID.
        GoodsData data = goodsDataList.Find(p => p.IconID == goodsName);
        if (data == null)
        {
            Debug.Log("没有数据");
            return;
        }
        Sprite sprite = null;
        if (!goodsSpriteDic.TryGetValue(goodsName, out sprite))
        {
            sprite = ResourcesManager.Instance.GetSprite(UtilPath.goods + data.IconID);
            goodsSpriteDic.Add(goodsName, sprite);
        }
        getGoodsIcon.sprite = sprite;
        getGoodsIcon.SetNativeSize();
        getGoodsPanel.SetActive(true);

        // A repeat pickup of an item already in a slot raises that slot's count through
        // AddGoodsNum(1) instead of taking a new slot.
        MenuGoodsItem goods = goodsList.Find(p => p.Data != null && p.Data.IconID == goodsName);
        if (goods == null)
        {
            InstantiateGoodsItem(data, sprite);
        }
        else
        {
            goods.AddGoodsNum(1);
        }
        AudioManager.Instance.PlayTempSound(AudioSoundType.goods_get);
    }

    /// <summary>
    /// 重置已使用的物品
    /// </summary>
    public void ResetGoods(string goodsName)
    {
        // goodsName must match an IconID in goodsDataList. Unlike AddGoods, this always fills a
        // new slot and shows no panel or sound.
        GoodsData data = goodsDataList.Find(p => p.IconID == goodsName);

        Sprite sprite = null;
        if (!goodsSpriteDic.TryGetValue(goodsName, out sprite))
        {
            sprite = ResourcesManager.Instance.GetSprite(UtilPath.goods + data.IconID);
            goodsSpriteDic.Add(goodsName, sprite);
        }

        InstantiateGoodsItem(data, sprite);
    }

    /// <summary>
    /// 实例化物品图片
    /// </summary>
    private void InstantiateGoodsItem(GoodsData data, Sprite goodsIcon)
    {
        // A free or newly created slot is taken first. Example: picking up A (IsCanCombine,
        // ComposeID B, CombineItemID C) while B is held frees B's slot and puts C, not A, into the
        // new slot.
        MenuGoodsItem goodsItem = GetNewGoodsItem();
        if (goodsItem == null) return;
        MenuGoodsItem compose = null;
        if (data.IsCanCombine)
        {
            compose = FindGoods(data.ComposeID);
        }
        if (compose != null)
        {
            RemoveGoods(compose);
            GoodsData data1 = goodsDataList.Find(p => p.IconID == data.CombineItemID);
            // The combined item's sprite is loaded directly rather than through goodsSpriteDic.
            Sprite sprite1 = ResourcesManager.Instance.GetSprite(UtilPath.goods + data1.IconID);
            goodsItem.SetGoodsData(data1, sprite1);
        }
        else
        {
            goodsItem.SetGoodsData(data, goodsIcon);
        }
        goodsItem.gameObject.SetActive(true);
    }

    /// <summary>
    /// 获得新图片
    /// </summary>
    MenuGoodsItem GetNewGoodsItem()
    {
        MenuGoodsItem item = goodsList.Find(p => p.Data == null);
        if (item == null)
        {
            // New slots are named Item0, Item1, … after the pool size at creation.
            GameObject go = Instantiate(prefab.gameObject, grid);
            go.name = "Item" + goodsList.Count;
            item = go.GetCom<MenuGoodsItem>();
            item.Init();
            go.SetActive(true);
            goodsList.Add(item);
        }
        return item;
    }

    /// <summary>
    /// 移除物品
    /// </summary>
    /// <param name="goods"></param>
    public void RemoveGoods(MenuGoodsItem goods)
    {
        // Removal goes by IconID, so the first slot holding that IconID is reset, which may not be
        // this one if the same item fills two slots.
        RemoveGoods(goods.Data.IconID);
    }

    /// <summary>
    /// 移除物品
    /// </summary>
    /// <param name="goodsName"></param>
    public void RemoveGoods(string goodsName)
    {
        MenuGoodsItem item = FindGoods(goodsName);
        if (item != null)
        {
            item.Init();
        }
        else
        {
            Debug.Log("物品不存在");
        }
    }

    public MenuGoodsItem FindGoods(string goodsName)
    {
        // A linear scan returning the first occupied slot whose IconID matches, or null.
        for (int i = 0; i < goodsList.Count; i++)
        {
            if (goodsList[i].Data != null && goodsList[i].Data.IconID == goodsName)
            {
                return goodsList[i];
            }
        }
        return null;
    }

    public bool ContainsGoods(string goodsName)
    {
        // Same test as FindGoods, returning only whether a match exists.
        for (int i = 0; i < goodsList.Count; i++)
        {
            if (goodsList[i].Data != null && goodsList[i].Data.IconID == goodsName)
            {
                return true;
            }
        }
        return false;
    }

    public void SetTiShiImage(LevelData data)
    {
        // Picks one of two hint-button images depending on data.hint.
        tiShiBtn.GetComponent<Image>().SetImageSprite(UtilPath.com + (data.hint ? "btn_tishiyou" : "btn_tishiwu"), true);
    }

    void OnDestroy()
    {
        DataManage.Instance.onUpdataLevel.Rmv(SetTiShiImage);
    }
}
