/*
 * Level 30: clicking d_xd adds it to the inventory, and AddGoods also hides it. Using it on zone
 * sw30_ll plays llAnim, which ends in OverFrame(false, …). Using it on sw30_zt reveals sw_zt,
 * whose click plays jsAnim and ends in OverFrame(true, …); other zones do nothing.
 */
using Util;
using UnityEngine;
using UnityEngine.UI;

public class Lv_30 : LevelFrame
{
	public GameObject d_xd;
	public GameObject sw_zt;
	public MyAnimEvent llAnim;
	public MyAnimEvent jsAnim;

	public override void Open()
	{
		base.Open();

		jsAnim.onEndEvent = () =>
		{
			OverFrame(true, "sw30_cg", 1, false);
		};
		llAnim.onEndEvent = () =>
		{
			OverFrame(false, "sw25_sb2", 1, false);
		};

		UIEventListener.Get(d_xd).onClickGo = MenuFrame.Instance.AddGoods;
		UIEventListener.Get(sw_zt).onClick = jsAnim.Play;
	}

	public override void UseGoods(string goodsName, GameObject zoneGo)
	{
		base.UseGoods(goodsName, zoneGo);
		if (d_xd.name == goodsName)
		{
			if (zoneGo.name == "sw30_ll")
			{
				llAnim.Play();
			}
			else if (zoneGo.name == "sw30_zt")
			{
				sw_zt.SetActive(true);
			}
		}
	}
}
