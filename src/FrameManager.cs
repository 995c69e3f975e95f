using System.Collections.Generic;

/// <summary>
/// The frames the player went through; pushing one shows its screen again through the registry.
/// </summary>
public static class FrameManager
{
	public static readonly List<string> frames = new List<string>();

	public static void Push(string frame)
	{
		if (frame == null)
		{
			return;
		}
		frames.Add(frame);
		UISystem.Instance.Open(frame);
	}
}
