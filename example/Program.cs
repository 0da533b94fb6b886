// Plays the Unity editor's part: the scene's objects and fields, frames, and two clicks on the button.
using System;
using UnityEngine;
using UnityEngine.UI;

new GameObject ().AddComponent<AppController> ();
var icon = new GameObject ();
var image = icon.AddComponent<Image> ();
// Start on each behaviour runs only in the first Run frame, because AddComponent queues it for the
// frame after.
var promo = new GameObject ().AddComponent<CrossPromoPellaZa> ();
promo.ICONIMAGE = icon;
promo.icons = new[] { new Sprite { name = "blocks" }, new Sprite { name = "runner" } };
// Sprites and both link arrays pair up by index, as the tests' Array.IndexOf lookup relies on.
promo.links_Google = new[] { "com.blocks", "com.runner" };
promo.links_iOS = new[] { "blocks/id1", "runner/id2" };
var sprite = new GameObject ();
var renderer = sprite.AddComponent<SpriteRenderer> ();
sprite.AddComponent<colorshift> ();

void Run (int frames)
{
	for (int frame = 1; frame <= frames; frame++) {
		Engine.Frame (0.02f);
		if (frame % 10 == 0)
			Console.WriteLine ($"{Time.time:0.0} s, {image.sprite.name}, scale {icon.transform.localScale.x:0.00}, colour {renderer.color}");
	}
}

// 250 frames of 0.02 s make 5 s, with a line printed every 0.2 s.
Run (250);
Console.Write ($"click on {image.sprite.name}: ");
promo.openlink ();
promo.ios = true;
Console.Write ($"click on {image.sprite.name}: ");
promo.openlink ();
// The tests expect the colour to finish its current phase and then hold still.
AppController.Gameover = true;
Console.WriteLine ("game over");
Run (150);
