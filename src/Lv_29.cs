/*
 * Runs a level with three pickable items and several clickable objects, most of whose animations
 * end by calling OverFrame with false. Applying d_st plays stAnim, which adds a goods entry named
 * d29_kj when it ends; applying that entry plays kjAnim. Applying d_tc activates gtAnim's object,
 * which is itself clickable and ends with OverFrame false. Only cgAnim, played by clicking
 * sw_qian, ends with OverFrame true.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 第29关
/// </summary>
public class Lv_29 : LevelFrame
{
    public GameObject d_tc;
    public GameObject d_st;
    public GameObject d_jm;
    public GameObject sw_kj;
    public GameObject sw_xj;
    public GameObject sw_bz;
    public GameObject sw_qian;
    public MyAnimEvent stAnim;
    public MyAnimEvent tsAnim;
    public MyAnimEvent gtAnim;
    public MyAnimEvent bmAnim;
    public MyAnimEvent kjAnim;
    public MyAnimEvent bzAnim;
    public MyAnimEvent jmAnim;
    public MyAnimEvent yunAnim;
    public MyAnimEvent cgAnim;
    static CallBack jj;

    public override void Open ()
    {
        base.Open ();
        cgAnim.onEndEvent = delegate {
            OverFrame (true, "cg");
        };
        bzAnim.onEndEvent = delegate {
            OverFrame (false, "sb");
        };
        jmAnim.onEndEvent = delegate {
            OverFrame (false, "sb");
        };
        gtAnim.onEndEvent = delegate {
            OverFrame (false, "sb");
        };
        tsAnim.onEndEvent = delegate {
            OverFrame (false, "sw8_sb");
        };
        bmAnim.onEndEvent = delegate {
            OverFrame (false, "sw6_sb");
        };
        stAnim.onEndEvent = delegate {
            MenuFrame.Instance.AddGoods ("d29_kj");
        };
        UIEventListener.Get (d_tc).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get (d_st).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get (d_jm).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get (sw_kj).onClick = tsAnim.Play;
        UIEventListener.Get (sw_xj).onClick = bmAnim.Play;
        UIEventListener.Get (sw_bz).onClick = bzAnim.Play;
        UIEventListener.Get (sw_qian).onClick = cgAnim.Play;
        // The listener sits on gtAnim's own object; UseGoods activates that object when d_tc is
        // applied.
        UIEventListener.Get (gtAnim.gameObject).onClick = gtAnim.Play;
    }

    public override void UseGoods (string goodsName, GameObject zoneGo)
    {
        base.UseGoods (goodsName, zoneGo);
        if (d_tc.name == goodsName) {
            gtAnim.gameObject.SetActive (true);
        } else if (d_st.name == goodsName) {
            stAnim.Play ();
        } else if (d_jm.name == goodsName) {
            // d_jm depends on the zone name: sw29_jiao plays jmAnim, ending with OverFrame false,
            // sw29_yun plays yunAnim, and other zones do nothing.
            if (zoneGo.name == "sw29_jiao") {
                jmAnim.Play ();
            } else if (zoneGo.name == "sw29_yun") {
                yunAnim.Play ();
            }
        } else if ("d29_kj" == goodsName) {
            // d29_kj is matched by a literal name because no field holds it; it exists only as the
            // entry added when stAnim ends.
            kjAnim.Play ();
        } else
            return;
    }
}
