// Stand-in for Unity's immediate-mode GUI (UnityEngine.GUI) and the value types that it and the scripts use.
// Draws are recorded for the host to print; a click that the host queued makes the first button that holds it
// return true, once.
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public static class GUI
	{
		static GUISkin current;
		static readonly GUISkin defaultSkin = new GUISkin();

		// null gives the default skin.
		public static GUISkin skin { get => current ?? defaultSkin; set => current = value; }
		public static Matrix4x4 matrix = Matrix4x4.identity;

		public static void Box(Rect position, string text, GUIStyle style) => Draw("box", style.name, position, text);
		public static void Label(Rect position, string text, GUIStyle style) => Draw("label", style.name, position, text);
		public static void DrawTexture(Rect position, Texture image) => Draw("texture", image?.name, position, null);
		public static bool Button(Rect position, string text) => Button(position, text, skin.button);

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("button", style.name, position, text);
			if (Host.click is not (float x, float y)) return false;
			var (px, py) = matrix.InversePoint(x, y);
			if (px < position.x || px >= position.x + position.width || py < position.y || py >= position.y + position.height)
				return false;
			Host.click = null;
			return true;
		}

		static void Draw(string kind, string name, Rect r, string text)
		{
			string rect = string.Join(",", new[] { r.x, r.y, r.width, r.height }.Select(v => v.ToString(CultureInfo.InvariantCulture)));
			Host.draws.Add(kind + " " + name + " " + rect + (string.IsNullOrEmpty(text) ? "" : " " + text.Replace("\n", "\\n")));
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle { name = "label" };
		public GUIStyle button = new GUIStyle { name = "button" };
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public class Texture : Object { }

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1024 by 768 and writable in this stub, unlike Unity, where Screen.width and
		/// Screen.height are read-only and give the size of the actual window.
		/// </summary>
		public static int width = 1024;
		public static int height = 768;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public float magnitude => (float)System.Math.Sqrt(x * x + y * y + z * z);
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	// Only translation and scale: the scripts' TRS calls always pass the identity rotation.
	public struct Matrix4x4
	{
		Vector3 position, scale;

		public static Matrix4x4 identity => TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { position = pos, scale = s };

		internal (float, float) InversePoint(float x, float y) => ((x - position.x) / scale.x, (y - position.y) / scale.y);
	}
}
