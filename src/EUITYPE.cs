/*
 * Identifies each UI screen or panel by an explicit integer from 0 through 26, so adding a member
 * elsewhere does not renumber the others.
 */
using UnityEngine;
using UnityEngine.UI;

public enum EUITYPE
{
	UITest = 0,
	UILoading = 1,
	UIResult = 2,
	UIMain = 3,
	UIGame = 4,
	UIAgree = 5,
	UISkinExchange = 6,
	UISkinRules = 7,
	UIInstructions = 8,
	UIMorePieces = 9,
	UIBonus = 10,
	UICongrats = 11,
	UIDiamond = 12,
	UIDiamondMore = 13,
	TestUi = 14,
	UIEffect = 15,
	UIWithdraw = 16,
	UISet = 17,
	UIChooseGame = 18,
	UIOrderTip = 19,
	UIGift = 20,
	UIEnterID = 21,
	UIGameTop = 22,
	UIGift2 = 23,
	UIGuide = 24,
	UIFiveStar = 25,
	UIGuideNiao = 26
}
