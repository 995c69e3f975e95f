/// <summary>
/// Holds one mapping entry as a pair of integers, from and to.
/// </summary>
internal class ArabicMapping
{
	public int from;

	public int to;
}
