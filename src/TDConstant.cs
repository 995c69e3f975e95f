/// <summary>
/// Names the analytics use.
/// </summary>
public static class TDConstant
{
	public enum CURRENCY_TYPE
	{
		JINBI
	}
}
