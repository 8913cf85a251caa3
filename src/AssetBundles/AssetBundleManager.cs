using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace AssetBundles
{
	// Loads sprites from the asset bundle of the resolution in use, each bundle once.
	public static class AssetBundleManager
	{
		// Set by the game at start; false (2x art) until then.
		public static bool Using1x;

		// Kept by name, as Unity refuses to load one bundle twice.
		private static readonly Dictionary<string, AssetBundle> _bundles = new Dictionary<string, AssetBundle>();

		public static Sprite LoadSprite(string inBundle, string inAsset) => LoadBundle(inBundle)?.LoadAsset<Sprite>(inAsset);

		public static Sprite LoadSpriteFromSpritesheet(string inBundle, string inSheet, string inAsset) => LoadBundle(inBundle)?.LoadAssetWithSubAssets<Sprite>(inSheet).FirstOrDefault(s => s.name == inAsset);

		private static AssetBundle LoadBundle(string inBundle)
		{
			string name = inBundle + (Using1x ? ".1x" : ".2x");
			if(!_bundles.TryGetValue(name, out AssetBundle bundle))
			{
				bundle = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, name));
				if(bundle != null)
					_bundles[name] = bundle;
			}
			return bundle;
		}
	}
}
