/*
 * A UIBaseAni55 panel whose OnEnter, Init and MyClick overrides have empty bodies, so none of its
 * fields are read or set.
 */
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;
using Newtonsoft.Json;
public class UIEnterID55 : UIBaseAni55
{

	public override void OnEnter()
	{
	}

	public override void Init(params object[] param)
	{
	}

	protected override void MyClick(string btnTag, GameObject obj)
	{
	}

	private readonly string url;

	public InputField input;

	public Image gameImage;

	private bool isLevel;

	private SkinExchange data;
}
