/*
 * Level 3: clicking d_ysy moves it into the inventory and reveals sw_ych. Using that item on any
 * zone plays ysyAnim, which ends in OverFrame(true, …), while clicking sw_qian plays nqAnim, which
 * ends in OverFrame(false, …).
 */
using Util;
using UnityEngine;
using UnityEngine.UI;

public class Lv_3 : LevelFrame
{
	public GameObject d_ysy;
	public GameObject sw_ych;

	public GameObject sw_qian;

	public MyAnimEvent nqAnim;
	public MyAnimEvent ysyAnim;

	public override void Open()
	{
		base.Open();

		ysyAnim.onEndEvent = () =>
		{
			OverFrame(true, "sw3_cg", 1, false);
		};
		nqAnim.onEndEvent = () =>
		{
			OverFrame(false, "sb", 1, false);
		};

		UIEventListener.Get(d_ysy).onClickGo = go =>
		{
			MenuFrame.Instance.AddGoods(d_ysy);
			sw_ych.SetActive(true);
		};
		UIEventListener.Get(sw_qian).onClick = nqAnim.Play;
	}

	public override void UseGoods(string goodsName, GameObject zoneGo)
	{
		base.UseGoods(goodsName, zoneGo);
		if (d_ysy.name == goodsName)
		{
			ysyAnim.Play();
		}
	}
}
