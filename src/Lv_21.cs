/*
 * Wires the level's scene: Open attaches animation-end callbacks, click handlers and the pickup of
 * the d_mts item, and UseGoods reacts when an item is applied. The sw_left and sw_right buttons
 * share the gcAnim transition and swap which background is the first sibling at its first event,
 * leaving only one of the two buttons active. Clicking sw_tz or sw_bfx plays an animation whose
 * end calls OverFrame with false. Applying d_mts plays mtsAnim, the only animation here whose end
 * calls OverFrame with true.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 第21关
/// </summary>
public class Lv_21 : LevelFrame
{
    //物品
    public GameObject d_mts;
    //鱿鱼丝
    public GameObject sw_right;
    //触发切换
    public GameObject sw_left;
    //触发切换
    public GameObject back1;
    //右边
    public GameObject back2;
    //左边
    public GameObject sw_bw;
    //碰到鱿鱼丝
    public GameObject sw_tz;
    //碰到鱿笺轴
    public GameObject sw_bfx;
    //碰到布凤翔
    public GameObject sw_kj;
    //针筐
    public MyAnimEvent nqAnim;
    public MyAnimEvent tzAnim;
    public MyAnimEvent bfxAnim;
    public MyAnimEvent byAnim;
    public MyAnimEvent mtsAnim;
    public MyAnimEvent gcAnim;
    //转场效果

    public override void Open ()
    {
        base.Open ();
        mtsAnim.onEndEvent = delegate {
            OverFrame (true, "sw21_cg");
        };
        tzAnim.onEndEvent = delegate {
            OverFrame (false, "sw21_sb");
        };
        bfxAnim.onEndEvent = delegate {
            OverFrame (false, "sb");
        };
        byAnim.onEndEvent = delegate {
            // byAnim does not end the level; its end only disables its own MyAnim component.
            byAnim.MyAnim.enabled = false;
        };

        UIEventListener.Get (d_mts).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get (sw_right).onClick = delegate {
            // onEvent1 is reassigned on every click before Play, so the mid-transition callback
            // always matches the button pressed; the sibling swap and button toggle wait for
            // gcAnim's first event instead of happening on the click.
            gcAnim.onEvent1 = delegate
            {
                back2.transform.SetAsFirstSibling ();
                sw_left.SetActive (true);
                sw_right.SetActive (false);
            };
            gcAnim.Play ();
        };
        UIEventListener.Get (sw_left).onClick = delegate {
            gcAnim.onEvent1 = delegate
            {
                back1.transform.SetAsFirstSibling ();
                sw_left.SetActive (false);
                sw_right.SetActive (true);
            };
            gcAnim.Play ();
        };
        UIEventListener.Get (sw_bfx).onClick = bfxAnim.Play;
        UIEventListener.Get (sw_bw).onClick = nqAnim.Play;
        UIEventListener.Get (sw_tz).onClick = tzAnim.Play;
        UIEventListener.Get (sw_kj).onClick = OnClickKj;

        // Initial state: sw_left shown and sw_right hidden, the same pair state the sw_right
        // handler produces.
        sw_left.SetActive (true);
        sw_right.SetActive (false);
    }

    void OnClickKj ()
    {
        // Tints the sw_kj image grey; the listener stays attached, so a later click tints again
        // and replays byAnim.
        sw_kj.GetComponent<UnityEngine.UI.Image> ().color = Color.gray;
        byAnim.Play ();
    }

    public override void UseGoods (string goodsName, GameObject zoneGo)
    {
        base.UseGoods (goodsName, zoneGo);
        // Items are matched by GameObject name; only d_mts triggers anything, and any other item
        // gets the base handling alone.
        if (d_mts.name == goodsName) {
            mtsAnim.Play ();
        } else
            return;
    }
}
