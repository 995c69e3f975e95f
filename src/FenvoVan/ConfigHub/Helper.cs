using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace FenvoVan.ConfigHub
{
	public static class Helper
	{
		/// <summary>
		/// Sets the image's sprite on the next frame; missing art is a blank placeholder.
		/// </summary>
		public static void SetSpriteByAsync(Image image, string name)
		{
			image.StartCoroutine(LoadSprite(image, name));
		}

		private static IEnumerator LoadSprite(Image image, string name)
		{
			yield return null;
			image.sprite = ResManager.LoadSprite(name, name);
		}

		/// <summary>
		/// Hours, minutes and seconds, hours not wrapped into days: 90061 is "25:01:01".
		/// </summary>
		public static string FormatTimeWithoutDay(double seconds)
		{
			TimeSpan time = TimeSpan.FromSeconds(seconds);
			return string.Format("{0:D2}:{1:D2}:{2:D2}", (int)time.TotalHours, time.Minutes, time.Seconds);
		}
	}
}
