using System;
using UnityEngine;
using Xunit;
using static Scene;

public class JobTests {
	public JobTests () {
		PlayerLoop.NewScene ();
	}

	[Fact]
	public void HairFollowsTime () {
		var hair = AddHair ();
		// The clock advances after Update, so only the next frame's Update, which has zero length,
		// sees 2.35 s.
		PlayerLoop.Frame (2.35f);
		PlayerLoop.Frame (0);
		Assert.Same (hair.sprites [5], hair.GetComponent<SpriteRenderer> ().sprite);
	}

	[Fact]
	public void LoseToupeeOnce () {
		var hair = AddHair ();
		hair.transform.position = new Vector3 (1, 2, 0);
		var toupee = new GameObject ("Toupee").transform;
		Run (1);
		hair.StartCoroutine (hair.LoseToupee ());
		Run (250);
		// This start runs its first step at once, so the asserts show that it changed nothing.
		hair.StartCoroutine (hair.LoseToupee ());
		Assert.Same (hair.baldSprite, hair.GetComponent<SpriteRenderer> ().sprite);
		Assert.Equal ("(8.50, -8.00, 0.00)", toupee.position.ToString ());
	}

	[Fact]
	public void LeftPositionFromCorner () {
		Camera.main = Add<Camera> ("Main Camera");
		Camera.main.orthographicSize = 5;
		Camera.main.aspect = 2;
		var left = Add<LeftPosition> ("Left");
		Run (1);
		Assert.Equal ("(-9.10, -4.10, 0.00)", left.transform.position.ToString ());
	}

	[Fact]
	public void LoadJsonTakesKeysPresent () {
		// With no file in that folder, WWW sets error, so the tuple shows the values kept when
		// loading fails.
		WWW.folder = "none";
		Assert.Equal ((60, true, false), Fetch ());
		WWW.folder = AppContext.BaseDirectory + "../../../../stubs/www";
		Assert.Equal ((30, true, true), Fetch ());
	}

	static (int, bool, bool) Fetch () {
		var config = Add<LoadJSON> ("Config");
		config.blocks = true;
		Run (2);
		return (config.timeBetweenAds, config.blocks, config.bird);
	}

	[Fact]
	public void MoveUpGatedByMinScroll () {
		new GameObject ("BlockTrump").transform.position = new Vector3 (0, 1.5f, 0);
		var layer = Add<MiddleParallax> ("Layer");
		var ys = "";
		// Each round is 40 frames, and round two's unchanged 3.400 shows that MoveUp(0) without
		// ignore left the layer where it was.
		foreach (var (y, ignore) in new [] { (4f, false), (0f, false), (-1f, true) }) {
			Run (1);
			layer.MoveUp (y, ignore);
			Run (39);
			ys += $" {layer.transform.position.y:F3}";
		}
		Assert.Equal (" 3.400 3.400 -0.850", ys);
	}
}
