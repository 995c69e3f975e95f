/*
 * Serializable row with a grade, range and produce strings, and a string list.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class SkinProductionWeight
{
	public string grade;

	public string arrRang;

	public string arrProduce;

	public List<string> arr_string;
}
