/*
 * Checks the scripts through the stubbed engine. Each test builds GameObjects with AddComponent,
 * which sets fields by name and runs Awake and Start. The tests then drive the scripts through
 * SignInService.Answer, a temporary streaming-assets folder, JSON game data or captured console
 * output. Finally they assert on sprites, switch states, products and log text.
 */
using System;
using System.IO;
using System.Linq;
using lib.utils;
using SimpleJSON;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: the scripts keep static state.
public class GameTests
{
	[Fact]
	public void PointMeasuresLengthFromOrigin()
	{
		var point = new Point(0, 0);
		point.setTo(3, 4);
		// setTo(3, 4) makes a 3-4-5 triangle: sqrt(3·3 + 4·4) = sqrt(25) = 5.
		Assert.Equal(5f, point.length);
	}

	/// <summary>
	/// Returns the renderer's sprite after the helper ran: a sprite named scene means the helper
	/// left it, and null means the helper cleared it.
	/// </summary>
	private static Sprite LoadScene(float inPixelsPerUnit, string inBundle, string inAsset, string inSheet = null)
	{
		var scene = new GameObject();
		scene.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "scene", pixelsPerUnit = inPixelsPerUnit };
		scene.AddComponent<ABSpriteRendererHelper>("_assetBundle", inBundle, "_finalAssetName", inAsset, "_spritesheetName", inSheet);
		return scene.GetComponent<SpriteRenderer>().sprite;
	}

	[Fact]
	public void SpritesComeFromTheBundleOfTheResolutionInUse()
	{
		// The bundle folder is ui.2x, because Using1x is never set in these tests.
		string bundle = (Application.streamingAssetsPath = Directory.CreateTempSubdirectory().FullName) + "/ui.2x/";
		Directory.CreateDirectory(bundle + "icons");
		foreach(string file in new[] { "logo", "icons/moon", "icons/star" })
			File.WriteAllText(bundle + file, "");

		Assert.Equal("logo", LoadScene(1, "ui", "logo").name);
		// Star is picked by name out of the icons sheet, which also holds moon.
		Assert.Equal("star", LoadScene(1, "ui", "star", "icons").name);
		Assert.Null(LoadScene(1, "ui", "nothing"));
		// With no bundle name, and in the next line with 2 pixels per unit, the starting sprite
		// must stay.
		Assert.Equal("scene", LoadScene(1, null, "logo").name);
		Assert.Equal("scene", LoadScene(2, "ui", "logo").name);
	}

	[Fact]
	public void SwitchesFollowTheSignIn()
	{
		var facebookSwitch = new GameObject().AddComponent<CustomToggleButton>();
		var gamesSwitch = new GameObject().AddComponent<CustomToggleButton>();
		var header = new GameObject().AddComponent<HeaderSocialConnectClass>("_facebookSwitch", facebookSwitch, "_googlePlayGamesSwitch", gamesSwitch);

		// Cancel and fail come first, so each click turns a switch on while the sign-in fails.
		// Only the final "ok" must leave both the switch on and the service connected.
		foreach(string answer in new[] { "cancel", "fail", "ok" })
		{
			SignInService.Answer = answer;
			facebookSwitch.OnClick();
			gamesSwitch.OnClick();
			Assert.Equal(answer == "ok", facebookSwitch.IsOn && FacebookClass.Obj.Connected);
			Assert.Equal(answer == "ok", gamesSwitch.IsOn && GameServicesClass.Connected);
		}
		// A further click turns both switches and both services off.
		facebookSwitch.OnClick();
		gamesSwitch.OnClick();
		Assert.False(facebookSwitch.IsOn || FacebookClass.Obj.Connected || gamesSwitch.IsOn || GameServicesClass.Connected);

		UnityEngine.Object.Destroy(header);
		// Once the header is destroyed, connecting directly must leave both switches off.
		FacebookClass.Obj.Connect();
		GameServicesClass.Connect(null, false);
		Assert.False(facebookSwitch.IsOn || gamesSwitch.IsOn);
	}

	[Fact]
	public void GameDataLoadsProductsOrThrows()
	{
		var store = new GameObject().AddComponent<InGameStoreClass>();
		// A product with only an id throws FormatException and leaves the store closed.
		Assert.Throws<FormatException>(() => store.SetProductListFromGame(JSONNode.Parse("""[[{"id":"gems"}]]""")));
		Assert.False(store.IsStoreOpen());

		// The products sit in an array and in an object's values. They come out in that order,
		// with the numbers kept as written, so 0.99 stays 0.99.
		store.SetProductListFromGame(JSONNode.Parse("""[[{"index":1,"id":"gems","UsdEstimate":0.99,"quantity":10}],{"a":{"index":2,"id":"coins","UsdEstimate":1.99,"quantity":100}}]"""));
		Assert.Equal("1 gems 0.99 10, 2 coins 1.99 100", string.Join(", ", store.Products().Select(p => $"{p.index} {p.id} {p.UsdEstimate} {p.quantity}")));
		Assert.True(store.IsStoreOpen());
	}

	[Fact]
	public void ReceiptAnswersAreLogged()
	{
		var store = new GameObject().AddComponent<InGameStoreClass>();
		var log = new StringWriter();
		// The stubbed Debug.Log writes to Console, so redirecting Console captures the store's
		// log.
		Console.SetOut(log);
		store.OnReceiptVerifiedByServer(new URLVariables("result=denied&errorCode=7&transactionId=5"));
		Assert.Contains("Error Code: 7.", log.ToString());
		Assert.DoesNotContain("not found", log.ToString());

		// The billing stub answers every purchase with result=unpaid.
		store.BuyProduct("gems", 2);
		Assert.Contains("unsuccessful, result: unpaid", log.ToString());
	}
}
