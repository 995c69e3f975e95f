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

	public int skinNo;

	/// <summary>
	/// 0 while the owned skin is still locked.
	/// </summary>
	public int skinLock;

	/// <summary>
	/// When the skin may be exchanged, in seconds since 1970; 0 until its unlock is asked for.
	/// </summary>
	public long unlockTime;
}
