/*
 * Declares the callback signature for a server-loaded asset bundle and error text.
 */
using UnityEngine;

namespace AssetBundles
{
	public delegate void ServerAssetBundleLoadedEventHandler(AssetBundle assetBundle, string inError);
}
