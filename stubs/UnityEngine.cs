// Stand-in for the Unity engine (UnityEngine): only the types and members the game calls. No engine runs here.
using System;

namespace UnityEngine {

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color( float r, float g, float b, float a = 1f ) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2( float x, float y ) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect {
		public float width;
		public float height;

		public Rect( float width, float height ) {
			this.width = width;
			this.height = height;
		}
	}

	public class Texture2D {
		public int width;
		public int height;
		Color[] pixels;

		public Texture2D( int width, int height ) {
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public void SetPixel( int x, int y, Color color ) {
			pixels[y * width + x] = color;
		}

		public Color GetPixel( int x, int y ) {
			return pixels[y * width + x];
		}

		/// <summary>
		/// Unity's Apply uploads the pixels set so far to the GPU; this stub's Apply does nothing.
		/// </summary>
		public void Apply() {
		}
	}

	public static class Debug {
		public static void Log( object message ) {
			Console.WriteLine( message );
		}
	}

	public class MonoBehaviour {
	}

}
