using System;

/// <summary>
/// count is a float, so fractional counts are representable; all fields start at zero.
/// </summary>
[Serializable]
public class SkinChildData
{
	public float count;

	public double startTime;

	public int hasAdCount;
}
