using System;

/// <summary>
/// A skin as the server sends it: its pieces (num) and the pieces it costs (curPro).
/// </summary>
[Serializable]
public class SkinChildRaw
{
	public int skinNo;

	public int num;

	public int curPro;
}
