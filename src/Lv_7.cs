/*
 * Level 7: d_lt and d_bz are inventory pickups; using d_lt plays ltAnim, and using d_bz plays
 * bzAnim. Clicking sw_qian plays cgAnim, ending in OverFrame(true, …). sheAnim's end handler gives
 * OverFrame(false, …), but nothing in this class plays it.
 */
using Util;
using UnityEngine;
using UnityEngine.UI;

public class Lv_7 : LevelFrame
{
    public GameObject d_lt;
    public GameObject d_bz;

    public GameObject sw_qian;

    public MyAnimEvent cgAnim;
    public MyAnimEvent sheAnim;
    public MyAnimEvent bzAnim;
    public MyAnimEvent ltAnim;

    public override void Open()
    {
        base.Open();

        cgAnim.onEndEvent = () => { OverFrame(true, "cg", 1, false); };
        sheAnim.onEndEvent = () => { OverFrame(false, "sb", 1, false); };
        // When bzAnim finishes, sheAnim is hidden.
        bzAnim.onEndEvent = sheAnim.Hide;

        UIEventListener.Get(d_lt).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_bz).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_qian).onClick = cgAnim.Play;
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        if (d_lt.name == goodsName)
        {
            ltAnim.Play();
        }
        else if (d_bz.name == goodsName)
        {
            bzAnim.Play();
        }
    }
}
