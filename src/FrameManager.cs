using System.Linq;

/// <summary>
/// Pushing a frame returns to its screen: the popup that was opened over it, which pushes it,
/// closes, and the frame's screen shows again through the registry.
/// </summary>
public static class FrameManager
{
	public static void Push(string frame)
	{
		if (frame == null)
		{
			return;
		}
		UIBase popup = UISystem.Instance.screens.LastOrDefault(s => s && s.frame == frame);
		if (popup != null)
		{
			UISystem.Instance.Close(popup, false);
		}
		UISystem.Instance.Open(frame);
	}
}
