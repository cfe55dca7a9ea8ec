// Stand-in for the Unity engine, not Unity itself: its value types, components, input, time,
// physics, debug log, GUI and application calls, with only what the game's scripts use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		// Moves current toward target by at most maxDistanceDelta, never past it.
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float distancia = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			if (distancia <= maxDistanceDelta || distancia == 0)
				return target;
			float f = maxDistanceDelta / distancia;
			return new Vector3(current.x + d.x * f, current.y + d.y * f, current.z + d.z * f);
		}

		public override string ToString()
		{
			return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ", " + z.ToString("0.0") + ")";
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }

		public override string ToString()
		{
			return string.Format("RGBA({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000})", r, g, b, a);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public class TextAsset : Object
	{
		public byte[] bytes;
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class Sprite : Object
	{
	}

	public class TextMesh : Component
	{
		public string text;
		public Color color;
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	// No sound comes out of this machine: Play and Stop do nothing.
	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;

		public void Play()
		{
		}

		public void Stop()
		{
		}
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	// A camera looks along +z; one screen pixel is a hundredth of a world unit from its centre.
	public class Camera : Component
	{
		public static Camera main
		{
			get { return Motor.objetos.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = transform.position + new Vector3(position.x / 100, position.y / 100, 0) };
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 d = position - transform.position;
			return new Vector3(d.x * 100, d.y * 100, d.z);
		}
	}

	public static class Physics
	{
		// Hits the nearest active collider ahead of the ray whose box (its scale, centred on its
		// position) holds the ray's point.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			GameObject tocado = Motor.objetos
				.Where(o => o.activeInHierarchy && o.GetComponent<Collider>() != null && o.transform.position.z >= ray.origin.z
					&& Math.Abs(o.transform.position.x - ray.origin.x) <= o.transform.localScale.x / 2
					&& Math.Abs(o.transform.position.y - ray.origin.y) <= o.transform.localScale.y / 2)
				.OrderBy(o => o.transform.position.z).FirstOrDefault();
			hitInfo = new RaycastHit { transform = tocado?.transform };
			return tocado != null;
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public enum TouchPhase
	{
		Began,
		Ended
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector3 position;
	}

	// The host puts keys and touches here for one frame.
	public static class Input
	{
		public static HashSet<KeyCode> teclas = new HashSet<KeyCode>();
		public static List<Touch> toques = new List<Touch>();

		public static bool GetKeyDown(KeyCode key)
		{
			return teclas.Contains(key);
		}

		public static int touchCount
		{
			get { return toques.Count; }
		}

		public static Touch GetTouch(int index)
		{
			return toques[index];
		}
	}

	public static class Time
	{
		public static float deltaTime
		{
			get { return 0.05f; }
		}
	}

	public static class Mathf
	{
		// Halves go to the even number, as in Unity.
		public static float Round(float f)
		{
			return (float)Math.Round(f);
		}

		public static int Min(int a, int b)
		{
			return Math.Min(a, b);
		}
	}

	public static class Random
	{
		private static System.Random azar = new System.Random();

		// max is excluded.
		public static int Range(int min, int max)
		{
			return azar.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Motor.escribir("" + message);
		}

		public static void LogError(object message)
		{
			Motor.escribir("Error: " + message);
		}
	}

	public static class GUI
	{
		// The label of the button that the host presses in the next frame's OnGUI.
		public static string pulsado;

		public static bool Button(Rect position, string text)
		{
			return text == pulsado;
		}
	}

	public static class Application
	{
		private static string ruta = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BibleQuiz");

		// The saves' folder; a test points it at a folder of its own.
		public static string persistentDataPath
		{
			get { System.IO.Directory.CreateDirectory(ruta); return ruta; }
			set { ruta = value; }
		}

		public static bool isEditor
		{
			get { return false; }
		}

		// Loads at the end of the frame.
		public static void LoadLevel(string name)
		{
			Motor.escenaPendiente = name;
		}

		public static void OpenURL(string url)
		{
			Motor.escribir("[URL] " + url);
		}

		public static void Quit()
		{
			Motor.escribir("[Application.Quit]");
			Motor.salir = true;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.EventSystems
{
}
