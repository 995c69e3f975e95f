using UnityEngine;

namespace FormulaBase
{
	/// <summary>
	/// The fight pass panel with its lucky-match box.
	/// </summary>
	public class PassFightUI55 : MonoBehaviour
	{
		public Transform luckyMatch;

		public string GetLanguage74011()
		{
			return LanguageManager.Instance().Language("Text74011");
		}
	}
}
