/*
 * Items are picked up on click and then used on named zones. UseGoods chooses an animation from
 * the item name and the zone name. Three animations end the level through OverFrame, and only
 * cgAnim passes true.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lv_10 : LevelFrame
{
    public GameObject d_gef;
    public GameObject d_gef2;
    public GameObject d_ykq;

    public GameObject sw_ma;
    public MyAnimEvent sfAnim;
    public MyAnimEvent ykqAnim;
    public MyAnimEvent pmAnim;
    public MyAnimEvent lsAnim;
    public MyAnimEvent cgAnim;

    public override void Open()
    {
        base.Open();
        cgAnim.onEndEvent = () => { OverFrame(true, "sw10_cg"); };
        lsAnim.onEndEvent = () => { OverFrame(false, "sb"); };
        sfAnim.onEndEvent = () => { OverFrame(false, "sw10_sb"); };

        UIEventListener.Get(d_gef).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_gef2).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_ykq).onClickGo = MenuFrame.Instance.AddGoods;
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);

        if (d_gef.name == goodsName)
        {
            if (zoneGo.name == "sw10_sf")
            {
                // On zone "sw10_sf" the result depends on sw_ma at use time. If sw_ma is active,
                // sfAnim plays and ends with false. If it is inactive, cgAnim plays and ends with
                // true.
                if (sw_ma.activeSelf)
                    sfAnim.Play();
                else
                    cgAnim.Play();
            }
            else if (zoneGo.name == "sw10_yy")
                ykqAnim.Play();
        }
        else if (d_ykq.name == goodsName)
            pmAnim.Play();
    }
}
