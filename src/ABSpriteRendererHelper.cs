using System;
using UnityEngine;

#pragma warning disable 0169
#pragma warning disable 0414
#pragma warning disable 0649

[System.Serializable]
[RequireComponent(typeof(SpriteRenderer))]
public class ABSpriteRendererHelper : ABHelper {
	private SpriteRenderer _spriteRenderer;

	private void Awake() {
		if(_spriteRenderer == null) {
			_spriteRenderer = GetComponent<SpriteRenderer>();
		}

		if(Application.isPlaying && !string.IsNullOrEmpty(_assetBundle)) {
			var allowed = true;
			#if !DISABLE_ASSETBUNDLES

			#else
			allowed = false;
			#endif

			if(allowed) {
				if(_spriteRenderer.sprite.pixelsPerUnit != (AssetBundles.AssetBundleManager.Using1x ? 1f : 2f)) {
					if(_spritesheetName == null || _spritesheetName == string.Empty) {
						_spriteRenderer.sprite = AssetBundles.AssetBundleManager.LoadSprite(_assetBundle, _finalAssetName);
					} else {
						_spriteRenderer.sprite = AssetBundles.AssetBundleManager.LoadSpriteFromSpritesheet(_assetBundle, _spritesheetName, _finalAssetName);
					}
				}
			}
		}
	}
}
