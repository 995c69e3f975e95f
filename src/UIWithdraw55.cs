/*
 * Builds and drives the skin exchange page. OnEnter shows the balances and groups
 * config.exchange_skin by groupId. CreatorGame then fills one CostOne to CostFiv button per config
 * entry, clones each button's OrderNode children into single-colour copies and hands the originals
 * to that button's UIWithdrawChild55. One page dot is shown per skin group. RefreshBtnSelect alone
 * sets selectIndex: it moves the highlight, swaps the background and rebinds the slots to the
 * chosen group's entries, and the left and right buttons step it by one.
 */
using DG.Tweening;
using GameConst;
using MachineGame;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIWithdraw55 : UIBaseAniFull55 {
	public readonly string gameUrl = NetAddress.Url("/skin/getByGame");

	public Text jinBi;
	public Text zuanShi;

	private Dictionary<int, List<SkinExchangeChild>> dicSkinChild;
	public Image gameBg;
	public Transform btnParent;
	private int selectIndex;
	private List<Transform> arrGameBtn;
	public Transform pageParent;
	private List<Transform> arrPage;
	private float pageOneWidth;
	public Transform topNode;
	public Transform guidTarget1;
	public Transform guidTarget2;
	public Transform guidTarget3;
	public Transform guidTarget4;
	public Transform guidTarget5;

	public bool hasQingQiuAd = false;

	public override void OnEnter() {
		base.OnEnter();
		RefreshJinBi();
		InitData();
		CreatorGame();

		
		// Needs at least five buttons found in CreatorGame; with fewer, these lookups throw.
		guidTarget1 = arrGameBtn[0];
		guidTarget2 = arrGameBtn[1];
		guidTarget3 = arrGameBtn[2];
		guidTarget4 = arrGameBtn[3];
		guidTarget5 = arrGameBtn[4];
	}

	public void RefreshJinBi() {
		long coinNum = UIData.saveData.GetCoin();
		long zuanShiNum = UIData.saveData.GetDiamondCoin();

		if (coinNum < 0) { jinBi.text = "-"; } else {
			jinBi.text = UIData.GetMoneyStr(coinNum);
		}
		if (zuanShiNum < 0) { zuanShi.text = "-"; } else {
			zuanShi.text = UIData.GetMoneyStr(zuanShiNum);
		}
	}

	private void InitData() {
		dicSkinChild = new Dictionary<int, List<SkinExchangeChild>>();
		List<SkinExchangeChild> groupList = null;
		// Keeps config order inside each group: groupIds 1, 1, 2 give {1: [first, second], 2:
		// [third]}.
		for (int i = 0; i < MyJson.config.exchange_skin.Count; i++) {
			SkinExchange skin = MyJson.config.exchange_skin[i];
			if (dicSkinChild.ContainsKey(skin.groupId)) {
				groupList = dicSkinChild[skin.groupId];
			} else {
				groupList = new List<SkinExchangeChild>();
			}
			groupList.Add(skin.data);
			// Writing back is what stores a new group; for an existing one it is the same list.
			dicSkinChild[skin.groupId] = groupList;
		}
	}

	private void CreatorGame() {
		GameObject orderObj;
		List<GameObject> listOrder;
		gameBg = btnParent.Find("GameBg").GetComponent<Image>();
		arrGameBtn = new List<Transform>();
		// Includes inactive objects and all descendants, so the parent check keeps only direct
		// children.
		Transform[] arr = btnParent.GetComponentsInChildren<Transform>(true);
		for (int i = 0; i < arr.Length; i++) {
			if (arr[i].parent != btnParent) { continue; }
			// Buttons keep the order the children come back in, so sibling order, not name, picks
			// each one's config entry.
			if (arr[i].name == "CostOne") { arrGameBtn.Add(arr[i]); continue; }
			if (arr[i].name == "CostTwo") { arrGameBtn.Add(arr[i]); continue; }
			if (arr[i].name == "CostThr") { arrGameBtn.Add(arr[i]); continue; }
			if (arr[i].name == "CostFou") { arrGameBtn.Add(arr[i]); continue; }
			if (arr[i].name == "CostFiv") { arrGameBtn.Add(arr[i]); continue; }
		}
		for (int i = 0; i < arrGameBtn.Count; i++) {
			arrGameBtn[i].gameObject.SetActive(false);
		}
		for (int i = 0; i < MyJson.config.exchange_skin.Count; i++) {
			// Only the first min(entries, buttons) buttons are filled and shown: three entries
			// show three buttons and leave the rest hidden.
			if (i >= arrGameBtn.Count) { break; }
			arrGameBtn[i].Find("TopOne/SkinName").GetComponent<Text>().text = MyJson.config.exchange_skin[i].data.languages[0];
			arrGameBtn[i].Find("CoinGaret/Need/NeedDia").GetComponent<Text>().text = MyJson.config.exchange_skin[i].data.priceStr;
			arrGameBtn[i].gameObject.SetActive(true);

			listOrder = new List<GameObject>();
			List<GameObject> listOrderNode = new List<GameObject>();
			// Gathered before cloning, so the copies made below are not visited again by this
			// loop.
			arr = arrGameBtn[i].GetComponentsInChildren<Transform>(true);
			for (int j = 0; j < arr.Length; j++) {
				if (arr[j].parent != arrGameBtn[i]) { continue; }
				if (arr[j].name != "OrderNode") { continue; }
				orderObj = Instantiate(arr[j].gameObject);
				orderObj.name = "OrderNode";
				orderObj.transform.SetParent(arr[j].parent);
				orderObj.transform.localPosition = arr[j].localPosition;
				orderObj.transform.localRotation = arr[j].localRotation;
				orderObj.transform.localScale = arr[j].localScale;
				listOrder.Add(orderObj);
				listOrderNode.Add(arr[j].gameObject);
			}

			// Copy j keeps only its own colour child, activated (0 yellow, 1 green, 2 red, 3
			// gray); its other direct children are destroyed, and a fifth copy keeps none.
			for (int j = 0; j < listOrder.Count; j++) {
				arr = listOrder[j].GetComponentsInChildren<Transform>(true);
				for (int k = 0; k < arr.Length; k++) {
					if (arr[k].parent != listOrder[j].transform) { continue; }
					if (arr[k].gameObject.name == "OrederYellow" && j == 0) { arr[k].gameObject.SetActive(true); continue; }
					if (arr[k].gameObject.name == "OrederGreen" && j == 1) { arr[k].gameObject.SetActive(true); continue; }
					if (arr[k].gameObject.name == "OrederRed" && j == 2) { arr[k].gameObject.SetActive(true); continue; }
					if (arr[k].gameObject.name == "OrederGay" && j == 3) { arr[k].gameObject.SetActive(true); continue; }
					Destroy(arr[k].gameObject);
				}
			}
			// The item gets its entry and its orders. The copies keep only their colour, so the
			// orders are handed on with the nodes they were copied from, which keep the timer and
			// the marks.
			UIWithdrawChild55 child = arrGameBtn[i].GetComponent<UIWithdrawChild55>();
			child.SetOrderNodes(listOrderNode);
			child.Refresh(MyJson.config.exchange_skin[i]);
		}

		arrPage = new List<Transform>();
		arr = pageParent.GetComponentsInChildren<Transform>(true);
		for (int i = 0; i < arr.Length; i++) {
			if (arr[i].parent != pageParent) { continue; }
			if (arr[i].name == "PageDian") { arrPage.Add(arr[i]); continue; }
		}
		for (int i = 0; i < arrPage.Count; i++) {
			arrPage[i].gameObject.SetActive(false);
		}
		// One dot per skin group, capped at the number of dots; the first dot must exist for the
		// width read below.
		for (int i = 0; i < MyJson.config.skinGroup.Count; i++) {
			if (i >= arrPage.Count) { break; }
			arrPage[i].gameObject.SetActive(true);
		}
		pageOneWidth = arrPage[0].GetComponent<RectTransform>().sizeDelta.x;
		// selectIndex keeps its value between visits and starts at 0; isInit skips the dot tween
		// and the guide.
		RefreshBtnSelect(selectIndex, true);
	}

	private void RefreshBtnSelect(int toIndex, bool isInit = false) {
		selectIndex = toIndex;
		for (int i = 0; i < arrGameBtn.Count; i++) {
			Transform one = arrGameBtn[i];
			if (selectIndex == i) {
				one.Find("TopZi/OneOn").gameObject.SetActive(true);
				one.Find("TopZi/TwoDi").gameObject.SetActive(true);
				one.Find("TopZi/TwoDiOn").gameObject.SetActive(false);
			} else {
				one.Find("TopZi/OneOn").gameObject.SetActive(false);
				one.Find("TopZi/TwoDi").gameObject.SetActive(false);
				one.Find("TopZi/TwoDiOn").gameObject.SetActive(true);
			}
		}
		if (gameBg != null) {
			// selectIndex must lie within skinGroup, which the left and right bounds keep.
			gameBg.sprite = AllTexture.GetSprite(MyJson.config.skinGroup[selectIndex].ShangDian);
		}
		for (int i = 0; i < arrPage.Count; i++) {
			Transform one = arrPage[i];
			if (isInit) {
			} else {
				one.DOScale(Vector3.one, 0.2f);
			}
			if (selectIndex == i) { //选中
				one.Find("On").gameObject.SetActive(true);
				one.Find("Off").gameObject.SetActive(false);
			} else { //未选中
				one.Find("On").gameObject.SetActive(false);
				one.Find("Off").gameObject.SetActive(true);
			}
		}
		List<Transform> listAllChild = new List<Transform>();
		// Every direct child of btnParent, in sibling order, is a slot for this group's entries.
		Transform[] arr = btnParent.GetComponentsInChildren<Transform>(true);
		for (int i = 0; i < arr.Length; i++) {
			if (arr[i].parent != btnParent) { continue; }
			listAllChild.Add(arr[i]);
		}
		// Groups are looked up one-based: page 0 reads group 1, and a page without a group throws
		// KeyNotFoundException.
		List<SkinExchangeChild> listChild = dicSkinChild[selectIndex + 1];
		for (int i = 0; i < listAllChild.Count; i++) {
			// Slots past the group's size are hidden: a group of three fills slots 0 to 2.
			if (i >= listChild.Count) {
				listAllChild[i].gameObject.SetActive(false);
				continue;
			}
			SkinExchange tempData = new SkinExchange();
			tempData.data = listChild[i];
			tempData.groupId = (selectIndex + 1);
			listAllChild[i].GetComponent<UIWithdrawChild55>().Refresh(tempData);
			listAllChild[i].SetSiblingIndex(i);
			listAllChild[i].gameObject.SetActive(true);
		}
		// The guide is tried only when the user pages, not on the first build.
		if (isInit) {
		} else {
			MyUIJson.TryOpenGuide(GuideMsg55.GetSkinSelectQH);
		}
	}


	/// <summary>
	/// Every item's orders are hidden and forgotten.
	/// </summary>
	public void HidAllChild() {
		for (int i = 0; i < arrGameBtn.Count; i++) {
			arrGameBtn[i].GetComponent<UIWithdrawChild55>().HidOrderNodes();
		}
	}

	public void RefreshAll() {
		for (int i = 0; i < arrGameBtn.Count; i++) {
			// Only buttons that have a config entry are refreshed; each reuses the entry it last
			// received.
			if (i >= MyJson.config.exchange_skin.Count) { break; }
			UIWithdrawChild55 child = arrGameBtn[i].GetComponent<UIWithdrawChild55>();
			child.RefreshAll();
		}
		RefreshJinBi();
	}

	protected override void MyClick(string btnTag, GameObject obj) {
		base.MyClick(btnTag, obj);
		UIData.PlayAdBtnSound();
		if (btnTag == "去游戏") {
			MyApp.OpenWeb(gameUrl);
			// If GuideMsg55 has a message and CountEqual(5) holds after CountAdd(5), orders are
			// dropped before the redraw, so the items redraw without them.
			if (GuideMsg55.HasMsg()) {
				GuideMsg55.CountAdd(5);
				if (GuideMsg55.CountEqual(5)) {
					HidAllChild();
					RefreshAll();
					MyUIJson.TryOpenGuide(GuideMsg55.GuideGH);
				}
			}
		} else if (btnTag == "close") {
			Close();
		} else if (btnTag == "btnLeft") {
			// All dots return to full size even at the first page; otherwise the current dot
			// shrinks to 0.7 and the selection moves left.
			arrPage.ForEach((one) => {
				one.DOScale(Vector3.one, 0.2f);
            });
			if (selectIndex <= 0) { return; }
			arrPage[selectIndex].DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.2f);
            RefreshBtnSelect(selectIndex - 1);
		} else if (btnTag == "btnRight") {
			arrPage.ForEach((one) => {
				one.DOScale(Vector3.one, 0.2f);
            });
			if (selectIndex >= (MyJson.config.skinGroup.Count - 1)) { return; }
			arrPage[selectIndex].DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.2f);
			RefreshBtnSelect(selectIndex + 1);
		}
	}
}
