/*
 * Highlights an item while it overlaps one of its targets. Init loads the item's UseTarget names.
 * The 2D trigger callbacks then set isTrigger, triggerGo, the Animator's "trigger" bool and a 1.2×
 * scale while it touches a collider named in that list and the item's IsUse is set. Clear resets
 * it for reuse.
 */
using System;
using System.Collections.Generic;
using Util;
using UnityEngine;
using UnityEngine.UI;

public class MenuGoods : MonoBehaviour
{
	Animator anim;
	GoodsData data;

	public Vector3 initScale;

	public bool isTrigger;

	[HideInInspector]
	public GameObject triggerGo;
	List<string> triggers = new List<string>();

	public void Init(GoodsData goodsData)
	{
		data = goodsData;
		gameObject.SetActive(true);
		anim = GetComponent<Animator>();
		// AddRange appends, so Clear must run before Init is called again, or old targets
		// accumulate.
		triggers.AddRange(data.UseTarget);
	}

	public void Clear()
	{
		data = null;
		triggerGo = null;
		isTrigger = false;
		triggers.Clear();
		transform.localScale = initScale;
	}

	void OnTriggerEnter2D(Collider2D collider)
	{
		if (triggers.Contains(collider.gameObject.name) && data.IsUse)
		{
			isTrigger = true;
			triggerGo = collider.gameObject;
			anim.SetBool("trigger", isTrigger);
			transform.localScale = initScale * 1.2f;
		}
	}

	void OnTriggerExit2D(Collider2D collider)
	{
		// Resets whichever collider leaves, even one not in triggers; OnTriggerStay2D restores the
		// highlight on the next physics step if a target is still overlapped.
		isTrigger = false;
		triggerGo = null;
		anim.SetBool("trigger", isTrigger);
		transform.localScale = initScale;
	}

	void OnTriggerStay2D(Collider2D collider)
	{
		if (triggers.Contains(collider.gameObject.name) && data.IsUse)
		{
			isTrigger = true;
			triggerGo = collider.gameObject;
			anim.SetBool("trigger", isTrigger);
			transform.localScale = initScale * 1.2f;
		}
	}
}
