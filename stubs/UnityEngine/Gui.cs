// Stand-in for Unity 4's engine (UnityEngine), device input and the immediate-mode GUI: tilt and touches from the host, buttons that take the host's taps, text fields that take its typing, and a record of what was drawn; written from this project's callers.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		/// <summary>Set by the host: the device's tilt.</summary>
		public static Vector3 acceleration { get; set; }
		public static int touchCount => Engine.touch == null ? 0 : 1;
		public static Touch GetTouch(int index) => Engine.touch.Value;
	}

	/// <summary>One thing drawn by the last GUI pass: its kind, its text (or texture or style name) and its rect on screen.</summary>
	public sealed record Drawn(string kind, string text, Rect rect);

	public static class GUI
	{
		internal static readonly Stack<Vector2> groups = new Stack<Vector2>();
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin;

		internal static void Fresh()
		{
			matrix = Matrix4x4.identity;
			skin = null;
			groups.Clear();
		}

		static Rect OnScreen(Rect r)
		{
			var offset = groups.Count > 0 ? groups.Peek() : Vector2.zero;
			var corner = matrix.MultiplyPoint(new Vector3(r.x + offset.x, r.y + offset.y, 0));
			var far = matrix.MultiplyPoint(new Vector3(r.x + offset.x + r.width, r.y + offset.y + r.height, 0));
			return new Rect(corner.x, corner.y, far.x - corner.x, far.y - corner.y);
		}

		static Rect Record(string kind, string text, Rect r)
		{
			var screen = OnScreen(r);
			Engine.Drawn.Add(new Drawn(kind, text, screen));
			return screen;
		}

		public static void Label(Rect position, string text, GUIStyle style = null) => Record("Label", text, position);
		public static void Box(Rect position, string text) => Record("Box", text, position);
		public static void DrawTexture(Rect position, Texture2D image) => Record("DrawTexture", image?.name, position);

		/// <summary>True when the host's tap of this frame falls in it; the tap is then used up.</summary>
		public static bool Button(Rect position, string text, GUIStyle style = null)
		{
			var screen = Record("Button", text != "" ? text : style?.name, position);
			if (Engine.tap is Vector2 tap && screen.Contains(tap))
			{
				Engine.tap = null;
				return true;
			}
			return false;
		}

		/// <summary>Like Button, and true on every pass while the host holds the pointer in it.</summary>
		public static bool RepeatButton(Rect position, string text, GUIStyle style) =>
			Button(position, text, style) || Engine.held is Vector2 held && OnScreen(position).Contains(held);

		/// <summary>Adds what the host typed since the last pass, cut to the maximum length.</summary>
		public static string TextField(Rect position, string text, int maxLength)
		{
			if (Engine.typed != null)
			{
				text += Engine.typed;
				Engine.typed = null;
			}
			if (text.Length > maxLength) text = text.Substring(0, maxLength);
			Record("TextField", text, position);
			return text;
		}

		public static void BeginGroup(Rect position)
		{
			var offset = groups.Count > 0 ? groups.Peek() : Vector2.zero;
			groups.Push(new Vector2(offset.x + position.x, offset.y + position.y));
		}

		public static void EndGroup() => groups.Pop();
	}

	public static class GUIUtility
	{
		/// <summary>Undoes GUI.matrix.</summary>
		public static Vector2 ScreenToGUIPoint(Vector2 screenPoint) => GUI.matrix.inverse.MultiplyPoint(screenPoint);
	}
}
