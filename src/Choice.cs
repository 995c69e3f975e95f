/// <summary>
/// The ad-way choices: how many spins they allow a day and how many were had.
/// </summary>
public class Choice
{
	public static Choice Data = new Choice();

	public int ad_way_count_max = 5;

	public int nowcount;
}
