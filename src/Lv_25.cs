/*
 * Drives a level whose outcome depends on isTrain, which starts false and is set only when srAnim
 * finishes. Before that, clicking sw_gl plays srAnim and clicking sw_ma plays bbdAnim; afterwards
 * they play qzAnim and bddAnim. bddAnim is the only animation whose end calls OverFrame with true.
 * dzAnim plays as soon as Open finishes wiring.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 第25关
/// </summary>
public class Lv_25 : LevelFrame
{
    //道具
    public GameObject d_dyg;
    //毒液罐
    public GameObject sw_gl;
    //管路
    public GameObject sw_ma;
    //碰到蚊子
    public GameObject sw_qian;
    //千层，
    public MyAnimEvent dzAnim;
    //点燃油灯

    public MyAnimEvent qianAnim;
    //碰到千层
    public MyAnimEvent dygAnim;
    //碰到毒液罐
    public MyAnimEvent bbdAnim;
    //碰到蚊子 未训练 毒液罐
    public MyAnimEvent bddAnim;
    //碰到蚊子 已训练 毒液罐
    public MyAnimEvent srAnim;
    //碰到毒云回到罐中
    public MyAnimEvent qzAnim;
    //碰到管路 已训练 泉蜂
    bool isTrain;

    public override void Open ()
    {
        base.Open ();

        bddAnim.onEndEvent = delegate {
            OverFrame (true, "cg");
        };
        bbdAnim.onEndEvent = delegate {
            OverFrame (false, "sw25_sb1");
        };
        dygAnim.onEndEvent = delegate {
            OverFrame (false, "sw25_sb");
        };
        qzAnim.onEndEvent = delegate {
            OverFrame (false, "sw25_sb2");
        };
        qianAnim.onEndEvent = delegate {
            OverFrame (false, "sb");
        };
        // isTrain flips at the end of srAnim, not its start, so a click on sw_ma during that
        // animation still takes the untrained branch.
        srAnim.onEndEvent = delegate {
            isTrain = true;
        };

        UIEventListener.Get (d_dyg).onClickGo = MenuFrame.Instance.AddGoods;

        UIEventListener.Get (sw_qian).onClick = qianAnim.Play;
        UIEventListener.Get (sw_gl).onClick = OnClickGl;
        UIEventListener.Get (sw_ma).onClick = OnClickMa;

        dzAnim.Play ();
    }

    void OnClickMa ()
    {
        // Untrained plays bbdAnim, ending with OverFrame false; trained plays bddAnim, ending with
        // true.
        if (isTrain) {
            bddAnim.Play ();
        } else {
            bbdAnim.Play ();
        }
    }

    void OnClickGl ()
    {
        if (isTrain) {
            qzAnim.Play ();
        } else {
            srAnim.Play ();
        }
    }

    public override void UseGoods (string goodsName, GameObject zoneGo)
    {
        base.UseGoods (goodsName, zoneGo);
        // d_dyg plays dygAnim wherever it is dropped, since the zone is not checked, and ends with
        // OverFrame false.
        if (d_dyg.name == goodsName) {
            dygAnim.Play ();
        } else
            return;
    }
}
