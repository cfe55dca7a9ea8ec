// Stand-in for the Unity player's frame loop, not Unity itself: what the host (example/) drives.
// A frame runs Start once for each new script, in the order the objects were made, then Update,
// due Invokes and OnGUI; at its end a pending scene load and the Destroys take effect.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Motor
	{
		public static List<GameObject> objetos = new List<GameObject>();
		// Scene builders by name, registered by the host; Application.LoadLevel runs them.
		public static Dictionary<string, Action> escenas = new Dictionary<string, Action>();
		// Every line that the host has seen, for the tests.
		public static List<string> registro = new List<string>();
		public static string escenaActual;
		public static bool salir;
		internal static List<Object> porDestruir = new List<Object>();
		internal static List<(MonoBehaviour script, string metodo, float hora)> invocaciones = new List<(MonoBehaviour, string, float)>();
		internal static float tiempo;
		internal static string escenaPendiente;
		private static HashSet<string> impresasAntes = new HashSet<string>();
		private static HashSet<string> impresasAhora = new HashSet<string>();

		// Drops everything, then builds the first scene.
		public static void iniciar(string escena)
		{
			objetos.Clear();
			invocaciones.Clear();
			porDestruir.Clear();
			registro.Clear();
			salir = false;
			Application.LoadLevel(escena);
			cargarEscena();
		}

		// A line is printed unless the frame before printed it too, so a print made every frame
		// shows once; the log keeps them all.
		public static void escribir(string texto)
		{
			registro.Add(texto);
			if (!impresasAntes.Contains(texto))
				Console.WriteLine(texto);
			impresasAhora.Add(texto);
		}

		public static void cuadro()
		{
			List<MonoBehaviour> scripts = objetos.Where(o => o.activeInHierarchy).SelectMany(o => o.componentes.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts.Where(s => !s.iniciado))
			{
				script.iniciado = true;
				llamar(script, "Start");
			}
			foreach (MonoBehaviour script in scripts.Where(s => s.gameObject.activeInHierarchy))
				llamar(script, "Update");
			tiempo += Time.deltaTime;
			foreach (var invocacion in invocaciones.Where(i => i.hora <= tiempo).ToList())
			{
				invocaciones.Remove(invocacion);
				if (objetos.Contains(invocacion.script.gameObject))
					llamar(invocacion.script, invocacion.metodo);
			}
			foreach (MonoBehaviour script in scripts.Where(s => s.gameObject.activeInHierarchy))
				llamar(script, "OnGUI");
			GUI.pulsado = null;
			Input.teclas.Clear();
			Input.toques.Clear();
			cargarEscena();
			(impresasAntes, impresasAhora) = (impresasAhora, impresasAntes);
			impresasAhora.Clear();
		}

		private static void cargarEscena()
		{
			if (escenaPendiente != null)
			{
				string escena = escenaPendiente;
				escenaPendiente = null;
				escribir("[Scene] " + escena);
				if (!escenas.ContainsKey(escena))
					Debug.LogError("Level '" + escena + "' couldn't be loaded because it has not been added to the build settings.");
				else
				{
					objetos.RemoveAll(o => !raiz(o).conservar);
					escenaActual = escena;
					escenas[escena]();
				}
			}
			foreach (Object destruido in porDestruir.ToList())
			{
				if (destruido is Component componente)
					componente.gameObject.componentes.Remove(componente);
				else
				{
					GameObject objeto = (GameObject)destruido;
					objeto.transform.parent = null;
					objetos.RemoveAll(o => raiz(o) == objeto);
				}
			}
			porDestruir.Clear();
		}

		private static GameObject raiz(GameObject o)
		{
			while (o.transform.parent != null)
				o = o.transform.parent.gameObject;
			return o;
		}

		// Calls a method of that name on every script of the object, with no error where none has it.
		public static void llamar(GameObject objeto, string metodo)
		{
			foreach (MonoBehaviour script in objeto.componentes.OfType<MonoBehaviour>().ToList())
				llamar(script, metodo);
		}

		// As Unity does, an exception in a script is logged and the frame goes on.
		internal static void llamar(MonoBehaviour script, string metodo)
		{
			try
			{
				invocar(script, metodo, null);
			}
			catch (Exception e)
			{
				Debug.LogError(e.GetType().Name + ": " + e.Message + " (" + script.GetType().Name + "." + metodo + ")");
			}
		}

		// Calls the method, public or private, with the value where it takes one; false where the
		// script has no such method.
		internal static bool invocar(MonoBehaviour script, string metodo, object valor)
		{
			MethodInfo mi = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == metodo && m.GetParameters().Length <= 1);
			if (mi == null)
				return false;
			mi.Invoke(script, BindingFlags.DoNotWrapExceptions, null, mi.GetParameters().Length == 0 ? null : new[] { valor }, null);
			return true;
		}
	}
}
