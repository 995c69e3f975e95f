using System;

namespace FenvoVan.ConfigHub
{
	/// <summary>
	/// The configured look of an order: the icon of what it adds and its title key.
	/// </summary>
	[Serializable]
	public class OrderConfig
	{
		public string addOrderIcon;

		public string title;
	}
}
