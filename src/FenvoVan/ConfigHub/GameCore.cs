namespace FenvoVan.ConfigHub
{
	public class GameCore
	{
		public Avg Avg = new Avg();
	}

	/// <summary>
	/// The story panel shown over the game, with the line it shows.
	/// </summary>
	public class Avg
	{
		private bool isActive;

		public string text;

		public bool IsActive()
		{
			return isActive;
		}

		public void ShowUp(string line)
		{
			isActive = true;
			text = line;
		}
	}
}
