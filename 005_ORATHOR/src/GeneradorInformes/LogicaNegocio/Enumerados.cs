/*
 * Converts the report designer's layout options between enum values, stored integers, lowercase
 * Spanish keys and display text, and builds ArrayLists of the options. The int converters and the
 * GetArrayList builders rely on each enum's members keeping implicit values 0, 1, 2 and so on in
 * declaration order. Several ToString overloads take bConIdioma: when it is true they pass the
 * lowercase key to Regionalizar.traducirTexto, and when it is false they return the key itself.
 * The string parsers compare only against those untranslated keys, so text converts back to an
 * enum reliably only when bConIdioma was false.
 */
using System;
using System.Collections;
using GarlaVan;
using Zalvovex.WinForms.Util;

namespace GeneradorInformes.LogicaNegocio
{
	/// <summary>
	/// Conversions for the designer's layout options. Every converter throws
	/// BrariTorException with Errores.ESTADO_ERRONEO for a value it does not know, whether
	/// the value is an unknown string, an out-of-range int, or an enum variable cast from an
	/// undefined number.
	/// </summary>
	public class Enumerados : VelvoRia.LogicaNegocio.Enumerados
	{
		/// <summary>
		/// Members carry implicit values 0, 1, 2 in this order. ToInt stores those values and
		/// GetArrayListAlineacion lists them, so inserting or reordering members changes the stored
		/// numbers and the list order.
		/// </summary>
		public enum Alineacion
		{
			Izquierda
			, Centro
			, Derecha
		}

		public enum Enmarcado
		{
			NoEnmarcar
			, Rectangular
			, Ovalado
		}

		public enum Mostrar
		{
			NoMostrar
			, MostrarPrimera
			, MostrarTodas
		}

		public enum Orientacion
		{
			Vertical
			, Horizontal
		}

		/// <summary>
		/// Si is 0 and No is 1, so a zero-initialised SiNo field reads as Si.
		/// </summary>
		public enum SiNo
		{
			Si
			, No
		}

		public enum TipoPlantilla
		{
			Automatica
			, Usuario
			, Predeterminada
		}

		/// <summary>
		/// Values run NoSubrayado 0, Fijo 1, Particionado1 2, Particionado2 3, Mixto1 4, Mixto2 5.
		/// The string parser tests the mixto keys before the particionado ones, but the numbers
		/// follow this declaration order only.
		/// </summary>
		public enum TipoSubrayado
		{
			NoSubrayado
			, Fijo
			, Particionado1
			, Particionado2
			, Mixto1
			, Mixto2
		}

		/// <summary>
		/// Its ToString returns capitalised names, and its string parser lowercases its input to
		/// match them. No GetArrayList builder exists for this enum.
		/// </summary>
		public enum Visualizacion
		{
			Grid
			, Report
			, Profesional
		}

		/// <summary>
		/// Codes of the report tree's errors: positions in ZalvovexBIRException's message list.
		/// </summary>
		public static class CodigoMensajesErrorBIR
		{
			/// <summary>
			/// These are const, so referencing code gets the numbers copied in at compile time and
			/// has to be rebuilt if they change.
			/// </summary>
			public const int ARBOL_INFORMES_ERROR_CARGANDO = 1;
			public const int ARBOL_INFORMES_ERROR_CREANDO_INFORME = 35;
			public const int ARBOL_INFORMES_ERROR_ELIMINANDO_INFORME = 40;
		}

		#region USER PROCEDURES

		/// <summary>
		/// Returns 0, 1 or 2 for Grid, Report and Profesional, which are the values
		/// ToVisualizacion(int) accepts, so a stored int converts back to the same member.
		/// </summary>
		public static int ToInt(Visualizacion eVisualizacion)
		{
			switch(eVisualizacion)
			{
				case Visualizacion.Grid			: return (int)Visualizacion.Grid;
				case Visualizacion.Report		: return (int)Visualizacion.Report;
				case Visualizacion.Profesional	: return (int)Visualizacion.Profesional;
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}
		/// <summary>
		/// Case labels are the casts of each member, so ToVisualizacion(1) yields Report. Any other
		/// int, negative ones included, reaches the default branch.
		/// </summary>
		public static Visualizacion ToVisualizacion(int iVisualizacion)
		{
			switch(iVisualizacion)
			{
				case (int)Visualizacion.Grid			: return Visualizacion.Grid;
				case (int)Visualizacion.Report			: return Visualizacion.Report;
				case (int)Visualizacion.Profesional		: return Visualizacion.Profesional;
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}
		/// <summary>
		/// Returns capitalised names such as "Report". ToVisualizacion(string) lowercases its input
		/// before comparing, so this output parses back to the same member.
		/// </summary>
		public static string ToString(Visualizacion eVisualizacion)
		{
			switch(eVisualizacion)
			{
				case Visualizacion.Grid			: return "Grid";
				case Visualizacion.Report		: return "Report";
				case Visualizacion.Profesional	: return "Profesional";
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}
		public static Visualizacion ToVisualizacion(string sVisualizacion)
		{
			// Compares after ToLower, so "GRID" and "Grid" both give Grid; ToLower uses the
			// current culture. A null argument throws NullReferenceException from the ToLower call
			// rather than BrariTorException.
			if(sVisualizacion.ToLower() == "grid")
				return Enumerados.Visualizacion.Grid;
			else if(sVisualizacion.ToLower() == "report")
				return Enumerados.Visualizacion.Report;
			else if(sVisualizacion.ToLower() == "profesional")
				return Enumerados.Visualizacion.Profesional;
			else throw new BrariTorException(Errores.ESTADO_ERRONEO);
		}

		public static TipoPlantilla ToTipoPlantilla(string sTipoPlantilla)
		{
			// string.Equals is an ordinal, case-sensitive comparison, so unlike ToVisualizacion,
			// "Usuario" is rejected and only the lowercase keys written by ToString(TipoPlantilla)
			// match. A null argument throws NullReferenceException.
			if(sTipoPlantilla.Equals("automatica"))
				return TipoPlantilla.Automatica;
			else if(sTipoPlantilla.Equals("usuario"))
				return TipoPlantilla.Usuario;
			else if(sTipoPlantilla.Equals("predeterminada"))
				return TipoPlantilla.Predeterminada;
			else throw new BrariTorException(Errores.ESTADO_ERRONEO);
		}
		/// <summary>
		/// Produces exactly the keys ToTipoPlantilla(string) accepts, so values round-trip through
		/// text. This overload has no translated form.
		/// </summary>
		public static string ToString(TipoPlantilla eTipoPlantilla)
		{
			switch(eTipoPlantilla)
			{
				case TipoPlantilla.Automatica		: return "automatica";
				case TipoPlantilla.Usuario			: return "usuario";
				case TipoPlantilla.Predeterminada	: return "predeterminada";
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}
		public static int ToInt(TipoPlantilla eTipoPlantilla)
		{
			switch(eTipoPlantilla)
			{
				case TipoPlantilla.Automatica		: return (int)TipoPlantilla.Automatica;
				case TipoPlantilla.Usuario			: return (int)TipoPlantilla.Usuario;
				case TipoPlantilla.Predeterminada	: return (int)TipoPlantilla.Predeterminada;
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}
		public static TipoPlantilla ToTipoPlantilla(int iTipo)
		{
			switch(iTipo)
			{
				case (int)TipoPlantilla.Automatica		: return TipoPlantilla.Automatica;
				case (int)TipoPlantilla.Usuario			: return TipoPlantilla.Usuario;
				case (int)TipoPlantilla.Predeterminada	: return TipoPlantilla.Predeterminada;
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}

		public static Alineacion ToAlineacion(string sAlineacion)
		{
			if(sAlineacion.Equals("izquierda"))
				return Alineacion.Izquierda;
			else if(sAlineacion.Equals("centro"))
				return Alineacion.Centro;
			else if(sAlineacion.Equals("derecha"))
				return Alineacion.Derecha;
			else throw new BrariTorException(Errores.ESTADO_ERRONEO);
		}
		/// <summary>
		/// With bConIdioma true, the same lowercase key goes through Regionalizar.traducirTexto for
		/// display. Without it the key itself is returned, and that is the only form
		/// ToAlineacion(string) is written to match.
		/// </summary>
		public static string ToString(Alineacion eAlineacion, bool bConIdioma)
		{
			if(bConIdioma)
			{
				switch(eAlineacion)
				{
					case Alineacion.Izquierda	: return Regionalizar.traducirTexto("izquierda");
					case Alineacion.Centro		: return Regionalizar.traducirTexto("centro");
					case Alineacion.Derecha		: return Regionalizar.traducirTexto("derecha");
					default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
				}
			}
			else
			{
				switch(eAlineacion)
				{
					case Alineacion.Izquierda	: return "izquierda";
					case Alineacion.Centro		: return "centro";
					case Alineacion.Derecha		: return "derecha";
					default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
				}
			}
		}
		/// <summary>
		/// Example: ToAlineacion(2) gives Derecha, while 3 or -1 fall to the default branch.
		/// </summary>
		public static Alineacion ToAlineacion(int iAlienacion)
		{
			switch(iAlienacion)
			{
				case (int)Alineacion.Izquierda	: return Alineacion.Izquierda;
				case (int)Alineacion.Centro		: return Alineacion.Centro;
				case (int)Alineacion.Derecha	: return Alineacion.Derecha;
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}
		public static int ToInt(Alineacion eAlineacion)
		{
			switch(eAlineacion)
			{
				case Alineacion.Izquierda	: return (int)Alineacion.Izquierda;
				case Alineacion.Centro		: return (int)Alineacion.Centro;
				case Alineacion.Derecha		: return (int)Alineacion.Derecha;
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}
		/// <summary>
		/// Capacity is 3 and stays 3 while the loop adds, since Count never exceeds it, so i runs
		/// 0, 1, 2 and the list holds Izquierda, Centro, Derecha. ArrayList stores them boxed, so
		/// callers cast them back. The capacity must equal the member count: a larger one makes
		/// ToAlineacion throw on the extra index, and a smaller one leaves members out.
		/// </summary>
		public static ArrayList GetArrayListAlineacion()
		{
			ArrayList A = new ArrayList(3);
			for(int i=0; i<A.Capacity; i++)
				A.Add(ToAlineacion(i));
			return A;
		}

		/// <summary>
		/// Ordinal, case-sensitive match: only "vertical" and "horizontal" are accepted, and a null
		/// argument throws NullReferenceException.
		/// </summary>
		public static Orientacion ToOrientacion(string sOrientacion)
		{
			if(sOrientacion.Equals("vertical"))
				return Orientacion.Vertical;
			else if(sOrientacion.Equals("horizontal"))
				return Orientacion.Horizontal;
			else throw new BrariTorException(Errores.ESTADO_ERRONEO);
		}
		public static string ToString(Orientacion eOrientacion, bool bConIdioma)
		{
			if(bConIdioma)
			{
				switch(eOrientacion)
				{
					case Orientacion.Vertical	: return Regionalizar.traducirTexto("vertical");
					case Orientacion.Horizontal	: return Regionalizar.traducirTexto("horizontal");
					default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
				}
			}
			else
			{
				switch(eOrientacion)
				{
					case Orientacion.Vertical	: return "vertical";
					case Orientacion.Horizontal	: return "horizontal";
					default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
				}
			}
		}
		public static Orientacion ToOrientacion(int iOrientacion)
		{
			switch(iOrientacion)
			{
				case (int)Orientacion.Vertical		: return Orientacion.Vertical;
				case (int)Orientacion.Horizontal	: return Orientacion.Horizontal;
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}
		public static int ToInt(Orientacion eOrientacion)
		{
			switch(eOrientacion)
			{
				case Orientacion.Vertical		: return (int)Orientacion.Vertical;
				case Orientacion.Horizontal		: return (int)Orientacion.Horizontal;
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}
		/// <summary>
		/// Same pattern with capacity 2: indices 0 and 1 give Vertical, then Horizontal.
		/// </summary>
		public static ArrayList GetArrayListOrientacion()
		{
			ArrayList A = new ArrayList(2);
			for(int i=0; i<A.Capacity; i++)
				A.Add(ToOrientacion(i));
			return A;
		}

		/// <summary>
		/// The key for Si carries an accented í, and there is no string parser for SiNo, so this
		/// text is produced only for display or storage, not read back here.
		/// </summary>
		public static string ToString(SiNo eSiNo, bool bConIdioma)
		{
			if(bConIdioma)
			{
				switch(eSiNo)
				{
					case SiNo.Si	:
						return Regionalizar.traducirTexto("sí");
					case SiNo.No	:
						return Regionalizar.traducirTexto("no");
					default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
				}
			}
			else
			{
				switch(eSiNo)
				{
					case SiNo.Si	: return "sí";
					case SiNo.No	: return "no";
					default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
				}
			}
		}
		/// <summary>
		/// Maps Si to true and No to false. No conversion from bool back to SiNo is defined here.
		/// </summary>
		public static bool ToBool(SiNo objSiNo)
		{
			switch(objSiNo)
			{
				case SiNo.Si	: return true;
				case SiNo.No	: return false;
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}
		public static SiNo ToSiNo(int iSiNo)
		{
			switch(iSiNo)
			{
				case (int)SiNo.Si	: return SiNo.Si;
				case (int)SiNo.No	: return SiNo.No;
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}
		/// <summary>
		/// Returns 1 and 0 as literals rather than casts. They equal the enum's implicit values, so
		/// ToSiNo(ToInt(x)) gives x back only while Si stays declared first.
		/// </summary>
		public static int ToInt(SiNo eSiNo)
		{
			switch(eSiNo)
			{
				case SiNo.No	: return 1;
				case SiNo.Si	: return 0;
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}
		/// <summary>
		/// Indices 0 and 1 map through ToSiNo to Si, then No, so the list shows the yes option
		/// first.
		/// </summary>
		public static ArrayList GetArrayListSiNo()
		{
			ArrayList A = new ArrayList(2);
			for(int i=0; i<A.Capacity; i++)
				A.Add(ToSiNo(i));
			return A;
		}

		/// <summary>
		/// Keys contain spaces and accented characters and are matched with ordinal Equals, so a
		/// form without the accents, or any change in case, throws.
		/// </summary>
		public static Mostrar ToMostrar(string sMostrar)
		{
			if(sMostrar.Equals("no mostrar"))
				return Mostrar.NoMostrar;
			else if(sMostrar.Equals("mostrar sólo en primera página"))
				return Mostrar.MostrarPrimera;
			else if(sMostrar.Equals("mostrar en todas las páginas"))
				return Mostrar.MostrarTodas;
			else throw new BrariTorException(Errores.ESTADO_ERRONEO);
		}
		/// <summary>
		/// The translated branch passes the whole phrase as one key, so each phrase needs its own
		/// entry for Regionalizar.traducirTexto to translate it.
		/// </summary>
		public static string ToString(Mostrar eMostrar, bool bConIdioma)
		{
			if(bConIdioma)
			{
				switch(eMostrar)
				{
					case Mostrar.NoMostrar		: return Regionalizar.traducirTexto("no mostrar");
					case Mostrar.MostrarPrimera	: return Regionalizar.traducirTexto("mostrar sólo en primera página");
					case Mostrar.MostrarTodas	: return Regionalizar.traducirTexto("mostrar en todas las páginas");
					default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
				}
			}
			else
			{
				switch(eMostrar)
				{
					case Mostrar.NoMostrar		: return "no mostrar";
					case Mostrar.MostrarPrimera	: return "mostrar sólo en primera página";
					case Mostrar.MostrarTodas	: return "mostrar en todas las páginas";
					default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
				}
			}
		}
		public static Mostrar ToMostrar(int iMostrar)
		{
			switch(iMostrar)
			{
				case (int)Mostrar.NoMostrar		: return Mostrar.NoMostrar;
				case (int)Mostrar.MostrarPrimera: return Mostrar.MostrarPrimera;
				case (int)Mostrar.MostrarTodas	: return Mostrar.MostrarTodas;
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}
		public static int ToInt(Mostrar eMostrar)
		{
			switch(eMostrar)
			{
				case Mostrar.NoMostrar		: return (int)Mostrar.NoMostrar;
				case Mostrar.MostrarPrimera	: return (int)Mostrar.MostrarPrimera;
				case Mostrar.MostrarTodas	: return (int)Mostrar.MostrarTodas;
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}
		/// <summary>
		/// Builds NoMostrar, MostrarPrimera, MostrarTodas in that order from indices 0 to 2.
		/// </summary>
		public static ArrayList GetArrayListMostrar()
		{
			ArrayList A = new ArrayList(3);
			for(int i=0; i<A.Capacity; i++)
				A.Add(ToMostrar(i));
			return A;
		}

		/// <summary>
		/// Ordinal match on "no enmarcar", "rectangular" and "ovalado", the untranslated keys that
		/// ToString(Enmarcado, false) writes.
		/// </summary>
		public static Enmarcado ToEnmarcado(string sEnmarcado)
		{
			if(sEnmarcado.Equals("no enmarcar"))
				return Enmarcado.NoEnmarcar;
			else if(sEnmarcado.Equals("rectangular"))
				return Enmarcado.Rectangular;
			else if(sEnmarcado.Equals("ovalado"))
				return Enmarcado.Ovalado;
			else throw new BrariTorException(Errores.ESTADO_ERRONEO);
		}
		public static string ToString(Enmarcado eEnmarcado, bool bConIdioma)
		{
			if(bConIdioma)
			{
				switch(eEnmarcado)
				{
					case Enmarcado.NoEnmarcar	: return Regionalizar.traducirTexto("no enmarcar");
					case Enmarcado.Rectangular	: return Regionalizar.traducirTexto("rectangular");
					case Enmarcado.Ovalado		: return Regionalizar.traducirTexto("ovalado");
					default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
				}
			}
			else
			{
				switch(eEnmarcado)
				{
					case Enmarcado.NoEnmarcar	: return "no enmarcar";
					case Enmarcado.Rectangular	: return "rectangular";
					case Enmarcado.Ovalado		: return "ovalado";
					default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
				}
			}
		}
		public static Enmarcado ToEnmarcado(int iEnmarcado)
		{
			switch(iEnmarcado)
			{
				case (int)Enmarcado.NoEnmarcar	: return Enmarcado.NoEnmarcar;
				case (int)Enmarcado.Rectangular	: return Enmarcado.Rectangular;
				case (int)Enmarcado.Ovalado		: return Enmarcado.Ovalado;
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}
		public static int ToInt(Enmarcado eEnmarcado)
		{
			switch(eEnmarcado)
			{
				case Enmarcado.NoEnmarcar	: return (int)Enmarcado.NoEnmarcar;
				case Enmarcado.Rectangular	: return (int)Enmarcado.Rectangular;
				case Enmarcado.Ovalado		: return (int)Enmarcado.Ovalado;
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}
		/// <summary>
		/// Capacity 3 yields NoEnmarcar, Rectangular, Ovalado from indices 0 to 2.
		/// </summary>
		public static ArrayList GetArrayListEnmarcado()
		{
			ArrayList A = new ArrayList(3);
			for(int i=0; i<A.Capacity; i++)
				A.Add(ToEnmarcado(i));
			return A;
		}

		/// <summary>
		/// The checks run mixto before particionado, but each is an exact match, so their order
		/// does not change the result. For example, "mixto1" gives Mixto1, whose value is 4.
		/// </summary>
		public static TipoSubrayado ToTipoSubrayado(string sTipoSubrayado)
		{
			if(sTipoSubrayado.Equals("no subrayado"))
				return TipoSubrayado.NoSubrayado;
			else if(sTipoSubrayado.Equals("fijo"))
				return TipoSubrayado.Fijo;
			else if(sTipoSubrayado.Equals("mixto1"))
				return TipoSubrayado.Mixto1;
			else if(sTipoSubrayado.Equals("mixto2"))
				return TipoSubrayado.Mixto2;
			else if(sTipoSubrayado.Equals("particionado1"))
				return TipoSubrayado.Particionado1;
			else if(sTipoSubrayado.Equals("particionado2"))
				return TipoSubrayado.Particionado2;
			else throw new BrariTorException(Errores.ESTADO_ERRONEO);
		}
		/// <summary>
		/// The translated form translates only the word and appends the digit afterwards: Mixto2
		/// becomes the translation of "mixto" followed by "2". The untranslated form is the single
		/// key, such as "mixto2", that ToTipoSubrayado(string) accepts.
		/// </summary>
		public static string ToString(TipoSubrayado eTipoSubrayado, bool bConIdioma)
		{
			if(bConIdioma)
			{
				switch(eTipoSubrayado)
				{
					case TipoSubrayado.NoSubrayado	: return Regionalizar.traducirTexto("no subrayado");
					case TipoSubrayado.Fijo			: return Regionalizar.traducirTexto("fijo");
					case TipoSubrayado.Mixto1		: return Regionalizar.traducirTexto("mixto") + "1";
					case TipoSubrayado.Mixto2		: return Regionalizar.traducirTexto("mixto") + "2";
					case TipoSubrayado.Particionado1: return Regionalizar.traducirTexto("particionado") + "1";
					case TipoSubrayado.Particionado2: return Regionalizar.traducirTexto("particionado") + "2";
					default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
				}
			}
			else
			{
				switch(eTipoSubrayado)
				{
					case TipoSubrayado.NoSubrayado	: return "no subrayado";
					case TipoSubrayado.Fijo			: return "fijo";
					case TipoSubrayado.Mixto1		: return "mixto1";
					case TipoSubrayado.Mixto2		: return "mixto2";
					case TipoSubrayado.Particionado1: return "particionado1";
					case TipoSubrayado.Particionado2: return "particionado2";
					default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
				}
			}
		}
		/// <summary>
		/// Cases follow the declaration values, so 2 gives Particionado1 and 4 gives Mixto1. Values
		/// of 6 and above, or below 0, throw.
		/// </summary>
		public static TipoSubrayado ToTipoSubrayado(int iTipoSubrayado)
		{
			switch(iTipoSubrayado)
			{
				case (int)TipoSubrayado.NoSubrayado		: return TipoSubrayado.NoSubrayado;
				case (int)TipoSubrayado.Fijo			: return TipoSubrayado.Fijo;
				case (int)TipoSubrayado.Particionado1	: return TipoSubrayado.Particionado1;
				case (int)TipoSubrayado.Particionado2	: return TipoSubrayado.Particionado2;
				case (int)TipoSubrayado.Mixto1			: return TipoSubrayado.Mixto1;
				case (int)TipoSubrayado.Mixto2			: return TipoSubrayado.Mixto2;
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
			
		}
		public static int ToInt(TipoSubrayado eTipoSubrayado)
		{
			switch(eTipoSubrayado)
			{
				case TipoSubrayado.NoSubrayado		: return (int)TipoSubrayado.NoSubrayado;
				case TipoSubrayado.Fijo				: return (int)TipoSubrayado.Fijo;
				case TipoSubrayado.Particionado1	: return (int)TipoSubrayado.Particionado1;
				case TipoSubrayado.Particionado2	: return (int)TipoSubrayado.Particionado2;
				case TipoSubrayado.Mixto1			: return (int)TipoSubrayado.Mixto1;
				case TipoSubrayado.Mixto2			: return (int)TipoSubrayado.Mixto2;
				default : throw new BrariTorException(Errores.ESTADO_ERRONEO);
			}
		}
		/// <summary>
		/// Capacity 6 covers indices 0 to 5, so the list runs NoSubrayado, Fijo, Particionado1,
		/// Particionado2, Mixto1, Mixto2. This differs from the order the string parser tests.
		/// </summary>
		public static ArrayList GetArrayListTipoSubrayado()
		{
			ArrayList A = new ArrayList(6);
			for(int i=0; i<A.Capacity; i++)
				A.Add(ToTipoSubrayado(i));
			return A;
		}

		#endregion

		#region SYSTEM PROCEDURES
		#endregion
	}
}
