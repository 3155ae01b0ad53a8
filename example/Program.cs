// Plays the engine's part for one level: builds the level's scene, starts its scripts once, then
// runs one frame with one Began touch for each X,Y given.
// Usage: dotnet run --project example -- WIDTH HEIGHT [X,Y ...]
using System;
using System.Reflection;
using UnityEngine;

Screen.width = int.Parse(args[0]);
Screen.height = int.Parse(args[1]);
Application.loadedLevel = 2; // a level; index 1 is the level menu
string[] names = { "brake", "dpad", "throttle", "left", "right", "undo", "ollie", "esc" };
foreach (string name in names) {
	new GameObject(name).AddComponent<GUITexture>();
}
GameObject level = new GameObject("level");
mobileControls controls = level.AddComponent<mobileControls>();
ScreenShotter shotter = level.AddComponent<ScreenShotter>();
controls.Start();
typeof(ScreenShotter).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(shotter, null);
foreach (string name in names) {
	Rect inset = GameObject.Find(name).GetComponent<GUITexture>().pixelInset;
	Console.WriteLine(name + ": x " + inset.x + ", y " + inset.y + ", width " + inset.width + ", height " + inset.height);
}
Console.WriteLine("BackGround.png written");
for (int i = 2; i < args.Length; i++) {
	string[] point = args[i].Split(',');
	Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(int.Parse(point[0]), int.Parse(point[1])) } };
	Application.levelLoads.Clear();
	controls.Update();
	Console.WriteLine("touch at " + args[i] + ": " + (Application.levelLoads.Count == 0 ? "no level loaded" : "level " + string.Join(", ", Application.levelLoads) + " loaded"));
}
