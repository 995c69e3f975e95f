using UnityEngine;
using UnityEngine.UI;

namespace FormulaBase
{
	/// <summary>
	/// A full-screen cover over the screens that takes the clicks while it shows.
	/// </summary>
	public class InputBlockerUI : MonoBehaviour
	{
		private static InputBlockerUI instance;

		public static InputBlockerUI Instance
		{
			get
			{
				if (!instance)
				{
					GameObject obj = new GameObject("InputBlockerUI");
					obj.transform.SetParent(UISystem.Instance.root.transform, false);
					obj.AddComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
					obj.SetActive(false);
					instance = obj.AddComponent<InputBlockerUI>();
				}
				return instance;
			}
		}

		public void ChangeState(bool isBlock)
		{
			gameObject.SetActive(isBlock);
		}
	}

	public class TutorialButton : Button
	{
	}
}
