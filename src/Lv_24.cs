/*
 * Handles a level where the result of applying an item depends on the drop zone's GameObject name
 * as well as on the item. Dropped outside the named zones, d_rmb and d_smb each show one of sw_rmb
 * and sw_smb before mbAnim plays. Applying d_ym yields a goods entry named d24_ymb, and applying
 * that entry plays ymbAnim. Clicking sw_qian plays cgAnim, whose end calls OverFrame with true.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 第24关
/// </summary>
public class Lv_24 : LevelFrame
{
    public GameObject d_rmb;
    public GameObject d_smb;
    public GameObject d_ym;
    public GameObject sw_rmb;
    public GameObject sw_smb;
    public GameObject sw_qian;
    public MyAnimEvent cgAnim;
    public MyAnimEvent mbjAnim;
    public MyAnimEvent sqAnim;
    public MyAnimEvent xnAnim;
    public MyAnimEvent mbAnim;
    public MyAnimEvent ymbAnim;

    public override void Open ()
    {
        base.Open ();
        cgAnim.onEndEvent = delegate {
            OverFrame (true, "cg");
        };
        sqAnim.onEndEvent = delegate {
            OverFrame (false, "sb");
        };

        UIEventListener.Get (d_rmb).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get (d_smb).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get (d_ym).onClickGo = MenuFrame.Instance.AddGoods;

        UIEventListener.Get (sw_qian).onClick = cgAnim.Play;
    }

    public override void UseGoods (string goodsName, GameObject zoneGo)
    {
        base.UseGoods (goodsName, zoneGo);
        if (d_rmb.name == goodsName) {
            // Zone names are compared as exact strings: d_rmb on sw24_mbj plays mbjAnim, while on
            // sw24_ma it plays sqAnim, which ends with OverFrame false.
            if (zoneGo.name == "sw24_mbj") {
                mbjAnim.Play ();
            } else if (zoneGo.name == "sw24_ma") {
                sqAnim.Play ();
            } else {
                // Exactly one of the two sprites is left active before mbAnim plays, so the same
                // animation shows whichever item was used.
                sw_rmb.SetActive (true);
                sw_smb.SetActive (false);
                mbAnim.Play ();
            }
        } else if (d_smb.name == goodsName) {
            if (zoneGo.name == "sw24_ma") {
                xnAnim.Play ();
            } else {
                sw_rmb.SetActive (false);
                sw_smb.SetActive (true);
                mbAnim.Play ();
            }
        } else if (d_ym.name == goodsName) {
            // d_ym plays nothing itself; it is exchanged for a new entry named d24_ymb, and only
            // applying that entry reaches ymbAnim.
            MenuFrame.Instance.AddGoods ("d24_ymb");
        } else if ("d24_ymb" == goodsName) {
            ymbAnim.Play ();
        } else
            return;
    }
}
