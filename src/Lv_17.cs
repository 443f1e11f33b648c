/*
 * sw_qian plays sbAnim, ending with false, and using d_hb plays cgAnim, ending with true. When
 * sw_gh reports its end action, sw_qian's BoxCollider2D is enabled.
 */
using UnityEngine;

public class Lv_17 : LevelFrame
{
    public GameObject d_hb;
    public GameObject sw_qian;
    public PointButton sw_gh;


    public MyAnimEvent sbAnim;
    public MyAnimEvent cgAnim;

    public override void Open()
    {
        base.Open();
        cgAnim.onEndEvent = () => { OverFrame(true, "sw17_cg"); };
        sbAnim.onEndEvent = () => { OverFrame(false, "sw17_sb"); };

        // Expects sw_qian to carry a BoxCollider2D, because GetComponent returns null when it is
        // missing.
        sw_gh.endAction = (a) => { sw_qian.GetComponent<BoxCollider2D>().enabled = true; };

        UIEventListener.Get(d_hb).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_qian).onClick = sbAnim.Play;
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);

        if (d_hb.name == goodsName)
            cgAnim.Play();
    }
}
