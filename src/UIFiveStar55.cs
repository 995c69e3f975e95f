/*
 * A UIBaseAni55 panel whose OnEnter is empty and whose RefreshStar and MyClick return at once, so
 * arrStar and the button fields stay untouched.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIFiveStar55 : UIBaseAni55
{

	public override void OnEnter()
	{
	}

	private void RefreshStar(int index)
	{
		return;
	}

	protected override void MyClick(string btnTag, GameObject obj)
	{
		return;
	}

	public GameObject whatDoYou;

	public GameObject wouldYouLick;

	public GameObject btnFeedbackText;

	public List<GameObject> arrStar;

	public GameObject btnEvaluateUs;

	public GameObject btnFeedback;

	public Transform btnClose;

	private bool hasUse;
}
