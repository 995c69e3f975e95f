/// <summary>
/// Tells whether the guide is showing.
/// </summary>
public static class GuideManager
{
	/// <summary>
	/// True while the guide screen is open in the registry; a hidden guide counts only with
	/// countHidden.
	/// </summary>
	public static bool CheckGuide(bool countHidden)
	{
		UIBase guide = UISystem.Instance.Get("UIGuide55");
		return guide != null && (countHidden || guide.gameObject.activeSelf);
	}
}
