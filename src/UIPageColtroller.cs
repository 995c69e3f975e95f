/// <summary>
/// Pages, opened through the one screen registry.
/// </summary>
public class UIPageColtroller
{
	public static readonly UIPageColtroller Instance = new UIPageColtroller();

	/// <summary>
	/// When the home page was last hidden behind a game, in seconds since 1970.
	/// </summary>
	public long hiddenHomeTime;
}
