/*
 * Drives the in-game panel. OnEnter stores this object in the static Instance, refreshes the level
 * labels, themed images and menu button, triggers guide 5 and shows the skip button from level 3
 * on. RefreshWz reads the level's entry from guoguan.json, picks a theme from the level modulo 3,
 * passes it to GameController and swaps sprites on the named images. OnOneMianOver pays the reward
 * and refreshes the labels and images. On the first call per visit it also slides in the skip
 * button and pops the three stars. OnExit clears those once-only flags.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;
using Spine.Unity;
using Spine;


public class UIGame55 : UIBase
{
	public LocalizationText level;

	public LocalizationText levelNext;

	public GameObject menuBtn;

	public GameObject liHua;

	public ParticleSystem firework;

	private bool hasPaintStar;

	public RectTransform skipBtn;

	public GameObject guide;

	public Transform topNode;

	private Vector2 skipBtnInitX;

	private bool hasShowSkip;

	public string url;

	public List<Image> arrImages;

	public string[] arrImgUrl;

	/// <summary>
	/// OnEnter sets this before calling RefreshWz, which routes its sprite swaps through it.
	/// </summary>
	public static UIGame55 Instance;

	public override void OnEnter()
	{
		Instance = this;
		this.ShowChild(0);
		this.RefreshLevel();
		this.RefreshWz();
		this.ShowMenuBtn();
		// The zero-length tween runs the guide trigger from its completion callback instead of
		// inline.
		base.transform.DOScale(Vector3.one, 0f).OnComplete(delegate
		{
			GuidProxy.TriggerGuide(5u, null, 0);
		});
		PlayerProxy.OnMoneyChange();
		if(GameController.GetInstance().PlayData.level >= 3){
			this.ShowSkip();
		}
	}

	public override void OnExit()
	{
		// Clearing these lets the skip slide-in and the star animation play again on the next
		// visit.
		this.hasPaintStar = false;
		this.hasShowSkip = false;
	}

	public void RefreshWz()
	{
		this.url = base.GetRoleBaseUrl() + "mc/guoguan/";
		var json = ConfigManager.Load("guoguan.json",true );
		GameController controller = GameController.GetInstance();
		// The level indexes the deserialized list directly, so the list must have more than level
		// entries or the indexer throws.
		LGuanKaDes des = JsonConvert.DeserializeObject<List<LGuanKaDes>>(json)[controller.PlayData.level];
		int currentTheme = des.zhuti;
		int dayOffset = 1;
		int day = Util.GetDay();
		// For level 5, levelCycle is 2, which takes the branch below.
		int levelCycle = controller.PlayData.level % 3;
		if (controller.PlayData.level % 3 != 1)
		{
			// dayOffset ends as 1 on even days and stays 1 on odd days, so the day has no effect here.
			if (day % 2 == 0)
			{
				dayOffset = 2;
				dayOffset--;
			}
			// Level 5 gives (2 - 1) * 2 + 1 = 3. When level % 3 is 1, des.zhuti is kept.
			currentTheme = (levelCycle - 1) * 2 + dayOffset;
		}
		// The top bar's HP display is refreshed before the new theme is applied.
		UIManager.GetInstance().GetUI<UIGameTop55>().RefreshCurrentHp();
		GameController.GetInstance().RefreshTheme(currentTheme);
		
		foreach (Image image in arrImages){
			GameObject imageObject = image.gameObject;
            if(imageObject.name == "img_wz"){
			// The path uses level % 3, so level 5 loads bg/IMG_WZ_2. img_wz2 uses day + 1 instead.
			UIGame55.Instance.RepimgSprite(base.LoadAsset<Sprite>(this.url + "bg/IMG_WZ_" + (controller.PlayData.level % 3)), imageObject);
			}else if(imageObject.name == "img_wz2"){
				UIGame55.Instance.RepimgSprite(base.LoadAsset<Sprite>(this.url + "bg/IMG_WZ_" + (day+1)), imageObject);
			}else if(imageObject.name == "img_wz3")
			{
				if (controller.PlayData.level % 3 != 1)
				{
					if (day % 2 == 0){
						UIGame55.Instance.RepimgSprite(base.LoadAsset<Sprite>(this.url + "bg/IMG_WZ_" + 0), imageObject);
					}else{
						UIGame55.Instance.RepimgSprite(base.LoadAsset<Sprite>(this.url + "bg/IMG_WZ_" + 0), imageObject);
					}	
				}else
				{
					// When level % 3 is 1, img_wz3 gets no sprite and is hidden.
					imageObject.SetActive(false);
				}

			}else if(imageObject.name == "img_wz4" && controller.PlayData.level % 3 != 1)
			{
				UIGame55.Instance.RepimgSprite(base.LoadAsset<Sprite>(this.url + "bg/IMG_WZ_" + 3), imageObject);				
			}
			
		}    
	}

	public void RepimgSprite(Sprite sprite, GameObject obj)
	{
		// obj must carry an Image component.
		obj.GetComponent<Image>().sprite = sprite;
	}

	public void OnHuaKuaiMove()
	{
		// Slides the panel to x = -2704 over one second, keeping y. On arrival it plays the win
		// sound and resets allStarNum.
		base.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-2704f, base.GetComponent<RectTransform>().anchoredPosition.y), 1f, false).OnComplete(delegate
		{
			AudioControl.Instance().PlaySfx("win");
			GameController.GetInstance().allStarNum = 0;
		});
	}

	public void ShowSkip()
	{
		// The call has no guard, so OnEnter and OnOneMianOver can both start this half-second
		// slide to x 0.
		this.skipBtn.DOAnchorPosX(0f, 0.5f, false);
	}

	public void RefreshLevel()
	{
		// Each label writes into the first key for the current language, so level 4 shows 4 and 5.
		this.level.LocalizeModule.KeysForLanguage(LocalizationManager.GetCurrentLanguage())[0].OriginalText = GameController.GetInstance().PlayData.level.ToString();
		this.levelNext.LocalizeModule.KeysForLanguage(LocalizationManager.GetCurrentLanguage())[0].OriginalText = (GameController.GetInstance().PlayData.level + 1).ToString();
	}

	public void OnOneMianOver()
	{
		GameController.GetInstance().GainMoney(2, 2);
		this.RefreshLevel();
		// This check uses the level read after the money gain, so level 3 opens jilu.json and
		// level 2 opens shuaxin.json.
		if (GameController.GetInstance().PlayData.level == 3)
		{
			NetController.GetInstance().OpenConfig("jilu.json", true, null, false);
		}
		else if (GameController.GetInstance().PlayData.level == 2)
		{
			NetController.GetInstance().OpenConfig("shuaxin.json", true, null, false);
		}
		this.RefreshWz();
		if (!this.hasShowSkip)
		{
			this.hasShowSkip = true;
			this.ShowSkip();
		}
		if (!this.hasPaintStar)
		{
			this.hasPaintStar = true;
			// topNode must hold star0 to star2, each with a starOn child. Each starOn starts at
			// scale 2 and shrinks to 1 over 0.5 seconds, after delays of 0.2, 0.4 and 0.6 seconds.
			for (int i = 0; i != 3; i++)
			{
				GameObject star = this.topNode.Find("star" + i + "/starOn").gameObject;
				star.SetActive(true);
				star.transform.localScale = new Vector3(2f, 2f, 2f);
				star.transform.DOScale(1f, 0.5f).SetDelay((1 + i) * 0.2f);
			}
		}
	}

	public void OnVictory()
	{
		UIWin55 ui = UIManager.GetInstance().GetUI<UIWin55>();
		// x = (1 + currentSceneIndex) / 6, so scene index 2 gives 0.5.
		ui.winChara555.GetComponent<RectTransform>().anchoredPosition = new Vector2((1 + GameManager.gameData.currentSceneIndex) / 6f, 0f);
		UIManager.GetInstance().ShowUI(ui.Tag);
		this.firework.gameObject.SetActive(true);
		this.firework.gameObject.transform.position = new Vector3(-100f, 0f, 0f);
	}

	public void ShowMenuBtn()
	{
		// Level 1 shows liHua in place of the menu button.
		if (GameController.GetInstance().PlayData.level == 1)
		{
			this.menuBtn.SetActive(false);
			this.liHua.SetActive(true);
		}
		else
		{
			this.menuBtn.SetActive(true);
			this.liHua.SetActive(false);
		}
	}

	protected override void MyClick(string btnTag, GameObject obj)
	{
		switch(btnTag){
			case "skipBtn":
				// The level is raised before OnGameOverNext runs, then every UI closes and Game
				// reopens.
				GameController.GetInstance().PlayData.level++;
				GameController.GetInstance().OnGameOverNext();
				UIManager.GetInstance().CloseAll(null);
				UIManager.GetInstance().ShowUI("Game");
				return;
			case "ClosenMenunBtn":
				UIManager.GetInstance().CloseUI(this.Tag);
				UIManager.GetInstance().ShowUI("Menu");
				UIManager.GetInstance().RefreshUI(string.Empty);
				NetController.GetInstance().OpenConfig("guoguan.json", true, null, false);
				return;
			case "btnClaimNormal":
				// The reason string carries the level label's content, for example "level-4".
				PlayerProxy.AddMoney(13, 1, "level-" + this.level.Content, TDConstant.CURRENCY_TYPE.JINBI);
				UIManager.GetInstance().ShowUI("Game2");
				TTTrackerProxy.TrackEvent("game.leave", "showInsert.end");
				TTTrackerProxy.TTFlush();
				return;
		}
	}
}
