/*
 * Counts clicks on sw_sq: the first plays tiaoAnim, and the second plays zdAnim unless d_zd was
 * already picked up. isPlay ignores clicks until tiaoAnim ends. Using d_zd plays shuAnim on zone
 * "sw11_sq" or scAnim on zone "sw11_sc".
 */
using UnityEngine;
using UnityEngine.UI;

public class Lv_11 : LevelFrame
{
    public GameObject d_zd;
    public GameObject sw_sq;
    public GameObject sw_qian;
    public MyAnimEvent tiaoAnim;
    public MyAnimEvent zdAnim;
    public MyAnimEvent shuAnim;
    public MyAnimEvent scAnim;
    public MyAnimEvent cgAnim;

    int curNum = 0;
    bool isGet = false;
    bool isPlay;

    public override void Open()
    {
        base.Open();
        cgAnim.onEndEvent = () => { OverFrame(true, "cg"); };
        zdAnim.onEndEvent = () => { OverFrame(false, "sw11_sb"); };
        shuAnim.onEndEvent = () => { OverFrame(false, "sw11_sb"); };
        // This is the only place isPlay is cleared, so after the second click no further click on
        // sw_sq is counted.
        tiaoAnim.onEndEvent = () => { isPlay = false; };

        UIEventListener.Get(sw_qian).onClick = cgAnim.Play;
        UIEventListener.Get(d_zd).onClick = () =>
        {
            // isGet records the pickup so that the second click on sw_sq skips zdAnim.
            isGet = true;
            MenuFrame.Instance.AddGoods(d_zd);
        };
        UIEventListener.Get(sw_sq).onClick = OnClickSq;
    }

    void OnClickSq()
    {
        if (isPlay == false)
        {
            isPlay = true;
            curNum++;
            if (curNum == 1)
                tiaoAnim.Play();
            else if (curNum == 2 && isGet == false)
                zdAnim.Play();
        }
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);

        if (d_zd.name == goodsName)
        {
            if (zoneGo.name == "sw11_sq")
                shuAnim.Play();
            else if (zoneGo.name == "sw11_sc")
                scAnim.Play();
        }
    }
}
