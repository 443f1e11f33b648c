/*
 * Level 5: d_gz can be picked up only once every RadioButton in yfList is on. Using it plays
 * cgtAnim, and when that ends the state of sw_cl decides the outcome.
 */
using System.Collections.Generic;
using Util;
using UnityEngine;
using UnityEngine.UI;

public class Lv_5 : LevelFrame
{
	public GameObject d_gz;

	public List<RadioButton> yfList = new List<RadioButton>();
	public RadioButton sw_cl;

	public MyAnimEvent cgtAnim;
	public MyAnimEvent shAnim;
	public MyAnimEvent cgAnim;

	public override void Open()
	{
		base.Open();

		cgAnim.onEndEvent = () => { OverFrame(true, "cg", 1, false); };
		shAnim.onEndEvent = () => { OverFrame(false, "sw5_sb", 1, false); };
		cgtAnim.onEndEvent = CgtAnimEnd;

		UIEventListener.Get(d_gz).onClick = OnClickGZ;
	}

	/// <summary>
	/// With sw_cl off, cgAnim plays and ends in OverFrame(true, …); with sw_cl on, shAnim plays and
	/// ends in OverFrame(false, …).
	/// </summary>
	private void CgtAnimEnd()
	{
		if (!sw_cl.isOn)
		{
			cgAnim.Play();
		}
		else
		{
			shAnim.Play();
		}
	}

	private void OnClickGZ()
	{
		// Find returns null when no button is off, including when yfList is empty, so an empty
		// list lets the item be taken at once.
		RadioButton yf = yfList.Find(p => p.isOn == false);
		if (yf == null)
		{
			MenuFrame.Instance.AddGoods(d_gz);
		}
	}

	public override void UseGoods(string goodsName, GameObject zoneGo)
	{
		base.UseGoods(goodsName, zoneGo);
		if (d_gz.name == goodsName)
		{
			cgtAnim.Play();
		}
	}
}
