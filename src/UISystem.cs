using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The one screen registry: it holds the open screens. Opening loads the prefab UI/class name,
/// instantiates it under the UI root, calls Init then OnEnter; closing calls OnExit and destroys
/// the screen, or hides it. A screen is known by its prefab's name, the class name (UIGift55); a
/// tag ("Game" for UIGame55) or a page name ("MorePieces55") finds it too.
/// </summary>
public class UISystem
{
	private static UISystem instance;

	public static UISystem Instance
	{
		get
		{
			if (instance == null || !instance.root)
			{
				instance = new UISystem();
			}
			return instance;
		}
	}

	public readonly GameObject root = new GameObject("UIRoot");

	public readonly List<UIBase> screens = new List<UIBase>();

	public LiuChuDetails liuChu_Details = new LiuChuDetails();

	public AdTipCtrl adTipCtrl = new AdTipCtrl();

	private static IEnumerable<string> ClassNames(string name)
	{
		return new[] { name, "UI" + name, "UI" + name + "55" };
	}

	/// <summary>
	/// The class name without its "UI" prefix and "55" suffix.
	/// </summary>
	public static string ShortName(string className)
	{
		string name = className.StartsWith("UI") ? className.Substring(2) : className;
		return name.EndsWith("55") ? name.Substring(0, name.Length - 2) : name;
	}

	/// <summary>
	/// The open screen of that name, shown or hidden, or null.
	/// </summary>
	public UIBase Get(string name)
	{
		screens.RemoveAll(s => !s);
		return screens.LastOrDefault(s => ClassNames(name).Contains(s.name));
	}

	/// <summary>
	/// The open screen of that name, or a new one from its prefab, not yet entered; null when no
	/// prefab is placed.
	/// </summary>
	public UIBase Load(string name)
	{
		return Get(name) ?? Create(name);
	}

	/// <summary>
	/// A new screen from its prefab, even when one is open, not yet entered.
	/// </summary>
	public UIBase Create(string name)
	{
		UIBase ui;
		foreach (string className in ClassNames(name))
		{
			GameObject prefab = Resources.Load<GameObject>("UI/" + className);
			if (prefab != null)
			{
				ui = UnityEngine.Object.Instantiate(prefab, root.transform).GetComponent<UIBase>();
				screens.Add(ui);
				return ui;
			}
		}
		return null;
	}

	public UIBase Open(string name, params object[] param)
	{
		UIBase ui = Load(name);
		if (ui == null)
		{
			return null;
		}
		UIBase top = screens.LastOrDefault(s => s != ui && s.gameObject.activeSelf);
		ui.frame = top != null ? top.name : null;
		ui.gameObject.SetActive(true);
		ui.Init(param);
		ui.OnEnter();
		return ui;
	}

	public UIBase Add(Type type)
	{
		return Open(type.Name);
	}

	/// <summary>
	/// Closes the screen of that name; hide keeps it for the next opening.
	/// </summary>
	public void ClostUI(string name, bool hide)
	{
		UIBase ui = Get(name);
		if (ui != null)
		{
			Close(ui, hide);
		}
	}

	public void Close(UIBase ui, bool hide)
	{
		ui.OnExit();
		if (hide)
		{
			ui.gameObject.SetActive(false);
		}
		else
		{
			screens.Remove(ui);
			UnityEngine.Object.Destroy(ui.gameObject);
		}
	}
}
