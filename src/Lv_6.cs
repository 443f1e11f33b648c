/*
 * Level 6: d_yc and d_jd are inventory pickups. Using d_yc anywhere plays sfAnim, ending in
 * OverFrame(false, …), while d_jd plays jdAnim, which has no end handler here. Clicking sw_lt
 * plays ltAnim, ending in OverFrame(false, …), and sw_qian plays cgAnim, ending in OverFrame(true,
 * …).
 */
using Util;
using UnityEngine;
using UnityEngine.UI;

public class Lv_6 : LevelFrame
{
	public GameObject d_yc;
	public GameObject d_jd;

	public GameObject sw_lt;
	public GameObject sw_qian;

	public MyAnimEvent ltAnim;
	public MyAnimEvent sfAnim;
	public MyAnimEvent jdAnim;
	public MyAnimEvent cgAnim;

	public override void Open()
	{
		base.Open();

		cgAnim.onEndEvent = () => { OverFrame(true, "cg", 1, false); };
		ltAnim.onEndEvent = () => { OverFrame(false, "sb", 1, false); };
		sfAnim.onEndEvent = () => { OverFrame(false, "sw6_sb", 1, false); };

		UIEventListener.Get(d_yc).onClickGo = MenuFrame.Instance.AddGoods;
		UIEventListener.Get(d_jd).onClickGo = MenuFrame.Instance.AddGoods;
		UIEventListener.Get(sw_lt).onClick = ltAnim.Play;
		UIEventListener.Get(sw_qian).onClick = cgAnim.Play;
	}

	public override void UseGoods(string goodsName, GameObject zoneGo)
	{
		base.UseGoods(goodsName, zoneGo);
		if (d_yc.name == goodsName)
		{
			sfAnim.Play();	
		}
		else if (d_jd.name == goodsName)
		{
			jdAnim.Play();
		}
	}
}
