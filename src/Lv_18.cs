/*
 * Steps through the state objects lr, lrbz, lrqs and lrswq, switched only through CurState. From
 * lr, using d_bz, d_qs or "d18_swq" moves to the matching state. Using a second item from that
 * state plays qsAnim or swqAnim, and using d_swx jumps to lrswq. sw_qian ends via sbAnim or cgAnim
 * depending on sw_ma.
 */
using UnityEngine;

public class Lv_18 : LevelFrame
{
    public GameObject d_bz;
    public GameObject d_swx;
    public GameObject d_qs;
    public GameObject sw_ma;
    public GameObject sw_qian;
    public GameObject lr;
    public GameObject lrbz;
    public GameObject lrqs;
    public GameObject lrswq;


    public MyAnimEvent sbAnim;
    public MyAnimEvent cgAnim;
    public MyAnimEvent qsAnim;
    public MyAnimEvent swqAnim;

    GameObject curState;

    /// <summary>
    /// Deactivates the previous state object before activating the new one, so this setter leaves
    /// only the latest one active. curState is null until Open assigns lr.
    /// </summary>
    GameObject CurState
    {
        set
        {
            if (curState != null)
                curState.SetActive(false);

            curState = value;
            curState.SetActive(true);
        }
    }

    public override void Open()
    {
        base.Open();
        cgAnim.onEndEvent = () => { OverFrame(true, "cg"); };
        sbAnim.onEndEvent = () => { OverFrame(false, "sw18_sb"); };
        qsAnim.onEndEvent = () => { OverFrame(false, "sw18_sb1"); };

        UIEventListener.Get(d_bz).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_swx).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_qs).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_qian).onClick = OnClickQian;

        CurState = lr;
    }

    void OnClickQian()
    {
        if (sw_ma.activeSelf)
            sbAnim.Play();
        else
            cgAnim.Play();
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);

        // Example: in lr, using d_bz switches to lrbz. Using d_qs there then plays qsAnim, which
        // ends the level with false.
        if (goodsName == d_bz.name)
        {
            if (lr.activeSelf)
                CurState = lrbz;
            else if (lrqs.activeSelf)
                qsAnim.Play();
            else if (lrswq.activeSelf)
                swqAnim.Play();
        }
        else if (goodsName == d_swx.name)
        {
            CurState = lrswq;
        }
        else if (goodsName == d_qs.name)
        {
            if (lr.activeSelf)
                CurState = lrqs;
            else if (lrbz.activeSelf)
                qsAnim.Play();
        }
        else if ("d18_swq" == goodsName)
        {
            if (lr.activeSelf)
                CurState = lrswq;
            else if (lrbz.activeSelf)
                swqAnim.Play();
        }
    }
}
