using System;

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
}
