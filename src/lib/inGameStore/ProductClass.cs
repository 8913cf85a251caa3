namespace lib.inGameStore
{
	// One product of the in-game store, as the game data gives it.
	public class ProductClass(int inIndex, string inId, string inTitle, string inDescription, string inUsdEstimate, string inQuantity)
	{
		public readonly int index = inIndex;
		public readonly string id = inId;
		public readonly string title = inTitle;
		public readonly string description = inDescription;
		public readonly string UsdEstimate = inUsdEstimate;
		public readonly string quantity = inQuantity;
	}
}
