/*
 * Runs the top bar of the game screen. OnEnter calls RefreshWz and ShowBtnAni, writes the coin and
 * diamond counts from PlayerProxy into the texts, and plays the open sound. OnStartGame slides the
 * top node to x 0 after a 1.5 second delay.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public partial class UIGameTop55 : UIBase
{
	public string url;

	public Text jinBi;

	public Text zuanShi;

	public Transform zuanShiNode;

	public Transform jinBiNode;

	public Transform cardNode;

	public Transform topNode;

	public List<Transform> arrBtnAni;

	private int aniIndex;

	public Transform btnZuanSi;

	public List<Image> arrImages;

	public string[] arrImgUrl;

	public override void OnEnter()
	{
		this.RefreshWz();
		this.RefreshJinBi();
		this.ShowBtnAni();
		AudioControl.Instance().PlaySfx("open");
	}

	public void OnStartGame()
	{
		this.topNode.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0f, this.topNode.GetComponent<RectTransform>().anchoredPosition.y), 1f, false).SetDelay(1.5f);
	}

	public void RefreshJinBi()
	{
		this.jinBi.text = PlayerProxy.GetCoin().ToString();
		this.zuanShi.text = PlayerProxy.GetDiamond().ToString();
	}

	public void ShowGift()
	{
		UIManager instance = UIManager.GetInstance();
		// The Gift UI must be a UIGift55. Its gift opens only while the bird's anchored y is not
		// exactly 0.
		if (!((UIGift55)instance.GetUI("Gift")).niaoSpine.GetComponent<RectTransform>().anchoredPosition.y.Equals(0f))
		{
			((UIGift55)instance.GetUI("Gift")).OnPointerEnterGift();
		}
	}
}
