using UnityEngine;

public enum eResGroup
{
	UIOTHER
}

public static class Res2DGUI
{
	/// <summary>
	/// Places the panel's prefab under the parent; missing art is a blank object with T.
	/// </summary>
	public static Transform LoadPanel<T>(string name, Transform parent, eResGroup group) where T : Component
	{
		GameObject prefab = Resources.Load<GameObject>(name);
		GameObject panel = prefab != null ? Object.Instantiate(prefab, parent) : new GameObject(name);
		panel.name = name;
		panel.transform.SetParent(parent, false);
		if (panel.GetComponent<T>() == null)
		{
			panel.AddComponent<T>();
		}
		return panel.transform;
	}
}

/// <summary>
/// The loading panel shown over a page while its data is fetched.
/// </summary>
public class UILoading55Content : MonoBehaviour
{
}
