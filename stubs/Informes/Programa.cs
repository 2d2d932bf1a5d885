// Stand-in for Informes.exe, the external report designer ORATHOR starts from its Informes folder (a
// separate program not in the repository). CREACIONBBDD registers a new report in Net13Informes and
// starts it, without waiting, as: CREACIONNUEVOINFORMEORATHOR <report code> <tree folder> <report name>,
// for the designer to lay the report out. This stand-in has no designer: it checks that order and says
// which report it was given.
using System;

namespace Informes
{
	internal static class Programa
	{
		private static int Main(string[] asArgumentos)
		{
			long lInforme;
			if (asArgumentos.Length != 4 || asArgumentos[0] != "CREACIONNUEVOINFORMEORATHOR" || !long.TryParse(asArgumentos[1], out lInforme))
			{
				Console.Error.WriteLine("Uso: Informes CREACIONNUEVOINFORMEORATHOR <código de informe> <carpeta> <nombre>");
				return 1;
			}
			Console.WriteLine("Informe " + lInforme + " (" + asArgumentos[3] + ", carpeta " + asArgumentos[2] + "): sin diseñador de informes, queda sin diseño.");
			return 0;
		}
	}
}
