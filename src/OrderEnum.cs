/*
 * Serializable order colour states: red, yellow, green and gray, valued 0 to 3.
 */
using System;

[Serializable]
public enum OrderEnum
{
	red,
	yellow,
	green,
	gray
}
