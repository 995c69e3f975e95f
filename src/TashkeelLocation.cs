/// <summary>
/// Records a tashkeel character together with an integer position.
/// </summary>
internal class TashkeelLocation
{
	public char tashkeel;

	public int position;
}
