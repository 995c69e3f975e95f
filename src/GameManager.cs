using System;
using DG.Tweening;
using UnityEngine;

public static class GameManager
{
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
