/*
 * d_sdt is picked up and used on zones: "sw2_mk" plays menAnim, and "sw2_blk" plays blAnim, which
 * ends with false. Clicking sw_qian plays cgAnim, ending with true.
 */
using UnityEngine;

public class Lv_2 : LevelFrame
{
    public GameObject d_sdt;
    public GameObject sw_qian;

    public MyAnimEvent menAnim;
    public MyAnimEvent blAnim;
    public MyAnimEvent cgAnim;

    public override void Open()
    {
        base.Open();

        cgAnim.onEndEvent = () => { OverFrame(true, "cg"); };
        blAnim.onEndEvent = () => { OverFrame(false, "sb"); };

        UIEventListener.Get(d_sdt).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_qian).onClick = cgAnim.Play;
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);

        if (d_sdt.name == goodsName)
        {
            // Using d_sdt on any other zone plays nothing.
            if (zoneGo.name == "sw2_mk")
                menAnim.Play();
            else if (zoneGo.name == "sw2_blk")
                blAnim.Play();
        }
    }
}
