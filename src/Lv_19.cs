/*
 * Chains items: using d_wh hides d_lyg and shows d_hyg, and using d_hyg plays hygAnim. Using d_lyg
 * plays lygAnim. sw_xw plays hxgAnim, and using d_lxc also shows sw_sx.
 */
using UnityEngine;

public class Lv_19 : LevelFrame
{
    public GameObject d_lt;
    public GameObject d_lxc;
    public GameObject d_wh;
    public GameObject d_lyg;
    public GameObject d_hyg;
    public GameObject sw_sx;
    public GameObject sw_xw;
    public GameObject sw_ma;

    public MyAnimEvent ltAnim;
    public MyAnimEvent lxcAnim;
    public MyAnimEvent hxgAnim;
    public MyAnimEvent lygAnim;
    public MyAnimEvent hygAnim;
    public MyAnimEvent sbAnim;
    public MyAnimEvent cgAnim;

    public override void Open()
    {
        base.Open();
        cgAnim.onEndEvent = () => { OverFrame(true, "sw19_cg"); };
        sbAnim.onEndEvent = () => { OverFrame(false, "sb"); };

        // d_lyg is active again after lygAnim ends, and stays so until using d_wh hides it.
        lygAnim.onEndEvent = () => { d_lyg.SetActive(true); };
        // The result is decided when hygAnim finishes, so sw_ma's state at that moment chooses
        // sbAnim (false) or cgAnim (true).
        hygAnim.onEndEvent = () => { if (sw_ma.activeSelf) sbAnim.Play(); else cgAnim.Play(); };

        UIEventListener.Get(d_lt).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_lxc).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_wh).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_lyg).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_hyg).onClickGo = MenuFrame.Instance.AddGoods;

        UIEventListener.Get(sw_xw).onClick = hxgAnim.Play;
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);

        if (d_lt.name == goodsName)
            ltAnim.Play();
        else if (d_lxc.name == goodsName)
        {
            lxcAnim.Play();
            sw_sx.SetActive(true);
        }
        else if (d_wh.name == goodsName)
        {
            d_lyg.SetActive(false);
            d_hyg.SetActive(true);
        }
        else if (d_lyg.name == goodsName)
        {
            lygAnim.Play();
        }
        else if (d_hyg.name == goodsName)
        {
            hygAnim.Play();
        }
    }
}
