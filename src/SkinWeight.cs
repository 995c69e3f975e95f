/*
 * Serializable weight row made of a rat string and three integer lists.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class SkinWeight
{
	public string rat;

	public List<int> arr_int;

	public List<int> arr2_int;

	public List<int> arr3_int;
}
