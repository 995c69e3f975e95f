namespace FormulaBase
{
	/// <summary>
	/// The tower slots of the battlefield.
	/// </summary>
	public class SlotBase
	{
		private static SlotBase instance;

		public static SlotBase Instance()
		{
			if (instance == null)
			{
				instance = new SlotBase();
			}
			return instance;
		}

		/// <summary>
		/// A slot's size in world units.
		/// </summary>
		public float size = 100f;
	}
}
