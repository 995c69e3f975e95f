using System;
using DG.Tweening;
using FormulaBase;
using UnityEngine;

public static class GameManager
{
	public static MainWorld mainWorld = new MainWorld();

	public static AutoPos AutoPos = new AutoPos();

	/// <summary>
	/// Shows the object popping in from zero scale; type 0 is the only style the screens use.
	/// </summary>
	public static void TweenShow(GameObject obj, int type, Action cb = null, float time = 0.3f)
	{
		obj.SetActive(true);
		obj.transform.localScale = Vector3.zero;
		obj.transform.DOScale(1f, time).OnComplete(delegate
		{
			if (cb != null)
			{
				cb();
			}
		});
	}
}
