// Starts the game in MainMenuScene and reads one command a line from standard input.
using System;

public static class Programa
{
	public static void Main()
	{
		Escenas.ejecutar("help");
		Escenas.iniciar();
		string linea;
		while ((linea = Console.ReadLine()) != null && Escenas.ejecutar(linea))
		{
		}
	}
}
