/*
 * Holds references for the second gift panel: chest animation, reward text, nodes and both claim
 * buttons.
 */
using DarkTonic.MasterAudio;
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class UIGift255 : UIBaseAni55
{
	public Text willGetText;

	public SkeletonGraphic baoXiang;

	public Transform zuanShiP;

	public Transform countNode;

	private float willGet;

	public GameObject btnAdClaim;

	public GameObject btnClaim;
}
