/*
 * OpenUrl hands the address unchanged to Unity's Application.OpenURL.
 */
using UnityEngine;

public static class PopWindows
{
	public static void OpenUrl(string url)
	{
		Application.OpenURL(url);
	}
}
