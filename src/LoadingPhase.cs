/// <summary>
/// The loading phases: the asset bundles and the game data.
/// </summary>
public enum LoadingPhase
{
	AssetBundles,
	GameData
}
