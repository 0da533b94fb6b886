using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one class keeps the tests from running at once.
public class Tests
{
	static void Run (float seconds)
	{
		// Takes seconds * 64 frames, so 0.5 gives 32 frames.
		for (int frame = 0; frame < seconds * 64; frame++)
			Engine.Frame (1 / 64.0f);
	}

	static CrossPromoPellaZa Promo ()
	{
		var promo = new GameObject ().AddComponent<CrossPromoPellaZa> ();
		promo.ICONIMAGE = new GameObject ();
		promo.ICONIMAGE.AddComponent<Image> ();
		promo.icons = new[] { new Sprite (), new Sprite () };
		promo.links_Google = new[] { "a", "b" };
		promo.links_iOS = new[] { "c", "d" };
		// This single frame lets the queued Start run before the test reads the shown sprite.
		Engine.Frame (1 / 64.0f);
		return promo;
	}

	static string Shown (Color colour) => $"{Math.Round (colour.r)}{Math.Round (colour.g)}{Math.Round (colour.b)} ";

	[Fact]
	public void IconIsShownAndPulses ()
	{
		var promo = Promo ();
		Assert.Contains (promo.ICONIMAGE.GetComponent<Image> ().sprite, promo.icons);
		var icon = promo.ICONIMAGE.transform;
		Run (0.5f);
		Assert.Equal (1.1f, icon.localScale.x, 0.01f);
		Run (0.5f);
		Assert.Equal (1.0f, icon.localScale.y, 0.01f);
		Run (0.5f);
		Assert.Equal (1.1f, icon.localScale.x, 0.01f);
	}

	[Fact]
	public void OpenLinkOpensTheStorePageOfTheShownIcon ()
	{
		var promo = Promo ();
		var image = promo.ICONIMAGE.GetComponent<Image> ();
		var opened = new System.IO.StringWriter ();
		Console.SetOut (opened);
		// Looks up the link before the click, using the shown sprite's index in icons.
		var google = promo.links_Google [Array.IndexOf (promo.icons, image.sprite)];
		promo.openlink ();
		promo.ios = true;
		var apple = promo.links_iOS [Array.IndexOf (promo.icons, image.sprite)];
		promo.openlink ();
		Assert.Equal ($"https://play.google.com/store/apps/details?id={google}\nhttps://itunes.apple.com/us/app/{apple}\n", opened.ToString ());
	}

	[Fact]
	public void ColourFadesThroughThreePhasesUntilGameOver ()
	{
		AppController.Gameover = false;
		var sprite = new GameObject ();
		var renderer = sprite.AddComponent<SpriteRenderer> ();
		sprite.AddComponent<colorshift> ();
		// Half a second, plus the one frame that runs Start.
		Run (0.5f + 1 / 64.0f);
		Assert.Equal (new Color (1, 0, 1), renderer.color);
		var shown = "";
		for (int frame = 0; frame < 64 * 4; frame++) {
			Engine.Frame (1 / 64.0f);
			if (!shown.EndsWith (Shown (renderer.color)))
				shown += Shown (renderer.color);
		}
		// Each key is recorded once per change, so over 4 s the colour moves magenta, blue, cyan,
		// green, cyan.
		Assert.Equal ("101 001 011 010 011 ", shown);
		// The phase in progress ends, then the colour holds still.
		AppController.Gameover = true;
		Run (1);
		var last = renderer.color;
		Run (3);
		Assert.Equal (0.9f, last.b, 0.01f);
		Assert.Equal (last, renderer.color);
	}
}
