using FenvoVan.ConfigHub;

namespace FormulaBase
{
	/// <summary>
	/// The tower slots of the battlefield.
	/// </summary>
	public class SlotBase
	{
		public static SlotBase Instance()
		{
			return Singleton<SlotBase>.GetInstance();
		}

		/// <summary>
		/// A slot's size in world units.
		/// </summary>
		public float size = 100f;
	}
}
