using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gift pop-up holding the niao spine and its path from startP to endP.
/// </summary>
public class UIGift55 : UIBase
{
	public Transform startP;

	public Transform endP;

	public SkeletonGraphic niaoSpine;

	public Transform niaoNode;

	private Sequence mySequence;

	public override void OnEnter()
	{
		// Plays the guide sound each time the pop-up opens.
		AudioControl.Instance().PlaySfx("guide");
	}

	/// <summary>
	/// The bird flies to its end point, then the gift opens.
	/// </summary>
	public void OnPointerEnterGift()
	{
		niaoNode.DOLocalMove(endP.localPosition, 0.5f).OnComplete(delegate
		{
			UIManager.GetInstance().ShowUI("Gift2");
		});
	}
}
