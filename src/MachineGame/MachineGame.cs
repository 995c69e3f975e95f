using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MachineGame
{
	/// <summary>
	/// The player's saved money and withdraw bars, through PlayerPrefs.
	/// </summary>
	public class SaveData
	{
		public long GetCoin()
		{
			return PlayerProxy.GetCoin();
		}

		public long GetDiamondCoin()
		{
			return PlayerProxy.GetDiamond();
		}

		public long GetDrawBar(int barId)
		{
			return long.Parse(PlayerPrefs.GetString("DrawBar" + barId, "0"));
		}

		/// <summary>
		/// Sets the bar; a negative value is refused.
		/// </summary>
		public bool TrySetDrawBar(int barId, long value)
		{
			if (value < 0)
			{
				return false;
			}
			PlayerPrefs.SetString("DrawBar" + barId, value.ToString());
			return true;
		}

		public void AddCash(long add)
		{
			PlayerPrefs.SetString("Cash", (long.Parse(PlayerPrefs.GetString("Cash", "0")) + add).ToString());
		}

		public string GetData(string key)
		{
			return PlayerPrefs.GetString(key);
		}

		/// <summary>
		/// Calls cb once the withdraw entry has had a moment to open.
		/// </summary>
		public IEnumerator DelayWaitOpenTiXian(Action cb)
		{
			yield return new WaitForSeconds(0.2f);
			cb();
		}

		/// <summary>
		/// Calls cb once the order request has had a moment to be asked.
		/// </summary>
		public IEnumerator DelayWaitHaveAskOrder(Action cb)
		{
			yield return new WaitForSeconds(0.2f);
			cb();
		}
	}

	public class RunData
	{
		/// <summary>
		/// The deposit ways offered.
		/// </summary>
		public List<insertData> depositList = new List<insertData>();
	}

	public static class DataInst
	{
		public static void SaveData()
		{
			PlayerPrefs.Save();
		}
	}

	public static class MyApp
	{
		public static void OpenWeb(string url)
		{
			PopWindows.OpenUrl(url);
		}
	}

	public static class RobotUtils
	{
		/// <summary>
		/// The bar after adding, kept below max.
		/// </summary>
		public static long AddDrawBar(long old, long add, long max)
		{
			return Math.Min(old + add, max - 1);
		}
	}

	/// <summary>
	/// When an order started, in seconds since the year 1.
	/// </summary>
	public class OrderTime
	{
		public double SecTime;
	}

	/// <summary>
	/// Sprites and web textures; missing art is a blank placeholder.
	/// </summary>
	public static class AllTexture
	{
		public static Sprite GetSprite(string name)
		{
			return ResManager.LoadSprite(name, name);
		}

		public static IEnumerator GetTextureToWeb(string url, Action<Texture2D> cb)
		{
			yield return null;
			cb(Resources.Load<Texture2D>(url) ?? new Texture2D { name = url });
		}

		public static Sprite CreatSprite(this Texture2D texture)
		{
			return new Sprite { name = texture.name };
		}
	}
}
