using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// type is an int while grade is text; unset strings are null.
/// </summary>
[Serializable]
public class SkinExchangeChild
{
	public string title;

	public string img;

	public string content;

	public int type;

	public string piecesImg;

	public string grade;

	public int gameId;

	private int _skinNo;

	/// <summary>
	/// Setting it makes this the entry GetData finds for the skin, and takes the skin's fields from
	/// the config's SkinExchangeChild table.
	/// </summary>
	public int skinNo
	{
		get { return _skinNo; }
		set
		{
			_skinNo = value;
			entries[value] = this;
			SkinExchangeChild row;
			if (MyUIJson.config.SkinExchangeChild.TryGetValue(value.ToString(), out row))
			{
				type = row.type;
				sortIndex = row.sortIndex;
				pieceNum = row.pieceNum;
				pieceNum_bo = row.pieceNum_bo;
				desription = row.desription;
			}
		}
	}

	/// <summary>
	/// The pieces the player has.
	/// </summary>
	public int num;

	/// <summary>
	/// The pieces the skin costs.
	/// </summary>
	public int probability_int;

	/// <summary>
	/// The cost as the server names it (curPro): the same value as probability_int.
	/// </summary>
	public int currPro
	{
		get { return probability_int; }
		set { probability_int = value; }
	}

	public int sortIndex;

	public string desription;

	public Sprite iconSp;

	/// <summary>
	/// The pieces an exchange gives for an owned skin; pieceNum_bo is what it shows.
	/// </summary>
	public int pieceNum;

	public int pieceNum_bo;

	public string smallCoinIcon;

	/// <summary>
	/// The name in each language: 0 Chinese, 1 the others.
	/// </summary>
	public List<string> languages;

	public string changeCount;

	public string priceStr;

	/// <summary>
	/// The withdraw bar this entry fills, and its full value.
	/// </summary>
	public int barId;

	public long bar;

	public int isCash;

	/// <summary>
	/// The coins an order of each colour (yellow, green, red, gray) adds.
	/// </summary>
	public Dictionary<string, long> randCoin;

	private static readonly Dictionary<int, SkinExchangeChild> entries = new Dictionary<int, SkinExchangeChild>();

	/// <summary>
	/// The latest entry made for the skin, or null.
	/// </summary>
	public static SkinExchangeChild GetData(int skinNo)
	{
		SkinExchangeChild entry;
		entries.TryGetValue(skinNo, out entry);
		return entry;
	}
}
