/*
 * Runs a level built on two radio toggles and a chip item, d_xp, that Open hides. The isGet flag
 * records whether d_xp has been picked up; until then, changing sw_kg plays jxAnim or dcAnim, and
 * sw_dz can start yjAnim. Once isGet is set those animations stop firing, though sw_hei keeps
 * following sw_kg. Applying d_xp plays cgAnim, whose end calls OverFrame with true.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 第22关
/// </summary>
public class Lv_22 : LevelFrame
{
    //道具
    public GameObject d_dmb;
    //电唛宝
    public GameObject d_xp;
    //芯片
    public GameObject sw_qian;
    public GameObject sw_yj;
    public GameObject sw_gz;
    public GameObject sw_hei;
    //切换黑白色图片
    public RadioButton sw_dz;
    public RadioButton sw_kg;
    public MyAnimEvent dmbAnim;
    public MyAnimEvent gzAnim;
    public MyAnimEvent sbAnim;
    public MyAnimEvent cgAnim;
    public MyAnimEvent yjAnim;
    public MyAnimEvent jxAnim;
    public MyAnimEvent dcAnim;
    bool isGet;

    public override void Open ()
    {
        base.Open ();
        cgAnim.onEndEvent = delegate {
            OverFrame (true, "cg");
        };
        gzAnim.onEndEvent = delegate {
            OverFrame (false, "sb");
        };
        sbAnim.onEndEvent = delegate {
            OverFrame (false, "sw22_sb");
        };
        dcAnim.onEndEvent = delegate {
            // yjAnim needs both the chip still untaken and sw_dz already on; if sw_dz is off here,
            // nothing plays, and sw_dz's own handler covers switching it on later while sw_kg is
            // off.
            if (!isGet && sw_dz.isOn) {
                yjAnim.Play ();
            }
        };

        UIEventListener.Get (d_dmb).onClickGo = MenuFrame.Instance.AddGoods;
        // A custom handler instead of onClickGo, so picking d_xp up also sets isGet and silences
        // the sw_kg and sw_dz branches.
        UIEventListener.Get (d_xp).onClick = delegate {
            MenuFrame.Instance.AddGoods (d_xp);
            isGet = true;
        };
        UIEventListener.Get (sw_gz).onClick = gzAnim.Play;
        UIEventListener.Get (sw_qian).onClick = sbAnim.Play;
        sw_kg.onValueChange = delegate(bool isOn) {
            if (!isGet) {
                if (isOn) {
                    jxAnim.Play ();
                } else {
                    dcAnim.Play ();
                }
            }
            // sw_hei follows sw_kg on every change, whether or not isGet is set.
            sw_hei.SetActive (isOn);
        };
        sw_dz.onValueChange = delegate(bool isOn) {
            if (isOn && !isGet && !sw_kg.isOn) {
                yjAnim.Play ();
            }
        };

        d_xp.SetActive (false);
    }

    public override void UseGoods (string goodsName, GameObject zoneGo)
    {
        base.UseGoods (goodsName, zoneGo);
        if (d_dmb.name == goodsName) {
            dmbAnim.Play ();
        } else if (d_xp.name == goodsName) {
            cgAnim.Play ();
        } else
            return;
    }
}
