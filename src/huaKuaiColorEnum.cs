/// <summary>
/// Four huaKuai colours valued 0 to 3: green, purple, blue and pink.
/// </summary>
public enum huaKuaiColorEnum
{
	green = 0,
	purple = 1,
	blue = 2,
	pink = 3
}
