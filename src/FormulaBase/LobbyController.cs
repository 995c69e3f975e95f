using System.Collections.Generic;
using UnityEngine;

namespace FormulaBase
{
	public class LobbyController
	{
		public static LobbyController Instance = new LobbyController();

		public GameObject btnStart;

		/// <summary>
		/// Which of the main screen's nodes is shown, from 1.
		/// </summary>
		public int wzFlag = 1;
	}

	/// <summary>
	/// A node of the main screen with its animations.
	/// </summary>
	public class SpecialMysteryController : MonoBehaviour
	{
		public List<GameObject> arrAni = new List<GameObject>();
	}
}
