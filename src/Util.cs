using System;

public static class Util
{
	/// <summary>
	/// Today's day of the month.
	/// </summary>
	public static int GetDay()
	{
		return DateTime.Now.Day;
	}
}
