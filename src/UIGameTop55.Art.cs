using System;
using UnityEngine;
using UnityEngine.UI;

public partial class UIGameTop55
{
	/// <summary>
	/// The bar's art for the current level.
	/// </summary>
	public void RefreshWz()
	{
		this.RefreshCurrentHp();
	}

	/// <summary>
	/// Each image takes its art for the current level from the role's top folder: its name, then
	/// level % 3.
	/// </summary>
	public void RefreshCurrentHp()
	{
		this.url = base.GetRoleBaseUrl() + "mc/top/";
		int level = GameController.GetInstance().PlayData.level;
		for (int i = 0; i < this.arrImages.Count; i++)
		{
			this.arrImages[i].sprite = base.LoadAsset<Sprite>(this.url + this.arrImgUrl[i] + (level % 3));
		}
	}

	/// <summary>
	/// The buttons pop in one after another.
	/// </summary>
	public void ShowBtnAni()
	{
		this.aniIndex = 0;
		Action showNext = null;
		showNext = delegate
		{
			if (this.aniIndex < this.arrBtnAni.Count)
			{
				GameManager.TweenShow(this.arrBtnAni[this.aniIndex++].gameObject, 0, showNext, 0.3f);
			}
		};
		showNext();
	}
}
