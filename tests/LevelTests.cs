using System;
using System.Buffers.Binary;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The level's scene as the engine would set it up, built once: the stand-in's scene is static, so
// the tests share it and, being in one class, run one after another.
public class LevelScene {
	public mobileControls controls;
	public ScreenShotter shotter;

	public LevelScene() {
		Screen.width = 800;
		Screen.height = 600;
		foreach (string name in new[] { "brake", "dpad", "throttle", "left", "right", "undo", "ollie", "esc" }) {
			new GameObject(name).AddComponent<GUITexture>();
		}
		GameObject.Find("esc").GetComponent<GUITexture>().pixelInset = new Rect(16, 0, 0, 0);
		GameObject level = new GameObject("level");
		controls = level.AddComponent<mobileControls>();
		shotter = level.AddComponent<ScreenShotter>();
		controls.Start();
	}
}

public class LevelTests : IClassFixture<LevelScene> {
	LevelScene scene;

	public LevelTests(LevelScene scene) {
		this.scene = scene;
	}

	// Worked by hand for 800x600: x and widths scale by 800/1024, y and heights by 600/768,
	// each truncated; brake and throttle heights get 20 more after scaling; esc keeps its x.
	[Fact]
	public void StartLaysOutEachControlForTheScreen() {
		string[] expected = { "throttle 686 15 85 113", "brake 686 117 85 113", "ollie 70 117 93 93", "left 11 17 93 93",
			"right 132 17 93 93", "dpad 0 17 234 156", "undo 709 524 74 74", "esc 16 524 74 74" };
		foreach (string control in expected) {
			string name = control.Split(' ')[0];
			Rect inset = GameObject.Find(name).GetComponent<GUITexture>().pixelInset;
			Assert.Equal(control, name + " " + inset.x + " " + inset.y + " " + inset.width + " " + inset.height);
		}
	}

	[Fact]
	public void TouchOnUndoReloadsTheLevelAndOnEscLoadsTheMenu() {
		Assert.Equal(new[] { 2 }, Frame(TouchPhase.Began, 740, 560));
		Assert.Equal(new[] { 1 }, Frame(TouchPhase.Began, 40, 560));
	}

	[Fact]
	public void MissedMovedAndEndedTouchesLoadNothing() {
		Assert.Empty(Frame(TouchPhase.Began, 400, 300));
		Assert.Empty(Frame(TouchPhase.Moved, 740, 560));
		Assert.Empty(Frame(TouchPhase.Ended, 740, 560));
	}

	int[] Frame(TouchPhase phase, float x, float y) {
		Application.loadedLevel = 2;
		Application.levelLoads.Clear();
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, y) } };
		scene.controls.Update();
		return Application.levelLoads.ToArray();
	}

	[Fact]
	public void StartSavesTheScreenshotAtEightTimesTheScreen() {
		File.Delete("BackGround.png");
		typeof(ScreenShotter).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scene.shotter, null);
		byte[] png = File.ReadAllBytes("BackGround.png");
		Assert.Equal(new[] { 6400, 4800 }, new[] { BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)) });
	}
}
