using UnityEngine;
/// <summary>
/// Archivo usado para xml de =1.
/// /// </summary>
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

public class FactoriaDePreguntas : MonoBehaviour 
{
	private PreguntaContainer pc;



	void Awake (){}

	// Use this for initialization
	void Start () 
	{
		// Throws on an empty question list, because the element at index 0 is read without a
		// check.
		pc = PreguntaContainer.Load ("preguntaone");
		Debug.Log (pc.preguntas.Count);

		Pregunta q = pc.preguntas [0];

		Debug.Log (q.r);
	}

	// Update is called once per frame
	void Update () {

	}


}//fin de class factoraDePreguntas

[XmlRoot("root")]
public class PreguntaContainer
{
	[XmlArray("preguntas"),XmlArrayItem("pregunta")]
	public List<Pregunta>preguntas;
	//en el archivo xml la etiqueta principal en este arrary sera preguntas 

	public static PreguntaContainer Load (string fileNameXml)
	{
		// Resources.Load returns null for a missing file, and the next line would then throw.
		TextAsset xmlData = Resources.Load ("xml/"+fileNameXml) as TextAsset;
		Stream reader = new MemoryStream(xmlData.bytes);
		
		
		XmlSerializer serializer = new XmlSerializer(typeof(PreguntaContainer));
		using (reader) 
		{	
			return serializer.Deserialize(reader)as PreguntaContainer;
		}
	}

	public List<Pregunta>getPreguntasList ()
	{
		return preguntas;

	}


}//fin de container

//contenedor de preguntas/respuestas
public class Pregunta 
{
	public string p; //pregunta
	public string r; //respueta correcta
	public string r1; //respueta incorrecta
	public string r2; //respueta incorrecta
	public string c; //cita opcional
	public int numero;

}
