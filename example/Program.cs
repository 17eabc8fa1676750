// The start: does a Unity scene's part, runs frames and prints what each script did.
using System;
using UnityEngine;
using static Scene;

// Sets up the main camera by assigning it directly; the scene is created from top to bottom in
// this order before any frame runs.
Camera.main = Add<Camera> ("Main Camera");
Camera.main.orthographicSize = 5;
Camera.main.aspect = 1.5f;
new GameObject ("BlockTrump").transform.position = new Vector3 (0, 1.5f, 0);
var toupee = new GameObject ("Toupee").transform;
var left = Add<LeftPosition> ("Left");
var config = Add<LoadJSON> ("Config");
var layer = Add<MiddleParallax> ("Layer");
var hair = AddHair ();
// The renderer whose sprite is printed after each run, showing which sprite Hair has picked.
var shown = hair.GetComponent<SpriteRenderer> ();
// Each frame adds 0.02 s to the clock, so 25 frames bring it to 0.50 s for the print below.
Run (25);
Console.WriteLine ("LeftPosition: " + left.transform.position);
// Lists each public field of LoadJSON with its value, found by reflection.
foreach (var f in typeof (LoadJSON).GetFields ()) Console.Write (f.Name + " " + f.GetValue (config) + ", ");
Console.WriteLine ($"\nHair: {shown.sprite.name} at {Time.timeSinceLevelLoad:F2} s");
layer.MoveUp (4);
// The coroutine's first step runs here, and each of the 250 frames after it (5 s) runs one more
// step.
hair.StartCoroutine (hair.LoseToupee ());
Run (250);
Console.WriteLine ($"Layer y: {layer.transform.position.y}, hair: {shown.sprite.name}, Toupee: {toupee.position}");

public static class Scene {
	public static T Add<T> (string name) where T : Component, new () => new GameObject (name).AddComponent<T> ();

	public static void Run (int frames) {
		for (int i = 0; i < frames; i++) PlayerLoop.Frame (0.02f);
	}

	public static Hair AddHair () {
		// Hair goes on the renderer's own object so that its GetComponent finds that
		// SpriteRenderer.
		var hair = Add<SpriteRenderer> ("Hair").gameObject.AddComponent<Hair> ();
		hair.baldSprite = new Sprite { name = "bald" };
		hair.sprites = new Sprite [6];
		for (int i = 0; i < 6; i++) hair.sprites [i] = new Sprite { name = "hair" + i };
		hair.framesPerSecond = 10;
		return hair;
	}
}
