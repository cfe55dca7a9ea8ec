// Stand-in for the Unity engine, not Unity itself: the scene objects, components and messages that
// the game's scripts use. Motor.cs runs their frames.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Takes effect at the end of the frame; null is ignored.
		public static void Destroy(Object obj)
		{
			if (obj != null)
				Motor.porDestruir.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).conservar = true;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> componentes = new List<Component>();
		internal bool conservar;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Motor.objetos.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		// Awake runs at once, as Unity does for a component added to an active object.
		public T AddComponent<T>() where T : Component, new()
		{
			T componente = new T();
			componente.gameObject = this;
			componentes.Add(componente);
			if (componente is MonoBehaviour script && activeInHierarchy)
				Motor.llamar(script, "Awake");
			return componente;
		}

		public T GetComponent<T>()
		{
			return componentes.OfType<T>().FirstOrDefault();
		}

		// This object first, then its active children, depth first.
		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy)
				return default(T);
			T componente = GetComponent<T>();
			foreach (Transform hijo in transform.hijos)
				if (componente == null)
					componente = hijo.gameObject.GetComponentInChildren<T>();
			return componente;
		}

		// Calls the named method, public or private, on every script of this object.
		public void SendMessage(string methodName, object value = null)
		{
			bool recibido = false;
			foreach (MonoBehaviour script in componentes.OfType<MonoBehaviour>().ToList())
				recibido |= Motor.invocar(script, methodName, value);
			if (!recibido)
				Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}

		// Active objects only.
		public static GameObject Find(string name)
		{
			return Motor.objetos.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool iniciado;

		// Calls the method after time seconds of game time.
		public void Invoke(string methodName, float time)
		{
			Motor.invocaciones.Add((this, methodName, Motor.tiempo + time));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	// position is the world position: the parent's plus localPosition (no rotation or scale).
	public class Transform : Component
	{
		internal List<Transform> hijos = new List<Transform>();
		private Transform padre;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get { return padre == null ? localPosition : padre.position + localPosition; }
			set { localPosition = padre == null ? value : value - padre.position; }
		}

		// Setting it keeps the world position, as Unity does.
		public Transform parent
		{
			get { return padre; }
			set
			{
				Vector3 mundo = position;
				padre?.hijos.Remove(this);
				padre = value;
				padre?.hijos.Add(this);
				position = mundo;
			}
		}

		public Transform FindChild(string name)
		{
			return hijos.FirstOrDefault(h => h.gameObject.name == name);
		}
	}
}
