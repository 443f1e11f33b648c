/*
 * Using d_qdq registers GetDz as MenuFrame's getCallBack and then adds d_dz. GetDz plays ztAnim if
 * sw_zt was enabled earlier by using d_zt. Otherwise it plays psAnim, which ends with false, so
 * d_zt must be used before d_qdq.
 */
using UnityEngine;

public class Lv_14 : LevelFrame
{
    public GameObject d_zt;
    public GameObject d_qdq;
    public GameObject d_dz;
    public GameObject sw_zt;
    public GameObject sw_qian;

    public MyAnimEvent cgAnim;
    public MyAnimEvent psAnim;
    public MyAnimEvent ztAnim;

    public MyAnimEvent dzAnim;

    public override void Open()
    {
        base.Open();
        // sw_zt is hidden on every open, so only using d_zt can show it.
        sw_zt.SetActive(false);
        cgAnim.onEndEvent = () => { OverFrame(true, "cg"); };
        psAnim.onEndEvent = () => { OverFrame(false, "sb"); };

        UIEventListener.Get(d_zt).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_qdq).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_qian).onClick = cgAnim.Play;
    }

    void GetDz()
    {
        // Clears the callback so that GetDz does not stay registered with MenuFrame.
        MenuFrame.Instance.getCallBack = null;

        if (sw_zt.activeSelf)
            ztAnim.Play();
        else
            psAnim.Play();
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);

        if (d_qdq.name == goodsName)
        {
            MenuFrame.Instance.getCallBack = GetDz;
            MenuFrame.Instance.AddGoods(d_dz);
        }
        else if (d_zt.name == goodsName)
        {
            sw_zt.SetActive(true);
        }
        else if (d_dz.name == goodsName)
            dzAnim.Play();
    }
}
