// A plain stand-in for the Unity engine, which is not rebuilt here: only the members the game's
// scripts call, and what a host (the example program, the tests) needs to set a scene up.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.IO.Hashing;
using System.Text;

namespace UnityEngine {
	public class MonoBehaviour {
	}

	// The scene: every GameObject made is in it.
	public class GameObject {
		static List<GameObject> scene = new List<GameObject>();
		string name;
		List<object> components = new List<object>();

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name) {
			return scene.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : new() {
			T component = new T();
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			foreach (object component in components) {
				if (component is T found) return found;
			}
			return default(T);
		}
	}

	public class GUITexture {
		public Rect pixelInset { get; set; }

		// The texture's transform is taken at the screen's origin, so the inset is its screen rect.
		public bool HitTest(Vector2 screenPosition) {
			Rect r = pixelInset;
			return screenPosition.x >= r.x && screenPosition.x < r.x + r.width && screenPosition.y >= r.y && screenPosition.y < r.y + r.height;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	// Set by the host.
	public static class Screen {
		public static int width, height;
	}

	public enum TouchPhase {
		Began,
		Moved,
		Ended
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	// Set by the host, one frame at a time.
	public static class Input {
		public static Touch[] touches = new Touch[0];
	}

	public static class Application {
		public static int loadedLevel;
		// Each index LoadLevel was asked for, in order, for the host to read.
		public static readonly List<int> levelLoads = new List<int>();

		// No scene can be loaded here: the index becomes the loaded level, and the load is recorded.
		public static void LoadLevel(int index) {
			loadedLevel = index;
			levelLoads.Add(index);
		}

		// The renderer is not rebuilt: writes a blank (black, greyscale) PNG of the screen's size
		// times superSize.
		public static void CaptureScreenshot(string filename, int superSize) {
			int width = Screen.width * superSize, height = Screen.height * superSize;
			byte[] header = new byte[13];
			BinaryPrimitives.WriteInt32BigEndian(header, width);
			BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
			header[8] = 8; // bit depth; colour type, compression, filter and interlace stay 0
			MemoryStream pixels = new MemoryStream();
			using (ZLibStream zlib = new ZLibStream(pixels, CompressionLevel.Fastest, true)) {
				byte[] row = new byte[width + 1]; // filter type 0, then the row's pixels
				for (int y = 0; y < height; y++) zlib.Write(row);
			}
			using (FileStream file = File.Create(filename)) {
				file.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
				WriteChunk(file, "IHDR", header);
				WriteChunk(file, "IDAT", pixels.ToArray());
				WriteChunk(file, "IEND", new byte[0]);
			}
		}

		static void WriteChunk(Stream file, string type, byte[] data) {
			byte[] chunk = new byte[data.Length + 12];
			BinaryPrimitives.WriteInt32BigEndian(chunk, data.Length);
			Encoding.ASCII.GetBytes(type, 0, 4, chunk, 4);
			data.CopyTo(chunk, 8);
			BinaryPrimitives.WriteUInt32BigEndian(chunk.AsSpan(data.Length + 8), Crc32.HashToUInt32(chunk.AsSpan(4, data.Length + 4)));
			file.Write(chunk);
		}
	}
}
