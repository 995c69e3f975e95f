/// <summary>
/// Single handle type, fall, which takes the implicit value 0.
/// </summary>
public enum HandleType
{
	fall
}
