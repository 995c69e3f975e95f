using UnityEngine;

/// <summary>
/// The scene's first object: loads the config and opens the loading screen.
/// </summary>
public class GameStart : MonoBehaviour
{
	private void Start()
	{
		MyJson.Init();
		MyUIJson.Init();
		UISystem.Instance.Open(EUITYPE.UILoading + "55");
	}
}
