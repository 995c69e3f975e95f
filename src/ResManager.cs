using UnityEngine;

public static class ResManager
{
	/// <summary>
	/// The sprite at the path; missing art is a blank placeholder with the given name.
	/// </summary>
	public static Sprite LoadSprite(string path, string name)
	{
		return Resources.Load<Sprite>(path) ?? new Sprite { name = name };
	}
}
