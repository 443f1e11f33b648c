/*
 * Runs a level that chains animations through moveAction and MoveBack, which are not declared in
 * this class. Applying d_ykq or d_zt plays pmAnim or ztAnim; its end assigns moveAction to set
 * hj_sq and hj_gx and play hjAnim, then calls MoveBack(true). hjAnim's end assigns moveAction
 * again to copy those states onto the ds or sj pair and play dsAnim or sjAnim, then calls
 * MoveBack(false). The final OverFrame gets true only if hj_sq is inactive, which needs sw_sg and
 * sw_wan both active.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 第28关
/// </summary>
public class Lv_28 : LevelFrame
{
    //道具
    public GameObject d_ykq;
    //雨库圈
    public GameObject d_yf;
    //雨伞
    public GameObject d_mj;
    //迷雾笺
    public GameObject d_zt;
    //柱体
    public GameObject d_xcq;
    //下层圈
    public GameObject sw_yf;
    public GameObject sw_sg;
    public GameObject sw_wan;
    public GameObject sw_zt;
    public GameObject hj_sq;
    //环境伤亡
    public GameObject hj_gx;
    public GameObject ds_sq;
    //点撒伤亡
    public GameObject ds_gx;
    public GameObject sj_sq;
    public GameObject sj_gx;
    public MyAnimEvent mjAnim;
    //碰到迷雾笺
    public MyAnimEvent xcqAnim;
    //碰到下层笺
    public MyAnimEvent pmAnim;
    //碰到雨库笺
    public MyAnimEvent hjAnim;
    //环境伤亡
    public MyAnimEvent dsAnim;
    //点撒伤亡
    public MyAnimEvent ztAnim;
    //柱体撒伤
    public MyAnimEvent sjAnim;
    //迷雾笺伤亡

    public override void Open ()
    {
        base.Open ();
        sjAnim.onEndEvent = delegate {
            // hj_sq still active means the sw_sg and sw_wan test failed, so this ends with
            // OverFrame false.
            if (hj_sq.activeSelf) {
                OverFrame (false, "sw28_sb1");
            } else {
                OverFrame (true, "cg");
            }
        };
        dsAnim.onEndEvent = delegate {
            if (hj_sq.activeSelf) {
                OverFrame (false, "sw28_sb");
            } else {
                OverFrame (true, "cg");
            }
        };
        pmAnim.onEndEvent = OnPlayHuiJia;
        ztAnim.onEndEvent = OnPlayHuiJia;
        hjAnim.onEndEvent = delegate {
            moveAction = delegate {
                // The follow-up depends on which of pmAnim's and ztAnim's objects is active,
                // checked in that order; if neither is, nothing plays. Copying the hj pair's
                // states carries the earlier result into the final animation.
                if (pmAnim.gameObject.activeSelf) {
                    ds_sq.SetActive (hj_sq.activeSelf);
                    ds_gx.SetActive (hj_gx.activeSelf);
                    dsAnim.Play ();
                } else if (ztAnim.gameObject.activeSelf) {
                    sj_sq.SetActive (hj_sq.activeSelf);
                    sj_gx.SetActive (hj_gx.activeSelf);
                    sjAnim.Play ();
                }
            };
            MoveBack (false);
        };
        hjAnim.onEvent1 = delegate {
            // The sound uses the same sw_sg and sw_wan test as OnPlayHuiJia, so it matches which
            // of hj_sq and hj_gx is showing.
            if (sw_sg.activeSelf && sw_wan.activeSelf) {
                AudioManager.Instance.PlayTempSound (AudioSoundType.mama_xiexie);
            } else {
                AudioManager.Instance.PlayTempSound (AudioSoundType.mama_baga);
            }
        };
        UIEventListener.Get (d_ykq).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get (d_xcq).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get (d_yf).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get (d_mj).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get (d_zt).onClickGo = MenuFrame.Instance.AddGoods;
    }

    void OnPlayHuiJia ()
    {
        moveAction = delegate {
            // Both objects come from one condition, in opposite states: with sw_sg and sw_wan both
            // active, hj_gx shows and hj_sq hides; if either is inactive, the reverse.
            hj_sq.SetActive (!(sw_sg.activeSelf && sw_wan.activeSelf));
            hj_gx.SetActive (sw_sg.activeSelf && sw_wan.activeSelf);
            hjAnim.Play ();
        };
        MoveBack (true);
    }

    public override void UseGoods (string goodsName, GameObject zoneGo)
    {
        base.UseGoods (goodsName, zoneGo);
        if (d_yf.name == goodsName) {
            // d_yf only shows sw_yf and plays no animation.
            sw_yf.SetActive (true);
        } else if (d_zt.name == goodsName) {
            // ztAnim's end leads into OnPlayHuiJia, as pmAnim's does for d_ykq.
            sw_zt.SetActive (true);
            ztAnim.Play ();
        } else if (d_mj.name == goodsName) {
            mjAnim.Play ();
        } else if (d_xcq.name == goodsName) {
            xcqAnim.Play ();
        } else if (d_ykq.name == goodsName) {
            pmAnim.Play ();
        } else
            return;
    }
}
