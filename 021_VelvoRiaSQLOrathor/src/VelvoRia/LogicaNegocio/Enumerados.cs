/*
 * Defines the program's enumerations and converts each value between display text, a numeric code
 * and the enum value. Most enums come with a text parser, a text formatter, a code-to-enum reader
 * and an enum-to-code writer. Many also have a function that builds an ArrayList by passing the
 * codes 0 to n-1 through the code reader. Each converter tests its input against the known cases
 * in order and ends in a FormatException when nothing matches, so callers must expect that
 * exception for unlisted text, codes or members. Each converter pair keeps its own code table, and
 * for some enums those codes differ from the declared values. The class holds no state, so calls
 * can be made in any order.
 */
#region Importar librerías necesarias

using System.Collections;

#endregion

namespace VelvoRia.LogicaNegocio
{
	/// <summary>
	/// Has no fields and no instance members; everything is reached as Enumerados.Something. The
	/// static ToString and ToInt overloads differ only in the enum type of their parameter, so the
	/// argument's type decides which one runs. Because each static ToString takes a parameter, it
	/// does not hide the parameterless instance ToString an enum value inherits. The error messages
	/// below call that instance method, which prints the member name for a declared value and the
	/// bare number for any other.
	/// </summary>
	public class Enumerados
	{
		#region Tratamiento enumerado EstadoConsulta

		#region Enumerado

		/// <summary>
		/// The declared values run Corregida 0, Pendiente 1, Resuelta 2, ResueltaForzada 3 and
		/// EsperandoRespuesta 4. The numeric converters further down use a different numbering, so
		/// a value stored with an (int) cast and one stored with ToInt cannot be read back by the
		/// other path.
		/// </summary>
		public enum EstadoConsulta
		{
			Corregida = 0,
			Pendiente = 1,
			Resuelta = 2,
			ResueltaForzada = 3,
			EsperandoRespuesta = 4
		}

		#endregion
		#region Conversor string ==> EstadoConsulta

		/// <summary>
		/// Compares with String.Equals, which is exact and case-sensitive, so "pendiente" or
		/// "Pendiente " with a trailing space ends in FormatException. A null argument throws
		/// NullReferenceException on the first Equals before reaching that. The accepted texts are
		/// exactly what ToString(EstadoConsulta) produces, so display text converts back: "Resuelta
		/// forzada" gives ResueltaForzada and then "Resuelta forzada" again.
		/// </summary>
		public static EstadoConsulta ToEstadoConsulta(string sCadena)
		{
			if (sCadena.Equals("Pendiente"))
				return (Enumerados.EstadoConsulta.Pendiente);
			if (sCadena.Equals("Esperando respuesta"))
				return (Enumerados.EstadoConsulta.EsperandoRespuesta);
			if (sCadena.Equals("Corregida"))
				return (Enumerados.EstadoConsulta.Corregida);
			if (sCadena.Equals("Resuelta"))
				return (Enumerados.EstadoConsulta.Resuelta);
			if (sCadena.Equals("Resuelta forzada"))
				return (Enumerados.EstadoConsulta.ResueltaForzada);
			// Reached only after all five texts were rejected; the message quotes the text as
			// received, so empty input shows as a gap in the message.
			throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo EstadoConsulta");
		}

		#endregion
		#region Conversor EstadoConsulta ==> Texto

		/// <summary>
		/// Two members get a space in their display text, "Esperando respuesta" and "Resuelta
		/// forzada"; the others print their member name. A value outside the five members, such as
		/// (EstadoConsulta)9, falls to the throw, and the message shows "9".
		/// </summary>
		public static string ToString(EstadoConsulta objEstadoConsulta)
		{
			if (objEstadoConsulta == Enumerados.EstadoConsulta.Pendiente)
				return ("Pendiente");
			if (objEstadoConsulta == Enumerados.EstadoConsulta.EsperandoRespuesta)
				return ("Esperando respuesta");
			if (objEstadoConsulta == Enumerados.EstadoConsulta.Corregida)
				return ("Corregida");
			if (objEstadoConsulta == Enumerados.EstadoConsulta.Resuelta)
				return ("Resuelta");
			if (objEstadoConsulta == Enumerados.EstadoConsulta.ResueltaForzada)
				return ("Resuelta forzada");
			throw new System.FormatException("El objeto " + objEstadoConsulta.ToString() +
				" no pertenece al tipo EstadoConsulta");
		}

		#endregion

		#region Conversor int ==> EstadoConsulta

		/// <summary>
		/// Code table: 0 Pendiente, 1 EsperandoRespuesta, 2 Corregida, 3 Resuelta, 4
		/// ResueltaForzada. This is the inverse of ToInt(EstadoConsulta), not of the declared
		/// values. Code 0 returns Pendiente even though Corregida is declared as 0, and code 4
		/// returns ResueltaForzada although EsperandoRespuesta is declared as 4. Any code outside 0
		/// to 4 throws FormatException.
		/// </summary>
		public static EstadoConsulta ToEstadoConsulta(int iCod)
		{
			if (iCod == 0)
				return (Enumerados.EstadoConsulta.Pendiente);
			if (iCod == 1)
				return (Enumerados.EstadoConsulta.EsperandoRespuesta);
			if (iCod == 2)
				return (Enumerados.EstadoConsulta.Corregida);
			if (iCod == 3)
				return (Enumerados.EstadoConsulta.Resuelta);
			if (iCod == 4)
				return (Enumerados.EstadoConsulta.ResueltaForzada);
			throw new System.FormatException("No se puede convertir el objeto " + iCod +
				" al tipo EstadoConsulta");
		}

		#endregion

		#region Conversor EstadoConsulta ==> int

		/// <summary>
		/// Writes the code that ToEstadoConsulta(int) reads back. For example,
		/// ToInt(EsperandoRespuesta) is 1 while (int)EsperandoRespuesta is 4. A new state needs an
		/// entry in both methods, or codes written here will not read back there.
		/// </summary>
		public static int ToInt(EstadoConsulta objEstadoConsulta)
		{
			if (objEstadoConsulta == Enumerados.EstadoConsulta.Pendiente)
				return (0);
			if (objEstadoConsulta == Enumerados.EstadoConsulta.EsperandoRespuesta)
				return (1);
			if (objEstadoConsulta == Enumerados.EstadoConsulta.Corregida)
				return (2);
			if (objEstadoConsulta == Enumerados.EstadoConsulta.Resuelta)
				return (3);
			if (objEstadoConsulta == Enumerados.EstadoConsulta.ResueltaForzada)
				return (4);
			throw new System.FormatException("El objeto " + objEstadoConsulta.ToString() +
				" no pertenece al tipo EstadoConsulta");
		}

		#endregion

		#region Función que devuelve un ArrayList con los objetos de tipo EstadoConsulta

		/// <summary>
		/// Lists the states in code order, not declaration order: Pendiente, EsperandoRespuesta,
		/// Corregida, Resuelta, ResueltaForzada.
		/// </summary>
		public static ArrayList ObtenerArrayListEstadoConsulta()
		{
			// The size is (int)EsperandoRespuesta + 1 = 5, which equals the five codes the int
			// reader accepts only because EsperandoRespuesta has the highest declared value. A
			// member declared above 4 would not enlarge the list unless this expression changes.
			ArrayList alTemp = new ArrayList((int)Enumerados.EstadoConsulta.EsperandoRespuesta +
				1);
			// The loop is bounded by Capacity, not Count. The list starts empty with capacity 5,
			// and exactly that many items are added, so the capacity never grows during the loop
			// and it runs five times. Every item goes through ToEstadoConsulta(int), so a code in
			// range that the reader rejects would make the whole call throw.
			for (int i = 0; i < alTemp.Capacity; i++)
			{
				alTemp.Add(Enumerados.ToEstadoConsulta(i));
			}
			return (alTemp);
		}

		#endregion

		#endregion
		#region Tratamiento enumerado Mes

		#region Enumerado

		/// <summary>
		/// Months are zero-based, Enero 0 through Diciembre 11. The member names are the Spanish
		/// month names, so Mes.X.ToString() returns the same text the display converter produces.
		/// </summary>
		public enum Mes
		{
			Enero = 0,
			Febrero = 1,
			Marzo = 2,
			Abril = 3,
			Mayo = 4,
			Junio = 5,
			Julio = 6,
			Agosto = 7,
			Septiembre = 8,
			Octubre = 9,
			Noviembre = 10,
			Diciembre = 11
		}

		#endregion
		#region Conversor string ==> Mes

		/// <summary>
		/// Returns a plain int, not a Mes, and that int is one-based: (int)Mes.X + 1. So "Marzo"
		/// gives 3 and "Diciembre" gives 12, the range ToEmunMes reads back. Matching is exact and
		/// case-sensitive, so "marzo" or "MARZO" throws FormatException.
		/// </summary>
		public static int ToMes(string sCadena)
		{
			if (sCadena == Enumerados.Mes.Enero.ToString() || sCadena == "Enero")
				return ((int)Enumerados.Mes.Enero + 1);
			if (sCadena == Enumerados.Mes.Febrero.ToString() || sCadena == "Febrero")
				return ((int)Enumerados.Mes.Febrero + 1);
			if (sCadena == Enumerados.Mes.Marzo.ToString() || sCadena == "Marzo")
				return ((int)Enumerados.Mes.Marzo + 1);
			if (sCadena == Enumerados.Mes.Abril.ToString() || sCadena == "Abril")
				return ((int)Enumerados.Mes.Abril + 1);
			// From this test on, some comparisons call Equals instead of using ==. A null argument
			// counts as no match in the four == tests above and then throws NullReferenceException
			// here, not FormatException.
			if (sCadena.Equals(Enumerados.Mes.Mayo.ToString()) || sCadena.Equals("Mayo"))
				return ((int)Enumerados.Mes.Mayo + 1);
			if (sCadena == Enumerados.Mes.Junio.ToString() || sCadena == "Junio")
				return ((int)Enumerados.Mes.Junio + 1);
			if (sCadena == Enumerados.Mes.Julio.ToString() || sCadena == "Julio")
				return ((int)Enumerados.Mes.Julio + 1);
			if (sCadena == Enumerados.Mes.Agosto.ToString() || sCadena == "Agosto")
				return ((int)Enumerados.Mes.Agosto + 1);
			if (sCadena == Enumerados.Mes.Septiembre.ToString() || sCadena == "Septiembre")
				return ((int)Enumerados.Mes.Septiembre + 1);
			if (sCadena.Equals(Enumerados.Mes.Octubre.ToString()) || sCadena.Equals("Octubre"))
				return ((int)Enumerados.Mes.Octubre + 1);
			if (sCadena == Enumerados.Mes.Noviembre.ToString() || sCadena == "Noviembre")
				return ((int)Enumerados.Mes.Noviembre + 1);
			if (sCadena == Enumerados.Mes.Diciembre.ToString() || sCadena == "Diciembre")
				return ((int)Enumerados.Mes.Diciembre + 1);
			throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo Mes");
		}

		#endregion
		#region Conversor Mes ==> Texto

		/// <summary>
		/// Each display text equals its member name, so for the twelve months this returns what
		/// objMes.ToString() would return. Only an undeclared value, such as (Mes)12, behaves
		/// differently: it reaches the throw.
		/// </summary>
		public static string ToString(Mes objMes)
		{
			if (objMes == Enumerados.Mes.Enero)
				return ("Enero");
			if (objMes == Enumerados.Mes.Febrero)
				return ("Febrero");
			if (objMes == Enumerados.Mes.Marzo)
				return ("Marzo");
			if (objMes == Enumerados.Mes.Abril)
				return ("Abril");
			if (objMes == Enumerados.Mes.Mayo)
				return ("Mayo");
			if (objMes == Enumerados.Mes.Junio)
				return ("Junio");
			if (objMes == Enumerados.Mes.Julio)
				return ("Julio");
			if (objMes == Enumerados.Mes.Agosto)
				return ("Agosto");
			if (objMes == Enumerados.Mes.Septiembre)
				return ("Septiembre");
			if (objMes == Enumerados.Mes.Octubre)
				return ("Octubre");
			if (objMes == Enumerados.Mes.Noviembre)
				return ("Noviembre");
			if (objMes == Enumerados.Mes.Diciembre)
				return ("Diciembre");
			throw new System.FormatException("El objeto " + objMes.ToString() +
				" no pertenece al tipo Mes");
		}

		#endregion

		#region Conversor int ==> Mes

		/// <summary>
		/// Stays on the zero-based scale and returns int, not Mes. Code 4 returns 4, the value of
		/// Mayo, with no +1 applied. Mixing this with the one-based ToMes(string) therefore shifts
		/// months by one. Codes outside 0 to 11 throw.
		/// </summary>
		public static int ToMes(int iCod)
		{
			if (iCod == 0)
				return ((int)Enumerados.Mes.Enero);
			if (iCod == 1)
				return ((int)Enumerados.Mes.Febrero);
			if (iCod == 2)
				return ((int)Enumerados.Mes.Marzo);
			if (iCod == 3)
				return ((int)Enumerados.Mes.Abril);
			if (iCod == 4)
				return ((int)Enumerados.Mes.Mayo);
			if (iCod == 5)
				return ((int)Enumerados.Mes.Junio);
			if (iCod == 6)
				return ((int)Enumerados.Mes.Julio);
			if (iCod == 7)
				return ((int)Enumerados.Mes.Agosto);
			if (iCod == 8)
				return ((int)Enumerados.Mes.Septiembre);
			if (iCod == 9)
				return ((int)Enumerados.Mes.Octubre);
			if (iCod == 10)
				return ((int)Enumerados.Mes.Noviembre);
			if (iCod == 11)
				return ((int)Enumerados.Mes.Diciembre);
			throw new System.FormatException("No se puede convertir el objeto " + iCod +
				" al tipo Mes");
		}

		#endregion

		#region Conversor Mes ==> int

		/// <summary>
		/// Gives the same number as (int)objMes for all twelve members, for example 11 for
		/// Diciembre. Add 1 before passing the result to ToEmunMes, which expects 1 to 12.
		/// </summary>
		public static int ToInt(Enumerados.Mes objMes)
		{
			if (objMes == Enumerados.Mes.Enero)
				return (0);
			if (objMes == Enumerados.Mes.Febrero)
				return (1);
			if (objMes == Enumerados.Mes.Marzo)
				return (2);
			if (objMes == Enumerados.Mes.Abril)
				return (3);
			if (objMes == Enumerados.Mes.Mayo)
				return (4);
			if (objMes == Enumerados.Mes.Junio)
				return (5);
			if (objMes == Enumerados.Mes.Julio)
				return (6);
			if (objMes == Enumerados.Mes.Agosto)
				return (7);
			if (objMes == Enumerados.Mes.Septiembre)
				return (8);
			if (objMes == Enumerados.Mes.Octubre)
				return (9);
			if (objMes == Enumerados.Mes.Noviembre)
				return (10);
			if (objMes == Enumerados.Mes.Diciembre)
				return (11);
			throw new System.FormatException("El objeto " + objMes.ToString() +
				" no pertenece al tipo Mes");
		}

		#endregion

		#region Función que devuelve un ArrayList con los objetos de tipo Mes

		/// <summary>
		/// Capacity is (int)Diciembre + 1 = 12. Each slot receives ToMes(i), which returns int, so
		/// the list holds the boxed integers 0 to 11 rather than Mes values. A consumer that
		/// expects Mes elements must cast each one.
		/// </summary>
		public static System.Collections.ArrayList ObtenerArrayListMes()
		{
			ArrayList alTemp = new ArrayList((int)Enumerados.Mes.Diciembre + 1);
			for (int i = 0; i < alTemp.Capacity; i++)
			{
				alTemp.Add(Enumerados.ToMes(i));
			}
			return (alTemp);
		}

		#endregion

		#region Función que transforma un ints en una entidad Mes

		/// <summary>
		/// One-based month reader, the counterpart of ToMes(string). 1 returns Enero and 12 returns
		/// Diciembre, while 0 and 13 throw FormatException. It fits one-based month numbers such as
		/// DateTime.Month: ToEmunMes(3) returns Mes.Marzo, whose value is 2.
		/// </summary>
		public static Enumerados.Mes ToEmunMes(int iCod)
		{
			if (iCod == 1)
				return (Enumerados.Mes.Enero);
			if (iCod == 2)
				return (Enumerados.Mes.Febrero);
			if (iCod == 3)
				return (Enumerados.Mes.Marzo);
			if (iCod == 4)
				return (Enumerados.Mes.Abril);
			if (iCod == 5)
				return (Enumerados.Mes.Mayo);
			if (iCod == 6)
				return (Enumerados.Mes.Junio);
			if (iCod == 7)
				return (Enumerados.Mes.Julio);
			if (iCod == 8)
				return (Enumerados.Mes.Agosto);
			if (iCod == 9)
				return (Enumerados.Mes.Septiembre);
			if (iCod == 10)
				return (Enumerados.Mes.Octubre);
			if (iCod == 11)
				return (Enumerados.Mes.Noviembre);
			if (iCod == 12)
				return (Enumerados.Mes.Diciembre);
			throw new System.FormatException("No se puede convertir el objeto " + iCod +
				" al tipo Mes");
		}

		#endregion

		#endregion
		#region Tratamiento enumerado TipoConsulta

		#region Enumerado

		/// <summary>
		/// Declared values 0 to 5 in this order. The numeric converters below give Incidencia,
		/// PeticionAPresupuestar and Sugerencia different numbers, so use ToInt, not a cast, when a
		/// value must survive a round trip through codes.
		/// </summary>
		public enum TipoConsulta
		{
			Consulta = 0,
			Formacion = 1,
			Incidencia = 2,
			PeticionAPresupuestar = 3,
			Sugerencia = 4,
			NuevoDesarollo = 5
		}
		#endregion
		#region Conversor string ==> TipoConsulta

		/// <summary>
		/// Matching is exact and sensitive to both case and accents. "Formacion" without the
		/// accent, or "Petición a Presupuestar" with a capital P, throws FormatException. Null
		/// throws NullReferenceException on the first Equals. The accepted texts are those
		/// ToString(TipoConsulta) returns, so display text converts back.
		/// </summary>
		public static TipoConsulta ToTipoConsulta(string sCadena)
		{
			if (sCadena.Equals("Consulta"))
				return (Enumerados.TipoConsulta.Consulta);
			if (sCadena.Equals("Formación"))
				return (Enumerados.TipoConsulta.Formacion);
			if (sCadena.Equals("Incidencia"))
				return (Enumerados.TipoConsulta.Incidencia);
			if (sCadena.Equals("Petición a presupuestar"))
				return (Enumerados.TipoConsulta.PeticionAPresupuestar);
			if (sCadena.Equals("Sugerencia"))
				return (Enumerados.TipoConsulta.Sugerencia);
			if (sCadena.Equals("Nuevo desarrollo"))
				return (Enumerados.TipoConsulta.NuevoDesarollo);
			throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo TipoConsulta");
		}

		#endregion
		#region Conversor TipoConsulta ==> Texto

		/// <summary>
		/// Three members display text that differs from their names: Formacion shows as
		/// "Formación", PeticionAPresupuestar as "Petición a presupuestar" and NuevoDesarollo as
		/// "Nuevo desarrollo". The others print their member name.
		/// </summary>
		public static string ToString(TipoConsulta objTipoConsulta)
		{
			if (objTipoConsulta == Enumerados.TipoConsulta.Consulta)
				return ("Consulta");
			if (objTipoConsulta == Enumerados.TipoConsulta.Formacion)
				return ("Formación");
			if (objTipoConsulta == Enumerados.TipoConsulta.Incidencia)
				return ("Incidencia");
			if (objTipoConsulta == Enumerados.TipoConsulta.PeticionAPresupuestar)
				return ("Petición a presupuestar");
			if (objTipoConsulta == Enumerados.TipoConsulta.Sugerencia)
				return ("Sugerencia");
			if (objTipoConsulta == Enumerados.TipoConsulta.NuevoDesarollo)
				return ("Nuevo desarrollo");
			throw new System.FormatException("El objeto " + objTipoConsulta.ToString() +
				" no pertenece al tipo TipoConsulta");
		}

		#endregion

		#region Conversor int ==> TipoConsulta

		/// <summary>
		/// Code table: 0 Consulta, 1 Formacion, 2 Sugerencia, 3 Incidencia, 4
		/// PeticionAPresupuestar, 5 NuevoDesarollo. Codes 2 to 4 do not match the declared values;
		/// for example, code 2 gives Sugerencia, which is declared as 4. Codes outside 0 to 5
		/// throw.
		/// </summary>
		public static TipoConsulta ToTipoConsulta(int iCod)
		{
			if (iCod == 0)
				return (Enumerados.TipoConsulta.Consulta);
			if (iCod == 1)
				return (Enumerados.TipoConsulta.Formacion);
			if (iCod == 2)
				return (Enumerados.TipoConsulta.Sugerencia);
			if (iCod == 3)
				return (Enumerados.TipoConsulta.Incidencia);
			if (iCod == 4)
				return (Enumerados.TipoConsulta.PeticionAPresupuestar);
			if (iCod == 5)
				return (Enumerados.TipoConsulta.NuevoDesarollo);
			throw new System.FormatException("No se puede convertir el objeto " + iCod +
				" al tipo TipoConsulta");
		}

		#endregion

		#region Conversor TipoConsulta ==> int

		/// <summary>
		/// Inverse of the table above. ToInt(Incidencia) returns 3 although (int)Incidencia is 2,
		/// and ToInt(Sugerencia) returns 2 although it is declared as 4. Both methods must change
		/// together.
		/// </summary>
		public static int ToInt(TipoConsulta objTipoConsulta)
		{
			if (objTipoConsulta == Enumerados.TipoConsulta.Consulta)
				return (0);
			if (objTipoConsulta == Enumerados.TipoConsulta.Formacion)
				return (1);
			if (objTipoConsulta == Enumerados.TipoConsulta.Sugerencia)
				return (2);
			if (objTipoConsulta == Enumerados.TipoConsulta.Incidencia)
				return (3);
			if (objTipoConsulta == Enumerados.TipoConsulta.PeticionAPresupuestar)
				return (4);
			if (objTipoConsulta == Enumerados.TipoConsulta.NuevoDesarollo)
				return (5);
			throw new System.FormatException("El objeto " + objTipoConsulta.ToString() +
				" no pertenece al tipo TipoConsulta");
		}

		#endregion

		#region Función que devuelve un ArrayList con los objetos de tipo TipoConsulta

		/// <summary>
		/// Capacity is (int)NuevoDesarollo + 1 = 6, so codes 0 to 5 are read. The list comes out in
		/// code order: Consulta, Formacion, Sugerencia, Incidencia, PeticionAPresupuestar,
		/// NuevoDesarollo.
		/// </summary>
		public static ArrayList ObtenerArrayListTipoConsulta()
		{
			ArrayList alTemp = new ArrayList((int)Enumerados.TipoConsulta.NuevoDesarollo +
				1);
			for (int i = 0; i < alTemp.Capacity; i++)
			{
				alTemp.Add(Enumerados.ToTipoConsulta(i));
			}
			return (alTemp);
		}

		#endregion

		#endregion
		#region Tratamiento enumerado Prioridad

		#region Enumerado
		
		/// <summary>
		/// Declared from Blocante 0 to NoAsignada 6, so the declared value falls as the named
		/// priority rises. The code table in the numeric converters runs the other way.
		/// </summary>
		public enum Prioridad
		{
			Blocante = 0,
			MuyImportante = 1,
			Importante = 2,
			Media = 3,
			Baja = 4,
			MuyBaja = 5,
			NoAsignada = 6
		}
		#endregion
		#region Conversor string ==> Priodidad

		/// <summary>
		/// Case-insensitive: the input is upper-cased before every comparison, so "muy importante",
		/// "Muy Importante" and "MUY IMPORTANTE" all give MuyImportante. Spacing must still match
		/// exactly: one space between words and no padding. A null argument throws
		/// NullReferenceException at the first ToUpper call, before any comparison.
		/// </summary>
		public static Enumerados.Prioridad ToPrioridad(string sCadena)
		{
			if (sCadena.ToUpper().Equals("BLOCANTE"))
				return (Enumerados.Prioridad.Blocante);
			if (sCadena.ToUpper().Equals("MUY IMPORTANTE"))
				return (Enumerados.Prioridad.MuyImportante);
			if (sCadena.ToUpper().Equals("IMPORTANTE"))
				return (Enumerados.Prioridad.Importante);
			if (sCadena.ToUpper().Equals("MEDIA"))
				return (Enumerados.Prioridad.Media);
			if (sCadena.ToUpper().Equals("BAJA"))
				return (Enumerados.Prioridad.Baja);
			if (sCadena.ToUpper().Equals("MUY BAJA"))
				return (Enumerados.Prioridad.MuyBaja);
			if (sCadena.ToUpper().Equals("NO ASIGNADA"))
				return (Enumerados.Prioridad.NoAsignada);
			throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo Prioridad");
		}

		#endregion
		#region Conversor Prioridad ==> Texto

		/// <summary>
		/// Produces sentence-case labels such as "Muy importante" and "No asignada". They convert
		/// back through ToPrioridad(string) because that parser ignores case.
		/// </summary>
		public static string ToString(Prioridad objPrioridad)
		{
			if (objPrioridad == Enumerados.Prioridad.Blocante)
				return ("Blocante");
			if (objPrioridad == Enumerados.Prioridad.MuyImportante)
				return ("Muy importante");
			if (objPrioridad == Enumerados.Prioridad.Importante)
				return ("Importante");
			if (objPrioridad == Enumerados.Prioridad.Media)
				return ("Media");
			if (objPrioridad == Enumerados.Prioridad.Baja)
				return ("Baja");
			if (objPrioridad == Enumerados.Prioridad.MuyBaja)
				return ("Muy baja");
			if (objPrioridad == Enumerados.Prioridad.NoAsignada)
				return ("No asignada");
			// The enum is concatenated directly, which calls its instance ToString: the member
			// name for a declared value, the number for any other.
			throw new System.FormatException("El objeto " + objPrioridad +
				" no es de tipo Prioridad");
		}

		#endregion

		#region Conversor int ==> Prioridad

		/// <summary>
		/// Reversed code table: 6 Blocante, 5 MuyImportante, 4 Importante, 3 Media, 2 Baja, 1
		/// MuyBaja, 0 NoAsignada. Each code equals 6 minus the declared value; for example, code 4
		/// gives Importante, which is declared as 2. A higher code therefore means a higher
		/// priority. Anything outside 0 to 6 throws FormatException.
		/// </summary>
		public static Enumerados.Prioridad ToPrioridad(int iNum)
		{
			if (iNum == 6)
				return (Enumerados.Prioridad.Blocante);
			if (iNum == 5)
				return (Enumerados.Prioridad.MuyImportante);
			if (iNum == 4)
				return (Enumerados.Prioridad.Importante);
			if (iNum == 3)
				return (Enumerados.Prioridad.Media);
			if (iNum == 2)
				return (Enumerados.Prioridad.Baja);
			if (iNum == 1)
				return (Enumerados.Prioridad.MuyBaja);
			if (iNum == 0)
				return (Enumerados.Prioridad.NoAsignada);
			throw new System.FormatException("El número " + iNum +
				" no puede convertirse a un objeto de tipo Prioridad");
		}
		#endregion

		#region Conversor Prioridad ==> int

		/// <summary>
		/// Writes the reversed code that ToPrioridad(int) reads: ToInt(Blocante) is 6 and
		/// ToInt(NoAsignada) is 0. Sorting by these codes in descending order puts Blocante first,
		/// while sorting by declared values in ascending order does the same. Mixing the two
		/// schemes inverts the order.
		/// </summary>
		public static int ToInt(Prioridad objPrioridad)
		{
			if (objPrioridad == Enumerados.Prioridad.Blocante)
				return (6);
			if (objPrioridad == Enumerados.Prioridad.MuyImportante)
				return (5);
			if (objPrioridad == Enumerados.Prioridad.Importante)
				return (4);
			if (objPrioridad == Enumerados.Prioridad.Media)
				return (3);
			if (objPrioridad == Enumerados.Prioridad.Baja)
				return (2);
			if (objPrioridad == Enumerados.Prioridad.MuyBaja)
				return (1);
			if (objPrioridad == Enumerados.Prioridad.NoAsignada)
				return (0);
			throw new System.FormatException("Error al intentar convertir a entero el objeto " +
				objPrioridad + " de tipo Prioridad");
		}

		#endregion

		#region Función que devuelve un ArrayList con los objetos de tipo Priodidad

		/// <summary>
		/// Capacity is (int)NoAsignada + 1 = 7. Codes 0 to 6 pass through the reversed table, so
		/// the list runs NoAsignada, MuyBaja, Baja, Media, Importante, MuyImportante, Blocante, the
		/// reverse of the declaration order.
		/// </summary>
		public static ArrayList ObtenerArrayListPrioridad()
		{
			ArrayList alTemp = new ArrayList((int)Enumerados.Prioridad.NoAsignada + 1);
			for (int i = 0; i < alTemp.Capacity; i++)
			{
				alTemp.Add(Enumerados.ToPrioridad(i));
			}
			return (alTemp);
		}
		#endregion

		#endregion
		#region Tratamiento enumerado EstadoCliente

		#region Enumerado

		/// <summary>
		/// For this enum, the code table in the numeric converters matches the declared values 0 to
		/// 3, so casts and ToInt agree.
		/// </summary>
		public enum EstadoCliente
		{
			ActivoMantenimiento = 0,
			ActivoNoMantenimiento = 1,
			Baja = 2,
			Otros = 3
		}

		#endregion
		#region Conversor string ==> EstadoCliente

		/// <summary>
		/// Accepts only the short labels "Mant.", "NO Mant.", "Baja" and "Otros", with exact case,
		/// including the capital "NO" and the trailing periods. The member names
		/// "ActivoMantenimiento" and "ActivoNoMantenimiento" are not accepted and throw
		/// FormatException.
		/// </summary>
		public static EstadoCliente ToEstadoCliente(string sCadena)
		{
			if (sCadena.Equals("Mant."))
				return (Enumerados.EstadoCliente.ActivoMantenimiento);
			if (sCadena.Equals("NO Mant."))
				return (Enumerados.EstadoCliente.ActivoNoMantenimiento);
			if (sCadena.Equals("Baja"))
				return (Enumerados.EstadoCliente.Baja);
			if (sCadena.Equals("Otros"))
				return (Enumerados.EstadoCliente.Otros);
			throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo EstadoCliente");
		}
		#endregion
		#region Conversor EstadoCliente ==> Texto

		/// <summary>
		/// Produces the abbreviated labels the parser accepts, so all four members convert to text
		/// and back unchanged.
		/// </summary>
		public static string ToString(EstadoCliente objEstadoCliente)
		{
			if (objEstadoCliente == Enumerados.EstadoCliente.ActivoMantenimiento)
				return ("Mant.");
			if (objEstadoCliente == Enumerados.EstadoCliente.ActivoNoMantenimiento)
				return ("NO Mant.");
			if (objEstadoCliente == Enumerados.EstadoCliente.Baja)
				return ("Baja");
			if (objEstadoCliente == Enumerados.EstadoCliente.Otros)
				return ("Otros");
			throw new System.FormatException("El objeto " + objEstadoCliente.ToString() +
				" no pertenece al tipo EstadoCliente");
		}
		#endregion

		#region Conversor int ==> EstadoCliente

		/// <summary>
		/// Codes equal the declared values: 2 gives Baja, and (int)Baja is 2 as well. Codes outside
		/// 0 to 3 throw.
		/// </summary>
		public static EstadoCliente ToEstadoCliente(int iCod)
		{
			if (iCod == 0)
				return (Enumerados.EstadoCliente.ActivoMantenimiento);
			if (iCod == 1)
				return (Enumerados.EstadoCliente.ActivoNoMantenimiento);
			if (iCod == 2)
				return (Enumerados.EstadoCliente.Baja);
			if (iCod == 3)
				return (Enumerados.EstadoCliente.Otros);
			throw new System.FormatException("No se puede convertir el objeto " + iCod +
				" al tipo EstadoCliente");
		}

		#endregion

		#region Conversor EstadoCliente ==> int

		/// <summary>
		/// Returns the same number as an (int) cast for each of the four members; only an
		/// undeclared value reaches the throw.
		/// </summary>
		public static int ToInt(EstadoCliente objEstadoCliente)
		{
			if (objEstadoCliente == Enumerados.EstadoCliente.ActivoMantenimiento)
				return (0);
			if (objEstadoCliente == Enumerados.EstadoCliente.ActivoNoMantenimiento)
				return (1);
			if (objEstadoCliente == Enumerados.EstadoCliente.Baja)
				return (2);
			if (objEstadoCliente == Enumerados.EstadoCliente.Otros)
				return (3);
			throw new System.FormatException("El objeto " + objEstadoCliente.ToString() +
				" no pertenece al tipo EstadoCliente");
		}

		#endregion

		#region Función que devuelve un ArrayList con los objetos de tipo EstadoCliente

		/// <summary>
		/// Capacity is (int)Otros + 1 = 4, giving ActivoMantenimiento, ActivoNoMantenimiento, Baja
		/// and Otros in declaration order.
		/// </summary>
		public static ArrayList ObtenerArrayListEstadoCliente()
		{
			ArrayList alTemp = new ArrayList((int)Enumerados.EstadoCliente.Otros +
				1);
			for (int i = 0; i < alTemp.Capacity; i++)
			{
				alTemp.Add(Enumerados.ToEstadoCliente(i));
			}
			return (alTemp);
		}

		#endregion

		#endregion
		#region Tratamiento enumerado TipoPlantilla

		#region Enumerado

		/// <summary>
		/// Declares the values 0 to 34, plus PAGARE_LIBRE, which shares the value 9 with Pagares.
		/// Both names therefore denote the same value, and every converter handles them
		/// identically. Only fourteen members have text and code conversions: the values 0 to 12
		/// and CotizacionProducto. The twenty-one others (Certificacion, the PO, MP and MC
		/// variants, PromocionDocumentos and so on) reach the FormatException in each converter.
		/// </summary>
		public enum TipoPlantilla
		{
			PeticionPrecioArticulos = 0,
			SuministroArticulos = 1,
			PeticionPrecioDescompuestos = 2,
			GeneracionSubcontratas = 3,
			PedidoArticulos = 4,
			RetencionDeIVA = 5,
			FacturasDeVentaFacturas = 6,
			FacturasDeVentaAlbaranes = 7,
			DocumentoDeReserva = 8,
			Pagares = 9,
			DatosDeTrabajadores = 10,
			PresupuestoConPrecios = 11,
			MedicionesConPrecios = 12,
			POBasica = 13,
			POCompleta = 14,
			POConLineasDeMedicion = 15,
			POConDescripcionesLargas = 16,
			POHojaFinal = 17,
			MPBasica = 18,
			MPCompleta = 19,
			MPConLineasDeMedicion = 20,
			MPConDescripcionesLargas = 21,
			MCBasica = 22,
			MCCompleta = 23,
			MCConLineasDeMedicion = 24,
			MCConDescripcionesLargas = 25,
			MCHojaFinal = 26,
			Certificacion = 27,
			Manuales = 28,
			CentroDeCostos = 29,
			Letras = 30,
			Alquileres = 31,
			PedidosManuales = 32,
			CotizacionProducto = 33,
			// FormBoundConfigPlantillas' templates for the documents of a promotion.
			PromocionDocumentos = 34,
			// PagaresConPlantillasForm's name for the promissory-note templates (pagare and letter).
			PAGARE_LIBRE = Pagares
		}

		#endregion
		#region Conversor string ==> TipoPlantilla

		/// <summary>
		/// Each test accepts either the member name from Enum.ToString, such as
		/// "SuministroArticulos", or the lower-case Spanish label. Comparison is exact, so
		/// "Suministro artículos" with a capital S, or the label without its accent, throws
		/// FormatException.
		/// </summary>
		public static TipoPlantilla ToTipoPlantilla(string sCadena)
		{
			if (sCadena == Enumerados.TipoPlantilla.PeticionPrecioArticulos.ToString()
				|| sCadena == "petición precio artículos")
				return (Enumerados.TipoPlantilla.PeticionPrecioArticulos);
			if (sCadena == Enumerados.TipoPlantilla.SuministroArticulos.ToString()
				|| sCadena == "suministro artículos")
				return (Enumerados.TipoPlantilla.SuministroArticulos);
			if (sCadena == Enumerados.TipoPlantilla.PeticionPrecioDescompuestos.ToString()
				|| sCadena == "petición precio descompuestos")
				return (Enumerados.TipoPlantilla.PeticionPrecioDescompuestos);
			if (sCadena == Enumerados.TipoPlantilla.GeneracionSubcontratas.ToString()
				|| sCadena == "generación subcontratas")
				return (Enumerados.TipoPlantilla.GeneracionSubcontratas);
			// The first four tests use ==, which treats null as no match. From here on, Equals is
			// called on the argument, so a null input throws NullReferenceException at this test
			// instead of FormatException.
			if (sCadena.Equals(Enumerados.TipoPlantilla.PedidoArticulos.ToString())
				|| sCadena.Equals("pedido de artículos"))
			    return (Enumerados.TipoPlantilla.PedidoArticulos);
            if (sCadena.Equals(Enumerados.TipoPlantilla.RetencionDeIVA.ToString())
                || sCadena.Equals("retención de iva"))
                return (Enumerados.TipoPlantilla.RetencionDeIVA);
            // This accepts "facturas de venta facturas" without parentheses, and also the text
            // ToString produces, "facturas de venta (facturas)", so that display text round-trips.
            // The albaranes template accepts both forms in the same way.
            if (sCadena.Equals(Enumerados.TipoPlantilla.FacturasDeVentaFacturas.ToString())
                || sCadena.Equals("facturas de venta facturas")
                || sCadena.Equals("facturas de venta (facturas)"))
                return (Enumerados.TipoPlantilla.FacturasDeVentaFacturas);
            if (sCadena.Equals(Enumerados.TipoPlantilla.FacturasDeVentaAlbaranes.ToString())
                || sCadena.Equals("facturas de venta albaranes")
                || sCadena.Equals("facturas de venta (albaranes)"))
                return (Enumerados.TipoPlantilla.FacturasDeVentaAlbaranes);
            if (sCadena.Equals(Enumerados.TipoPlantilla.DocumentoDeReserva.ToString())
                || sCadena.Equals("documento de reserva"))
                return (Enumerados.TipoPlantilla.DocumentoDeReserva);
            // This accepts "pagares" without the accent, while ToString produces "pagarés". The
            // two invoice texts above, by contrast, accept their displayed form.
            if (sCadena.Equals(Enumerados.TipoPlantilla.Pagares.ToString())
                || sCadena.Equals("pagares"))
                return (Enumerados.TipoPlantilla.Pagares);
            if (sCadena.Equals(Enumerados.TipoPlantilla.DatosDeTrabajadores.ToString())
                || sCadena.Equals("datos de trabajadores"))
                return (Enumerados.TipoPlantilla.DatosDeTrabajadores);
            if (sCadena.Equals(Enumerados.TipoPlantilla.PresupuestoConPrecios.ToString())
                || sCadena.Equals("presupuesto con precios"))
                return (Enumerados.TipoPlantilla.PresupuestoConPrecios);
            if (sCadena.Equals(Enumerados.TipoPlantilla.MedicionesConPrecios.ToString())
               || sCadena.Equals("mediciones con precios"))
                return (Enumerados.TipoPlantilla.MedicionesConPrecios);
            // CotizacionProducto, declared as 33, is accepted here; none of the members between
            // MedicionesConPrecios and it have a parser entry.
            if (sCadena.Equals(Enumerados.TipoPlantilla.CotizacionProducto.ToString())
             || sCadena.Equals("cotización de producto"))
                return (Enumerados.TipoPlantilla.CotizacionProducto);
            // Reached by any unlisted text, including the member name of one of the twenty-one
            // members without a label, for example "Certificacion" or "POBasica".
            throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo TipoPlantilla");
		}

		#endregion
		#region Conversor TipoPlantilla ==> Texto

		/// <summary>
		/// Produces the lower-case labels the parser accepts. FacturasDeVentaFacturas and
		/// FacturasDeVentaAlbaranes get a parenthesised form, and Pagares gets the accented
		/// "pagarés". Members 13 to 32 and PromocionDocumentos have no entry and throw here, so
		/// formatting every enum value in a loop fails at Certificacion.
		/// </summary>
		public static string ToString(TipoPlantilla objTipoPlantilla)
		{
			if (objTipoPlantilla == Enumerados.TipoPlantilla.PeticionPrecioArticulos)
				return ("petición precio artículos");
			if (objTipoPlantilla == Enumerados.TipoPlantilla.SuministroArticulos)
				return ("suministro artículos");
			if (objTipoPlantilla == Enumerados.TipoPlantilla.PeticionPrecioDescompuestos)
				return ("petición precio descompuestos");
			if (objTipoPlantilla == Enumerados.TipoPlantilla.GeneracionSubcontratas)
				return ("generación subcontratas");
			if (objTipoPlantilla == Enumerados.TipoPlantilla.PedidoArticulos)
			    return ("pedido de artículos");
            if (objTipoPlantilla == Enumerados.TipoPlantilla.RetencionDeIVA)
                return ("retención de iva");
            if (objTipoPlantilla == Enumerados.TipoPlantilla.FacturasDeVentaFacturas)
                return ("facturas de venta (facturas)");
            if (objTipoPlantilla == Enumerados.TipoPlantilla.FacturasDeVentaAlbaranes)
                return ("facturas de venta (albaranes)");
            if (objTipoPlantilla == Enumerados.TipoPlantilla.DocumentoDeReserva)
                return ("documento de reserva");
            if (objTipoPlantilla == Enumerados.TipoPlantilla.Pagares)
                return ("pagarés");
            if (objTipoPlantilla == Enumerados.TipoPlantilla.DatosDeTrabajadores)
                return ("datos de trabajadores");
            if (objTipoPlantilla == Enumerados.TipoPlantilla.PresupuestoConPrecios)
                return ("presupuesto con precios");
            if (objTipoPlantilla == Enumerados.TipoPlantilla.MedicionesConPrecios)
               return ("mediciones con precios");
            if (objTipoPlantilla == Enumerados.TipoPlantilla.CotizacionProducto)
                return ("cotización de producto");
            throw new System.FormatException("El objeto " + objTipoPlantilla.ToString() +
				" no pertenece al tipo TipoPlantilla");
		}

		#endregion

		#region Conversor int ==> TipoPlantilla

		/// <summary>
		/// Codes 0 to 12 equal the declared values, but code 13 returns CotizacionProducto, whose
		/// declared value is 33. The code table is therefore a dense run of fourteen codes over a
		/// sparse set of members. Codes 14 and above, and all negative codes, throw.
		/// </summary>
		public static TipoPlantilla ToTipoPlantilla(int iCod)
		{
			if (iCod == 0)
				return (Enumerados.TipoPlantilla.PeticionPrecioArticulos);
			if (iCod == 1)
				return (Enumerados.TipoPlantilla.SuministroArticulos);
			if (iCod == 2)
				return (Enumerados.TipoPlantilla.PeticionPrecioDescompuestos);
			if (iCod == 3)
				return (Enumerados.TipoPlantilla.GeneracionSubcontratas);
			if (iCod == 4)
			    return (Enumerados.TipoPlantilla.PedidoArticulos);
            if (iCod == 5)
                return (Enumerados.TipoPlantilla.RetencionDeIVA);
            if (iCod == 6)
                return (Enumerados.TipoPlantilla.FacturasDeVentaFacturas);
            if (iCod == 7)
                return (Enumerados.TipoPlantilla.FacturasDeVentaAlbaranes);
            if (iCod == 8)
                return (Enumerados.TipoPlantilla.DocumentoDeReserva);
            if (iCod == 9)
                return (Enumerados.TipoPlantilla.Pagares);
            if (iCod == 10)
                return (Enumerados.TipoPlantilla.DatosDeTrabajadores);
            if (iCod == 11)
                return (Enumerados.TipoPlantilla.PresupuestoConPrecios);
            if (iCod == 12)
                return (Enumerados.TipoPlantilla.MedicionesConPrecios);
            if (iCod == 13)
                return (Enumerados.TipoPlantilla.CotizacionProducto);
            throw new System.FormatException("No se puede convertir el objeto " + iCod +
				" al tipo TipoPlantilla");
		}

		#endregion
		#region Conversor TipoPlantilla ==> int

		/// <summary>
		/// Inverse of the code table: ToInt(CotizacionProducto) is 13 while (int)CotizacionProducto
		/// is 33. For the other thirteen handled members the result equals the cast, and every
		/// unhandled member throws.
		/// </summary>
		public static int ToInt(TipoPlantilla objTipoPlantilla)
		{
			if (objTipoPlantilla == Enumerados.TipoPlantilla.PeticionPrecioArticulos)
				return (0);
			if (objTipoPlantilla == Enumerados.TipoPlantilla.SuministroArticulos)
				return (1);
			if (objTipoPlantilla == Enumerados.TipoPlantilla.PeticionPrecioDescompuestos)
				return (2);
			if (objTipoPlantilla == Enumerados.TipoPlantilla.GeneracionSubcontratas)
				return (3);
			if (objTipoPlantilla == Enumerados.TipoPlantilla.PedidoArticulos)
			    return (4);
            if (objTipoPlantilla == Enumerados.TipoPlantilla.RetencionDeIVA)
                return (5);
            if (objTipoPlantilla == Enumerados.TipoPlantilla.FacturasDeVentaFacturas)
                return (6);
            if (objTipoPlantilla == Enumerados.TipoPlantilla.FacturasDeVentaAlbaranes)
                return (7);
            if (objTipoPlantilla == Enumerados.TipoPlantilla.DocumentoDeReserva)
                return (8);
            if (objTipoPlantilla == Enumerados.TipoPlantilla.Pagares)
                return (9);
            if (objTipoPlantilla == Enumerados.TipoPlantilla.DatosDeTrabajadores)
                return (10);
            if (objTipoPlantilla == Enumerados.TipoPlantilla.PresupuestoConPrecios)
                return (11);
            if (objTipoPlantilla == Enumerados.TipoPlantilla.MedicionesConPrecios)
               return (12);
            if (objTipoPlantilla == Enumerados.TipoPlantilla.CotizacionProducto)
                return (13);
            throw new System.FormatException("El objeto " + objTipoPlantilla.ToString() +
				" no pertenece al tipo TipoPlantilla");
		}

		#endregion

		#region Función que devuelve un ArrayList con los objetos de tipo TipoPlantilla

		/// <summary>
		/// The count is the literal 14, not derived from the enum; it matches the fourteen codes 0
		/// to 13 the int reader accepts. The list ends with CotizacionProducto. A code added to
		/// ToTipoPlantilla(int) only appears here if this literal grows with it.
		/// </summary>
		public static ArrayList ObtenerArrayListTipoPlantilla()
		{
			int iNumElementos = 14;
			ArrayList alTemp = new ArrayList(iNumElementos);
			for (int i = 0; i < alTemp.Capacity; i++)
			{
				alTemp.Add(Enumerados.ToTipoPlantilla(i));
			}
			return (alTemp);
		}

		#endregion

		#endregion
		#region Tratamiento enumerado TipoPeriodo

		#region Enumerado

		/// <summary>
		/// Single-letter members. The converters display them as "Mensual", "Bimensual",
		/// "Trimestral", "Semestral" and "Anual", and number them with their declared values 0 to
		/// 4.
		/// </summary>
		public enum TipoPeriodo
		{
			M = 0,
			B = 1,
			T = 2,
			S = 3,
			A = 4
		}

		#endregion
		#region Conversor string ==> TipoPeriodo

		/// <summary>
		/// Accepts the one-letter member name or the full word, with exact case: "T" and
		/// "Trimestral" both give T, while "t" throws FormatException. A null input counts as no
		/// match in the three == tests and throws NullReferenceException at the S test, which calls
		/// Equals.
		/// </summary>
		public static TipoPeriodo ToTipoPeriodo(string sCadena)
		{
			if (sCadena == Enumerados.TipoPeriodo.M.ToString() || sCadena == "Mensual")
				return (Enumerados.TipoPeriodo.M);
			if (sCadena == Enumerados.TipoPeriodo.B.ToString() || sCadena == "Bimensual")
				return (Enumerados.TipoPeriodo.B);
			if (sCadena == Enumerados.TipoPeriodo.T.ToString() || sCadena == "Trimestral")
				return (Enumerados.TipoPeriodo.T);
			if (sCadena.Equals(Enumerados.TipoPeriodo.S.ToString()) || sCadena.Equals("Semestral"))
				return (Enumerados.TipoPeriodo.S);
			if (sCadena.Equals(Enumerados.TipoPeriodo.A.ToString()) || sCadena.Equals("Anual"))
				return (Enumerados.TipoPeriodo.A);
			throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo TipoPeriodo");
		}

		#endregion
		#region Conversor TipoPeriodo ==> Texto

		/// <summary>
		/// Always returns the full word, never the letter. Both forms are accepted back by
		/// ToTipoPeriodo(string).
		/// </summary>
		public static string ToString(TipoPeriodo objTipoPeriodo)
		{
			if (objTipoPeriodo == Enumerados.TipoPeriodo.M)
				return ("Mensual");
			if (objTipoPeriodo == Enumerados.TipoPeriodo.B)
				return ("Bimensual");
			if (objTipoPeriodo == Enumerados.TipoPeriodo.T)
				return ("Trimestral");
			if (objTipoPeriodo == Enumerados.TipoPeriodo.S)
				return ("Semestral");
			if (objTipoPeriodo == Enumerados.TipoPeriodo.A)
				return ("Anual");
			throw new System.FormatException("El objeto " + objTipoPeriodo.ToString() +
					" no pertenece al tipo TipoPeriodo");
		}

		#endregion

		#region Conversor int ==> TipoPeriodo

		/// <summary>
		/// Codes equal the declared values, so ToTipoPeriodo(3) returns S, and (int)S is 3. Codes
		/// outside 0 to 4 throw.
		/// </summary>
		public static TipoPeriodo ToTipoPeriodo(int iCod)
		{
			if (iCod == 0)
				return (Enumerados.TipoPeriodo.M);
			if (iCod == 1)
				return (Enumerados.TipoPeriodo.B);
			if (iCod == 2)
				return (Enumerados.TipoPeriodo.T);
			if (iCod == 3)
				return (Enumerados.TipoPeriodo.S);
			if (iCod == 4)
				return (Enumerados.TipoPeriodo.A);
			throw new System.FormatException("No se puede convertir el objeto " + iCod +
				" al tipo TipoPeriodo");
		}

		#endregion

		#region Conversor TipoPeriodo ==> int

		/// <summary>
		/// Same number as an (int) cast for each of the five members.
		/// </summary>
		public static int ToInt(TipoPeriodo objTipoPeriodo)
		{
			if (objTipoPeriodo == Enumerados.TipoPeriodo.M)
				return (0);
			if (objTipoPeriodo == Enumerados.TipoPeriodo.B)
				return (1);
			if (objTipoPeriodo == Enumerados.TipoPeriodo.T)
				return (2);
			if (objTipoPeriodo == Enumerados.TipoPeriodo.S)
				return (3);
			if (objTipoPeriodo == Enumerados.TipoPeriodo.A)
				return (4);
			throw new System.FormatException("El objeto " + objTipoPeriodo.ToString() +
					" no pertenece al tipo TipoPeriodo");
		}

		#endregion

		#region Función que devuelve un ArrayList con los objetos de tipo TipoPeriodo

		/// <summary>
		/// Capacity is (int)A + 1 = 5, listing M, B, T, S and A in declaration order.
		/// </summary>
		public static ArrayList ObtenerArrayListTipoPeriodo()
		{
			ArrayList alTemp = new ArrayList((int)Enumerados.TipoPeriodo.A + 1);
			for (int i = 0; i < alTemp.Capacity; i++)
			{
				alTemp.Add(Enumerados.ToTipoPeriodo(i));
			}
			return (alTemp);
		}

		#endregion

		#endregion
		#region Tratamiento enumerado CentroDeNegocio

		#region Enumerado

		/// <summary>
		/// Two-letter members. The display form adds a Spanish label with the code in parentheses,
		/// for example "Obras (OB)". The numeric codes match the declared values 0 to 7.
		/// </summary>
		public enum CentroDeNegocio
		{
			PR = 0,
			OB = 1,
			GI = 2,
			CC = 3,
			AL = 4,
			GE = 5,
			GP = 6,
			CI = 7
		}

		#endregion
		#region Conversor string ==> CentroDeNegocio

		/// <summary>
		/// Accepts either the full label, such as "Gastos de Personal (GP)", or the bare two-letter
		/// code "GP". Both comparisons are exact, so "gp" or a label with different spacing throws
		/// FormatException, and null throws NullReferenceException.
		/// </summary>
		public static CentroDeNegocio ToCentroDeNegocio(string sCadena)
		{
			if (sCadena.Equals("Promociones (PR)") || sCadena.Equals("PR"))
				return (Enumerados.CentroDeNegocio.PR);
			if (sCadena.Equals("Obras (OB)") || sCadena.Equals("OB"))
				return (Enumerados.CentroDeNegocio.OB);
			if (sCadena.Equals("Gastos de Inmovilizado (GI)") || sCadena.Equals("GI"))
				return (Enumerados.CentroDeNegocio.GI);
			if (sCadena.Equals("Centros de Costos (CC)") || sCadena.Equals("CC"))
				return (Enumerados.CentroDeNegocio.CC);
			if (sCadena.Equals("Alquileres (AL)") || sCadena.Equals("AL"))
				return (Enumerados.CentroDeNegocio.AL);
			if (sCadena.Equals("Gastos de Estructura (GE)") || sCadena.Equals("GE"))
				return (Enumerados.CentroDeNegocio.GE);
			if (sCadena.Equals("Gastos de Personal (GP)") || sCadena.Equals("GP"))
				return (Enumerados.CentroDeNegocio.GP);
			if (sCadena.Equals("Compras de Inmovilizado (CI)") || sCadena.Equals("CI"))
				return (Enumerados.CentroDeNegocio.CI);
			throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo CentroDeNegocio");
		}

		#endregion
		#region Conversor CentroDeNegocio ==> Texto

		/// <summary>
		/// Always returns the long form with the parenthesised code. The parser accepts this form
		/// and also the bare code, so both convert back.
		/// </summary>
		public static string ToString(CentroDeNegocio objCentroDeNegocio)
		{
			if (objCentroDeNegocio == Enumerados.CentroDeNegocio.PR)
				return ("Promociones (PR)");
			if (objCentroDeNegocio == Enumerados.CentroDeNegocio.OB)
				return ("Obras (OB)");
			if (objCentroDeNegocio == Enumerados.CentroDeNegocio.GI)
				return ("Gastos de Inmovilizado (GI)");
			if (objCentroDeNegocio == Enumerados.CentroDeNegocio.CC)
				return ("Centros de Costos (CC)");
			if (objCentroDeNegocio == Enumerados.CentroDeNegocio.AL)
				return ("Alquileres (AL)");
			if (objCentroDeNegocio == Enumerados.CentroDeNegocio.GE)
				return ("Gastos de Estructura (GE)");
			if (objCentroDeNegocio == Enumerados.CentroDeNegocio.GP)
				return ("Gastos de Personal (GP)");
			if (objCentroDeNegocio == Enumerados.CentroDeNegocio.CI)
				return ("Compras de Inmovilizado (CI)");
			throw new System.FormatException("El objeto " + objCentroDeNegocio.ToString() +
				" no pertenece al tipo CentroDeNegocio");
		}

		#endregion

		#region Conversor int ==> CentroDeNegocio

		/// <summary>
		/// Codes equal the declared values: 5 returns GE. Codes outside 0 to 7 throw.
		/// </summary>
		public static CentroDeNegocio ToCentroDeNegocio(int iCod)
		{
			if (iCod == 0)
				return (Enumerados.CentroDeNegocio.PR);
			if (iCod == 1)
				return (Enumerados.CentroDeNegocio.OB);
			if (iCod == 2)
				return (Enumerados.CentroDeNegocio.GI);
			if (iCod == 3)
				return (Enumerados.CentroDeNegocio.CC);
			if (iCod == 4)
				return (Enumerados.CentroDeNegocio.AL);
			if (iCod == 5)
				return (Enumerados.CentroDeNegocio.GE);
			if (iCod == 6)
				return (Enumerados.CentroDeNegocio.GP);
			if (iCod == 7)
				return (Enumerados.CentroDeNegocio.CI);
			throw new System.FormatException("No se puede convertir el objeto " + iCod +
				" al tipo CentroDeNegocio");
		}

		#endregion

		#region Conversor CentroDeNegocio ==> int

		/// <summary>
		/// Returns the declared value for each of the eight members; an undeclared value reaches
		/// the throw.
		/// </summary>
		public static int ToInt(CentroDeNegocio objCentroDeNegocio)
		{
			if (objCentroDeNegocio == Enumerados.CentroDeNegocio.PR)
				return (0);
			if (objCentroDeNegocio == Enumerados.CentroDeNegocio.OB)
				return (1);
			if (objCentroDeNegocio == Enumerados.CentroDeNegocio.GI)
				return (2);
			if (objCentroDeNegocio == Enumerados.CentroDeNegocio.CC)
				return (3);
			if (objCentroDeNegocio == Enumerados.CentroDeNegocio.AL)
				return (4);
			if (objCentroDeNegocio == Enumerados.CentroDeNegocio.GE)
				return (5);
			if (objCentroDeNegocio == Enumerados.CentroDeNegocio.GP)
				return (6);
			if (objCentroDeNegocio == Enumerados.CentroDeNegocio.CI)
				return (7);
			throw new System.FormatException("El objeto " + objCentroDeNegocio.ToString() +
				" no pertenece al tipo CentroDeNegocio");
		}

		#endregion

		#region Función que devuelve un ArrayList con los objetos de tipo CentroDeNegocio

		/// <summary>
		/// Capacity is (int)CI + 1 = 8, listing PR through CI in declaration order.
		/// </summary>
		public static ArrayList ObtenerArrayListCentroDeNegocio()
		{
			ArrayList alTemp = new ArrayList((int)Enumerados.CentroDeNegocio.CI + 1);
			for (int i = 0; i < alTemp.Capacity; i++)
			{
				alTemp.Add(Enumerados.ToCentroDeNegocio(i));
			}
			return (alTemp);
		}

		#endregion

		#endregion
		#region Tratamiento enumerado TipoGastoDePersonal

		#region Enumerado

		/// <summary>
		/// Two members. The converters display them as "Trabajador" and "Categoría", and number
		/// them with their declared values 0 and 1.
		/// </summary>
		public enum TipoGastoDePersonal
		{
			T=0,
			C=1
		}

		#endregion
		#region Conversor string ==> TipoGastoDePersonal

		/// <summary>
		/// Accepts the word or the single letter with exact case. "Categoria" without the accent is
		/// rejected and throws FormatException.
		/// </summary>
		public static TipoGastoDePersonal ToTipoGastoDePersonal(string sCadena)
		{
			if (sCadena.Equals("Trabajador") || sCadena.Equals("T"))
				return (Enumerados.TipoGastoDePersonal.T);
			if (sCadena.Equals("Categoría") || sCadena.Equals("C"))
				return (Enumerados.TipoGastoDePersonal.C);
			throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo TipoGastoDePersonal");
		}

		#endregion
		#region Conversor TipoGastoDePersonal ==> Texto

		/// <summary>
		/// Returns the word form, with the accent for C, which the parser accepts back.
		/// </summary>
		public static string ToString(TipoGastoDePersonal objTipoGastoDePersonal)
		{
			if (objTipoGastoDePersonal == Enumerados.TipoGastoDePersonal.T)
				return ("Trabajador");
			if (objTipoGastoDePersonal == Enumerados.TipoGastoDePersonal.C)
				return ("Categoría");
			throw new System.FormatException("El objeto " + objTipoGastoDePersonal.ToString() +
				" no pertenece al tipo TipoGastoDePersonal");
		}

		#endregion

		#region Conversor int ==> TipoGastoDePersonal

		/// <summary>
		/// Code 0 returns T and code 1 returns C, matching the declared values; any other code
		/// throws.
		/// </summary>
		public static TipoGastoDePersonal ToTipoGastoDePersonal(int iCod)
		{
			if (iCod == 0)
				return (Enumerados.TipoGastoDePersonal.T);
			if (iCod == 1)
				return (Enumerados.TipoGastoDePersonal.C);
			throw new System.FormatException("No se puede convertir el objeto " + iCod +
				" al tipo TipoGastoDePersonal");
		}
		#endregion
		#region Conversor TipoGastoDePersonal ==> int

		/// <summary>
		/// Same number as an (int) cast for both members.
		/// </summary>
		public static int ToInt(TipoGastoDePersonal objTipoGastoDePersonal)
		{
			if (objTipoGastoDePersonal == Enumerados.TipoGastoDePersonal.T)
				return (0);
			if (objTipoGastoDePersonal == Enumerados.TipoGastoDePersonal.C)
				return (1);
			throw new System.FormatException("El objeto " + objTipoGastoDePersonal.ToString() +
				" no pertenece al tipo TipoGastoDePersonal");
		}

		#endregion

		#region Función que devuelve un ArrayList con los objetos de tipo TipoGastoDePersonal

		/// <summary>
		/// Capacity is (int)C + 1 = 2, so the list holds T and then C.
		/// </summary>
		public static ArrayList ObtenerArrayListTipoGastoDePersonal()
		{
			ArrayList alTemp = new ArrayList((int)Enumerados.TipoGastoDePersonal.C+ 1);
			for (int i = 0; i < alTemp.Capacity; i++)
			{
				alTemp.Add(Enumerados.ToTipoGastoDePersonal(i));
			}
			return (alTemp);
		}

		#endregion

		#endregion
		#region Tratamiento enumerado TipoGastoIngreso

		#region Enumerado
		
		/// <summary>
		/// Four two-letter members whose display texts begin with "Gastos". The numeric converters
		/// use the declared values 0 to 3.
		/// </summary>
		public enum TipoGastoIngreso
		{
			PR = 0,
			PV = 1,
			GA = 2,
			CO = 3
		}
		#endregion
		#region Conversor string ==> TipoGastoIngreso

		/// <summary>
		/// Accepts the full label or the two-letter name with exact case. For example, "Gastos de
		/// Post-venta" must keep its hyphen and lower-case v, while "PV" alone also works.
		/// </summary>
		public static TipoGastoIngreso ToTipoGastoIngreso(string sCadena)
		{
			if (sCadena.Equals("Gastos de Promociones") || sCadena.Equals("PR"))
				return (Enumerados.TipoGastoIngreso.PR);
			if (sCadena.Equals("Gastos de Post-venta") || sCadena.Equals("PV"))
				return (Enumerados.TipoGastoIngreso.PV);
			if (sCadena.Equals("Gastos de Alquileres") || sCadena.Equals("GA"))
				return (Enumerados.TipoGastoIngreso.GA);
			if (sCadena.Equals("Gastos Comunes") || sCadena.Equals("CO"))
				return (Enumerados.TipoGastoIngreso.CO);
			throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo TipoGastoIngreso");
		}

		#endregion
		#region Conversor TipoGastoIngreso ==> Texto

		/// <summary>
		/// Returns the full label, which the parser accepts back.
		/// </summary>
		public static string ToString(TipoGastoIngreso objTipoGastoIngreso)
		{
			if (objTipoGastoIngreso == Enumerados.TipoGastoIngreso.PR)
				return ("Gastos de Promociones");
			if (objTipoGastoIngreso == Enumerados.TipoGastoIngreso.PV)
				return ("Gastos de Post-venta");
			if (objTipoGastoIngreso == Enumerados.TipoGastoIngreso.GA)
				return ("Gastos de Alquileres");
			if (objTipoGastoIngreso == Enumerados.TipoGastoIngreso.CO)
				return ("Gastos Comunes");
			throw new System.FormatException("El objeto " + objTipoGastoIngreso.ToString() +
				" no pertenece al tipo TipoGastoIngreso");
		}

		#endregion

		#region Conversor int ==> TipoGastoIngreso

		/// <summary>
		/// Codes equal the declared values, 0 PR to 3 CO; other codes throw.
		/// </summary>
		public static TipoGastoIngreso ToTipoGastoIngreso(int iCod)
		{
			if (iCod == 0)
				return (Enumerados.TipoGastoIngreso.PR);
			if (iCod == 1)
				return (Enumerados.TipoGastoIngreso.PV);
			if (iCod == 2)
				return (Enumerados.TipoGastoIngreso.GA);
			if (iCod == 3)
				return (Enumerados.TipoGastoIngreso.CO);
			throw new System.FormatException("No se puede convertir el objeto " + iCod +
				" al tipo TipoGastoIngreso");
		}

		#endregion

		#region Conversor TipoGastoIngreso ==> int

		/// <summary>
		/// Same number as an (int) cast for each of the four members.
		/// </summary>
		public static int ToInt(TipoGastoIngreso objTipoGastoIngreso)
		{
			if (objTipoGastoIngreso == Enumerados.TipoGastoIngreso.PR)
				return (0);
			if (objTipoGastoIngreso == Enumerados.TipoGastoIngreso.PV)
				return (1);
			if (objTipoGastoIngreso == Enumerados.TipoGastoIngreso.GA)
				return (2);
			if (objTipoGastoIngreso == Enumerados.TipoGastoIngreso.CO)
				return (3);
			throw new System.FormatException("El objeto " + objTipoGastoIngreso.ToString() +
				" no pertenece al tipo TipoGastoIngreso");
		}

		#endregion

		#region Función que devuelve un ArrayList con los objetos de tipo TipoGastoIngreso

		/// <summary>
		/// Capacity is (int)CO + 1 = 4, listing PR, PV, GA and CO.
		/// </summary>
		public static ArrayList ObtenerArrayListTipoGastoIngreso()
		{
			ArrayList alTemp = new ArrayList((int)Enumerados.TipoGastoIngreso.CO + 1);
			for (int i = 0; i < alTemp.Capacity; i++)
			{
				alTemp.Add(Enumerados.ToTipoGastoIngreso(i));
			}
			return (alTemp);
		}

		#endregion

		#endregion
		#region Tratamiento enumerado TipoInmovilizado

		#region Enumerado
		
		public enum TipoInmovilizado
		{
			R=0,
			C=1,
			// Both kinds (the fixed-asset search starts on it).
			Todos=2
		}
		#endregion
		#region Conversor string ==> TipoInmovilizado

		public static TipoInmovilizado ToTipoInmovilizado(string sCadena)
		{
			if (sCadena.Equals("Reparación") || sCadena.Equals("R"))
				return (Enumerados.TipoInmovilizado.R);
			if (sCadena.Equals("Consumo") || sCadena.Equals("C"))
				return (Enumerados.TipoInmovilizado.C);
			throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo TipoInmovilizado");
		}

		#endregion
		#region Conversor TipoInmovilizado ==> Texto

		public static string ToString(TipoInmovilizado objTipoInmovilizado)
		{
			if (objTipoInmovilizado == Enumerados.TipoInmovilizado.R)
				return ("Reparación");
			if (objTipoInmovilizado == Enumerados.TipoInmovilizado.C)
				return ("Consumo");
			if (objTipoInmovilizado == Enumerados.TipoInmovilizado.Todos)
				return ("Todos");
			throw new System.FormatException("El objeto " + objTipoInmovilizado.ToString() +
				" no pertenece al tipo TipoInmovilizado");
		}

		#endregion

		#region Conversor int ==> TipoInmovilizado

		public static TipoInmovilizado ToTipoInmovilizado(int iCod)
		{
			if (iCod == 0)
				return (Enumerados.TipoInmovilizado.R);
			if (iCod == 1)
				return (Enumerados.TipoInmovilizado.C);
			if (iCod == 2)
				return (Enumerados.TipoInmovilizado.Todos);
			throw new System.FormatException("No se puede convertir el objeto " + iCod +
				" al tipo TipoInmovilizado");
		}
		#endregion
		#region Conversor TipoInmovilizado ==> int

		/// <summary>
		/// Same number as an (int) cast for all three members.
		/// </summary>
		public static int ToInt(TipoInmovilizado objTipoInmovilizado)
		{
			if (objTipoInmovilizado == Enumerados.TipoInmovilizado.R)
				return (0);
			if (objTipoInmovilizado == Enumerados.TipoInmovilizado.C)
				return (1);
			if (objTipoInmovilizado == Enumerados.TipoInmovilizado.Todos)
				return (2);
			throw new System.FormatException("El objeto " + objTipoInmovilizado.ToString() +
				" no pertenece al tipo TipoInmovilizado");
		}

		#endregion

		#region Función que devuelve un ArrayList con los objetos de tipo TipoInmovilizado

		public static ArrayList ObtenerArrayListTipoInmovilizado()
		{
			ArrayList alTemp = new ArrayList((int)Enumerados.TipoInmovilizado.Todos + 1);
			for (int i = 0; i < alTemp.Capacity; i++)
			{
				alTemp.Add(Enumerados.ToTipoInmovilizado(i));
			}
			return (alTemp);
		}

		#endregion

		#endregion
		#region Tratamiento enumerado EstadoDescompSubcontrata

		#region Enumerado

		/// <summary>
		/// A chain of six states from NoPedidoPrecio 0 to Subcontratado 5. The numeric converters
		/// use these declared values unchanged.
		/// </summary>
		public enum EstadoDescompSubcontrata
		{
			NoPedidoPrecio = 0,
			PedidoPrecio = 1,
			RecibidoPrecio = 2,
			Propuesto = 3,
			Autorizado = 4,
			Subcontratado = 5
		}

		#endregion
		#region Conversor string ==> EstadoDescompSubcontrata

		/// <summary>
		/// The three multi-word states are accepted in either joined or spaced form, for example
		/// "RecibidoPrecio" or "Recibido precio". The single-word states have one form. Case must
		/// match exactly.
		/// </summary>
		public static EstadoDescompSubcontrata ToEstadoDescompSubcontrata(string sCadena)
		{
			if (sCadena.Equals("NoPedidoPrecio") || sCadena.Equals("No pedido precio"))
				return (Enumerados.EstadoDescompSubcontrata.NoPedidoPrecio);
			if (sCadena.Equals("PedidoPrecio") || sCadena.Equals("Pedido precio"))
				return (Enumerados.EstadoDescompSubcontrata.PedidoPrecio);
			if (sCadena.Equals("RecibidoPrecio") || sCadena.Equals("Recibido precio"))
				return (Enumerados.EstadoDescompSubcontrata.RecibidoPrecio);
			if (sCadena.Equals("Propuesto"))
				return (Enumerados.EstadoDescompSubcontrata.Propuesto);
			if (sCadena.Equals("Autorizado"))
				return (Enumerados.EstadoDescompSubcontrata.Autorizado);
			if (sCadena.Equals("Subcontratado"))
				return (Enumerados.EstadoDescompSubcontrata.Subcontratado);
			throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo EstadoDescompSubcontrata");
		}
		
		#endregion
		#region Conversor EstadoDescompSubcontrata ==> Texto

		/// <summary>
		/// Produces the spaced form for the multi-word states, which the parser accepts back.
		/// </summary>
		public static string ToString(EstadoDescompSubcontrata objEstadoDescompSubcontrata)
		{
			if (objEstadoDescompSubcontrata == Enumerados.EstadoDescompSubcontrata.NoPedidoPrecio)
				return ("No pedido precio");
			if (objEstadoDescompSubcontrata == Enumerados.EstadoDescompSubcontrata.PedidoPrecio)
				return ("Pedido precio");
			if (objEstadoDescompSubcontrata == Enumerados.EstadoDescompSubcontrata.RecibidoPrecio)
				return ("Recibido precio");
			if (objEstadoDescompSubcontrata == Enumerados.EstadoDescompSubcontrata.Propuesto)
				return ("Propuesto");
			if(objEstadoDescompSubcontrata == Enumerados.EstadoDescompSubcontrata.Autorizado)
				return ("Autorizado");
			if (objEstadoDescompSubcontrata == Enumerados.EstadoDescompSubcontrata.Subcontratado)
				return ("Subcontratado");
			throw new System.FormatException("El objeto " + objEstadoDescompSubcontrata.ToString() +
				" no pertenece al tipo EstadoDescompSubcontrata");
		}

		#endregion

		#region Conversor int ==> EstadoDescompSubcontrata

		/// <summary>
		/// Codes equal the declared values, so 4 returns Autorizado; codes outside 0 to 5 throw.
		/// </summary>
		public static EstadoDescompSubcontrata ToEstadoDescompSubcontrata(int iCod)
		{
			if (iCod == 0)
				return (Enumerados.EstadoDescompSubcontrata.NoPedidoPrecio);
			if (iCod == 1)
				return (Enumerados.EstadoDescompSubcontrata.PedidoPrecio);
			if (iCod == 2)
				return (Enumerados.EstadoDescompSubcontrata.RecibidoPrecio);
			if (iCod == 3)
				return (Enumerados.EstadoDescompSubcontrata.Propuesto);
			if (iCod == 4)
				return (Enumerados.EstadoDescompSubcontrata.Autorizado);
			if (iCod == 5)
				return (Enumerados.EstadoDescompSubcontrata.Subcontratado);
			throw new System.FormatException("No se puede convertir el objeto " + iCod +
				" al tipo EstadoDescompSubcontrata");
		}

		#endregion

		#region Conversor EstadoDescompSubcontrata ==> int

		/// <summary>
		/// Same number as an (int) cast for each of the six states.
		/// </summary>
		public static int ToInt(EstadoDescompSubcontrata objEstadoDescompSubcontrata)
		{
			if (objEstadoDescompSubcontrata == Enumerados.EstadoDescompSubcontrata.NoPedidoPrecio)
				return (0);
			if (objEstadoDescompSubcontrata == Enumerados.EstadoDescompSubcontrata.PedidoPrecio)
				return (1);
			if (objEstadoDescompSubcontrata == Enumerados.EstadoDescompSubcontrata.RecibidoPrecio)
				return (2);
			if (objEstadoDescompSubcontrata == Enumerados.EstadoDescompSubcontrata.Propuesto)
				return (3);
			if (objEstadoDescompSubcontrata == Enumerados.EstadoDescompSubcontrata.Autorizado)
				return (4);
			if (objEstadoDescompSubcontrata == Enumerados.EstadoDescompSubcontrata.Subcontratado)
				return (5);
			throw new System.FormatException("El objeto " + objEstadoDescompSubcontrata.ToString() +
				" no pertenece al tipo EstadoDescompSubcontrata");
		}

		#endregion

		#region Función que devuelve un ArrayList con los objetos de tipo EstadoDescompSubcontrata

		/// <summary>
		/// Capacity is (int)Subcontratado + 1 = 6, listing the states in chain order.
		/// </summary>
		public static ArrayList ObtenerArrayListEstadosDescompSubcontrata()
		{
			ArrayList alTemp = new ArrayList((int)Enumerados.EstadoDescompSubcontrata.Subcontratado + 1);
			for (int i = 0; i < alTemp.Capacity; i++)
			{
				alTemp.Add(Enumerados.ToEstadoDescompSubcontrata(i));
			}
			return (alTemp);
		}

		#endregion

		#endregion
		#region Tratamiento enumerado EstadoSubcontrata

		#region Enumerado

		/// <summary>
		/// Three states whose codes in the numeric converters equal their declared values 0 to 2.
		/// </summary>
		public enum EstadoSubcontrata
		{
			NoFirmada = 0,
			Firmada = 1,
			Anulada = 2
		}

		#endregion
		#region Conversor string ==> EstadoSubcontrata

		/// <summary>
		/// Accepts "NoFirmada" or "No firmada" for the first state; "Firmada" and "Anulada" are
		/// accepted as written. Matching is exact and case-sensitive.
		/// </summary>
		public static EstadoSubcontrata ToEstadoSubcontrata(string sCadena)
		{
			if (sCadena.Equals("NoFirmada") || sCadena.Equals("No firmada"))
				return (Enumerados.EstadoSubcontrata.NoFirmada);
			if (sCadena.Equals("Firmada"))
				return (Enumerados.EstadoSubcontrata.Firmada);
			if (sCadena.Equals("Anulada"))
				return (Enumerados.EstadoSubcontrata.Anulada);
			throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo EstadoSubcontrata");
		}

		#endregion
		#region Conversor EstadoSubcontrata ==> Texto

		/// <summary>
		/// Returns "No firmada" with a space for the first state and the member name for the
		/// others.
		/// </summary>
		public static string ToString(EstadoSubcontrata objEstadoSubcontrata)
		{
			if (objEstadoSubcontrata == Enumerados.EstadoSubcontrata.NoFirmada)
				return ("No firmada");
			if (objEstadoSubcontrata == Enumerados.EstadoSubcontrata.Firmada)
				return ("Firmada");
			if (objEstadoSubcontrata == Enumerados.EstadoSubcontrata.Anulada)
				return ("Anulada");
			throw new System.FormatException("El objeto " + objEstadoSubcontrata.ToString() +
				" no pertenece al tipo EstadoSubcontrata");
		}

		#endregion

		#region Conversor int ==> EstadoSubcontrata

		/// <summary>
		/// Codes 0 to 2 return the states in declaration order; other codes throw.
		/// </summary>
		public static EstadoSubcontrata ToEstadoSubcontrata(int iCod)
		{
			if (iCod == 0)
				return (Enumerados.EstadoSubcontrata.NoFirmada);
			if (iCod == 1)
				return (Enumerados.EstadoSubcontrata.Firmada);
			if (iCod == 2)
				return (Enumerados.EstadoSubcontrata.Anulada);
			throw new System.FormatException("No se puede convertir el objeto " + iCod +
				" al tipo EstadoSubcontrata");
		}

		#endregion

		#region Conversor EstadoSubcontrata ==> int

		/// <summary>
		/// Same number as an (int) cast for all three states.
		/// </summary>
		public static int ToInt(EstadoSubcontrata objEstadoSubcontrata)
		{
			if (objEstadoSubcontrata == Enumerados.EstadoSubcontrata.NoFirmada)
				return (0);
			if (objEstadoSubcontrata == Enumerados.EstadoSubcontrata.Firmada)
				return (1);
			if (objEstadoSubcontrata == Enumerados.EstadoSubcontrata.Anulada)
				return (2);
			throw new System.FormatException("El objeto " + objEstadoSubcontrata.ToString() +
				" no pertenece al tipo EstadoSubcontrata");
		}

		#endregion

		#region Función que devuelve un ArrayList con los objetos de tipo EstadoSubcontrata

		/// <summary>
		/// Capacity is (int)Anulada + 1 = 3, so all three states are listed, Anulada included.
		/// </summary>
		public static ArrayList ObtenerArrayListEstadosSubcontrata()
		{
			ArrayList alTemp = new ArrayList((int)Enumerados.EstadoSubcontrata.Anulada + 1);
			for (int i = 0; i < alTemp.Capacity; i++)
			{
				alTemp.Add(Enumerados.ToEstadoSubcontrata(i));
			}
			return (alTemp);
		}

		#endregion

		#endregion
		#region Tratamiento enumerado EstadoArticulo

		#region Enumerado

		/// <summary>
		/// Declares ten states, 0 to 9. The display converter handles all ten, but the text parser
		/// and both numeric converters stop at Contratado (6). ConPedido, CompleRecep and
		/// CompleRecepTodaFactu can be shown as text but cannot be parsed or given a code here.
		/// </summary>
		public enum EstadoArticulo
		{
			PendienteAsignar = 0,
			NoPedidoPrecio = 1,
			PedidoPrecio = 2,
			RecibidoPrecio = 3,
			Propuesto = 4,
			Autorizado = 5,
			Contratado = 6,
			// The purchase stages after the contract that FormMantenimientoAcopNece refuses to
			// delete: ordered, fully received, fully received and all invoiced.
			ConPedido = 7,
			CompleRecep = 8,
			CompleRecepTodaFactu = 9
		}

		#endregion
		#region Conversor string ==> EstadoArticulo

		/// <summary>
		/// Accepts the display label or the member name for the first seven states. For example,
		/// "Propuesto para contratar" and "Propuesto" both give Propuesto. "Con pedido" and the two
		/// reception labels that ToString produces are not recognised and throw FormatException.
		/// </summary>
		public static EstadoArticulo ToEstadoArticulo(string sCadena)
		{
			if (sCadena.Equals("Pendiente de asignar") || sCadena.Equals("PendienteAsignar"))
				return (Enumerados.EstadoArticulo.PendienteAsignar);
			if (sCadena.Equals("No pedido precio") || sCadena.Equals("NoPedidoPrecio"))
				return (Enumerados.EstadoArticulo.NoPedidoPrecio);
			if (sCadena.Equals("Pedido precio") || sCadena.Equals("PedidoPrecio"))
				return (Enumerados.EstadoArticulo.PedidoPrecio);
			if (sCadena.Equals("Recibido precio") || sCadena.Equals("RecibidoPrecio"))
				return (Enumerados.EstadoArticulo.RecibidoPrecio);
			if (sCadena.Equals("Propuesto para contratar") || sCadena.Equals("Propuesto"))
				return (Enumerados.EstadoArticulo.Propuesto);
			if (sCadena.Equals("Autorizado para contratar") || sCadena.Equals("Autorizado"))
				return (Enumerados.EstadoArticulo.Autorizado);
			if (sCadena.Equals("Contratado"))
				return (Enumerados.EstadoArticulo.Contratado);
			throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo EstadoArticulo");
		}

		#endregion
		#region Conversor EstadoArticulo ==> Texto

		public static string ToString(EstadoArticulo objEstadoArticulo)
		{
			if (objEstadoArticulo == Enumerados.EstadoArticulo.PendienteAsignar)
				return ("Pendiente de asignar");
			if (objEstadoArticulo == Enumerados.EstadoArticulo.NoPedidoPrecio)
				return ("No pedido precio");
			if (objEstadoArticulo == Enumerados.EstadoArticulo.PedidoPrecio)
				return ("Pedido precio");
			if (objEstadoArticulo == Enumerados.EstadoArticulo.RecibidoPrecio)
				return ("Recibido precio");
			if (objEstadoArticulo == Enumerados.EstadoArticulo.Propuesto)
				return ("Propuesto para contratar");
			if(objEstadoArticulo == Enumerados.EstadoArticulo.Autorizado)
				return ("Autorizado para contratar");
			if (objEstadoArticulo == Enumerados.EstadoArticulo.Contratado)
				return ("Contratado");
			if (objEstadoArticulo == Enumerados.EstadoArticulo.ConPedido)
				return ("Con pedido");
			if (objEstadoArticulo == Enumerados.EstadoArticulo.CompleRecep)
				return ("Completamente recepcionado");
			if (objEstadoArticulo == Enumerados.EstadoArticulo.CompleRecepTodaFactu)
				return ("Completamente recepcionado y todo facturado");
			throw new System.FormatException("El objeto " + objEstadoArticulo.ToString() +
				" no pertenece al tipo EstadoArticulo");
		}

		#endregion

		#region Conversor int ==>EstadoArticulo

		/// <summary>
		/// Codes 0 to 6 equal the declared values; 7 to 9 throw, although ConPedido, CompleRecep
		/// and CompleRecepTodaFactu are declared with those numbers.
		/// </summary>
		public static EstadoArticulo ToEstadoArticulo(int iCod)
		{
			if (iCod == 0)
				return (Enumerados.EstadoArticulo.PendienteAsignar);
			if (iCod == 1)
				return (Enumerados.EstadoArticulo.NoPedidoPrecio);
			if (iCod == 2)
				return (Enumerados.EstadoArticulo.PedidoPrecio);
			if (iCod == 3)
				return (Enumerados.EstadoArticulo.RecibidoPrecio);
			if (iCod == 4)
				return (Enumerados.EstadoArticulo.Propuesto);
			if (iCod == 5)
				return (Enumerados.EstadoArticulo.Autorizado);
			if (iCod == 6)
				return (Enumerados.EstadoArticulo.Contratado);
			throw new System.FormatException("No se puede convertir el objeto " + iCod +
				" al tipo EstadoArticulo");
		}

		#endregion
		#region Conversor EstadoArticulo ==> int

		/// <summary>
		/// For the first seven states the result equals the cast. ToInt(ConPedido) throws
		/// FormatException even though (int)ConPedido is 7.
		/// </summary>
		public static int ToInt(EstadoArticulo objEstadoArticulo)
		{
			if (objEstadoArticulo == Enumerados.EstadoArticulo.PendienteAsignar)
				return (0);
			if (objEstadoArticulo == Enumerados.EstadoArticulo.NoPedidoPrecio)
				return (1);
			if (objEstadoArticulo == Enumerados.EstadoArticulo.PedidoPrecio)
				return (2);
			if (objEstadoArticulo == Enumerados.EstadoArticulo.RecibidoPrecio)
				return (3);
			if (objEstadoArticulo == Enumerados.EstadoArticulo.Propuesto)
				return (4);
			if (objEstadoArticulo == Enumerados.EstadoArticulo.Autorizado)
				return (5);
			if (objEstadoArticulo == Enumerados.EstadoArticulo.Contratado)
				return (6);
			throw new System.FormatException("El objeto " + objEstadoArticulo.ToString() +
				" no pertenece al tipo EstadoArticulo");
		}

		#endregion

		#region Función que devuelve un ArrayList con los objetos de tipo EstadoArticulo

		/// <summary>
		/// Capacity is (int)Contratado + 1 = 7, listing PendienteAsignar through Contratado; the
		/// three later states are not included.
		/// </summary>
		public static ArrayList ObtenerArrayListEstadosArticulo()
		{
			ArrayList alTemp = new ArrayList((int)Enumerados.EstadoArticulo.Contratado+ 1);
			for (int i = 0; i < alTemp.Capacity; i++)
			{
				alTemp.Add(Enumerados.ToEstadoArticulo(i));
			}
			return (alTemp);
		}

		#endregion

		#endregion
		#region Tratamiento enumerado TipoUnitario

		#region Enumerado

		/// <summary>
		/// Three-letter members whose numeric codes equal their declared values 0 to 4. MAO and MAT
		/// are numbered the other way round in TipoCosto below.
		/// </summary>
		public enum TipoUnitario
		{
			MAO = 0,
			MAT = 1,
			MAQ = 2,
			PAR = 3,
			TOT = 4
		}

		#endregion
		#region Conversor string ==> TipoUnitario

		/// <summary>
		/// Accepts the Spanish word or the three-letter name with exact case, for example "Partida"
		/// or "PAR". Null throws NullReferenceException.
		/// </summary>
		public static TipoUnitario ToTipoUnitario(string sCadena)
		{
			if (sCadena.Equals("Mano de obra") || sCadena.Equals("MAO"))
				return (Enumerados.TipoUnitario.MAO);
			if (sCadena.Equals("Materiales") || sCadena.Equals("MAT"))
				return (Enumerados.TipoUnitario.MAT);
			if (sCadena.Equals("Maquinaria") || sCadena.Equals("MAQ"))
				return (Enumerados.TipoUnitario.MAQ);
			if (sCadena.Equals("Partida") || sCadena.Equals("PAR"))
				return (Enumerados.TipoUnitario.PAR);
			if (sCadena.Equals("Total") || sCadena.Equals("TOT"))
				return (Enumerados.TipoUnitario.TOT);
			throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo TipoUnitario");
		}

		#endregion
		#region Conversor TipoUnitario ==> Texto

		/// <summary>
		/// Returns the Spanish word, which the parser accepts back.
		/// </summary>
		public static string ToString(TipoUnitario objTipoUnitario)
		{
			if (objTipoUnitario == Enumerados.TipoUnitario.MAO)
				return ("Mano de obra");
			if (objTipoUnitario == Enumerados.TipoUnitario.MAT)
				return ("Materiales");
			if (objTipoUnitario == Enumerados.TipoUnitario.MAQ)
				return ("Maquinaria");
			if (objTipoUnitario == Enumerados.TipoUnitario.PAR)
				return ("Partida");
			if (objTipoUnitario == Enumerados.TipoUnitario.TOT)
				return ("Total");
			throw new System.FormatException("El objeto " + objTipoUnitario.ToString() +
				" no pertenece al tipo TipoUnitario");
		}

		#endregion

		#region Conversor int ==> TipoUnitario

		/// <summary>
		/// Code 0 returns MAO and code 4 returns TOT, matching the declared values; other codes
		/// throw.
		/// </summary>
		public static TipoUnitario ToTipoUnitario(int iCod)
		{
			if (iCod == 0)
				return (Enumerados.TipoUnitario.MAO);
			if (iCod == 1)
				return (Enumerados.TipoUnitario.MAT);
			if (iCod == 2)
				return (Enumerados.TipoUnitario.MAQ);
			if (iCod == 3)
				return (Enumerados.TipoUnitario.PAR);
			if (iCod == 4)
				return (Enumerados.TipoUnitario.TOT);
			throw new System.FormatException("No se puede convertir el objeto " + iCod +
				" al tipo TipoUnitario");
		}

		#endregion
		#region Conversor TipoUnitario ==> int

		/// <summary>
		/// Same number as an (int) cast for all five members.
		/// </summary>
		public static int ToInt(TipoUnitario objTipoUnitario)
		{
			if (objTipoUnitario == Enumerados.TipoUnitario.MAO)
				return (0);
			if (objTipoUnitario == Enumerados.TipoUnitario.MAT)
				return (1);
			if (objTipoUnitario == Enumerados.TipoUnitario.MAQ)
				return (2);
			if (objTipoUnitario == Enumerados.TipoUnitario.PAR)
				return (3);
			if (objTipoUnitario == Enumerados.TipoUnitario.TOT)
				return (4);
			throw new System.FormatException("El objeto " + objTipoUnitario.ToString() +
				" no pertenece al tipo TipoUnitario");
		}

		#endregion

		#region Función que devuelve un ArrayList con los objetos de tipo TipoUnitario

		/// <summary>
		/// Capacity is (int)TOT + 1 = 5, listing MAO, MAT, MAQ, PAR and TOT.
		/// </summary>
		public static ArrayList ObtenerArrayListTiposUnitario()
		{
			ArrayList alTemp = new ArrayList((int)Enumerados.TipoUnitario.TOT + 1);
			for (int i = 0; i < alTemp.Capacity; i++)
			{
				alTemp.Add(Enumerados.ToTipoUnitario(i));
			}
			return (alTemp);
		}

		#endregion

		#endregion
		#region Tratamiento enumerado EstadoContrato

		#region Enumerado
		
		/// <summary>
		/// Three contract states; their numeric codes equal the declared values 0 to 2.
		/// </summary>
		public enum EstadoContrato
		{
			NoFirmado = 0,
			Firmado = 1,
			Anulado = 2
		}
		#endregion
		#region Conversor string ==> EstadoContrato

		/// <summary>
		/// Accepts only lower-case text: "firmado" gives Firmado, while "Firmado" with a capital
		/// throws FormatException. EstadoSubcontrata above uses capitalised labels for similar
		/// states.
		/// </summary>
		public static EstadoContrato ToEstadoContrato(string sCadena)
		{
			if (sCadena.Equals("no firmado"))
				return (Enumerados.EstadoContrato.NoFirmado);
			if (sCadena.Equals("firmado"))
				return (Enumerados.EstadoContrato.Firmado);
			if (sCadena.Equals("anulado"))
				return (Enumerados.EstadoContrato.Anulado);
			throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo EstadoContrato");
		}

		#endregion
		#region Conversor EstadoContrato ==> Texto

		/// <summary>
		/// Returns the lower-case labels the parser accepts.
		/// </summary>
		public static string ToString(EstadoContrato eEstadoContrato)
		{
			if (eEstadoContrato == Enumerados.EstadoContrato.NoFirmado)
				return ("no firmado");
			if (eEstadoContrato == Enumerados.EstadoContrato.Firmado)
				return ("firmado");
			if (eEstadoContrato== Enumerados.EstadoContrato.Anulado)
				return ("anulado");
			throw new System.FormatException("El objeto " + eEstadoContrato.ToString() +
				" no pertenece al tipo EstadoContrato");
		}

		#endregion

		#region Conversor int ==> EstadoContrato

		/// <summary>
		/// Codes 0 to 2 return NoFirmado, Firmado and Anulado; other codes throw.
		/// </summary>
		public static EstadoContrato ToEstadoContrato(int iCod)
		{
			if (iCod == 0)
				return (Enumerados.EstadoContrato.NoFirmado);
			if (iCod == 1)
				return (Enumerados.EstadoContrato.Firmado);
			if (iCod == 2)
				return (Enumerados.EstadoContrato.Anulado);
			throw new System.FormatException("No se puede convertir el objeto " + iCod +
				" al tipo EstadoContrato");
		}

		#endregion
		#region Conversor EstadoContrato ==> int

		/// <summary>
		/// Same number as an (int) cast for all three states.
		/// </summary>
		public static int ToInt(EstadoContrato eEstadoContrato)
		{
			if (eEstadoContrato == Enumerados.EstadoContrato.NoFirmado)
				return (0);
			if (eEstadoContrato == Enumerados.EstadoContrato.Firmado)
				return (1);
			if (eEstadoContrato == Enumerados.EstadoContrato.Anulado)
				return (2);
			throw new System.FormatException("El objeto " + eEstadoContrato.ToString() +
				" no pertenece al tipo EstadoContrato");
		}

		#endregion

		#region Función que devuelve un ArrayList con los objetos de tipo EstadoContrato

		/// <summary>
		/// Capacity is (int)Firmado + 1 = 2, so only codes 0 and 1 are read. The list holds
		/// NoFirmado and Firmado. Anulado is absent, even though ToEstadoContrato(2) would return
		/// it.
		/// </summary>
		public static ArrayList ObtenerArrayListEstadosContrato()
		{
			ArrayList alTemp = new ArrayList((int)Enumerados.EstadoContrato.Firmado + 1);
			for (int i = 0; i < alTemp.Capacity; i++)
			{
				alTemp.Add(Enumerados.ToEstadoContrato(i));
			}
			return (alTemp);
		}

		#endregion

		#endregion
		#region Tratamiento enumerado TipoFichero

		#region Enumerado

		/// <summary>
		/// Declares Imagen 0, Otros 1 and COTIZACION 4; no member has the value 2 or 3. Only text
		/// converters exist for this enum, and they cover Imagen and Otros.
		/// </summary>
		public enum TipoFichero
		{
			Imagen = 0,
			Otros = 1,
			// The quotes FormSeleccionPlantillaWord keeps among the files of a product.
			COTIZACION = 4
		}
		#endregion

		#region Conversor string ==> TipoFichero

		/// <summary>
		/// Recognises "Imagen" and "Otros" exactly as written; any other text, "COTIZACION"
		/// included, throws FormatException.
		/// </summary>
		public static TipoFichero ToTipoFichero(string sCadena)
		{
			if (sCadena.Equals("Imagen"))
				return (Enumerados.TipoFichero.Imagen);
			if (sCadena.Equals("Otros"))
				return (Enumerados.TipoFichero.Otros);
			throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo TipoFichero");
		}

		#endregion

		#region Conversor TipoFichero ==> Texto

		/// <summary>
		/// Returns the member name for Imagen and Otros; ToString(COTIZACION) reaches the throw.
		/// </summary>
		public static string ToString(TipoFichero eTipoFichero)
		{
			if (eTipoFichero == Enumerados.TipoFichero.Imagen)
				return ("Imagen");
			if (eTipoFichero == Enumerados.TipoFichero.Otros)
				return ("Otros");
			throw new System.FormatException("El objeto " + eTipoFichero.ToString() +
				" no pertenece al tipo TipoFichero");
		}

		#endregion

		#endregion
		#region Tratamiento enumerado TipoCosto

		#region Enumerado
		
		/// <summary>
		/// Declared as MAT 0, MAO 1, MAQ 2. The numeric converters swap the first two, so the codes
		/// line up with TipoUnitario, where MAO is 0, rather than with these declared values.
		/// </summary>
		public enum TipoCosto
		{
			MAT = 0,
			MAO = 1,
			MAQ = 2
		}
		#endregion
		#region Conversor string ==> TipoCosto

		/// <summary>
		/// Accepts the Spanish word or the three-letter name with exact case, the same texts
		/// TipoUnitario accepts for these three kinds.
		/// </summary>
		public static TipoCosto ToTipoCosto(string sCadena)
		{
			if (sCadena.Equals("Mano de obra") || sCadena.Equals("MAO"))
				return (Enumerados.TipoCosto.MAO);
			if (sCadena.Equals("Materiales") || sCadena.Equals("MAT"))
				return (Enumerados.TipoCosto.MAT);
			if (sCadena.Equals("Maquinaria") || sCadena.Equals("MAQ"))
				return (Enumerados.TipoCosto.MAQ);
			throw new System.FormatException("No se puede convertir el objeto " + sCadena +
				" al tipo TipoCosto");
		}

		#endregion
		#region Conversor TipoCosto ==> Texto

		/// <summary>
		/// Returns the Spanish word, which the parser accepts back.
		/// </summary>
		public static string ToString(TipoCosto objTipoCosto)
		{
			if (objTipoCosto == Enumerados.TipoCosto.MAO)
				return ("Mano de obra");
			if (objTipoCosto == Enumerados.TipoCosto.MAT)
				return ("Materiales");
			if (objTipoCosto == Enumerados.TipoCosto.MAQ)
				return ("Maquinaria");
			throw new System.FormatException("El objeto " + objTipoCosto.ToString() +
				" no pertenece al tipo TipoCosto");
		}

		#endregion

		#region Conversor int ==> TipoCosto

		/// <summary>
		/// Code 0 returns MAO and 1 returns MAT, the reverse of their declared values; only MAQ at
		/// 2 agrees. Other codes throw.
		/// </summary>
		public static TipoCosto ToTipoCosto(int iCod)
		{
			if (iCod == 0)
				return (Enumerados.TipoCosto.MAO);
			if (iCod == 1)
				return (Enumerados.TipoCosto.MAT);
			if (iCod == 2)
				return (Enumerados.TipoCosto.MAQ);
			throw new System.FormatException("No se puede convertir el objeto " + iCod +
				" al tipo TipoCosto");
		}

		#endregion
		#region Conversor TipoCosto ==> int

		/// <summary>
		/// ToInt(MAO) is 0 while (int)MAO is 1, and ToInt(MAT) is 1 while (int)MAT is 0. Store and
		/// read codes through this pair, not through casts.
		/// </summary>
		public static int ToInt(TipoCosto objTipoCosto)
		{
			if (objTipoCosto == Enumerados.TipoCosto.MAO)
				return (0);
			if (objTipoCosto == Enumerados.TipoCosto.MAT)
				return (1);
			if (objTipoCosto == Enumerados.TipoCosto.MAQ)
				return (2);
			throw new System.FormatException("El objeto " + objTipoCosto.ToString() +
				" no pertenece al tipo TipoCosto");
		}

		#endregion

		#region Función que devuelve un ArrayList con los objetos de tipo TipoCosto

		/// <summary>
		/// Capacity is (int)MAQ + 1 = 3. The code table gives the order MAO, MAT, MAQ, which
		/// differs from the declaration order.
		/// </summary>
		public static ArrayList ObtenerArrayListTiposCosto()
		{
			ArrayList alTemp = new ArrayList((int)Enumerados.TipoCosto.MAQ + 1);
			for (int i = 0; i < alTemp.Capacity; i++)
			{
				alTemp.Add(Enumerados.ToTipoCosto(i));
			}
			return (alTemp);
		}

		#endregion

		#endregion

        #region Tratamiento enumerado TipoFicheroPromocion

        #region Enumerado

        /// <summary>
        /// Same two members and values as the first two of TipoFichero, but a separate type with
        /// only text converters.
        /// </summary>
        public enum TipoFicheroPromocion
        {
            Imagen = 0,
            Otros = 1
        }
        #endregion

        #region Conversor string ==> TipoFicheroPromocion

        /// <summary>
        /// Recognises "Imagen" and "Otros" exactly; other text throws FormatException and null
        /// throws NullReferenceException.
        /// </summary>
        public static TipoFicheroPromocion ToTipoFicheroPromocion(string sCadena)
        {
            if (sCadena.Equals("Imagen"))
                return (Enumerados.TipoFicheroPromocion.Imagen);
            if (sCadena.Equals("Otros"))
                return (Enumerados.TipoFicheroPromocion.Otros);
            throw new System.FormatException("No se puede convertir el objeto " + sCadena +
                " al tipo TipoFicheroPromocion");
        }

        #endregion

        #region Conversor TipoFicheroPromocion ==> Texto

        /// <summary>
        /// Returns the member name for both members; an undeclared value reaches the throw.
        /// </summary>
        public static string ToString(TipoFicheroPromocion eTipoFicheroPromocion)
        {
            if (eTipoFicheroPromocion == Enumerados.TipoFicheroPromocion.Imagen)
                return ("Imagen");
            if (eTipoFicheroPromocion == Enumerados.TipoFicheroPromocion.Otros)
                return ("Otros");
            throw new System.FormatException("El objeto " + eTipoFicheroPromocion.ToString() +
                " no pertenece al tipo TipoFicheroPromocion");
        }

        #endregion

        #endregion

        #region Conversores Estado del artículo

        #region Enumerado

        /// <summary>
        /// Two states, Activo 0 and Baja 1, with text and code converters and a list function but
        /// no enum-to-code converter.
        /// </summary>
        public enum EstadoGlobalArticulo
        {
            Activo = 0,
            Baja = 1
        }

        #endregion

        /// <summary>
        /// Tests Baja before Activo. The two values are distinct, so the order does not change the
        /// result: each declared value returns its member name.
        /// </summary>
        public static string ToString(EstadoGlobalArticulo objEstadoGlobalArticulo)
        {
            if (objEstadoGlobalArticulo == EstadoGlobalArticulo.Baja)
            {
                return ("Baja");
            }
            else if (objEstadoGlobalArticulo == EstadoGlobalArticulo.Activo)
            {
                return ("Activo");
            }
            else
            {
                throw new System.FormatException("El objeto " + objEstadoGlobalArticulo.ToString() +
                                                 " no pertenece al tipo EstadoGlobalArticulo");
            }
        }

        /// <summary>
        /// Compares against the (int) casts of the members, so code 0 gives Activo and 1 gives
        /// Baja, following the declared values. Any other code throws FormatException.
        /// </summary>
        public static EstadoGlobalArticulo ToEstadoGlobalArticulo(int iCod)
        {
            if (iCod == (int)EstadoGlobalArticulo.Activo)
            {
                return ((Enumerados.EstadoGlobalArticulo.Activo));
            }
            else if (iCod == (int)EstadoGlobalArticulo.Baja)
            {
                return (Enumerados.EstadoGlobalArticulo.Baja);
            }
            else
            {
                throw new System.FormatException("No se puede convertir el objeto " + iCod +
                    " al tipo EstadoArticulo");
            }
        }

        /// <summary>
        /// Accepts "Activo" and "Baja" exactly as written; other text throws FormatException and
        /// null throws NullReferenceException.
        /// </summary>
        public static Enumerados.EstadoGlobalArticulo ToEstadoGlobalArticulo(string sCadena)
        {
            if (sCadena.Equals("Activo"))
            {
                return (Enumerados.EstadoGlobalArticulo.Activo);
            }
            else if (sCadena.Equals("Baja"))
            {
                return (Enumerados.EstadoGlobalArticulo.Baja);
            }
            else
            {
                throw new System.FormatException("No se puede convertir el objeto " + sCadena +
                    " al tipo EstadoGlobalArticulo");
            }
        }

        /// <summary>
        /// Capacity is (int)Baja + 1 = 2, listing Activo and then Baja.
        /// </summary>
        public static ArrayList ObtenerEstadoGlobalArticulo()
        {
            ArrayList alTemp = new ArrayList((int)Enumerados.EstadoGlobalArticulo.Baja + 1);
            for (int i = 0; i < alTemp.Capacity; i++)
            {
                alTemp.Add(Enumerados.ToEstadoGlobalArticulo(i));
            }
            return (alTemp);
        }

        #endregion

        #region Tratamiento forma de facturación

        #region Enumerado
        /// <summary>
        /// Two billing forms, Propia 0 and Ajena 1. All converters compare against the members
        /// themselves or their casts.
        /// </summary>
        public enum FormaFacturacion
        {
            Propia=0,
            Ajena=1
        }

        #endregion
        #region Conversor String -> Enumerado
        /// <summary>
        /// The accepted text is the member name from Enum.ToString, "Propia" or "Ajena", with exact
        /// case, so there is no separate display label.
        /// </summary>
        public static FormaFacturacion ToFormaFacturacion(string sCadena)
        {
            if (sCadena.Equals(FormaFacturacion.Propia.ToString()))
                return (FormaFacturacion.Propia);
            if (sCadena.Equals(FormaFacturacion.Ajena.ToString()))
                return (FormaFacturacion.Ajena);
            throw new System.FormatException("No se puede convertir el objeto " + sCadena + " al tipo FormaFacturacion");
        }
        #endregion

        #region Conversor Enumerado -> String
        /// <summary>
        /// Returns the member name, the same text the instance ToString gives for these two
        /// members, which the parser accepts back.
        /// </summary>
        public static string ToString(FormaFacturacion objFormaFacturacion)
        {
            if (objFormaFacturacion == FormaFacturacion.Propia)
                return (FormaFacturacion.Propia.ToString());
            if (objFormaFacturacion == FormaFacturacion.Ajena)
                return (FormaFacturacion.Ajena.ToString());
            throw new System.FormatException("El objeto " + objFormaFacturacion.ToString() + " no pertenece al tipo FormaFacturacion");
        }

        #endregion

        #region Conversor Entero -> Enumerado
        /// <summary>
        /// Compares against (int) casts, so the codes follow the declared values. If those values
        /// change, this method follows without edits.
        /// </summary>
        public static FormaFacturacion ToFormaFacturacion(int iCod)
        {
            if (iCod == (int)FormaFacturacion.Propia)
                return (FormaFacturacion.Propia);
            if (iCod == (int)FormaFacturacion.Ajena)
                return (FormaFacturacion.Ajena);
            throw new System.FormatException("No se puede convertir el objeto " + iCod + " al tipo FormaFacturacion");
        }
        #endregion

        #region Conversor Enumerado -> Entero
        /// <summary>
        /// The result always equals the cast; only an undeclared value reaches the throw.
        /// </summary>
        public static int ToInt(FormaFacturacion objFormaFacturacion)
        {
            if (objFormaFacturacion == FormaFacturacion.Propia)
                return ((int)FormaFacturacion.Propia);
            if (objFormaFacturacion == FormaFacturacion.Ajena)
                return ((int)FormaFacturacion.Ajena);
            throw new System.FormatException("El objeto " + objFormaFacturacion.ToString() + " no pertenece al tipo FormaFacturacion");
        }
        #endregion

        #region Función que devuelve un arrayList de FormaFacturacion
        /// <summary>
        /// Capacity is (int)Ajena + 1 = 2, listing Propia and Ajena.
        /// </summary>
        public static ArrayList ObtenerArrayListFormasFacturacion()
        {
            ArrayList alTemp = new ArrayList((int)FormaFacturacion.Ajena + 1);
            for (int i = 0; i < alTemp.Capacity; i++)
            {
                alTemp.Add(Enumerados.ToFormaFacturacion(i));
            }
            return (alTemp);
        }
        #endregion

        #endregion

        #region Tratamiento forma medir

        #region Enumerado
        /// <summary>
        /// Declares Origen 0, Medicion 1, TantoPorCiento 2 and PESOS 3. The converters below handle
        /// the first three.
        /// </summary>
        public enum FormaDeMedir
        {
            Origen = 0,
            Medicion = 1,
            TantoPorCiento = 2,
            // Measured by weight: Combos names it.
            PESOS = 3
        }

        #endregion
        #region Conversor String -> Enumerado
        /// <summary>
        /// Origen and Medicion are accepted by member name only. TantoPorCiento is accepted by name
        /// or as "%". Any other text, including "PESOS", throws FormatException.
        /// </summary>
        public static FormaDeMedir ToFormaDeMedir(string sCadena)
        {
            if (sCadena.Equals(FormaDeMedir.Origen.ToString()))
                return (FormaDeMedir.Origen);
            if (sCadena.Equals(FormaDeMedir.Medicion.ToString()))
                return (FormaDeMedir.Medicion);
            if (sCadena.Equals(FormaDeMedir.TantoPorCiento.ToString()) || sCadena.Equals("%"))
                return (FormaDeMedir.TantoPorCiento);
            throw new System.FormatException("No se puede convertir el objeto " + sCadena + " al tipo FormaDeMedir");
        }
        #endregion

        #region Conversor Enumerado -> String
        /// <summary>
        /// TantoPorCiento displays as "%" and the others as their member names, all of which the
        /// parser accepts back. ToString(PESOS) reaches the throw.
        /// </summary>
        public static string ToString(FormaDeMedir objFormaDeMedir)
        {
            if (objFormaDeMedir == FormaDeMedir.Origen)
                return (FormaDeMedir.Origen.ToString());
            if (objFormaDeMedir == FormaDeMedir.Medicion)
                return (FormaDeMedir.Medicion.ToString());
            if (objFormaDeMedir == FormaDeMedir.TantoPorCiento)
                return ("%");
            throw new System.FormatException("El objeto " + objFormaDeMedir.ToString() + " no pertenece al tipo FormaDeMedir");
        }

        #endregion

        #region Conversor Entero -> Enumerado
        /// <summary>
        /// Compares with the (int) casts, so codes 0 to 2 follow the declared values; code 3 throws
        /// although PESOS is declared as 3.
        /// </summary>
        public static FormaDeMedir ToFormaDeMedir(int iCod)
        {
            if (iCod == (int)FormaDeMedir.Origen)
                return (FormaDeMedir.Origen);
            if (iCod == (int)FormaDeMedir.Medicion)
                return (FormaDeMedir.Medicion);
            if (iCod == (int)FormaDeMedir.TantoPorCiento)
                return (FormaDeMedir.TantoPorCiento);
            throw new System.FormatException("No se puede convertir el objeto " + iCod + " al tipo FormaDeMedir");
        }
        #endregion

        #region Conversor Enumerado -> Entero
        /// <summary>
        /// Equals the cast for the three handled members; PESOS throws.
        /// </summary>
        public static int ToInt(FormaDeMedir objFormaDeMedir)
        {
            if (objFormaDeMedir == FormaDeMedir.Origen)
                return ((int)FormaDeMedir.Origen);
            if (objFormaDeMedir == FormaDeMedir.Medicion)
                return ((int)FormaDeMedir.Medicion);
            if (objFormaDeMedir == FormaDeMedir.TantoPorCiento)
                return ((int)FormaDeMedir.TantoPorCiento);
            throw new System.FormatException("El objeto " + objFormaDeMedir.ToString() + " no pertenece al tipo FormaDeMedir");
        }
        #endregion

        #region Función que devuelve un arrayList de FormaDeMedir
        /// <summary>
        /// Capacity is (int)TantoPorCiento + 1 = 3, listing Origen, Medicion and TantoPorCiento;
        /// PESOS is not included.
        /// </summary>
        public static ArrayList ObtenerArrayListFormasDeMedir()
        {
            ArrayList alTemp = new ArrayList((int)FormaDeMedir.TantoPorCiento + 1);
            for (int i = 0; i < alTemp.Capacity; i++)
            {
                alTemp.Add(Enumerados.ToFormaDeMedir(i));
            }
            return (alTemp);
        }
        #endregion

        #endregion

        #region Tratamiento MovimientoArticulo

        #region Enumerado
        /// <summary>
        /// Three kinds of movement with text converters only; no numeric converter or list function
        /// exists for it.
        /// </summary>
        public enum MovimientoArticulo
        {
            Factura = 0,
            Albaran = 1,
            Intercambio = 2
        }
        #endregion

        #region Conversor String -> Enumerado
        /// <summary>
        /// Factura and Intercambio are matched by member name. Albaran is accepted both with the
        /// accent, as ToString produces it, and without it, so stored text in either form parses.
        /// </summary>
        public static MovimientoArticulo ToMovimientoArticulo(string sCadena)
        {
            if (sCadena.Equals(MovimientoArticulo.Factura.ToString()))
                return (MovimientoArticulo.Factura);
            if (sCadena.Equals("Albarán")
                || sCadena.Equals("Albaran"))
                return (MovimientoArticulo.Albaran);
            if (sCadena.Equals(MovimientoArticulo.Intercambio.ToString()))
                return (MovimientoArticulo.Intercambio);
            throw new System.FormatException("No se puede convertir el objeto " + sCadena + " al tipo MovimientoArticulo");
        }
        #endregion

        #region Conversor Enumerado -> String
        /// <summary>
        /// Only Albaran gets a display text, "Albarán" with the accent, that differs from its name.
        /// </summary>
        public static string ToString(MovimientoArticulo objMovimientoArticulo)
        {
            if (objMovimientoArticulo == MovimientoArticulo.Factura)
                return (MovimientoArticulo.Factura.ToString());
            if (objMovimientoArticulo == MovimientoArticulo.Albaran)
                return ("Albarán");
            if (objMovimientoArticulo == MovimientoArticulo.Intercambio)
                return (MovimientoArticulo.Intercambio.ToString());
            throw new System.FormatException("El objeto " + objMovimientoArticulo.ToString() + " no pertenece al tipo MovimientoArticulo");
        }

        #endregion

        #endregion

        #region Tratamiento TipoNodoArbolInformes

        #region Enumerado
        /// <summary>
        /// Two node kinds, Carpeta 0 and Informe 1, with four converters and no list function.
        /// </summary>
        public enum TipoNodoArbolInformes
        {
            Carpeta = 0,
            Informe = 1
        }
        #endregion

        #region Conversor String -> Enumerado
        /// <summary>
        /// Accepts the exact member names "Carpeta" and "Informe"; other text throws
        /// FormatException.
        /// </summary>
        public static TipoNodoArbolInformes ToTipoNodoArbolInformes(string sCadena)
        {
            if (sCadena.Equals(TipoNodoArbolInformes.Carpeta.ToString()))
                return (TipoNodoArbolInformes.Carpeta);
            if (sCadena.Equals(TipoNodoArbolInformes.Informe.ToString()))
                return (TipoNodoArbolInformes.Informe);
            throw new System.FormatException("No se puede convertir el objeto " + sCadena + " al tipo TipoNodoArbolInformes");
        }
        #endregion

        #region Conversor Enumerado -> String
        /// <summary>
        /// Returns the member name, which the parser accepts back.
        /// </summary>
        public static string ToString(TipoNodoArbolInformes objTipoNodoArbolInformes)
        {
            if (objTipoNodoArbolInformes == TipoNodoArbolInformes.Carpeta)
                return (TipoNodoArbolInformes.Carpeta.ToString());
            if (objTipoNodoArbolInformes == TipoNodoArbolInformes.Informe)
                return (TipoNodoArbolInformes.Informe.ToString());
            throw new System.FormatException("El objeto " + objTipoNodoArbolInformes.ToString() + " no pertenece al tipo TipoNodoArbolInformes");
        }

        #endregion

        #region Conversor Entero -> Enumerado
        /// <summary>
        /// Compares with the (int) casts, so 0 returns Carpeta and 1 returns Informe; other codes
        /// throw.
        /// </summary>
        public static TipoNodoArbolInformes ToTipoNodoArbolInformes(int iCod)
        {
            if (iCod == (int)TipoNodoArbolInformes.Carpeta)
                return (TipoNodoArbolInformes.Carpeta);
            if (iCod == (int)TipoNodoArbolInformes.Informe)
                return (TipoNodoArbolInformes.Informe);
            throw new System.FormatException("No se puede convertir el objeto " + iCod + " al tipo TipoNodoArbolInformes");
        }
        #endregion

        #region Conversor Enumerado -> Entero
        /// <summary>
        /// Equals the cast for both members.
        /// </summary>
        public static int ToInt(TipoNodoArbolInformes objTipoNodoArbolInformes)
        {
            if (objTipoNodoArbolInformes == TipoNodoArbolInformes.Carpeta)
                return ((int)TipoNodoArbolInformes.Carpeta);
            if (objTipoNodoArbolInformes == TipoNodoArbolInformes.Informe)
                return ((int)TipoNodoArbolInformes.Informe);
            throw new System.FormatException("El objeto " + objTipoNodoArbolInformes.ToString() + " no pertenece al tipo TipoNodoArbolInformes");
        }
        #endregion

        #endregion

        #region Tratamiento DominioInformeBIR

        #region Enumerado
        /// <summary>
        /// Declares values 0 to 10. PÚBLICO includes an accented letter, so text must carry the
        /// same accent to match it by name.
        /// </summary>
        public enum DominioInformeBIR
        {
            Otros = 0,
            Orathor = 1,
            // Domains the report generator, its reports and the role screens name in node keys ("<code>;<domain>").
            Generico = 2,
            Personales = 3,
            Informe = 4,
            PRIVADO = 5,
            PÚBLICO = 6,
            BIR = 7,
            ZALVOVEX = 8,
            Listado = 9,
            Etiqueta = 10
        }

        #endregion
        #region Conversor String -> Enumerado
        /// <summary>
        /// Otros and Orathor are tested explicitly. Every other member goes through Enum.IsDefined
        /// with the string, which checks declared member names with an exact, case-sensitive match,
        /// and is then converted by Enum.Parse. So "Listado" gives Listado, while "listado" throws
        /// FormatException. Null throws NullReferenceException on the first Equals.
        /// </summary>
        public static DominioInformeBIR ToDominioInformeBIR(string sCadena)
        {
            if (sCadena.Equals(DominioInformeBIR.Orathor.ToString()))
                return (DominioInformeBIR.Orathor);
            if (sCadena.Equals(DominioInformeBIR.Otros.ToString()))
                return (DominioInformeBIR.Otros);
            // Checking IsDefined first limits this path to exact member names. Enum.Parse on its
            // own would also accept numeric strings such as "9" and comma-separated name lists,
            // which IsDefined rejects here.
            if (System.Enum.IsDefined(typeof(DominioInformeBIR), sCadena))
                return ((DominioInformeBIR)System.Enum.Parse(typeof(DominioInformeBIR), sCadena));
            throw new System.FormatException("No se puede convertir el objeto " + sCadena + " al tipo DominioInformeBIR");
        }
        #endregion

        #region Conversor Enumerado -> String
        /// <summary>
        /// Every declared member returns its name, through either the two explicit tests or the
        /// IsDefined branch. An undeclared value such as (DominioInformeBIR)42 throws, and its
        /// message shows "42".
        /// </summary>
        public static string ToString(DominioInformeBIR eDominioInformeBIR)
        {
            if (eDominioInformeBIR == DominioInformeBIR.Orathor)
                return (DominioInformeBIR.Orathor.ToString());
            if (eDominioInformeBIR == DominioInformeBIR.Otros)
                return (DominioInformeBIR.Otros.ToString());
            if (System.Enum.IsDefined(typeof(DominioInformeBIR), eDominioInformeBIR))
                return (eDominioInformeBIR.ToString());
            throw new System.FormatException("El objeto " + eDominioInformeBIR.ToString() + " no pertenece al tipo DominioInformeBIR");
        }

        #endregion

        #region Conversor Enumerado -> Entero
        /// <summary>
        /// Returns the declared value for every member, for example 10 for Etiqueta. Undeclared
        /// values throw.
        /// </summary>
        public static int ToInt(DominioInformeBIR eDominioInformeBIR)
        {
            if (eDominioInformeBIR == DominioInformeBIR.Otros)
                return ((int)DominioInformeBIR.Otros);
            if (eDominioInformeBIR == DominioInformeBIR.Orathor)
                return ((int)DominioInformeBIR.Orathor);
            if (System.Enum.IsDefined(typeof(DominioInformeBIR), eDominioInformeBIR))
                return ((int)eDominioInformeBIR);
            throw new System.FormatException("El objeto " + eDominioInformeBIR.ToString() + " no pertenece al tipo DominioInformeBIR");
        }
        #endregion

        #region Conversor Entero -> Enumerado
        /// <summary>
        /// Codes 0 and 1 are tested explicitly, and 2 to 10 pass through Enum.IsDefined with the
        /// integer. Code 7 returns BIR, for example, while 11 or -1 throws FormatException.
        /// </summary>
        public static DominioInformeBIR ToDominioInformeBIR(int iDominio)
        {
            if (iDominio == (int)DominioInformeBIR.Otros)
            {
                return (DominioInformeBIR.Otros);
            }
            else if (iDominio == (int)DominioInformeBIR.Orathor)
            {
                return (DominioInformeBIR.Orathor);
            }
            else
            {
                if (System.Enum.IsDefined(typeof(DominioInformeBIR), iDominio))
                    return ((DominioInformeBIR)iDominio);
                throw new System.FormatException("El objeto " + iDominio.ToString() + " no pertenece al tipo DominioInformeBIR");
            }
        }
        #endregion

        #endregion

        #region Tratamiento ResultadoAccion

        #region Enumerado
        /// <summary>
        /// Six action results, numbered by their declared values in every converter.
        /// </summary>
        public enum ResultadoAccion
        {
            Negativo = 0,
            PositivoSinCita = 1,
            PositivoLlamarNuevamente = 2,
            PositivoConCita = 3,
            Pendiente = 4,
            EnCurso = 5
        }
        #endregion

        #region Conversor String -> Enumerado
        /// <summary>
        /// Four members are accepted by member name or by display text; for example, "Volver a
        /// llamar" and "PositivoLlamarNuevamente" both give PositivoLlamarNuevamente. Negativo and
        /// Pendiente are accepted only by their names, which are also their display texts. Matching
        /// is exact, so "éxito" in lower case throws.
        /// </summary>
        public static ResultadoAccion ToResultadoAccion(string sCadena)
        {
            if (sCadena.Equals("Negativo"))
                return (ResultadoAccion.Negativo);
            if (sCadena.Equals(ResultadoAccion.PositivoSinCita.ToString()) ||
                    sCadena.Equals("No interesado"))
                return (ResultadoAccion.PositivoSinCita);
            if (sCadena.Equals(ResultadoAccion.PositivoLlamarNuevamente.ToString()) ||
                    sCadena.Equals("Volver a llamar"))
                return (ResultadoAccion.PositivoLlamarNuevamente);
            if (sCadena.Equals(ResultadoAccion.PositivoConCita.ToString()) ||
                    sCadena.Equals("Éxito"))
                return (ResultadoAccion.PositivoConCita);
            if (sCadena.Equals("Pendiente"))
                return (ResultadoAccion.Pendiente);
            if (sCadena.Equals(ResultadoAccion.EnCurso.ToString()) ||
                    sCadena.Equals("En curso"))
                return (ResultadoAccion.EnCurso);
            throw new System.FormatException("No se puede convertir el objeto " + sCadena + " al tipo ResultadoAccion");
        }
        #endregion

        #region Conversor Enumerado -> String
        /// <summary>
        /// Display texts: PositivoSinCita shows as "No interesado", PositivoLlamarNuevamente as
        /// "Volver a llamar", PositivoConCita as "Éxito" and EnCurso as "En curso". Negativo and
        /// Pendiente show their names. Every text produced here is accepted by the parser.
        /// </summary>
        public static string ToString(ResultadoAccion objResultadoAccion)
        {
            if (objResultadoAccion == ResultadoAccion.Negativo)
                return (ResultadoAccion.Negativo.ToString());
            if (objResultadoAccion == ResultadoAccion.PositivoSinCita)
                return ("No interesado");
            if (objResultadoAccion == ResultadoAccion.PositivoLlamarNuevamente)
                return ("Volver a llamar");
            if (objResultadoAccion == ResultadoAccion.PositivoConCita)
                return ("Éxito");
            if (objResultadoAccion == ResultadoAccion.Pendiente)
                return (ResultadoAccion.Pendiente.ToString());
            if (objResultadoAccion == ResultadoAccion.EnCurso)
                return ("En curso");
            throw new System.FormatException("El objeto " + objResultadoAccion.ToString() + " no pertenece al tipo ResultadoAccion");
        }

        #endregion

        #region Conversor Entero -> Enumerado
        /// <summary>
        /// Compares with the (int) casts, so codes 0 to 5 follow the declared values; other codes
        /// throw.
        /// </summary>
        public static ResultadoAccion ToResultadoAccion(int iCod)
        {
            if (iCod == (int)ResultadoAccion.Negativo)
                return (ResultadoAccion.Negativo);
            if (iCod == (int)ResultadoAccion.PositivoSinCita)
                return (ResultadoAccion.PositivoSinCita);
            if (iCod == (int)ResultadoAccion.PositivoLlamarNuevamente)
                return (ResultadoAccion.PositivoLlamarNuevamente);
            if (iCod == (int)ResultadoAccion.PositivoConCita)
                return (ResultadoAccion.PositivoConCita);
            if (iCod == (int)ResultadoAccion.Pendiente)
                return (ResultadoAccion.Pendiente);
            if (iCod == (int)ResultadoAccion.EnCurso)
                return (ResultadoAccion.EnCurso);
            throw new System.FormatException("No se puede convertir el objeto " + iCod + " al tipo ResultadoAccion");
        }
        #endregion

        #region Conversor Enumerado -> Entero
        /// <summary>
        /// Equals the cast for each of the six members.
        /// </summary>
        public static int ToInt(ResultadoAccion objResultadoAccion)
        {
            if (objResultadoAccion == ResultadoAccion.Negativo)
                return ((int)ResultadoAccion.Negativo);
            if (objResultadoAccion == ResultadoAccion.PositivoSinCita)
                return ((int)ResultadoAccion.PositivoSinCita);
            if (objResultadoAccion == ResultadoAccion.PositivoLlamarNuevamente)
                return ((int)ResultadoAccion.PositivoLlamarNuevamente);
            if (objResultadoAccion == ResultadoAccion.PositivoConCita)
                return ((int)ResultadoAccion.PositivoConCita);
            if (objResultadoAccion == ResultadoAccion.Pendiente)
                return ((int)ResultadoAccion.Pendiente);
            if (objResultadoAccion == ResultadoAccion.EnCurso)
                return ((int)ResultadoAccion.EnCurso);
            throw new System.FormatException("El objeto " + objResultadoAccion.ToString() + " no pertenece al tipo ResultadoAccion");
        }
        #endregion

        #region Función que devuelve un ArrayList con los objetos de tipo ResultadoAccion
        /// <summary>
        /// Capacity is (int)EnCurso + 1 = 6, listing all six results in declaration order.
        /// </summary>
        public static ArrayList ObtenerArrayListResultadoAccion()
        {
            ArrayList alTemp = new ArrayList((int)ResultadoAccion.EnCurso + 1);
            for (int i = 0; i < alTemp.Capacity; i++)
            {
                alTemp.Add(Enumerados.ToResultadoAccion(i));
            }
            return (alTemp);
        }
        #endregion

        #endregion

        #region Tratamiento del EstadoClienteCampanya

        #region Enumerado
        public enum EstadoClienteCampanya
        {
            NoActivo = 0,
            Activo = 1,
            EnCurso = 2,
            // The campaigns' open state that Combos reads clients by.
            Abierta = 3,
            // A prospect the CRM clients screen adds or imports (Net14Clientes.Estado holds the name).
            Potencial = 4
        }

        #endregion
        #region Conversor String -> Enumerado
        /// <summary>
        /// Recognises NoActivo and EnCurso in either joined or spaced form, and "Activo" as
        /// written. "Abierta" and "Potencial" throw FormatException, as does any other text.
        /// </summary>
        public static EstadoClienteCampanya ToEstadoClienteCampanya(string sCadena)
        {
            if (sCadena.Equals("NoActivo") || sCadena.Equals("No activo"))
                return (EstadoClienteCampanya.NoActivo);
            if (sCadena.Equals("Activo"))
                return (EstadoClienteCampanya.Activo);
            if (sCadena.Equals("EnCurso") || sCadena.Equals("En curso"))
                return (EstadoClienteCampanya.EnCurso);
            throw new System.FormatException("No se puede convertir el objeto " + sCadena + " al tipo EstadoClienteCampanya");
        }
        #endregion

        #region Conversor Enumerado -> String
        /// <summary>
        /// Covers NoActivo, Activo and EnCurso with spaced labels; Abierta and Potencial reach the
        /// throw.
        /// </summary>
        public static string ToString(EstadoClienteCampanya eEstadoClienteCampanya)
        {
            if (eEstadoClienteCampanya == EstadoClienteCampanya.Activo)
                return ("Activo");
            if (eEstadoClienteCampanya == EstadoClienteCampanya.NoActivo)
                return ("No activo");
            if (eEstadoClienteCampanya == EstadoClienteCampanya.EnCurso)
                return ("En curso");
            throw new System.FormatException("El objeto " + eEstadoClienteCampanya.ToString() + " no pertenece al tipo EstadoClienteCampanya");
        }
        #endregion

        #region Conversor Entero -> Enumerado
        /// <summary>
        /// Codes 0 to 2 return NoActivo, Activo and EnCurso. Codes 3 and 4 throw even though
        /// Abierta and Potencial are declared with those values.
        /// </summary>
        public static EstadoClienteCampanya ToEstadoClienteCampanya(int iCod)
        {
            if (iCod == (int)EstadoClienteCampanya.NoActivo)
                return (EstadoClienteCampanya.NoActivo);
            if (iCod == (int)EstadoClienteCampanya.Activo)
                return (EstadoClienteCampanya.Activo);
            if (iCod == (int)EstadoClienteCampanya.EnCurso)
                return (EstadoClienteCampanya.EnCurso);
            throw new System.FormatException("No se puede convertir el objeto " + iCod + " al tipo EstadoClienteCampanya");
        }
        #endregion

        #region Conversor Enumerado -> Entero
        /// <summary>
        /// Equals the cast for the first three members; Abierta and Potencial throw.
        /// </summary>
        public static int ToInt(EstadoClienteCampanya eEstadoClienteCampanya)
        {
            if (eEstadoClienteCampanya == EstadoClienteCampanya.NoActivo)
                return ((int)EstadoClienteCampanya.NoActivo);
            if (eEstadoClienteCampanya == EstadoClienteCampanya.Activo)
                return ((int)EstadoClienteCampanya.Activo);
            if (eEstadoClienteCampanya == EstadoClienteCampanya.EnCurso)
                return ((int)EstadoClienteCampanya.EnCurso);
            throw new System.FormatException("El objeto " + eEstadoClienteCampanya.ToString() + " no pertenece al tipo EstadoClienteCampanya");
        }
        #endregion

        #endregion

        #region Tratamiento del EstadoCampanya

        #region Enumerado
        /// <summary>
        /// Declares NoActivo 0, Activo 1, Abierta 2 and Cerrada 3. Only the first two have parse
        /// and code conversions.
        /// </summary>
        public enum EstadoCampanya
        {
            NoActivo = 0,
            Activo = 1,
            // The states the campaigns screen gives a campaign (Net14Campanya.Estado holds the name).
            Abierta = 2,
            Cerrada = 3
        }
        #endregion

        #region Conversor String -> Enumerado
        /// <summary>
        /// Accepts "NoActivo" or "No activo", and "Activo"; every other text, including "Abierta"
        /// and "Cerrada", throws FormatException.
        /// </summary>
        public static EstadoCampanya ToEstadoCampanya(string sCadena)
        {
            if (sCadena.Equals("NoActivo") || sCadena.Equals("No activo"))
                return (EstadoCampanya.NoActivo);
            if (sCadena.Equals("Activo"))
                return (EstadoCampanya.Activo);
            throw new System.FormatException("No se puede convertir el objeto " + sCadena + " al tipo EstadoCampanya");
        }
        #endregion

        #region Conversor Enumerado -> String
        /// <summary>
        /// Abierta and Cerrada fall back to their member names, so they display as "Abierta" and
        /// "Cerrada". Neither text is accepted by ToEstadoCampanya(string).
        /// </summary>
        public static string ToString(EstadoCampanya eEstadoCampanya)
        {
            if (eEstadoCampanya == EstadoCampanya.Activo)
                return ("Activo");
            if (eEstadoCampanya == EstadoCampanya.NoActivo)
                return ("No activo");
            if (eEstadoCampanya == EstadoCampanya.Abierta || eEstadoCampanya == EstadoCampanya.Cerrada)
                return (eEstadoCampanya.ToString());
            throw new System.FormatException("El objeto " + eEstadoCampanya.ToString() + " no pertenece al tipo EstadoCampanya");
        }

        #endregion

        #region Conversor Entero -> Enumerado
        /// <summary>
        /// Codes 0 and 1 return NoActivo and Activo; codes 2 and 3 throw.
        /// </summary>
        public static EstadoCampanya ToEstadoCampanya(int iCod)
        {
            if (iCod == (int)EstadoCampanya.NoActivo)
                return (EstadoCampanya.NoActivo);
            if (iCod == (int)EstadoCampanya.Activo)
                return (EstadoCampanya.Activo);

            throw new System.FormatException("No se puede convertir el objeto " + iCod + " al tipo EstadoCampanya");
        }
        #endregion

        #region Conversor Enumerado -> Entero
        /// <summary>
        /// Equals the cast for NoActivo and Activo; ToInt(Abierta) and ToInt(Cerrada) reach the
        /// throw.
        /// </summary>
        public static int ToInt(EstadoCampanya eEstadoCampanya)
        {
            if (eEstadoCampanya == EstadoCampanya.NoActivo)
                return ((int)EstadoCampanya.NoActivo);
            if (eEstadoCampanya == EstadoCampanya.Activo)
                return ((int)EstadoCampanya.Activo);
            throw new System.FormatException("El objeto " + eEstadoCampanya.ToString() + " no pertenece al tipo EstadoCampanya");
        }

        #endregion

        #endregion

        #region Tratamiento de ERP

        #region Enumerado
        /// <summary>
        /// Two systems with text, code and list support; the codes are the declared values 0 and 1.
        /// </summary>
        public enum ERP
        {
            SAP = 0,
            Navision = 1
        }
        #endregion

        #region Conversor String -> Enumerado
        /// <summary>
        /// Uses == only, so null and unknown text both end in FormatException instead of a
        /// NullReferenceException. Matching is case-sensitive, so "sap" is rejected.
        /// </summary>
        public static ERP ToERP(string sCadena)
        {
            if (sCadena == "SAP")
                return (ERP.SAP);
            if (sCadena == "Navision")
                return (ERP.Navision);
            throw new System.FormatException("No se puede convertir el objeto " + sCadena + " al tipo ERP");
        }
        #endregion

        #region Conversor Enumerado -> String
        /// <summary>
        /// Returns "SAP" or "Navision", which the parser accepts back.
        /// </summary>
        public static string ToString(ERP eERP)
        {
            if (eERP == ERP.SAP)
                return ("SAP");
            if (eERP == ERP.Navision)
                return ("Navision");
            throw new System.FormatException("El objeto " + eERP.ToString() + " no pertenece al tipo ERP");
        }
        #endregion

        #region Conversor Entero -> Enumerado
        /// <summary>
        /// Compares with the (int) casts, so 0 gives SAP and 1 gives Navision; other codes throw.
        /// </summary>
        public static ERP ToERP(int iCod)
        {
            if (iCod == (int)ERP.SAP)
                return (ERP.SAP);
            if (iCod == (int)ERP.Navision)
                return (ERP.Navision);
            throw new System.FormatException("No se puede convertir el objeto " + iCod + " al tipo ERP");
        }
        #endregion

        #region Conversor Enumerado -> Entero
        /// <summary>
        /// Equals the cast for both members.
        /// </summary>
        public static int ToInt(ERP eERP)
        {
            if (eERP == ERP.SAP)
                return ((int)ERP.SAP);
            if (eERP == ERP.Navision)
                return ((int)ERP.Navision);
            throw new System.FormatException("El objeto " + eERP.ToString() + " no pertenece al tipo ERP");
        }
        #endregion

        #region Función que devuelve un ArrayList con los objetos de tipo ERP
        /// <summary>
        /// Capacity is (int)Navision + 1 = 2, listing SAP and Navision.
        /// </summary>
        public static ArrayList ObtenerArrayListERP()
        {
            ArrayList alTemp = new ArrayList((int)ERP.Navision + 1);
            for (int i = 0; i < alTemp.Capacity; i++)
            {
                alTemp.Add(Enumerados.ToERP(i));
            }
            return (alTemp);
        }
        #endregion

        #endregion

        #region Tratamiento TipoAccion
        
        #region Enumerado
        /// <summary>
        /// A is displayed as "Alta" and M as "Modificación". Ninguna, declared as 2, has no text or
        /// code conversion.
        /// </summary>
        public enum TipoAccion
        {
            A = 0,
            M = 1,
            // FormTipoReserva opens a reservation to look at it: neither a new one (A) nor a change (M).
            Ninguna = 2
        }
        #endregion

        #region Conversor String -> Enumerado
        /// <summary>
        /// Accepts the letter or the word with exact case and the accent in "Modificación". It uses
        /// == only, so null ends in FormatException. "Ninguna" is not recognised and throws.
        /// </summary>
        public static TipoAccion ToTipoAccion(string sCadena)
        {
            if (sCadena == TipoAccion.A.ToString() || sCadena == "Alta")
                return (TipoAccion.A);
            if (sCadena == TipoAccion.M.ToString() || sCadena == "Modificación")
                return (TipoAccion.M);
            throw new System.FormatException("No se puede convertir el objeto " + sCadena + " al tipo TipoAccion");
        }
        #endregion

        #region Conversor Enumerado -> String
        /// <summary>
        /// Returns "Alta" or "Modificación"; Ninguna reaches the throw.
        /// </summary>
        public static string ToString(TipoAccion objTipoAccion)
        {
            if (objTipoAccion == TipoAccion.A)
                return ("Alta");
            if (objTipoAccion == TipoAccion.M)
                return ("Modificación");
            throw new System.FormatException("El objeto " + objTipoAccion.ToString() + " no pertenece al tipo TipoAccion");
        }
        #endregion

        #region Conversor Entero -> Enumerado
        /// <summary>
        /// Compares with the (int) casts: 0 gives A and 1 gives M, while 2 throws although Ninguna
        /// is declared with that value.
        /// </summary>
        public static TipoAccion ToTipoAccion(int iCod)
        {
            if (iCod == (int)TipoAccion.A)
                return (TipoAccion.A);
            if (iCod == (int)TipoAccion.M)
                return (TipoAccion.M);
            throw new System.FormatException("No se puede convertir el objeto " + iCod + " al tipo TipoAccion");
        }
        #endregion

        #region Conversor Enumerado -> Entero
        /// <summary>
        /// Equals the cast for A and M; ToInt(Ninguna) throws.
        /// </summary>
        public static int ToInt(TipoAccion objTipoAccion)
        {
            if (objTipoAccion == TipoAccion.A)
                return ((int)TipoAccion.A);
            if (objTipoAccion == TipoAccion.M)
                return ((int)TipoAccion.M);
            throw new System.FormatException("El objeto " + objTipoAccion.ToString() + " no pertenece al tipo TipoAccion");
        }
        #endregion

        #region Función que devuelve un ArrayList con los objetos de tipo TipoAccion
        /// <summary>
        /// Capacity is (int)M + 1 = 2, so the list holds A and M and leaves out Ninguna.
        /// </summary>
        public static ArrayList ObtenerArrayListTipoAccion()
        {
            ArrayList alTemp = new ArrayList((int)Enumerados.TipoAccion.M + 1);
            for (int i = 0; i < alTemp.Capacity; i++)
            {
                alTemp.Add(Enumerados.ToTipoAccion(i));
            }
            return (alTemp);
        }
        #endregion
        #endregion

        #region Enumerado ModoEjecucionPantalla

        /// <summary>
        /// Two screen modes, Estandar 0 and Edicion 1. This class defines no converters or list
        /// function for this enum, so callers use the enum values directly.
        /// </summary>
        public enum ModoEjecucionPantalla
        {
            Estandar = 0,
            Edicion = 1
        }

        #endregion
    }
}
