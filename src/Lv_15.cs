/*
 * Three clickable objects each play an animation that ends the level: bxAnim with true, and jgAnim
 * and xmAnim with false. The only collectable item is d_hh. Using it plays baoAnim, which has no
 * end handler here, and UseGoods reacts to no other item.
 */
using UnityEngine;

public class Lv_15 : LevelFrame
{
    public GameObject d_hh;
    public GameObject sw_jg;
    public GameObject sw_xm;
    public GameObject sw_bx;

    public MyAnimEvent baoAnim;
    public MyAnimEvent jgAnim;
    public MyAnimEvent xmAnim;
    public MyAnimEvent bxAnim;

    public override void Open()
    {
        base.Open();
        bxAnim.onEndEvent = () => { OverFrame(true, "sw15_cg"); };
        jgAnim.onEndEvent = () => { OverFrame(false, "sb"); };
        xmAnim.onEndEvent = () => { OverFrame(false, "sw15_sb"); };

        UIEventListener.Get(d_hh).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_jg).onClick = jgAnim.Play;
        UIEventListener.Get(sw_xm).onClick = xmAnim.Play;
        UIEventListener.Get(sw_bx).onClick = bxAnim.Play;
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);

        if (d_hh.name == goodsName)
            baoAnim.Play();
    }
}
