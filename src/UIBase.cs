using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The one screen base class. The registry calls Init with the opening parameters, then OnEnter,
/// and OnExit when the screen closes. Start hooks every Button below the screen to MyClick with
/// the button's name.
/// </summary>
public class UIBase : MonoBehaviour
{
	protected object[] parameters;

	/// <summary>
	/// The screen that was on top when this one opened, to go back to.
	/// </summary>
	public string frame;

	/// <summary>
	/// A showing that waits for the screen's data; cleared once the data is there.
	/// </summary>
	protected System.Action _waitToShow;

	private bool hasHookButtons;

	/// <summary>
	/// The short name the UIManager uses: UIGame55 is "Game".
	/// </summary>
	public string Tag
	{
		get { return UISystem.ShortName(GetType().Name); }
	}

	public virtual void Init(params object[] param)
	{
		parameters = param;
	}

	public virtual void OnEnter()
	{
	}

	public virtual void OnExit()
	{
	}

	protected virtual void MyClick(string btnTag, GameObject obj)
	{
	}

	/// <summary>
	/// Popups call this again when they animate in; the buttons are hooked only once.
	/// </summary>
	protected void Start()
	{
		if (hasHookButtons)
		{
			return;
		}
		hasHookButtons = true;
		foreach (Button button in GetComponentsInChildren<Button>(true))
		{
			Button btn = button;
			btn.onClick.AddListener(() => MyClick(btn.name, btn.gameObject));
		}
	}

	public string Language(string key)
	{
		return LanguageManager.Instance().Language(key);
	}

	/// <summary>
	/// Where the role's art lies among the resources.
	/// </summary>
	public string GetRoleBaseUrl()
	{
		return "Role/";
	}

	/// <summary>
	/// The asset at the path; missing art is a blank placeholder.
	/// </summary>
	public T LoadAsset<T>(string path) where T : Object
	{
		if (typeof(T) == typeof(Sprite))
		{
			return ResManager.LoadSprite(path, path) as T;
		}
		return Resources.Load<T>(path);
	}

	/// <summary>
	/// Shows the screen's child at the index.
	/// </summary>
	public void ShowChild(int index)
	{
		transform.GetChild(index).gameObject.SetActive(true);
	}

	/// <summary>
	/// Closes this screen through the registry.
	/// </summary>
	public void Close()
	{
		UISystem.Instance.Close(this, false);
	}

	/// <summary>
	/// Destroys the screen without OnExit; the registry forgets it.
	/// </summary>
	public void DestroySelf()
	{
		UISystem.Instance.screens.Remove(this);
		Destroy(gameObject);
	}
}
