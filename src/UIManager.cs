using System.Linq;

/// <summary>
/// Screens by tag, through the one screen registry.
/// </summary>
public class UIManager
{
	public static readonly UIManager Instance = new UIManager();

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
