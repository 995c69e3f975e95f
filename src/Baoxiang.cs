using System.Collections.Generic;

/// <summary>
/// A bonus chest's record: how often it may be opened (max) and has been (cnt), whether its last
/// reward succeeded, and how it opens: adtype 2 through the rewarded ad, 3 or more through the
/// jewel ad for jewel diamonds, otherwise with no ad.
/// </summary>
public struct Baoxiang
{
	public int max;

	public int cnt;

	public bool success;

	public int adtype;

	public int jewel;

	private static readonly Dictionary<int, Baoxiang> boxes = new Dictionary<int, Baoxiang>();

	/// <summary>
	/// Loads the three chests' records (NoticeBaoXiangData1..3); loaded ones are kept unless
	/// reload.
	/// </summary>
	public static void InitBonusBoxData(bool reload)
	{
		for (int id = 1; id <= 3; id++)
		{
			Baoxiang box = default(Baoxiang);
			if ((reload || !boxes.ContainsKey(id)) && FileHelper.Data<Baoxiang>("NoticeBaoXiangData" + id).SureData(ref box))
			{
				boxes[id] = box;
			}
			else if (reload)
			{
				boxes.Remove(id);
			}
		}
	}

	/// <summary>
	/// The chest's record; an empty one when it has none.
	/// </summary>
	public static Baoxiang GetDataById(int id)
	{
		Baoxiang box;
		boxes.TryGetValue(id, out box);
		return box;
	}
}
