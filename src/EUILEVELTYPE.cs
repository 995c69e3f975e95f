/// <summary>
/// Five UI level values, numbered 0 to 4: Hide, Main, Middle, Tip and Pop.
/// </summary>
public enum EUILEVELTYPE
{
	Hide = 0,
	Main = 1,
	Middle = 2,
	Tip = 3,
	Pop = 4
}
