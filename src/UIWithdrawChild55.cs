/*
 * Shows one exchange item and its orders. Refresh binds a SkinExchange, starts the icon download,
 * writes name, price and progress into both the plain and _LV views and redraws the orders. The
 * page hands over the original order nodes through SetOrderNodes, which keys each one to a colour
 * and start time. HidOrderNodes hides them and clears that map, after which no order is drawn and
 * both ad buttons take their fallback branch. The ask button pays out by the first colour list
 * with an active object, then plays an ad.
 */
using GameConst;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MachineGame;
using DateTime = System.DateTime;
using TimeSpan = System.TimeSpan;

public class UIWithdrawChild55 : UIBase {
	private readonly string url = NetAddress.Url("order/addNum");
	private readonly string tiXianUrl;

	public LocalizationText gameName;
	public Image coinBig;
	public Text changeCount;
	public Text needDiamond;
	public Image progressImg;
	public Text progressText;
	public LocalizationText gameName_LV;
	public Image coinBig_LV;
	public Text changeCount_LV;
	public Text needDiamond_LV;
	public Image progressImg_LV;
	public Text progressText_LV;
	public GameObject tiXianNode_LV;
	public LocalizationText willGet;
	public Text costCoin;
	public LocalizationText willGet2;
	public Text costCoin2;
	public Transform content;
	public List<GameObject> arrGray;
	public List<GameObject> arrRed;
	public List<GameObject> arrYellow;
	public List<GameObject> arrGreen;
	private Dictionary<GameObject, OrderData> dicObjOrderData;
	private SkinExchange data;
	private bool hasOpenDelay;

	public void Refresh(SkinExchange data) {
		this.data = data;
		Refresh();
	}
	/// <summary>
	/// Reuses the entry from the last Refresh(data), which must have run first.
	/// </summary>
	public void RefreshAll() {
		Refresh();
	}

	private void Refresh() {
		gameName.Key = " ";
		gameName_LV.Key = " ";
		coinBig.gameObject.SetActive(false);
		coinBig_LV.gameObject.SetActive(false);
		// A cash entry stops the item's earlier coroutines before this call starts its own.
		if (data.data.isCash == 1) { StopAllCoroutines(); }
		StartCoroutine(AllTexture.GetTextureToWeb(data.data.smallCoinIcon, (text) => {
			coinBig.sprite = text.CreatSprite();
			coinBig_LV.sprite = text.CreatSprite();
			coinBig.gameObject.SetActive(true);
			coinBig_LV.gameObject.SetActive(true);

			// Layouts are rebuilt only after the icon is set, and not at all if any of these three
			// is null.
			if (gameName == null) { return; }
			if (gameName_LV == null) { return; }
			if (content == null) { return; }

			LayoutRebuilder.ForceRebuildLayoutImmediate(gameName.GetComponent<RectTransform>());
			LayoutRebuilder.ForceRebuildLayoutImmediate(gameName_LV.GetComponent<RectTransform>());
			LayoutRebuilder.ForceRebuildLayoutImmediate(content.GetComponent<RectTransform>());
		}));

		// The languages list must have an entry at the current language id.
		gameName.Key = data.data.languages[UIData.getLanguagesId()];
		gameName_LV.Key = gameName.Key;
		changeCount.text = data.data.changeCount;
		changeCount_LV.text = changeCount.text;
		needDiamond.text = data.data.priceStr;
		needDiamond_LV.text = data.data.priceStr;
		// Progress over bar: 250 of 1000 fills a quarter; a bar of 0 gives an infinite or NaN
		// fill.
		progressImg.fillAmount = UIData.saveData.GetDrawBar(data.data.barId) / (float)data.data.bar;
		progressImg_LV.fillAmount = progressImg.fillAmount;

		// The same ratio as a percent: two thirds gives 66.67% here and 67% in the _LV text.
		double percent1 = (UIData.saveData.GetDrawBar(data.data.barId) / (float)data.data.bar) * 100.0d;
		string percentStr1 = percent1.ToString("F2");
		double percent2 = (UIData.saveData.GetDrawBar(data.data.barId) / (float)data.data.bar) * 100.0d;
		string percentStr2 = percent2.ToString("F0");

		progressText.text = percentStr1 + "%";
		progressText_LV.text = percentStr2 + "%";
		// Only cash items show the _LV cash node, and its texts are set when the wait coroutine
		// calls back.
		if (data.data.isCash == 1) {
			tiXianNode_LV.SetActive(true);
			StartCoroutine(UIData.saveData.DelayWaitOpenTiXian(() => {
				willGet.Key = " ";
				costCoin.text = "10000000";
			}));
		} else {
			tiXianNode_LV.SetActive(false);
		}
		RefreshOrede();
    }

	/// <summary>
	/// The item's order nodes, each with its order: the j-th is of the j-th colour (yellow, green,
	/// red, gray), like the copy the page made of it, and starts now.
	/// </summary>
	public void SetOrderNodes(List<GameObject> orderNodes) {
		// startTime is local time in whole seconds; nodes past the fourth get no order, and each
		// call replaces the earlier map.
		OrderEnum[] states = { OrderEnum.yellow, OrderEnum.green, OrderEnum.red, OrderEnum.gray };
		dicObjOrderData = new Dictionary<GameObject, OrderData>();
		for (int j = 0; j < orderNodes.Count && j < states.Length; j++) {
			dicObjOrderData[orderNodes[j]] = new OrderData { state = states[j], startTime = DateTime.Now.Ticks / TimeSpan.TicksPerSecond };
		}
	}

	/// <summary>
	/// Hides the item's orders, the nodes and the page's copies of them, and forgets them.
	/// </summary>
	public void HidOrderNodes() {
		// Direct children named OrderNode are both the originals and the page's copies, which were
		// given that name.
		foreach (Transform one in transform) {
			if (one.name == "OrderNode") { one.gameObject.SetActive(false); }
		}
		dicObjOrderData = null;
	}

	public void RefreshOrede() {
		if (dicObjOrderData == null) { return; }
		foreach (GameObject key in dicObjOrderData.Keys) {
			RefreshOrderNode(key, dicObjOrderData[key]);
		}
	}
	
	private GameObject GetChildOne(List<GameObject> list) {
		for (int i = 0; i < list.Count; i++) {
			GameObject one = list[i];
			if (!one.activeSelf) { return one; }
		}
		return null;
	}

	private void HidList(List<GameObject> list) {
		for (int i = 0; i < list.Count; i++) {
			GameObject one = list[i];
			if (!one.activeSelf) { continue; }
			one.SetActive(false);
		}
	}

	private void RefreshOrderNode(GameObject orderNode, OrderData orderData) {
		OrderTime orderTime = orderData.OrderTime;
		// Both texts sit under OrederRed in the node; a missing path makes GetComponent throw
		// NullReferenceException.
		Text textKaiJiang = orderNode.transform.Find("OrederRed/Der/DerTitle/Kaijiang").GetComponent<Text>();
		Text textTime = orderNode.transform.Find("OrederRed/Der/DerTimer/count").GetComponent<Text>();

		long secTime = (long)orderTime.SecTime;
		TimeSpan startTime = new TimeSpan(secTime * TimeSpan.TicksPerSecond);
		TimeSpan endTime = new TimeSpan(DateTime.Now.Ticks);
		// Distance between SecTime, read as seconds, and now, either way: 100 seconds apart gives
		// 0 days, 0 hours, 1 minute, 40 seconds, shown as Minutes:0:1:40.
		TimeSpan outTime = endTime.Subtract(startTime).Duration();
		long resultDay = outTime.Days;
		long resultHour = outTime.Hours;
		long resultMin = outTime.Minutes;
		long resultSec = outTime.Seconds;
		// Tens digit of SecTime: 1234 gives 3, so the second set of marks is used.
		long resultDec = (secTime / 10) % 10;
		if (resultDay > 0) {
			textTime.text = "Hours:" + resultDay + ":" + resultHour + ":" + resultMin + ":" + resultSec;
		} else {
			textTime.text = "Minutes:" + resultHour + ":" + resultMin + ":" + resultSec;
		}
		if (resultDec >= 5) {
			// A mark is written only when the state equals one of the four OrderItemData values;
			// otherwise the text is left as it was.
			if (orderData.state == OrderItemData.redY1) {
				textKaiJiang.text = "d";
			} else if (orderData.state == OrderItemData.redY) {
				textKaiJiang.text = "x";
			} else if (orderData.state == OrderItemData.redN) {
				textKaiJiang.text = "m";
			} else if (orderData.state == OrderItemData.redZ) {
				textKaiJiang.text = "c";
			}
		} else {
			if (orderData.state == OrderItemData.redY1) {
				textKaiJiang.text = "à";
			} else if (orderData.state == OrderItemData.redY) {
				textKaiJiang.text = "â";
			} else if (orderData.state == OrderItemData.redN) {
				textKaiJiang.text = "á";
			} else if (orderData.state == OrderItemData.redZ) {
				textKaiJiang.text = "ă";
			}
		}
		// resultSec is the seconds part, 0 to 59, so these checks recur every minute. At 3 seconds
		// red and yellow hide and the timer blanks, then boom shows and green and gray hide too;
		// from 5 to 29 red stays.
		if (resultSec < 5) { HidList(arrRed); }
		if (secTime <= 0 || resultSec < 5) {
			textTime.text = " ";
			HidList(arrYellow);
		}
		if (resultSec < 30) {
			orderNode.transform.Find("boom").gameObject.SetActive(true);
			HidList(arrYellow);
			HidList(arrGreen);
			HidList(arrGray);
		}
	}
	
	protected override void MyClick(string btnTag, GameObject obj) {
		base.MyClick(btnTag, obj);
		UIData.PlayAdBtnSound();
		if (btnTag == "btnQinQiu") {
			if (hasOpenDelay) { UIData.ToastStrTip(GTextConst.timeTooFast); return; }

			StartCoroutine(UIData.saveData.DelayWaitHaveAskOrder(() => {
				// The first colour list with an active object, checked yellow, green, red, gray,
				// picks the randCoin amount; if none is active nothing is paid but the ad still
				// plays.
				if (dicObjOrderData != null) {
					string order = "001";
					if (arrYellow.Exists((p) => p.activeSelf)) {
						long toCoin = data.data.randCoin["yellow"];
						// Amounts at or above LongDef.GuanLiAtFrom55 pass the order string through
						// UIData.ProcessAdOrder before the ad.
						if (toCoin >= LongDef.GuanLiAtFrom55) {
							order = UIData.ProcessAdOrder(order);
						}
						// Progress moves by the same amount through RobotUtils.AddDrawBar with bar
						// + 1, the amount is added as cash, and DataInst.SaveData stores both.
						long oldBar = UIData.saveData.GetDrawBar(data.data.barId);
						long newBar = RobotUtils.AddDrawBar(oldBar, toCoin, data.data.bar + 1);
						UIData.saveData.TrySetDrawBar(data.data.barId, newBar);
						UIData.saveData.AddCash(toCoin);
						DataInst.SaveData();
					} else if (arrGreen.Exists((p) => p.activeSelf)) {
						long toCoin = data.data.randCoin["green"];
						if (toCoin >= LongDef.GuanLiAtFrom55) {
							order = UIData.ProcessAdOrder(order);
						}
						long oldBar = UIData.saveData.GetDrawBar(data.data.barId);
						long newBar = RobotUtils.AddDrawBar(oldBar, toCoin, data.data.bar + 1);
						UIData.saveData.TrySetDrawBar(data.data.barId, newBar);
						UIData.saveData.AddCash(toCoin);
						DataInst.SaveData();
					} else if (arrRed.Exists((p) => p.activeSelf)) {
						long toCoin = data.data.randCoin["red"];
						if (toCoin >= LongDef.GuanLiAtFrom55) {
							order = UIData.ProcessAdOrder(order);
						}
						long oldBar = UIData.saveData.GetDrawBar(data.data.barId);
						long newBar = RobotUtils.AddDrawBar(oldBar, toCoin, data.data.bar + 1);
						UIData.saveData.TrySetDrawBar(data.data.barId, newBar);
						UIData.saveData.AddCash(toCoin);
						DataInst.SaveData();
					} else if (arrGray.Exists((p) => p.activeSelf)) {
						long toCoin = data.data.randCoin["gray"];
						if (toCoin >= LongDef.GuanLiAtFrom55) {
							order = UIData.ProcessAdOrder(order);
						}
						long oldBar = UIData.saveData.GetDrawBar(data.data.barId);
						long newBar = RobotUtils.AddDrawBar(oldBar, toCoin, data.data.bar + 1);
						UIData.saveData.TrySetDrawBar(data.data.barId, newBar);
						UIData.saveData.AddCash(toCoin);
						DataInst.SaveData();
					}
					// The flag on the parent's UIWithdraw55 is set for the ad and cleared in its
					// callback; the parent must carry that component.
					transform.parent.GetComponent<UIWithdraw55>().hasQingQiuAd = true;
					UIData.PlayAdVideoFun55(order, () => {
						transform.parent.GetComponent<UIWithdraw55>().hasQingQiuAd = false;
					});
				} else {
					// Without orders no video plays here; the processed string goes to
					// SetAdvertFun55 instead.
					UIData.SetAdvertFun55(UIData.ProcessAdOrder("002"));
				}
				MyUIJson.TryOpenGuide(GuideMsg55.GetSkinCoin);
			}));
		} else if (btnTag == "btnChange") {
			if (hasOpenDelay) { UIData.ToastStrTip(GTextConst.timeTooFast); return; }

			StartCoroutine(UIData.saveData.DelayWaitHaveAskOrder(() => {
				if (dicObjOrderData != null) {
					string order = "003";
					string exTag = UIData.saveData.GetData("LevelExchange");
					if (!string.IsNullOrEmpty(exTag)) {
						// Non-numeric text in LevelExchange makes int.Parse throw; an index below
						// the childLevelData count processes the order.
						int toIndex = int.Parse(exTag);
						if (toIndex < MyJson.config.childLevelData.Count) {
							order = UIData.ProcessAdOrder(order);
						}
					}
					transform.parent.GetComponent<UIWithdraw55>().hasQingQiuAd = true;
					UIData.PlayAdVideoFun55(order, () => {
						transform.parent.GetComponent<UIWithdraw55>().hasQingQiuAd = false;
					});
				} else {
					UIData.SetAdvertFun55(UIData.ProcessAdOrder("004"));
				}
				MyUIJson.TryOpenGuide(GuideMsg55.GetSkinTime);
			}));
		} else if (btnTag == "btnLingQu") {
			// More than one deposit opens the web address; otherwise the module is shown. The
			// guide is tried either way.
			if (UIData.runData.depositList.Count > 1) {
				MyApp.OpenWeb(url);
			} else {
				UIData.ShowMoudle(MyConst.UI_WithceangImg);
			}
			MyUIJson.TryOpenGuide(GuideMsg55.TiXianGH);
		} else if (btnTag == "btnWillGet" || btnTag == "btnWillGet2") {
			UIData.ShowMoudle(MyConst.UI_WithdrawImg);
		}
	}
}
