/*
 * Plays the open and close animations of a popup with a content panel, a title, two buttons and a
 * darkening mask. OpenAni returns without animating, and without calling cb, when
 * GuideManager.CheckGuide(false) is true; otherwise it runs base.Start and then _OpenAni. _OpenAni
 * fills arrList with the title and both buttons, and _CloseAni fades that same list out, so a
 * close relies on an earlier open. Both methods run the caller's callback when the mask tween
 * ends.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIBaseAni55 : UIBase
{
	public Transform content;

	public Transform title;

	public Image mask;

	public Transform doubleBtn;

	public Transform nothanksBtn;

	public GameObject liZi;

	public List<GameObject> arrList;

	public override void OnEnter()
	{
		// Entering clears the wheel-month activity's IsOpenUI flag.
		Activity_WheelMonthData.instance.IsOpenUI = false;
	}

	public virtual void OpenAni(Action cb = null)
	{
		if (GuideManager.CheckGuide(false))
		{
			return;
		}
		base.Start();
		this._OpenAni(content, title, mask, doubleBtn, nothanksBtn, delegate()
		{
			if (cb != null)
			{
				cb();
			}
		});
	}

	public virtual void CloseAni(Action cb = null)
	{
		if (cb == null)
		{
			cb = delegate()
			{
				// Without a caller callback, closing removes this UI by its runtime type name and
				// calls SetMianBanState with the current gift id.
				UISystem.Instance.ClostUI(base.GetType().Name, false);
				UISystem.Instance.liuChu_Details.SetMianBanState(true, UISystem.Instance.liuChu_Details.currGiftId);
			};
		}
		this._CloseAni(content, title, mask, doubleBtn, nothanksBtn, cb);
	}

	private void _OpenAni(Transform content, Transform title, Image mask, Transform doubleBtn, Transform nothanksBtn, Action action)
	{
		if (content != null)
		{
			content.SetScale(0.6f);
			// Puts the particle canvas five sorting steps above this popup's canvas, so the effect
			// draws over it.
			this.liZi.GetComponent<Canvas>().sortingOrder = GetComponent<Canvas>().sortingOrder + 5;
			this.liZi.GetComponent<Animator>().Play("fullscreenLIzi", 0, 0f);
			// Overshoots from 0.6 to 1.15 in 0.1s, then settles to 1 in a second 0.1s tween, so
			// the pop takes 0.2s.
			content.DOScale(1.15f, 0.1f).SetEase(Ease.InOutQuad).OnComplete(delegate()
			{
				content.DOScale(1f, 0.1f).SetEase(Ease.InOutQuad);
			});
		}
		this.arrList = new List<GameObject>
		{
			title.gameObject,
			doubleBtn.gameObject,
			nothanksBtn.gameObject
		};
		foreach (GameObject item in this.arrList)
		{
			item.SetAlpha(0f);
			DOTween.To(() => item.GetAlpha(), delegate(float x)
			{
				item.SetAlpha(x);
			}, 1f, 0.3f);
		}
		// The mask is made transparent at once; the tween's getter returns the fixed colorStart,
		// so alpha runs from 0 to 0.9 over 0.5s.
		mask.color = new Color(0f, 0f, 0f, 0f);
		Color colorStart = new Color(0f, 0f, 0f, 0f);
		Color colorEnd = new Color(0f, 0f, 0f, 0.9f);
		DOTween.To(() => colorStart, delegate(Color x)
		{
			mask.color = x;
		}, colorEnd, 0.5f).OnComplete(delegate()
		{
			if (action != null)
			{
				action();
			}
		});
	}

	private void _CloseAni(Transform content, Transform title, Image mask, Transform doubleBtn, Transform nothanksBtn, Action action)
	{
		foreach (GameObject item in this.arrList)
		{
			DOTween.To(() => item.GetAlpha(), delegate(float x)
			{
				item.SetAlpha(x);
			}, 0f, 0.2f).OnComplete(delegate()
			{
				// Each item's alpha is set back to 1 after it fades to 0.
				item.SetAlpha(1f);
			});
		}
		if (content != null)
		{
			content.DOScale(0.95f, 0.15f).SetEase(Ease.InOutQuad);
		}
		Color colorStart = new Color(0f, 0f, 0f, 0.9f);
		Color colorEnd = new Color(0f, 0f, 0f, 0f);
		DOTween.To(() => colorStart, delegate(Color x)
		{
			mask.color = x;
		}, colorEnd, 0.3f).OnComplete(delegate()
		{
			// Sets the final transparent color before running the callback.
			mask.color = colorEnd;
			if (action != null)
			{
				action();
			}
		});
	}
}
