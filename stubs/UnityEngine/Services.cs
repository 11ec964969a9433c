// Stand-in for the Unity engine, not Unity itself: the engine's services and built-in components,
// with only the members that the game's scripts call. Nothing is rendered or played; what the host
// needs to see is kept in Engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float realtimeSinceStartup { get { return time; } }
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 735;
		public static int height { get; internal set; } = 550;
	}

	public static class Input
	{
		internal static bool s_pressed;
		internal static HashSet<KeyCode> s_keys = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && s_pressed;
		}

		public static bool GetKey(KeyCode key)
		{
			return s_keys.Contains(key);
		}
	}

	/// <summary>
	/// Kept in memory; a missing key reads 0.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> s_ints = new Dictionary<string, int>();
		static Dictionary<string, float> s_floats = new Dictionary<string, float>();

		public static int GetInt(string key) { int value; s_ints.TryGetValue(key, out value); return value; }
		public static void SetInt(string key, int value) { s_ints[key] = value; }
		public static float GetFloat(string key) { float value; s_floats.TryGetValue(key, out value); return value; }
		public static void SetFloat(string key, float value) { s_floats[key] = value; }

		public static void DeleteAll()
		{
			s_ints.Clear();
			s_floats.Clear();
		}
	}

	public static class Application
	{
		public static RuntimePlatform platform { get; internal set; }
		public static int targetFrameRate;
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// Runs the host's scene builder for the index, if it gave one.
		/// </summary>
		public static void LoadLevelAdditive(int index)
		{
			Action build;
			if (Engine.SceneBuilders.TryGetValue(index, out build))
				build();
		}
	}

	public static class QualitySettings
	{
		static int s_level;
		public static int antiAliasing;

		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_level = index; }
		public static int GetQualityLevel() { return s_level; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Random
	{
		internal static System.Random s_random = new System.Random();

		/// <summary>
		/// The upper bound is left out; an empty range gives min.
		/// </summary>
		public static int Range(int min, int max)
		{
			return min >= max ? min : s_random.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)s_random.NextDouble() * (max - min);
		}
	}

	public static class Mathf
	{
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Draws nothing: DrawTexture keeps what was drawn in Engine.Drawn, and Button answers this
	/// frame's press. GUI rects count y from the top of the screen, Input from the bottom.
	/// </summary>
	public static class GUI
	{
		public static int depth;
		public static Color color;

		public static void DrawTexture(Rect position, Texture2D image)
		{
			Engine.Drawn.Add((position, image));
		}

		public static bool Button(Rect position, string text)
		{
			return Input.s_pressed && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public static class GUILayout
	{
		public static bool Button(string text)
		{
			Engine.Labels.Add(text);
			return false;
		}
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest box collider of an active object that the ray meets within distance.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float nearest = distance;
			foreach (BoxCollider box in Object.FindObjectsOfType(typeof(BoxCollider)))
			{
				float near = 0, far = nearest;
				Vector3 centre = box.transform.position;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float min = centre[i] - box.size[i] / 2, max = centre[i] + box.size[i] / 2;
					if (ray.direction[i] == 0)
					{
						if (ray.origin[i] < min || ray.origin[i] > max)
							far = -1;
						continue;
					}
					float t1 = (min - ray.origin[i]) / ray.direction[i], t2 = (max - ray.origin[i]) / ray.direction[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far)
				{
					nearest = near;
					hitInfo.collider = box;
					hitInfo.point = ray.origin + ray.direction * near;
				}
			}
			return hitInfo.collider != null;
		}
	}

	/// <summary>
	/// An orthographic camera that looks along +z; orthographicSize is half the view's height in
	/// world units.
	/// </summary>
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 1;

		public static Camera main
		{
			get
			{
				GameObject tagged = GameObject.FindGameObjectWithTag("MainCamera");
				return tagged == null ? null : tagged.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 offset = new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, 0);
			return new Ray(transform.position + offset, new Vector3(0, 0, 1));
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Vector2 pixelOffset;
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Texture2D : Object
	{
		public Texture2D(int width, int height)
		{
		}
	}
}
