/*
 * One map entry with an id, an x/y position and extra Vector2 points.
 */
using System.Collections.Generic;
using UnityEngine;

public class MapDataOne
{
	public int id;

	public List<Vector2> arrExtraP;

	public int x;

	public int y;
}
