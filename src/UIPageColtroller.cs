using System.Collections.Generic;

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

	/// <summary>
	/// Pages to refresh when they are shown again.
	/// </summary>
	public readonly HashSet<string> pageRefresh = new HashSet<string>();

	public void ClearPageRefresh()
	{
		pageRefresh.Clear();
	}

	/// <summary>
	/// Shows a new copy of the page, even when one is open, and enters it with no parameters.
	/// </summary>
	public UIBase ShowPageNoCheck(string name, bool hideOthers, bool addToStack, bool playSound)
	{
		pageRefresh.Remove(name);
		UIBase page = UISystem.Instance.Create(name);
		page.OnEnter();
		return page;
	}
}
