/*
 * Holds the game's user-facing texts and identifiers as shared static strings. `getNameCategory`
 * maps the category currently selected in `EstadoJuego` to one of these labels. None of the fields
 * are readonly, so any code can reassign them at runtime.
 */
using UnityEngine;

public class MyString {
	
	public static string Correcto = "Right! Biblical quote:";
	public static string Incorrecto = "Oops! Wrong, Bible Quote:";
	public static string Principiante = "Beginner";
	public static string Conocedor = "Connoisseur";
	public static string Experto = "Expert";
	public static string Master = "Master";
	
	public static string Proverbios = "Proverbs";
	public static string Salmos = "Salmos";
	public static string QuienDijo = "Who Said";
	public static string Casual ="Casual";
	
	/// <summary>
	/// This is a `string.Format` pattern with the score, the total and the percentage. For example,
	/// 7, 10 and 70 give "Score: 7/10 - %70".
	/// </summary>
	public static string ScoreButton = "Score: {0}/{1} - %{2}";
	public static string ScoreBest = "Best Score: {0}";
	
	public static string Welcome = "Welcome ";
	
	public static string textInvitayGana = "Become the Master of the Bible! and receives blessing. This game is for you. Try to beat my score:";
	
	public static string Pista = "Clue! : ";
	
	public static string consejoGanador = "You're a real athlete of the Bible! I recommend you go to the next level. Remember: If you really appreciate, study. Well you do in practice what they learned. Proverbs 19: 8";
	public static string consejoGanador1 = "Wow! You're good at this. Remember: The beginning of wisdom is the fear of the Lord: but fools despise wisdom and instruction. Proverbs 1: 7.";
	public static string consejoGanador2 = "Excellent! You're an expert on the word of God. More questions and answers follow ahead. Remember: You can have much gold and many precious stones, but nothing is more valuable than the teachings of the sage. proverbs 20:15";
	public static string consejoPerdedor = "Good try! You just need more practice. Repeat the level and remember: Everything can through Christ who strengthens you. Philippians 4:13";
	public static string consejoPerdedor1= "Apparently you did not do very well, but you can improve a lot. Remember: The beginning of wisdom is the fear of the Lord; Fools despise wisdom and instruction Proverbs 1: 7";
	public static string consejoPerdedor2= "You can improve, try again. Remember: If you really appreciate, study. Well you do in practice what they learned. Proverbs 19: 8";
	/// <summary>
	/// Static initializers run in the order they appear in the file. The arrays must stay below the
	/// strings they hold, or they would capture null. They copy the references when the type is
	/// initialized, so reassigning a single message later does not change the arrays.
	/// </summary>
	public static string[] consejosWin = {consejoGanador,consejoGanador1,consejoGanador2};
	public static string[] consejosLoser = {consejoPerdedor,consejoPerdedor1,consejoPerdedor2};
	
	
	public static string leadBoardTerceraTemporada ="LEADERBOARD_ID_PLACEHOLDER";
	
	/// <summary>
	/// `PortadaInicio.Start` passes this key when it prepares an interstitial ad.
	/// </summary>
	public static string InterstitialKey = "INTERSTITIAL_AD_UNIT_ID_PLACEHOLDER";
	
	public static string getNameCategory() {
		// Any category that the switch does not list keeps this default label.
		string name = Casual;
		// For example, when the selected category is `salmos`, the method returns "Salmos". When
		// it is `casual` or another unlisted value, it returns "Casual".
		switch(EstadoJuego.estadoJuego.categoriaSeleccionada) {
			case EstadoJuego.Categoria.principiante :
				name = Principiante;	break;
			case EstadoJuego.Categoria.conocedor :
				name = Conocedor;	break;
			case EstadoJuego.Categoria.salmos :
				name = Salmos;	break;
			case EstadoJuego.Categoria.proverbios :
				name = Proverbios;	break;
			case EstadoJuego.Categoria.quiendijo :
				name = QuienDijo;	break;
			case EstadoJuego.Categoria.experto :
				name = Experto;	break;
			case EstadoJuego.Categoria.master :
				name = Master;	break;		
		}
		return name;
	}
}
