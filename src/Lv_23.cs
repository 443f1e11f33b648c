/*
 * Sets up a level with three pickable items and four clickable scene objects, each click playing
 * one animation. Applying d_cwz or d_msb plays its own animation; applying d_ttq plays cgAnim,
 * whose end calls OverFrame with true. zzAnim and fdAnim end with OverFrame false, and zzAnim also
 * hides sw_mss at its first event.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 第23关
/// </summary>
public class Lv_23 : LevelFrame
{
    //道具
    public GameObject d_cwz;
    //唱碗纸
    public GameObject d_msb;
    //面水碗
    public GameObject d_ttq;
    //铁丝圈
    public GameObject sw_zz;
    //戏剧纸桩
    public GameObject sw_mz;
    //面竹木钉
    public GameObject sw_mss;
    //面上画面层
    public GameObject sw_fdq;
    //风刀片层
    public GameObject sw_qian;
    //千层
    public MyAnimEvent zzAnim;
    //碰到戏剧纸种
    public MyAnimEvent mzAnim;
    //碰到唱碗纸
    public MyAnimEvent cwzAnim;
    //碰到风刀片层
    public MyAnimEvent fdAnim;
    //碰到面竹碗
    public MyAnimEvent msbAnim;
    //碰到面竹碗
    public MyAnimEvent tiaoAnim;
    //碰到面竹碗
    public MyAnimEvent cgAnim;
    //结局


    public override void Open ()
    {
        base.Open ();
        cgAnim.onEndEvent = delegate {
            OverFrame (true, "cg");
        };
        zzAnim.onEndEvent = delegate {
            OverFrame (false, "sw23_sb");
        };
        fdAnim.onEndEvent = delegate {
            OverFrame (false, "sw23_sb1");
        };
        // sw_mss is hidden at zzAnim's first event, before the end callback calls OverFrame.
        zzAnim.onEvent1 = delegate {
            sw_mss.SetActive(false);
        };

        UIEventListener.Get (d_cwz).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get (d_msb).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get (d_ttq).onClickGo = MenuFrame.Instance.AddGoods;

        // mzAnim and tiaoAnim get no end callback here, so clicking sw_mz or sw_qian plays an
        // animation without ending the level.
        UIEventListener.Get (sw_mz).onClick = mzAnim.Play;
        UIEventListener.Get (sw_zz).onClick = zzAnim.Play;
        UIEventListener.Get (sw_fdq).onClick = fdAnim.Play;
        UIEventListener.Get (sw_qian).onClick = tiaoAnim.Play;
    }

    public override void UseGoods (string goodsName, GameObject zoneGo)
    {
        base.UseGoods (goodsName, zoneGo);
        // Items are checked by name in this order; a name matching none of the three gets only the
        // base handling.
        if (d_cwz.name == goodsName) {
            cwzAnim.Play ();
        } else if (d_msb.name == goodsName) {
            msbAnim.Play ();
        } else if (d_ttq.name == goodsName) {
            cgAnim.Play ();
        } else
            return;
    }
}
