/*
 * Level 4: d_xcq is picked up into the inventory. Using it on zone sw4_lj plays tjAnim, and on
 * sw4_lj1 plays xcqAnim. Clicking sw_ma plays sbAnim, ending in OverFrame(false, …), and clicking
 * sw_qian plays cgAnim, ending in OverFrame(true, …).
 */
using Util;
using UnityEngine;
using UnityEngine.UI;

public class Lv_4 : LevelFrame
{
	public GameObject d_xcq;
	public GameObject sw_ma;
	public GameObject sw_qian;

	public MyAnimEvent cgAnim;
	public MyAnimEvent sbAnim;
	public MyAnimEvent tjAnim;
	public MyAnimEvent xcqAnim;

	public override void Open()
	{
		base.Open();

		cgAnim.onEndEvent = () =>
		{
			OverFrame(true, "cg", 1, false);
		};
		sbAnim.onEndEvent = () =>
		{
			OverFrame(false, "sb", 1, false);
		};
		tjAnim.onEndEvent = () =>
		{
			// Both item animations end by calling ResetGoods, which puts d_xcq back into a new
			// inventory slot so it can be dragged again.
			MenuFrame.Instance.ResetGoods(d_xcq.name);
		};
		xcqAnim.onEndEvent = () =>
		{
			MenuFrame.Instance.ResetGoods(d_xcq.name);
		};

		UIEventListener.Get(d_xcq).onClickGo = MenuFrame.Instance.AddGoods;
		UIEventListener.Get(sw_ma).onClick = sbAnim.Play;
		UIEventListener.Get(sw_qian).onClick = cgAnim.Play;
	}

	public override void UseGoods(string goodsName, GameObject zoneGo)
	{
		base.UseGoods(goodsName, zoneGo);
		if (d_xcq.name == goodsName)
		{
			if (zoneGo.name == "sw4_lj")
			{
				tjAnim.Play();
			}
			else if (zoneGo.name == "sw4_lj1")
			{
				xcqAnim.Play();
			}
		}
	}
}
