/*
 * Checks the saved game state: the rounded percentages that open categories, a save and reload of
 * every score, how a save of the wrong type or a cut-off save is loaded, and each category's
 * question file and shown name. Each test starts with Juego.iniciar, which gives it a new save
 * folder unless one is passed in. A reload that passes the same folder therefore reads back what
 * the earlier Guardar wrote.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

#pragma warning disable SYSLIB0011

public class EstadoJuegoTests
{
	[Fact]
	public void LosPorcentajesRedondeadosAbrenLaCadena()
	{
		Juego.iniciar();
		EstadoJuego e = Juego.estado;
		e.ScorePrincipiante = 94;	// 89.52 rounds to 90: conocedor opens
		e.ScoreConocedor = 81;		// 90: proverbios and experto open
		e.ScoreProverbios = 45;		// 88.24 rounds to 88: salmos stays shut
		e.ScoreSalmos = 56;			// 100: quiendijo opens
		e.ScoreExperto = 47;		// 88.68 rounds to 89: master stays shut
		// The asserts below read the percentages and open flags that this call derives from the
		// scores set above.
		e.calcularPorcentajeAndActivos();

		Assert.Equal(90, e.pPrincipiante);
		Assert.Equal(89, e.pExperto);
		// Principiante is open with no score of its own, as the wrong-type test also expects at a
		// score of 0.
		Assert.True(e.isActivePrincipiante && e.isActiveConocedor && e.isActiveProverbios && e.isActiveExperto && e.isActiveQuienDijo);
		Assert.False(e.isActiveSalmos || e.isActiveMaster);
	}

	[Fact]
	public void GuardarYCargarConservanCadaPuntaje()
	{
		Juego.iniciar();
		// Kept so that the second iniciar reloads from this folder and not from a new one.
		string carpeta = Application.persistentDataPath;
		EstadoJuego e = Juego.estado;
		e.ScorePrincipiante = 95; e.ScoreConocedor = 2; e.ScoreExperto = 3; e.ScoreMaster = 4;
		e.ScoreProverbios = 5; e.ScoreSalmos = 6; e.ScoreQuienDijo = 7;
		// Writes the scores to datos.dat in the save folder, which the reload below reads back.
		e.Guardar(false);

		Juego.iniciar(carpeta);
		e = Juego.estado;
		Assert.Equal(new[] { 95, 2, 3, 4, 5, 6, 7 }, new[] { e.ScorePrincipiante, e.ScoreConocedor, e.ScoreExperto, e.ScoreMaster, e.ScoreProverbios, e.ScoreSalmos, e.ScoreQuienDijo });
		Assert.True(e.isActiveConocedor);
		// 95 of principiante's 105 is 90.48 percent, shown rounded as %90.
		Assert.Equal("Score: 95/105 - %90", Juego.texto("principiante/rectangulo"));
		// A principiante score of 95 shows three stars; RondaTests expects star4 at the full
		// score.
		Assert.Equal("star3", Escenas.buscar("principiante/ButonC/stars").GetComponent<SpriteRenderer>().sprite.name);
	}

	// A file of another type, which the binder rejects, and a cut-off save: each loads as no save,
	// the start goes on to sign-in, and a round saves over it.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void CargarRechazaUnArchivoDeOtroTipoODanado(bool cortado)
	{
		// A new temp folder, so the bad file is the only save there to load.
		string carpeta = Directory.CreateTempSubdirectory().FullName;
		string ruta = Path.Combine(carpeta, "datos.dat");
		if (cortado)
		{
			Juego.iniciar(carpeta);
			Juego.estado.ScorePrincipiante = 7;
			Juego.estado.Guardar(false);
			// Keeps only the first 40 bytes, so reading the save runs out of data partway through.
			File.WriteAllBytes(ruta, File.ReadAllBytes(ruta)[..40]);
		}
		else
		{
			// A well-formed serialised stream whose root is an ArrayList, not the game's save
			// type.
			using (FileStream archivo = File.Create(ruta))
				new BinaryFormatter().Serialize(archivo, new ArrayList { 7 });
		}

		Juego.iniciar(carpeta);

		// Neither bad file may log an error: each loads as if there were no save at all.
		Assert.Empty(Juego.errores);
		Assert.True(Juego.vio("[Play Games] silent sign-in: not signed in"));
		Assert.Equal(0, Juego.estado.ScorePrincipiante);
		Assert.True(Juego.estado.isActivePrincipiante);
		Juego.jugarCategoria("principiante");
		Juego.jugarRonda(1);
		Assert.Empty(Juego.errores);
		// One right answer took the score from 0 to 1, and this reload proves that the round wrote
		// a new save over the bad file.
		Juego.iniciar(carpeta);
		Assert.Equal(1, Juego.estado.ScorePrincipiante);
	}

	[Fact]
	public void CadaCategoriaTieneSuArchivoYSuNombre()
	{
		Juego.iniciar();
		// Maps each category to its question file and its shown name; casual shares principiante's
		// file.
		var categorias = new Dictionary<EstadoJuego.Categoria, string[]>
		{
			{ EstadoJuego.Categoria.principiante, new[] { "preguntaone", "Beginner" } },
			{ EstadoJuego.Categoria.conocedor, new[] { "preguntasdouble", "Connoisseur" } },
			{ EstadoJuego.Categoria.salmos, new[] { "preguntasalmos", "Salmos" } },
			{ EstadoJuego.Categoria.proverbios, new[] { "preguntaproverbios", "Proverbs" } },
			{ EstadoJuego.Categoria.quiendijo, new[] { "preguntas_quiendijo", "Who Said" } },
			{ EstadoJuego.Categoria.experto, new[] { "preguntastriples", "Expert" } },
			{ EstadoJuego.Categoria.master, new[] { "preguntascuatro", "Master" } },
			{ EstadoJuego.Categoria.casual, new[] { "preguntaone", "Casual" } },
		};
		foreach (var categoria in categorias)
		{
			Juego.estado.categoriaSeleccionada = categoria.Key;
			Assert.Equal(categoria.Value[0], Juego.estado.fileXml());
			Assert.Equal(categoria.Value[1], MyString.getNameCategory());
			List<Pregunta> preguntas = PreguntaContainer.Load(Juego.estado.fileXml()).preguntas;
			// Ten is the default round length, as RondaTests plays it.
			Assert.True(preguntas.Count >= 10);
			// The three answers must differ: Juego.boton tells the right button from the wrong
			// ones by comparing its text with r.
			Assert.All(preguntas, p => Assert.Equal(3, new[] { p.r, p.r1, p.r2 }.Distinct().Count()));
		}
	}
}
