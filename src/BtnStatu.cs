/*
 * Lists three button states, free, needAd and hid, valued 0 to 2.
 */
using UnityEngine;

internal enum BtnStatu
{
	free = 0,
	needAd = 1,
	hid = 2
}
