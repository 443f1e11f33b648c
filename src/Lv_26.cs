/*
 * Runs a level with a cyclable set of objects in sw_rlList and several items, some of which
 * combine. Of the entries assigned through CurRl, only the latest stays active. cpAnim plays once
 * the d_cp item has been applied and the sw_gzm toggle is on, in either order. Clicking sw_qian
 * plays cgAnim, whose end calls OverFrame with true, while hhAnim and sbAnim end with false.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;

/// <summary>
/// 第26关
/// </summary>
public class Lv_26 : LevelFrame
{
    public GameObject d_wan;
    //物品
    public GameObject d_hh;
    public GameObject d_cp;
    public GameObject d_yj;
    public GameObject sw_rl;
    //切换按纽
    public GameObject sw_cz;
    public GameObject sw_qian;
    public RadioButton sw_gzm;
    public MyAnimEvent hbAnim;
    public MyAnimEvent hhAnim;
    public MyAnimEvent cpAnim;
    public MyAnimEvent sbAnim;
    public MyAnimEvent cgAnim;
    //结局动画
    public List<GameObject> sw_rlList;
    int curNum = 0;
    GameObject curRl;
    /// <summary>
    /// Setter only: it hides the previous object, then shows the new one. The null check covers the
    /// first assignment, when there is no previous object; assigning null would throw at
    /// curRl.SetActive.
    /// </summary>
    GameObject CurRl {
        set {
            if (curRl != null) {
                curRl.SetActive (false);
            }
            curRl = value;
            curRl.SetActive (true);
        }
    }

    public override void Open ()
    {
        base.Open ();
        cgAnim.onEndEvent = delegate {
            OverFrame (true, "cg");
        };

        hhAnim.onEndEvent = delegate {
            OverFrame (false, "sw26_sb");
        };
        sbAnim.onEndEvent = delegate {
            OverFrame (false, "sw26_sb");
        };
        UIEventListener.Get (d_wan).onClickGo = MenuFrame.Instance.AddGoods;

        UIEventListener.Get (d_hh).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get (d_cp).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get (d_yj).onClickGo = MenuFrame.Instance.AddGoods;

        UIEventListener.Get (sw_qian).onClick = cgAnim.Play;

        UIEventListener.Get (sw_cz).onClick = sbAnim.Play;       
        UIEventListener.Get (sw_rl).onClick = OnClickRl;
        // Covers the order where the toggle comes on after d_cp was applied; cpAnim's object being
        // active serves as the record of that, since UseGoods activates it.
        sw_gzm.onValueChange = delegate(bool isOn) {
            if (isOn && cpAnim.gameObject.activeSelf) {
                cpAnim.Play ();
            }
        };

        // Open requires sw_rlList to hold at least one entry; an empty list throws at this index.
        CurRl = sw_rlList [0];
    }

    void OnClickRl ()
    {
        // Wraps after the last index: with three entries, successive clicks give curNum 1, 2, 0,
        // 1.
        curNum++;
        if (curNum > sw_rlList.Count - 1) {
            curNum = 0;
        }
        CurRl = sw_rlList [curNum];
    }


    public override void UseGoods (string goodsName, GameObject zoneGo)
    {
        base.UseGoods (goodsName, zoneGo);
        if (d_yj.name == goodsName) {
            hbAnim.Play ();
        } else if (d_wan.name == goodsName) {
            // d_wan yields an entry named d26_hf and hides d_hh; applying d26_hf later plays
            // sbAnim, ending with OverFrame false.
            MenuFrame.Instance.AddGoods ("d26_hf");
            d_hh.SetActive (false);
        } else if (d_cp.name == goodsName) {
            // The drop zone is hidden and cpAnim's object shown; if sw_gzm is already on, cpAnim
            // plays now, otherwise the toggle handler plays it later.
            zoneGo.SetActive (false);
            cpAnim.gameObject.SetActive (true);
            if (sw_gzm.isOn) {
                cpAnim.Play ();
            }
        } else if (d_hh.name == goodsName) {
            hhAnim.Play ();
        } else if ("d26_hf" == goodsName) {
            sbAnim.Play ();
        } else
            return;
    }
}
