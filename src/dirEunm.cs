/// <summary>
/// Four directions valued 0 to 3: font, right, back and left.
/// </summary>
public enum dirEunm
{
	font = 0,
	right = 1,
	back = 2,
	left = 3
}
