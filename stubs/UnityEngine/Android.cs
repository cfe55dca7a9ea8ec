// Stand-in for Unity's Java bridge on an Android device, not the device: each Java call that the
// game would make is logged. A static string field reads as its qualified name; a static object
// field as an object of that name, and an object that a call returns as one named after the call.
// Each object holds a Java reference until it is disposed, which is logged too.
using System;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected string nombre;

		protected AndroidJavaObject()
		{
		}

		public AndroidJavaObject(string className, params object[] args)
		{
			nombre = className;
			Motor.escribir("[Android] new " + className + lista(args));
		}

		public void Call(string methodName, params object[] args)
		{
			Motor.escribir("[Android] " + nombre + "." + methodName + lista(args));
		}

		public T Call<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject { nombre = nombre + "." + methodName + "()" };
			return default(T);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Call(methodName, args);
		}

		public T GetStatic<T>(string fieldName)
		{
			string campo = nombre + "." + fieldName;
			if (typeof(T) == typeof(string))
				return (T)(object)campo;
			return (T)(object)new AndroidJavaObject { nombre = campo };
		}

		public void Dispose()
		{
			Motor.escribir("[Android] release " + nombre);
		}

		public override string ToString()
		{
			return nombre;
		}

		private static string lista(object[] args)
		{
			return "(" + string.Join(", ", args.Select(a => a is string ? "\"" + a + "\"" : "" + a)) + ")";
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
			nombre = className;
		}
	}
}
