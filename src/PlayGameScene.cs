using UnityEngine;

/// <summary>
/// One instance of the component on its own object, made when first asked for.
/// </summary>
public class SingletonForMono<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	public static T Instance
	{
		get
		{
			if (!instance)
			{
				instance = new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return instance;
		}
	}
}

/// <summary>
/// The game scene, paused while a popup or an ad is over it.
/// </summary>
public class PlayGameScene : SingletonForMono<PlayGameScene>
{
	public bool isPause;

	public void Resume()
	{
		isPause = false;
	}
}
