using System;
using UnityEngine;

#pragma warning disable 0169
#pragma warning disable 0414
#pragma warning disable 0649

[System.Serializable]
public abstract class ABHelper : MonoBehaviour {
	/// <summary>
	/// ABSpriteRendererHelper skips loading entirely while this is null or empty.
	/// </summary>
	[SerializeField, ShowOnly]
	protected string _assetBundle = null;
	/// <summary>
	/// Null or empty loads a standalone sprite instead of a sheet frame.
	/// </summary>
	[SerializeField, ShowOnly]
	protected string _spritesheetName = null;
	[SerializeField, ShowOnly]
	protected string _finalAssetName = null;

	[SerializeField]
	protected Sprite _1xSprite = null;
	[SerializeField]
	protected Sprite _2xSprite = null;
}
