// Plays Unity's part: loads the game's objects, then passes each command on as the player's input.
using System;
using System.IO;
using System.Linq;
using AssetBundles;
using lib.utils;
using SimpleJSON;
using UnityEngine;

// Both switches are built before the header, because AddComponent sets the header's
// _facebookSwitch and _googlePlayGamesSwitch fields by name before its Awake and Start run.
var facebookSwitch = new GameObject().AddComponent<CustomToggleButton>();
var gamesSwitch = new GameObject().AddComponent<CustomToggleButton>();
new GameObject().AddComponent<HeaderSocialConnectClass>("_facebookSwitch", facebookSwitch, "_googlePlayGamesSwitch", gamesSwitch);
var store = new GameObject().AddComponent<InGameStoreClass>();

string line;
// ReadLine gives null at the end of input, which ends the loop.
while((line = Console.ReadLine()) != null)
{
	// Runs of spaces make no empty words; a blank line gives no words, so FirstOrDefault gives
	// null and no case matches.
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	try
	{
		switch(words.FirstOrDefault())
		{
			case "1x":
				// Only sprites loaded after this command use the 1x bundles, and no command sets
				// the flag back.
				AssetBundleManager.Using1x = true;
				break;
			case "sprite":
				var scene = new GameObject();
				// The renderer starts with a sprite named scene, so printing scene means the
				// helper left it in place, and none means it was set to null.
				scene.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "scene", pixelsPerUnit = 1 };
				// A missing sheet name gives null through ElementAtOrDefault, while a missing
				// bundle or asset name throws IndexOutOfRangeException, which the catch prints.
				scene.AddComponent<ABSpriteRendererHelper>("_assetBundle", words[1], "_finalAssetName", words[2], "_spritesheetName", words.ElementAtOrDefault(3));
				Console.WriteLine("sprite: " + (scene.GetComponent<SpriteRenderer>().sprite?.name ?? "none"));
				break;
			case "answer":
				SignInService.Answer = words[1];
				break;
			case "facebook":
				facebookSwitch.OnClick();
				Console.WriteLine("facebook switch: " + facebookSwitch.IsOn);
				break;
			case "games":
				gamesSwitch.OnClick();
				Console.WriteLine("games switch: " + gamesSwitch.IsOn);
				break;
			case "products":
				store.SetProductListFromGame(JSONNode.Parse(File.ReadAllText(words[1])));
				foreach(var product in store.Products())
					Console.WriteLine($"{product.index} {product.id} {product.UsdEstimate} {product.quantity}");
				Console.WriteLine("store open: " + store.IsStoreOpen());
				break;
			case "buy":
				// A count that is not a whole number makes int.Parse throw FormatException.
				store.BuyProduct(words[1], int.Parse(words[2]));
				break;
			case "receipt":
				store.OnReceiptVerifiedByServer(new URLVariables(words[1]));
				break;
		}
	}
	catch(Exception e)
	{
		// Any failure prints only its type name and message, and the loop goes on with the next
		// line.
		Console.WriteLine(e.GetType().Name + ": " + e.Message);
	}
}
