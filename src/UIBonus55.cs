/*
 * Runs a bonus popup with three chests, using the close and continue flow of the base popup.
 * OnEnter hides the open marker and continue button, builds each chest's state, sets up its spine,
 * refreshes its counter and clickability, and plays the open animation. After that animation it
 * shows the continue button and opens each chest not yet active, staggered by 0.1. OpenAnction
 * moves a chest to openP, plays its animation and, depending on the stored adtype, shows an ad,
 * spends jewels or does neither, then returns the chest home. Chest objects are named by 1-based
 * number, since that name builds the record key and is parsed back to a list index.
 */
using System.Collections.Generic;
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class UIBonus55 : UIBaseAni55
{
	public List<Transform> arrBaoXiang;

	/// <summary>
	/// Home local positions of the chests, in index order; filled by IntitData and used to move
	/// chests back.
	/// </summary>
	private List<Vector3> arrBaoXiangInitP;

	/// <summary>
	/// Per-chest state, built only in IntitData.
	/// </summary>
	private List<BtnStatu> arrStatu;

	public Transform baoXiangParent;

	public Transform btnContinue;

	/// <summary>
	/// Checked in the open callback to decide whether the continue button appears.
	/// </summary>
	private bool isShowContinue;

	public Transform openP;

	/// <summary>
	/// Count of chests whose state is active, recomputed by each RefreshAll.
	/// </summary>
	private int hasOpenCount;

	/// <summary>
	/// True while a chest's ad from ShowAd is pending; it keeps chests unclickable on a refresh and
	/// makes the continue button do nothing.
	/// </summary>
	private bool hasLookAd;

	/// <summary>
	/// A chest's state: active once it has been opened as often as its record allows.
	/// </summary>
	private class BtnStatu
	{
		public bool btnActive;

		public int cnt;

		public bool success;
	}

	private BtnStatu GetBtnStatu(Baoxiang data)
	{
		return new BtnStatu
		{
			btnActive = data.max > 0 && data.cnt >= data.max,
			cnt = data.cnt,
			success = data.success
		};
	}

	/// <summary>
	/// The continue button shows once the popup has opened.
	/// </summary>
	private void StartShowCountDown()
	{
		this.isShowContinue = true;
	}

	public override void OnEnter()
	{
		base.OnEnter();
		this.openP.gameObject.SetActive(false);
		this.btnContinue.gameObject.SetActive(false);
		this.isShowContinue = false;
		this.IntitData();
		this.RefreshAll();
		this.StartShowCountDown();
		base.OpenAni(delegate
		{
			// isShowContinue is set true by StartShowCountDown before OpenAni, so this holds
			// whenever the callback runs.
			if (this.isShowContinue)
			{
				ActionManager.UIinAnother.AddAction(0.3f, delegate
				{
					this.btnContinue.gameObject.SetActive(true);
				});
			}
			for (int i = 0; i < 3; i++)
			{
				if (!this.arrStatu[i].btnActive)
				{
					int index = i;
					// index * 100 / 1000f gives delays 0, 0.1 and 0.2 for indexes 0, 1 and 2;
					// index is a per-iteration copy so each closure opens its own chest.
					ActionManager.UIinAnother.AddAction(index * 100 / 1000f, delegate
					{
						this.OpenAnction(this.arrBaoXiang[index].gameObject);
					});
				}
			}
		});
	}

	private void IntitData()
	{
		// Loads the bonus box data before GetDataById reads it.
		Baoxiang.InitBonusBoxData(true);
		this.arrStatu = new List<BtnStatu>();
		this.arrBaoXiangInitP = new List<Vector3>();
		this.arrStatu.Add(this.GetBtnStatu(Baoxiang.GetDataById(1)));
		this.arrStatu.Add(this.GetBtnStatu(Baoxiang.GetDataById(2)));
		this.arrStatu.Add(this.GetBtnStatu(Baoxiang.GetDataById(3)));
		this.baoXiangParent.DestroyChildren();
		for (int i = 0; i < 3; i++)
		{
			int index = i;
			Baoxiang boxData = default(Baoxiang);
			// Each chest's saved record lives under a key ending in its 1-based number; hasData is
			// false when none is stored.
			bool hasData = FileHelper.Data<Baoxiang>("NoticeBaoXiangData" + (index + 1)).SureData(ref boxData);
			SkeletonGraphic baoXiangSp = this.arrBaoXiang[index].Find("spine").GetComponent<SkeletonGraphic>();
			Transform parent = this.arrBaoXiang[index];
			ActionManager.UIinAnother.AddActionThenFade(0, delegate
			{
				// The done image appears only if a saved record exists, this chest's count has
				// reached the saved max and the state is marked success; it fills to 1 over 1s and
				// sits behind the chest as first sibling.
				if (hasData && this.arrStatu[index].cnt >= boxData.max && this.arrStatu[index].success)
				{
					Image image = Creater.NewImageForneatDone.Creat(parent);
					image.sprite = ResManager.LoadSprite("Texture2d/neatbg", "neatbg");
					image.DOFillAmount(1f, 1f);
					image.transform.SetAsFirstSibling();
				}
				// Chests not yet active play the open animation and then loop icon_turn with no
				// mix; clearing targetGraphic stops the button tinting a graphic.
				string animation = (!this.arrStatu[index].btnActive) ? "sitouting_open" : "idle8";
				baoXiangSp.AnimationState.SetAnimation(0, animation, false);
				if (!this.arrStatu[index].btnActive)
				{
					this.arrBaoXiang[index].GetComponent<Button>().targetGraphic = null;
					baoXiangSp.AnimationState.AddAnimation(0, "icon_turn", true, 0f).MixDuration = 0f;
				}
			});
			this.arrBaoXiangInitP.Add(this.arrBaoXiang[index].localPosition);
		}
	}

	private void RefreshAll()
	{
		this.hasOpenCount = 0;
		for (int i = 0; i < 3; i++)
		{
			int index = i;
			Baoxiang data = default(Baoxiang);
			bool hasData = FileHelper.Data<Baoxiang>("NoticeBaoXiangData" + (index + 1)).SureData(ref data);
			// Shows the saved max, or ∞ when the chest has no saved record.
			this.arrBaoXiang[index].Find("conCnt/valuetxt").GetComponent<Text>().text = ((!hasData) ? "∞" : data.max.ToString());
			if (this.arrStatu[index].btnActive)
			{
				this.hasOpenCount++;
			}
			if (hasData)
			{
				// Chests with a saved record slide home in 0.1s, with the spine back at the
				// chest's origin.
				this.arrBaoXiang[index].DOLocalMove(this.arrBaoXiangInitP[index], 0.1f);
				this.arrBaoXiang[index].Find("spine").DOLocalMove(Vector3.zero, 0.1f);
			}
		}
		this.RefreshBtn(this.arrBaoXiang[0], this.arrStatu[0]);
		this.RefreshBtn(this.arrBaoXiang[1], this.arrStatu[1]);
		this.RefreshBtn(this.arrBaoXiang[2], this.arrStatu[2]);
	}

	private void OpenAnction(GameObject obj)
	{
		Baoxiang data = default(Baoxiang);
		bool hasData = FileHelper.Data<Baoxiang>("NoticeBaoXiangData" + obj.name).SureData(ref data);
		if (hasData)
		{
			// int.Parse(obj.name) - 1 maps chest "2" to index 1.
			this.arrBaoXiang[int.Parse(obj.name) - 1].Find("conCnt/noticeImg").gameObject.SetActive(false);
		}
		SkeletonGraphic baoXiangSp = obj.transform.Find("spine").GetComponent<SkeletonGraphic>();
		this.RefreshAll();
		// Kills the chest's running tweens first, RefreshAll's return move among them, so the move
		// to openP does not compete with a return move.
		obj.transform.DOKill(false);
		obj.transform.DOLocalMove(this.openP.localPosition, 0.1f);
		ActionManager.UIinAnother.AddAction(0.05f, delegate
		{
			baoXiangSp.AnimationState.SetAnimation(0, "animation", true);
		});
		// With all three chests active, the chest only moves and animates; no ad or purchase
		// follows.
		if (this.hasOpenCount != 3)
		{
			// adtype 2 shows an ad and sets hasLookAd until a callback runs; the first callback
			// returns the chest home over 0.5s with idle8 and then a looping icon_turn, and the
			// second stops other background music and resumes the game scene.
			if (data.adtype == 2)
			{
				ActionManager.UIinAnother.AddAction(0.1f, delegate
				{
					this.hasLookAd = true;
					UISystem.Instance.adTipCtrl.ShowAd(AdT.Baoxiang, obj.name, delegate
					{
						this.hasLookAd = false;
						this.RefreshAll();
						obj.transform.DOKill(false);
						obj.transform.DOLocalMove(this.arrBaoXiangInitP[int.Parse(obj.name) - 1], 0.5f);
						obj.transform.Find("spine").DOLocalMove(Vector3.zero, 0.5f);
						baoXiangSp.AnimationState.AddAnimation(0, "idle8", false, 0f);
						obj.GetComponent<Button>().targetGraphic = null;
						baoXiangSp.AnimationState.AddAnimation(0, "icon_turn", true, 0f).MixDuration = 0f;
					}, delegate
					{
						this.hasLookAd = false;
						AudioHelper.StopOtherBackMusic(false);
						SingletonForMono<PlayGameScene>.Instance.Resume();
					});
				});
			}
			else if (data.adtype >= 3)
			{
				// adtype 3 or higher goes through Ad.PlayAd with the record's jewel value; its
				// callback returns the chest the same way.
				ActionManager.UIinAnother.AddAction(0.1f, delegate
				{
					Ad.PlayAd(AdOptType.Jewel, "抽钻石", data.jewel, delegate
					{
						this.RefreshAll();
						obj.transform.DOKill(false);
						obj.transform.DOLocalMove(this.arrBaoXiangInitP[int.Parse(obj.name) - 1], 0.5f);
						obj.transform.Find("spine").DOLocalMove(Vector3.zero, 0.5f);
						baoXiangSp.AnimationState.AddAnimation(0, "idle8", false, 0f);
						obj.GetComponent<Button>().targetGraphic = null;
						baoXiangSp.AnimationState.AddAnimation(0, "icon_turn", true, 0f).MixDuration = 0f;
					}, null, null, false);
				});
			}
			else
			{
				// Any other adtype goes through Ad.NoAdPlay, whose callback also returns the chest
				// home.
				ActionManager.UIinAnother.AddAction(0.1f, delegate
				{
					Ad.NoAdPlay(AdOptType.@base, "", delegate
					{
						this.RefreshAll();
						obj.transform.DOKill(false);
						obj.transform.DOLocalMove(this.arrBaoXiangInitP[int.Parse(obj.name) - 1], 0.5f);
						obj.transform.Find("spine").DOLocalMove(Vector3.zero, 0.5f);
						baoXiangSp.AnimationState.AddAnimation(0, "idle8", false, 0f);
						obj.GetComponent<Button>().targetGraphic = null;
						baoXiangSp.AnimationState.AddAnimation(0, "icon_turn", true, 0f).MixDuration = 0f;
					});
				});
			}
		}
	}

	private void RefreshBtn(Transform baoXiang, BtnStatu btnStatu)
	{
		// A chest image stops taking clicks once it is active or while a chest ad is pending.
		baoXiang.GetComponent<Image>().raycastTarget = (!btnStatu.btnActive && !this.hasLookAd);
	}

	protected override void MyClick(string btnTag, GameObject obj)
	{
		base.MyClick(btnTag, obj);
		switch (btnTag)
		{
		case "close":
			// Clears queued UIinAnother actions, such as staggered chest opens, before closing and
			// pushing the frame.
			ActionManager.UIinAnother.DeletAllMyAction();
			this.CloseAni(delegate
			{
				FrameManager.Push(this.frame);
			});
			break;
		case "continue":
			if (!this.hasLookAd)
			{
				ActionManager.UIinAnother.DeletAllMyAction();
				// Plays a bonus ad with value 50, then closes; UISpin is added when
				// ad_way_count_max is non-negative and above nowcount, so max 3 with nowcount 2
				// adds it and nowcount 3 does not.
				Ad.PlayAd(AdOptType.Bonus, "奖励UI继续获得", 50, delegate
				{
					this.CloseAni(delegate
					{
						if (Choice.Data.ad_way_count_max >= 0 && Choice.Data.ad_way_count_max > Choice.Data.nowcount)
						{
							UISystem.Instance.Add(typeof(UISpin));
						}
						FrameManager.Push(this.frame);
					});
				}, null, null, false);
			}
			break;
		case "box1":
			// box1, box2 and box3 map to chest indexes 0, 1 and 2.
			this.OpenAnction(this.arrBaoXiang[0].gameObject);
			break;
		case "box2":
			this.OpenAnction(this.arrBaoXiang[1].gameObject);
			break;
		case "box3":
			this.OpenAnction(this.arrBaoXiang[2].gameObject);
			break;
		}
	}
}
