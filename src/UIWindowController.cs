using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Opens windows through the one screen registry.
/// </summary>
public class UIWindowController
{
	public static readonly UIWindowController instance = new UIWindowController();

	/// <summary>
	/// The open windows by name without "UI" ("InlayInGame55").
	/// </summary>
	public Dictionary<string, UIBase> myWindowDic
	{
		get
		{
			UISystem.Instance.screens.RemoveAll(s => !s);
			return UISystem.Instance.screens.GroupBy(s => s.name.Substring(2)).ToDictionary(g => g.Key, g => g.Last());
		}
	}

	/// <summary>
	/// The shown page enters again; a hidden or closed one waits until it is shown.
	/// </summary>
	public void RefreshPage(string name)
	{
		UIBase page = UISystem.Instance.Get(name);
		if (page != null && page.gameObject.activeSelf)
		{
			page.OnEnter();
		}
		else
		{
			UIPageColtroller.Instance.pageRefresh.Add(name);
		}
	}

	public UIBase OpenWindow(UIWindowName name, params object[] param)
	{
		return UISystem.Instance.Open(name.ToString(), param);
	}
}
