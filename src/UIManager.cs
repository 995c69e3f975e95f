using System;
using System.Linq;

/// <summary>
/// Screens by tag, through the one screen registry.
/// </summary>
public class UIManager
{
	public static readonly UIManager Instance = new UIManager();

	public static UIManager GetInstance()
	{
		return Instance;
	}

	/// <summary>
	/// The screen, loaded hidden when it is not open yet.
	/// </summary>
	public UIBase GetUI(string tag)
	{
		bool isOpen = UISystem.Instance.Get(tag) != null;
		UIBase ui = UISystem.Instance.Load(tag);
		if (!isOpen && ui != null)
		{
			ui.gameObject.SetActive(false);
		}
		return ui;
	}

	public T GetUI<T>() where T : UIBase
	{
		return (T)GetUI(typeof(T).Name);
	}

	public UIBase ShowUI(string tag)
	{
		return UISystem.Instance.Open(tag);
	}

	public void CloseUI(string tag)
	{
		UISystem.Instance.ClostUI(tag, false);
	}

	public void CloseAll(Action cb)
	{
		foreach (UIBase ui in UISystem.Instance.screens.ToArray())
		{
			if (ui)
			{
				UISystem.Instance.Close(ui, false);
			}
		}
		if (cb != null)
		{
			cb();
		}
	}

	/// <summary>
	/// The shown screens of the tag, or all with an empty tag, enter again.
	/// </summary>
	public void RefreshUI(string tag)
	{
		foreach (UIBase ui in UISystem.Instance.screens.ToArray())
		{
			if (ui && ui.gameObject.activeSelf && (tag == string.Empty || ui.Tag == tag))
			{
				ui.OnEnter();
			}
		}
	}

	/// <summary>
	/// Hides the top screen; the guide shows itself again after a pop.
	/// </summary>
	public void PopUI()
	{
		UIBase top = UISystem.Instance.screens.LastOrDefault(s => s && s.gameObject.activeSelf);
		if (top != null)
		{
			UISystem.Instance.Close(top, true);
		}
	}
}
