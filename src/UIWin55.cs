using UnityEngine;

/// <summary>
/// The win screen with its character.
/// </summary>
public class UIWin55 : UIBase
{
	public GameObject winChara555;
}
