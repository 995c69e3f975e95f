using System;
using UnityEngine;
using UnityEngine.UI;

public partial class UIGameTop55
{
	/// <summary>
	/// The bar's art comes from the role's top folder.
	/// </summary>
	public void RefreshWz()
	{
		this.url = base.GetRoleBaseUrl() + "mc/top/";
		this.RefreshCurrentHp();
	}

	/// <summary>
	/// Each image takes its art for the current level: its name, then level % 3.
	/// </summary>
	public void RefreshCurrentHp()
	{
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
