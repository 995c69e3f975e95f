using System;
using UnityEngine.SceneManagement;

namespace FormulaBase
{
	public static class SceneHandleService
	{
		/// <summary>
		/// Loads the game scene of the slot ("Slot" and its id) and calls cb.
		/// </summary>
		public static void GotoGameScene(int slotId, Action cb, bool showLoading, int styleType)
		{
			DefaultSlotList.currentSlotId = slotId;
			DefaultSlotList.styleType = styleType;
			SceneManager.LoadScene("Slot" + slotId);
			if (cb != null)
			{
				cb();
			}
		}
	}

	/// <summary>
	/// The slot the player is on and its style.
	/// </summary>
	public static class DefaultSlotList
	{
		public static int currentSlotId = 1;

		public static int styleType;
	}
}
