/*
 * Map data made of three set coordinates and a list of MapDataOne entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class MapData
{
	public int setX;

	public int setY;

	public int setZ;

	public List<MapDataOne> arrToolData;
}
