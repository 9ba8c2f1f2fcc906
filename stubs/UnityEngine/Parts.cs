// Stand-in for Unity's services and components that this project calls (PlayerPrefs, Debug,
// Camera, Screen, Gizmos, AudioSource, LineRenderer, colliders, immediate-mode GUI): not the
// engine. Nothing is drawn or played; what would be is kept for the start to print.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Saved ints, kept in memory for the run; a missing key reads 0.</summary>
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();
        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static IEnumerable<KeyValuePair<string, int>> All => values;
    }

    public static class Debug
    {
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
        public static void LogException(Exception exception, Object context) => Console.WriteLine("Exception in " + context?.name + ": " + exception);
    }

    public static class Screen
    {
        public static int width => 800;
        public static int height => 480;
    }

    public class Camera : Behaviour
    {
        public const float PixelsPerUnit = 40;

        /// <summary>The camera of the object tagged MainCamera.</summary>
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        /// <summary>Plain orthographic projection: the camera's position is the screen's centre,
        /// y counts up from the bottom.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var d = position - transform.position;
            return new Vector3(Screen.width / 2f + d.x * PixelsPerUnit, Screen.height / 2f + d.y * PixelsPerUnit, d.z);
        }
    }

    public static class Gizmos
    {
        public static readonly List<(Vector3 from, Vector3 to)> lines = new List<(Vector3, Vector3)>();
        public static void DrawLine(Vector3 from, Vector3 to) => lines.Add((from, to));
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    /// <summary>The rope: nothing reads its ends, so they are not kept.</summary>
    public class LineRenderer : Component
    {
        public void SetPosition(int index, Vector3 position) { }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Overlaps(Collider other)
        {
            var d = transform.position - other.transform.position;
            return Math.Abs(d.x) * 2 < size.x + other.size.x && Math.Abs(d.y) * 2 < size.y + other.size.y && Math.Abs(d.z) * 2 < size.z + other.size.z;
        }
    }

    /// <summary>An axis-aligned box of the given size about the object's position.</summary>
    public class BoxCollider : Collider { }

    public class GUIContent
    {
        public string text;
        public GUIContent(string text) { this.text = text; }
    }

    public class GUIStyle
    {
        public string name;
        /// <summary>A plain measure: 10 pixels a character, 20 high.</summary>
        public Vector2 CalcSize(GUIContent content) => new Vector2(content.text.Length * 10, 20);
    }

    public class GUISkin
    {
        readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
        public GUIStyle GetStyle(string styleName) => styles.TryGetValue(styleName, out var style) ? style : styles[styleName] = new GUIStyle { name = styleName };
    }

    public static class GUI
    {
        /// <summary>The labels drawn in the last frame, with where.</summary>
        public static readonly List<(string text, Rect position, string style)> drawn = new List<(string, Rect, string)>();
        public static GUISkin skin { get; } = new GUISkin();
        public static void Label(Rect position, GUIContent content, GUIStyle style) => drawn.Add((content.text, position, style.name));
    }
}
