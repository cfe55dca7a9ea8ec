// Stand-in for Unity's Resources, not Unity itself: reads src/Resources/, copied beside the build.
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		// A TextAsset for .xml, an AudioClip for .wav, a Sprite for .png; null where there is no
		// such file of that type.
		public static Object Load(string path, Type systemTypeInstance)
		{
			string carpeta = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			if (!Directory.Exists(carpeta))
				return null;
			foreach (string archivo in Directory.GetFiles(carpeta, Path.GetFileName(path) + ".*"))
			{
				Object recurso = cargar(archivo);
				if (recurso != null && systemTypeInstance.IsInstanceOfType(recurso))
				{
					recurso.name = Path.GetFileName(path);
					return recurso;
				}
			}
			return null;
		}

		private static Object cargar(string archivo)
		{
			byte[] bytes = File.ReadAllBytes(archivo);
			switch (Path.GetExtension(archivo))
			{
				case ".xml":
					return new TextAsset { bytes = bytes };
				case ".png":
					return new Sprite();
				case ".wav":
					// The length is the data chunk's size over the header's bytes per second.
					int i = 12;
					while (Encoding.ASCII.GetString(bytes, i, 4) != "data")
						i += 8 + BitConverter.ToInt32(bytes, i + 4);
					return new AudioClip { length = BitConverter.ToInt32(bytes, i + 4) / (float)BitConverter.ToInt32(bytes, 28) };
			}
			return null;
		}
	}
}
