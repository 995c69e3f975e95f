/*
 * GetInstance creates a T on first use and returns the stored one afterwards.
 */
namespace FenvoVan.ConfigHub
{
	public class Singleton<T> where T : new()
	{
		private static T instance;

		public static T GetInstance()
		{
			if (instance == null)
			{
				instance = new T();
			}
			return instance;
		}
	}
}
