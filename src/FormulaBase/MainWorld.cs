using System.Collections.Generic;
using UnityEngine;

namespace FormulaBase
{
	/// <summary>
	/// The lobby's world, holding the battlefield.
	/// </summary>
	public class MainWorld
	{
		public ZhanChang G_ZhanChang = new ZhanChang();
	}

	/// <summary>
	/// The battlefield: its towers in unlock order, and how many are unlocked.
	/// </summary>
	public class ZhanChang
	{
		public List<GameObject> towers = new List<GameObject>();

		public int lockNum;

		/// <summary>
		/// The tower that unlocks after the given number of unlocked towers.
		/// </summary>
		public GameObject UnlockTower(int num)
		{
			return towers[num];
		}
	}

	/// <summary>
	/// Adapts positions laid out for the design screen (1080 x 1920) to the real screen.
	/// </summary>
	public class AutoPos
	{
		public float AutoX(float x)
		{
			return x * Screen.width / 1080f;
		}

		public float AutoY(float y)
		{
			return y * Screen.height / 1920f;
		}
	}
}
