/*
 * Three collectable items, each playing its own animation when used. mjAnim ends with true and
 * cfjAnim ends with false. Clicking sw_qian plays sbAnim, which ends with false.
 */
using UnityEngine;

public class Lv_16 : LevelFrame
{
    public GameObject d_cfj;
    public GameObject d_jz;
    public GameObject d_mj;
    public GameObject sw_qian;
    public GameObject sw_px;

    public MyAnimEvent sbAnim;
    public MyAnimEvent jzAnim;
    public MyAnimEvent cfjAnim;
    public MyAnimEvent mjAnim;

    public override void Open()
    {
        base.Open();
        mjAnim.onEndEvent = () => { OverFrame(true, "cg"); };
        sbAnim.onEndEvent = () => { OverFrame(false, "sw16_sb"); };
        cfjAnim.onEndEvent = () => { OverFrame(false, "sw16_sb1"); };
        // sw_px is hidden from sbAnim's onEvent1 callback rather than from its end handler.
        sbAnim.onEvent1 = () => { sw_px.SetActive(false); };

        UIEventListener.Get(d_jz).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_cfj).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_mj).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_qian).onClick = sbAnim.Play;
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);

        // jzAnim has no end handler here, so using d_jz plays it without ending the level.
        if (d_jz.name == goodsName)
            jzAnim.Play();
        else if (d_cfj.name == goodsName)
            cfjAnim.Play();
        else if (d_mj.name == goodsName)
            mjAnim.Play();
    }
}
