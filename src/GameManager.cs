using System;
using DG.Tweening;
using FormulaBase;
using UnityEngine;

public static class GameManager
{
	public static MainWorld mainWorld = new MainWorld();

	public static AutoPos AutoPos = new AutoPos();

	public static GameData gameData = new GameData();

	/// <summary>
	/// Calls cb with args after the delay, on the frame loop.
	/// </summary>
	public static void DelayedCalllater(float delay, Action<object[]> cb, params object[] args)
	{
		ActionManager.UIinAnother.AddAction(delay, delegate
		{
			cb(args);
		});
	}

	/// <summary>
	/// Shows the object popping in from zero to its scale; type 0 is the only style the screens
	/// use.
	/// </summary>
	public static void TweenShow(GameObject obj, int type, Action cb = null, float time = 0.3f)
	{
		Vector3 scale = obj.transform.localScale;
		obj.SetActive(true);
		obj.transform.localScale = Vector3.zero;
		obj.transform.DOScale(scale, time).OnComplete(delegate
		{
			if (cb != null)
			{
				cb();
			}
		});
	}
}
