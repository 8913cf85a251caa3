// The loading phases: the asset bundles and the game data.
public enum LoadingPhase
{
	AssetBundles,
	GameData
}
