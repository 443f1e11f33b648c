/*
 * Wires two clickable objects to play animations, and each animation's end calls OverFrame: cgAnim
 * with true, ylAnim with false. On the first open it stores a "lv1" key and opens GuideNode.
 */
using UnityEngine;

public class Lv_1 : LevelFrame
{
    public GameObject sw_qian;
    public GameObject sw_yl;

    public MyAnimEvent cgAnim;
    public MyAnimEvent ylAnim;

    public override void Open()
    {
        base.Open();
        cgAnim.onEndEvent = () => { OverFrame(true, "cg"); };
        ylAnim.onEndEvent = () => { OverFrame(false, "sb"); };

        UIEventListener.Get(sw_qian).onClick = cgAnim.Play;
        UIEventListener.Get(sw_yl).onClick = ylAnim.Play;

        // The key stays in PlayerPrefs once set, so GuideNode opens only on the first visit.
        if (!PlayerPrefs.HasKey("lv1"))
        {
            PlayerPrefs.SetInt("lv1", 1);
            NodeManager.OpenNode<GuideNode>(false, true);
        }
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
    }
}
