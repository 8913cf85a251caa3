namespace lib.inGameStore
{
	/// <summary>
	/// One product of the in-game store, as the game data gives it.
	/// </summary>
	public class ProductClass
	{
		public readonly int index;
		public readonly string id;
		public readonly string title;
		public readonly string description;
		public readonly string UsdEstimate;
		public readonly string quantity;

		public ProductClass(int inIndex, string inId, string inTitle, string inDescription, string inUsdEstimate, string inQuantity)
		{
			index = inIndex;
			id = inId;
			title = inTitle;
			description = inDescription;
			UsdEstimate = inUsdEstimate;
			quantity = inQuantity;
		}
	}
}
