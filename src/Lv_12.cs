/*
 * Collects two clicked items, plus "d12_tf", which is added by name when the sw_mei radio button
 * changes. UseGoods plays one animation per item. sw_qian plays tiaoAnim, and sw_qian1 plays
 * cgAnim, which ends the level with true.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lv_12 : LevelFrame
{
    public GameObject d_blj;
    public GameObject d_hxb;
    public GameObject sw_qian;
    public GameObject sw_qian1;

    public RadioButton sw_mei;

    public MyAnimEvent cgAnim;
    public MyAnimEvent tiaoAnim;
    public MyAnimEvent hxbAnim;
    public MyAnimEvent yljAnim;
    public MyAnimEvent tfAnim;

    public override void Open()
    {
        base.Open();

        cgAnim.onEndEvent = () => { OverFrame(true, "cg"); };
        hxbAnim.onEndEvent = () => { OverFrame(false, "sw12_sb"); };

        UIEventListener.Get(d_blj).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_hxb).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_qian).onClick = tiaoAnim.Play;
        UIEventListener.Get(sw_qian1).onClick = cgAnim.Play;

        // The new value is ignored, so every change, whether on or off, calls AddGoods with
        // "d12_tf".
        sw_mei.onValueChange = (a) => MenuFrame.Instance.AddGoods("d12_tf");
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);

        // Of these three animations, only hxbAnim has an end handler here, and it ends the level
        // with false.
        if (d_hxb.name == goodsName)
            hxbAnim.Play();
        else if (d_blj.name == goodsName)
            yljAnim.Play();
        else if (goodsName == "d12_tf")
            tfAnim.Play();
    }
}
