// A plain stand-in for the Unity engine, which can't be had here: only the types and members that
// FSSunnyPlayer and the start call. It keeps what is set, and writes windows, labels and logs to
// standard output.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public bool activeSelf = true;

		public void SetActive(bool value)
		{
			activeSelf = value;
		}
	}

	public class Transform
	{
		public Vector3 localPosition;
	}

	public class Component : Object
	{
		public GameObject gameObject = new GameObject();
		public Transform transform = new Transform();

		// The engine's way of sending a message: calls the named method, private or not.
		public void SendMessage(string methodName, object value = null)
		{
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, value == null ? null : new[] { value });
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Light : Component
	{
	}

	public class Collider : Component
	{
	}

	public class Material : Object
	{
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color white = new Color(1f, 1f, 1f, 1f);

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString()
		{
			return string.Format("RGBA({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000})", r, g, b, a);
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

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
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

	public enum KeyCode
	{
		Q,
		E
	}

	public static class Input
	{
		// The keys released in this frame, as the start says.
		public static HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

		public static bool GetKeyUp(KeyCode key)
		{
			return keysUp.Contains(key);
		}
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static bool fog;
		public static Color fogColor;
		public static Color ambientLight;
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Console.WriteLine("Window " + text + " (" + clientRect.x + ", " + clientRect.y + ", " + clientRect.width + ", " + clientRect.height + ")");
			func(id);
			return clientRect;
		}

		public static void Label(Rect position, string text)
		{
			Console.WriteLine("  Label: " + text);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
