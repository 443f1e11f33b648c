/*
 * Runs a level with two views swapped by sw_left and sw_right through the shared gcAnim
 * transition; each swap also sets the dc and hk colliders. sw_hp's end action records isUse and
 * sets hk directly. Applying d_jt to the zone named sw27_dc plays ytAnim, after which yfAnim runs
 * with isGet true until it ends. Applying d_jt to sw27_hk plays hkAnim, and HkAnimEnd picks the
 * ending from isGet and sw_ma at that moment.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 第27关
/// </summary>
public class Lv_27 : LevelFrame
{
    //道具
    public GameObject d_jt;
    //蚊帐网
    public GameObject d_jt1;
    //蚊帐网1
    public GameObject back1;
    //背景雨
    public GameObject back2;
    //背景云
    public GameObject sw_ma;
    //碰到蚊子
    public GameObject sw_dhk;
    //雨库按纽
    public GameObject yf0;
    //云朵 第1个
    public GameObject yf1;
    //云朵 第2个
    public GameObject yf2;
    //云朵 第3个
    public GameObject yf3;
    //云朵 第4个
    public GameObject sw_right;
    //触发切换
    public GameObject sw_left;
    //触发切换
    public BoxCollider2D hk;
    //沉云yun
    public BoxCollider2D dc;
    //下雨yu
    public PointButton sw_hp;
    //烘炉
    public MyAnimEvent hkAnim;
    //下雨库
    public MyAnimEvent sqAnim;
    //碰到扇子
    public MyAnimEvent ytAnim;
    //移走沉云 得到蚊帐网云朵移动
    public MyAnimEvent yfAnim;
    //云朵移动
    public MyAnimEvent gcAnim;
    //转场效果
    public MyAnimEvent cgAnim;
    //结局
    public MyAnimEvent sbAnim;
    //结局
    bool isGet;
    bool isUse;

    public override void Open ()
    {
        base.Open ();
        cgAnim.onEndEvent = delegate {
            OverFrame (true, "cg");
        };
        sbAnim.onEndEvent = delegate {
            OverFrame (false, "sb");
        };
        sqAnim.onEndEvent = delegate {
            OverFrame (false, "sb");
        };
        // isGet and sw_dhk are true only while yfAnim runs, since yfAnim's end resets both; hkAnim
        // must end inside that window to reach cgAnim.
        ytAnim.onEndEvent = delegate {
            yfAnim.Play ();
            isGet = true;
            sw_dhk.SetActive (isGet);
        };
        yfAnim.onEndEvent = delegate {
            isGet = false;
            sw_dhk.SetActive (isGet);
        };
        // Shifts the cloud row one step: yf3, yf2 and yf1 each copy the state of the one before
        // them, and yf0 is cleared. With only yf0 and yf1 active, one shift leaves yf1 and yf2
        // active. Copying from the back keeps each source from being overwritten before it is
        // read.
        yfAnim.onEvent1 = delegate {
            yf3.SetActive (yf2.activeSelf);
            yf2.SetActive (yf1.activeSelf);
            yf1.SetActive (yf0.activeSelf);
            yf0.SetActive (false);
        };

        UIEventListener.Get (d_jt).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get (d_jt1).onClickGo = MenuFrame.Instance.AddGoods;

        UIEventListener.Get (sw_right).onClick = delegate {
            // The colliders change inside the mid-transition event together with the sibling swap;
            // hk is enabled on this side only if sw_hp last reported on.
            gcAnim.onEvent1 = delegate {
                back2.transform.SetAsFirstSibling ();
                sw_left.SetActive (true);
                sw_right.SetActive (false);

                dc.enabled = false;
                hk.enabled = isUse;
            };
            gcAnim.Play ();
        };
        UIEventListener.Get (sw_left).onClick = delegate {
            gcAnim.onEvent1 = delegate {
                back1.transform.SetAsFirstSibling ();
                sw_left.SetActive (false);
                sw_right.SetActive (true);

                dc.enabled = true;
                hk.enabled = false;
            };
            gcAnim.Play ();
        };

        hkAnim.onEndEvent = HkAnimEnd;
        // This sets hk at once, whichever view is current, so hk can become enabled after the
        // sw_left transition turned it off.
        sw_hp.endAction = delegate(bool isOn) {
            isUse = isOn;
            hk.enabled = isUse;
        };
        dc.enabled = false;
        sw_left.SetActive (true);
        sw_right.SetActive (false);
    }

    void HkAnimEnd ()
    {
        // Three outcomes: isGet true plays cgAnim (OverFrame true); otherwise sqAnim if sw_ma is
        // still active, else sbAnim, both ending with OverFrame false.
        if (!isGet) {
            if (sw_ma.activeSelf) {
                sqAnim.Play ();
            } else {
                sbAnim.Play ();
            }
        } else {
            cgAnim.Play ();
        }
    }

    public override void UseGoods (string goodsName, GameObject zoneGo)
    {
        base.UseGoods (goodsName, zoneGo);
        if (d_jt.name == goodsName) {
            // d_jt acts only on these two zone names; dropped anywhere else it has no effect.
            if (zoneGo.name == "sw27_hk") {
                hkAnim.Play ();
            } else if (zoneGo.name == "sw27_dc") {
                ytAnim.Play ();
            }
        } else
            return;
    }
}
