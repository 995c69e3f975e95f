using UnityEngine;
using UnityEngine.UI;

public static class UnityExtension
{
	public static void SetScale(this Transform transform, float scale)
	{
		transform.localScale = new Vector3(scale, scale, scale);
	}

	public static void DestroyChildren(this Transform transform)
	{
		foreach (Transform child in transform)
		{
			Object.Destroy(child.gameObject);
		}
	}

	/// <summary>
	/// Sets the alpha of every graphic of the object and below it.
	/// </summary>
	public static void SetAlpha(this GameObject obj, float alpha)
	{
		foreach (Graphic graphic in obj.GetComponentsInChildren<Graphic>(true))
		{
			Color color = graphic.color;
			color.a = alpha;
			graphic.color = color;
		}
	}

	/// <summary>
	/// The alpha of the object's first graphic, 1 with none.
	/// </summary>
	public static float GetAlpha(this GameObject obj)
	{
		Graphic graphic = obj.GetComponentInChildren<Graphic>(true);
		return graphic != null ? graphic.color.a : 1f;
	}
}
