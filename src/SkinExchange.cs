/*
 * Serializable config row for one exchangeable skin, with its id, image names, rates and priority,
 * an OrderConfig, an amount, a time, a group id and its SkinExchangeChild data.
 */
using System;
using FenvoVan.ConfigHub;

[Serializable]
public class SkinExchange
{
	public int id;

	public string CNName;

	public string img;

	public string btnImgS;

	public string btnImgB;

	public string chooseGameImg;

	public string moneyImgS;

	public string moneyImgBig;

	public string tiXianIcon;

	public string tiXianIconB;

	public int duiRat;

	public int priority;

	public OrderConfig config;

	public double num;

	public DateTime currentTime;

	public int groupId;

	public SkinExchangeChild data;
}
