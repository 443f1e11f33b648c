/*
 * sw_mj is clicked repeatedly to bring out d_dan. Using d_dan activates d_dan2, using d_dan2 sets
 * the sw_ma1 radio button, and using d_ls adds d_dan2. sw_qian ends the level through sbAnim or
 * cgAnim depending on whether sw_ma is active. Clicking d_dan2 plays jdAnim, which ends with
 * false.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lv_13 : LevelFrame
{
    public GameObject d_dan;
    public GameObject d_dan2;
    public GameObject d_ls;
    public GameObject sw_mj;
    public GameObject sw_qian;
    public GameObject sw_ma;

    public RadioButton sw_ma1;
    public MyAnimEvent mjAnim;
    public MyAnimEvent cgAnim;
    public MyAnimEvent sbAnim;
    public MyAnimEvent jdAnim;

    int curNum;

    public override void Open()
    {
        base.Open();
        cgAnim.onEndEvent = () => { OverFrame(true, "cg"); };
        jdAnim.onEndEvent = () => { OverFrame(false, "sw8_sb"); };
        sbAnim.onEndEvent = () => { OverFrame(false, "sw13_sb"); };

        UIEventListener.Get(d_dan).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_ls).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_mj).onClick = OnClickMj;
        UIEventListener.Get(sw_qian).onClick = OnClickQian;
        UIEventListener.Get(d_dan2).onClick = jdAnim.Play;
    }

    void OnClickQian()
    {
        if (sw_ma.activeSelf)
            sbAnim.Play();
        else
            cgAnim.Play();
    }

    void OnClickMj()
    {
        curNum++;
        if (curNum >= 3)
        {
            // Example: clicks one and two give curNum 1 and 2 and play mjAnim with its scene-set
            // first endShowGo entry. From click three on, that entry is d_dan.
            mjAnim.endShowGo[0] = d_dan;
        }

        mjAnim.Play();
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);

        if (d_dan.name == goodsName)
        {
            d_dan2.SetActive(true);
        }
        else if (d_dan2.name == goodsName)
        {
            sw_ma1.SetValue(true);
        }
        else if (d_ls.name == goodsName)
        {
            // Using d_ls gives d_dan2 to the menu directly instead of activating it.
            MenuFrame.Instance.AddGoods(d_dan2);
        }
    }
}
