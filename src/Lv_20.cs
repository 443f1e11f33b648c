/*
 * sw_bcb and sw_jcb flip sw_bct and sw_jct, each only while the other is off. sw_kct turns on when
 * one switches off and off when one switches on, and CbAction shows sw_ds only while sw_kct is
 * off. gpAnim plays when sw_jct and sw_pm are both active. sw_rl cycles sw_rlList, and sw_qian
 * ends via cfAnim or cgAnim depending on sw_long.
 */
using System.Collections.Generic;
using UnityEngine;

public class Lv_20 : LevelFrame
{
    public GameObject d_gp;
    public GameObject d_ld;
    public GameObject sw_qian;
    public GameObject sw_long;
    public GameObject sw_bcb;
    public GameObject sw_jcb;
    public GameObject sw_bct;
    public GameObject sw_jct;
    public GameObject sw_kct;
    public GameObject sw_ds;
    public GameObject sw_pm;
    public GameObject sw_rl;


    public List<GameObject> sw_rlList;

    public MyAnimEvent sgAnim;
    public MyAnimEvent cgAnim;
    public MyAnimEvent cfAnim;
    public MyAnimEvent ldAnim;
    public MyAnimEvent gpAnim;

    int curNum;

    GameObject curRl;

    GameObject CurRl
    {
        set
        {
            if (curRl != null)
                curRl.SetActive(false);

            curRl = value;
            curRl.SetActive(true);
        }
    }

    public override void Open()
    {
        base.Open();
        cgAnim.onEndEvent = () => { OverFrame(true, "cg"); };
        cfAnim.onEndEvent = () => { OverFrame(false, "sw20_sb"); };
        ldAnim.onEndEvent = () => { OverFrame(false, "sw20_sb1"); };

        UIEventListener.Get(d_gp).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_ld).onClickGo = MenuFrame.Instance.AddGoods;

        UIEventListener.Get(sw_bcb).onClick = OnClickBcb;
        UIEventListener.Get(sw_jcb).onClick = OnClickJcb;
        UIEventListener.Get(sw_qian).onClick = OnClickQian;
        UIEventListener.Get(sw_rl).onClick = OnClickRl;

        sw_bct.SetActive(true);
        sw_jct.SetActive(false);
        sw_kct.SetActive(false);
        CurRl = sw_rlList[0];
    }

    void OnClickRl()
    {
        curNum++;
        // Wraps the index; with three entries, clicks give 1, 2, then 0.
        if (curNum > sw_rlList.Count - 1)
            curNum = 0;
        CurRl = sw_rlList[curNum];
    }

    void OnClickJcb()
    {
        if (sw_bct.activeSelf == false)
        {
            // Example from the start state, with sw_bct on and sw_jct off: sw_bcb turns sw_bct off
            // and sw_kct on, and sw_ds hides. sw_jcb then turns sw_kct off and sw_jct on, and
            // sw_ds shows. sgAnim plays if gpAnim's object is inactive.
            sw_kct.SetActive(sw_jct.activeSelf);
            sw_jct.SetActive(!sw_jct.activeSelf);
            if (sw_jct.activeSelf && gpAnim.gameObject.activeSelf == false)
            {
                sgAnim.Play();
            }
            CbAction();
        }
    }
    void OnClickBcb()
    {
        if (sw_jct.activeSelf == false)
        {
            sw_kct.SetActive(sw_bct.activeSelf);
            sw_bct.SetActive(!sw_bct.activeSelf);
            CbAction();
        }
    }

    void CbAction()
    {
        sw_ds.SetActive(!sw_kct.activeSelf);

        // Using d_gp shows sw_pm and reruns this check, so gpAnim can start whether d_gp is used
        // before or after sw_jct turns on.
        if (sw_jct.activeSelf && sw_pm.activeSelf)
        {
            gpAnim.Play();
        }
    }

    void OnClickQian()
    {
        if (sw_long.activeSelf)
            cfAnim.Play();
        else
            cgAnim.Play();
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);

        if (d_ld.name == goodsName)
            ldAnim.Play();
        else if (d_gp.name == goodsName)
        {
            sw_pm.SetActive(true);
            CbAction();
        }
    }
}
