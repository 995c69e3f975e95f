using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Makers of the small objects the screens add at run time.
/// </summary>
public static class Creater
{
	public static readonly ImageCreater NewImageForneatDone = new ImageCreater("neatDone");
}

public class ImageCreater
{
	private readonly string name;

	public ImageCreater(string name)
	{
		this.name = name;
	}

	public Image Creat(Transform parent)
	{
		GameObject obj = new GameObject(name);
		obj.transform.SetParent(parent, false);
		return obj.AddComponent<Image>();
	}
}
