// Stand-in for the Unity engine: the immediate-mode GUI, which records the labels drawn in a
// frame for the host, and the value types that it takes.
using System.Collections.Generic;

namespace UnityEngine
{
	public record struct Color(float r, float g, float b, float a)
	{
		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public record struct Rect(float x, float y, float width, float height);

	public record struct Vector3(float x, float y, float z);

	// Only the identity rotation is used.
	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	// Translation and scale; rotation is left out, as only the identity is passed.
	public struct Matrix4x4
	{
		Vector3 position, scale;

		public static Matrix4x4 identity { get { return TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(1, 1, 1)); } }

		public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale)
		{
			return new Matrix4x4 { position = position, scale = scale };
		}

		public Vector3 MultiplyPoint3x4(Vector3 point)
		{
			return new Vector3(point.x * scale.x + position.x, point.y * scale.y + position.y, point.z * scale.z + position.z);
		}
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public TextAnchor alignment;

		public GUIStyle() {}

		public GUIStyle(GUIStyle other)
		{
			normal.textColor = other.normal.textColor;
			alignment = other.alignment;
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle { normal = { textColor = Color.white } };
	}

	// A label as drawn: its rect on the screen, after GUI.matrix.
	public record DrawnLabel(Rect rect, string text, Color color, TextAnchor alignment);

	public static class GUI
	{
		static readonly GUISkin defaultSkin = new GUISkin();
		static GUISkin current = defaultSkin;
		public static readonly List<DrawnLabel> labels = new List<DrawnLabel>();
		public static Matrix4x4 matrix = Matrix4x4.identity;

		// Set to null, the default skin is used, as in Unity.
		public static GUISkin skin { get { return current; } set { current = value ?? defaultSkin; } }

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Vector3 from = matrix.MultiplyPoint3x4(new Vector3(position.x, position.y, 0));
			Vector3 to = matrix.MultiplyPoint3x4(new Vector3(position.x + position.width, position.y + position.height, 0));
			labels.Add(new DrawnLabel(new Rect(from.x, from.y, to.x - from.x, to.y - from.y), text, style.normal.textColor, style.alignment));
		}
	}
}
