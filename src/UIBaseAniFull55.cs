/*
 * Plays open and close animations for a full-screen popup by scaling one content node and driving
 * a CanvasGroup's alpha. The steps are timed actions queued on ActionManager.UIinAnother, not
 * chained tweens. Opening starts at scale 0.6 and hidden, pops to 1.2 and shows at 0.05, settles
 * to 1 at 0.16 and calls back at 0.2. Closing shrinks to 0.95 at 0.05, to 0.6 with a 0.1 fade at
 * 0.14, and calls back at 0.26. A null content node runs the callback at once.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIBaseAniFull55 : UIBase
{
	public Transform content;

	public override void OnEnter()
	{
		Activity_WheelMonthData.instance.IsOpenUI = false;
	}

	public virtual void OpenAni(Action cb = null)
	{
		// While CheckGuide(false) is true nothing animates and cb is not called.
		if (GuideManager.CheckGuide(false))
		{
			return;
		}
		base.Start();
		this._OpenAni(this.content, delegate()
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
				// The default close callback removes this UI by its runtime type name.
				UISystem.Instance.ClostUI(base.GetType().Name, false);
			};
		}
		this._CloseAni(this.content, cb);
	}

	private void _OpenAni(Transform anctionNode, Action action)
	{
		if (anctionNode != null)
		{
			anctionNode.SetScale(0.6f);
			// Reuses the node's CanvasGroup or adds one, so one alpha value hides or shows the
			// whole subtree.
			CanvasGroup canvasGroupCom = anctionNode.gameObject.GetComponent<CanvasGroup>() ?? anctionNode.gameObject.AddComponent<CanvasGroup>();
			canvasGroupCom.alpha = 0f;
			ActionManager.UIinAnother.AddAction(0.05f, delegate
			{
				anctionNode.DOScale(1.2f, 0.1f);
				canvasGroupCom.alpha = 1f;
			});
			// 0.16 falls just after the 0.05 start plus the 0.1 pop to 1.2.
			ActionManager.UIinAnother.AddAction(0.16f, delegate
			{
				anctionNode.DOScale(1f, 0.1f);
			});
			ActionManager.UIinAnother.AddAction(0.2f, delegate
			{
				if (action != null)
				{
					action();
				}
			});
		}
		else if (action != null)
		{
			action();
		}
	}

	private void _CloseAni(Transform anctionNode, Action action)
	{
		if (anctionNode != null)
		{
			CanvasGroup canvasGroupCom = anctionNode.gameObject.GetComponent<CanvasGroup>() ?? anctionNode.gameObject.AddComponent<CanvasGroup>();
			ActionManager.UIinAnother.AddAction(0.05f, delegate
			{
				anctionNode.DOScale(0.95f, 0.05f);
			});
			ActionManager.UIinAnother.AddAction(0.14f, delegate
			{
				anctionNode.DOScale(0.6f, 0.1f);
				DOTween.To(() => canvasGroupCom.alpha, delegate(float x)
				{
					canvasGroupCom.alpha = x;
				}, 0f, 0.1f);
			});
			ActionManager.UIinAnother.AddAction(0.26f, delegate
			{
				if (action != null)
				{
					action();
				}
			});
		}
		else if (action != null)
		{
			action();
		}
	}
}
