/*
 * Holds a needed paint count and a huaKuaiP Vector2 position that may be null.
 */
using UnityEngine;
using UnityEngine.UI;

public class MianData
{
	public int needPaintCount;

	public Vector2? huaKuaiP;
}
