/// <summary>
/// Pairs a handled count with a needed count, both plain integers.
/// </summary>
internal class HandleCountInstance
{
	public int handleCount;

	public int needCount;
}
