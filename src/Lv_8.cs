/*
 * Level 8: until jxAnim has finished, toggling sw_dz mirrors its value onto sw_fs. Using d_jd
 * plays jxAnim if sw_dz is on and cdAnim, which ends in OverFrame(false, …), otherwise. Using
 * d_lsd hides the drop zone. sw_sy and sw_qian lead to OverFrame(false, …) and OverFrame(true, …).
 */
using Util;
using UnityEngine;
using UnityEngine.UI;

public class Lv_8 : LevelFrame
{

	public GameObject d_jd;
	public GameObject d_lsd;

	public GameObject sw_sy;
	public RadioButton sw_fs;
	public RadioButton sw_dz;

	public GameObject sw_qian;
	public CommonAnimation sw_hua;

	public MyAnimEvent cgAnim;
	public MyAnimEvent jxAnim;
	public MyAnimEvent stAnim;
	public MyAnimEvent cdAnim;

	/// <summary>
	/// False until jxAnim ends; after that, sw_dz changes no longer reach sw_fs. Open does not
	/// reset it.
	/// </summary>
	bool isCut;
	public override void Open()
	{
		base.Open();

		cgAnim.onEndEvent = () => { OverFrame(true, "cg", 1, false); };
		stAnim.onEndEvent = () => { OverFrame(false, "sw8_sb", 1, false); };
		cdAnim.onEndEvent = () => { OverFrame(false, "sw8_sb1", 1, false); };
		jxAnim.onEndEvent = () =>
		{
			isCut = true;
		};

		UIEventListener.Get(d_jd).onClickGo = MenuFrame.Instance.AddGoods;
		UIEventListener.Get(d_lsd).onClickGo = MenuFrame.Instance.AddGoods;
		UIEventListener.Get(sw_sy).onClick = stAnim.Play;
		UIEventListener.Get(sw_qian).onClick = cgAnim.Play;
		UIEventListener.Get(sw_hua.gameObject).onClick = () =>
		{
			sw_hua.Play();
			// Clearing onClick inside its own handler makes sw_hua play only once per Open.
			UIEventListener.Get(sw_hua.gameObject).onClick = null;
		};
		sw_dz.onValueChange = isOn =>
		{
			if (!isCut)
			{
				sw_fs.SetValue(isOn);
			}
		};
	}

	public override void UseGoods(string goodsName, GameObject zoneGo)
	{
		base.UseGoods(goodsName, zoneGo);
		if (d_lsd.name == goodsName)
		{
			// Hides whichever zone object d_lsd was dropped on.
			zoneGo.SetActive(false);
		}
		else if (d_jd.name == goodsName)
		{
			if (sw_dz.isOn)
			{
				jxAnim.Play();
			}
			else
			{
				cdAnim.Play();
			}
		}
	}
}
