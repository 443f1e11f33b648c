/*
 * Level 9: d_jd, d_qg and d_gef are inventory pickups. Using d_jd plays jdAnim, ending in
 * OverFrame(false, …), and using d_qg plays qgAnim, which chains into cgAnim and OverFrame(true,
 * …). sw_mz runs a repeating move cycle through PointEnd, and Close cancels any pending cycle.
 */
using Util;
using UnityEngine;
using UnityEngine.UI;

public class Lv_9 : LevelFrame
{
	public GameObject d_jd;
	public GameObject d_gef;
	public GameObject d_qg;

	public GameObject sw_qian;
	public CommonAnimation sw_mz;

	public MyAnimEvent cgAnim;
	public MyAnimEvent tiaoAnim;
	public MyAnimEvent jdAnim;
	public MyAnimEvent gefAnim;
	public MyAnimEvent qgAnim;

	public override void Open()
	{
		base.Open();

		cgAnim.onEndEvent = () => { OverFrame(true, "cg", 1, false); };
		jdAnim.onEndEvent = () => { OverFrame(false, "sw9_sb", 1, false); };
		qgAnim.onEndEvent = cgAnim.Play;

		UIEventListener.Get(sw_qian).onClick = tiaoAnim.Play;
		UIEventListener.Get(d_jd).onClickGo = MenuFrame.Instance.AddGoods;
		UIEventListener.Get(d_qg).onClickGo = MenuFrame.Instance.AddGoods;
		UIEventListener.Get(d_gef).onClickGo = MenuFrame.Instance.AddGoods;

		PointEnd();
	}

	/// <summary>
	/// Puts sw_mz back at its first point and re-arms its click. A click starts the move only while
	/// d_gef is still active, that is, before AddGoods hides it on pickup. The handler is cleared
	/// during the move, and 1.5 s after the move ends PointEnd runs again.
	/// </summary>
	private void PointEnd()
	{
		sw_mz.transform.localPosition = sw_mz.pointList[0];
		UIEventListener.Get(sw_mz.gameObject).onClick = () =>
		{
			if (d_gef.activeSelf)
			{
				UIEventListener.Get(sw_mz.gameObject).onClick = null;
				sw_mz.pointEndAction = () =>
				{
					SetTimeout.add(1.5f, PointEnd, true);
				};
				sw_mz.Play();
			}
		};
	}

	public override void UseGoods(string goodsName, GameObject zoneGo)
	{
		base.UseGoods(goodsName, zoneGo);
		if (d_jd.name == goodsName)
		{
			jdAnim.Play();
		}
		else if (d_gef.name == goodsName)
		{
			gefAnim.Play();
		}
		else if (d_qg.name == goodsName)
		{
			qgAnim.Play();
		}
	}

	public override void Close()
	{
		base.Close();
		// Cancels a pending PointEnd so it doesn't run after the frame has closed.
		SetTimeout.remove(PointEnd);
	}
}
