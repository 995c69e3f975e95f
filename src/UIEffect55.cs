/*
 * A UIBase panel whose four public effect and tip methods each return immediately, whose three
 * private target lookups each return null, and whose MyClick override ignores every click.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIEffect55 : UIBase
{
	public override void OnEnter()
	{
	}

	/// <summary>
	/// Returns before cb is used, so any follow-up code passed in as the callback does not run.
	/// </summary>
	public void AddZuanShiEffect(Vector3 fromWordP, float addCount, Action cb = null, bool isFast = false)
	{
		return;
	}

	private Transform GetZhuanShiTarget()
	{
		return null;
	}

	public void AddJinBiEffect(Vector3 fromWordP, float addCount, Action cb = null, bool isFast = false)
	{
		return;
	}

	private Transform GetJinBiTarget()
	{
		return null;
	}

	public void AddCardEffect(List<Transform> arrCard, Action cb = null)
	{
		return;
	}

	private Transform GetCardTarget()
	{
		return null;
	}

	public void ShowStrTip(string str)
	{
		return;
	}

	protected override void MyClick(string btnTag, GameObject obj)
	{
		return;
	}

	private readonly int zuanShiCount;

	private readonly int jinBiCount;

	public Transform zuanShiEfParent;

	public Transform jinBiParent;

	public Transform tragetContent;

	public Transform strTipContent;
}
