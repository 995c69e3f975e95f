/*
 * Serializable record with string id, origin and region fields and an integer cash.
 */
using System;

[Serializable]
public class insertData
{
	public string id;

	public string origin;

	public int cash;

	public string region;
}
