/// <summary>
/// The month wheel activity; IsOpenUI is cleared when a popup opens over it.
/// </summary>
public class Activity_WheelMonthData
{
	public static Activity_WheelMonthData instance = new Activity_WheelMonthData();

	public bool IsOpenUI;
}
