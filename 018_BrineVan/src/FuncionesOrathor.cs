// Zalvovex.FuncionesOrathor: the table and logic functions that 018 calls without a connection.
// They are VelvoRia.SQLOrathor's Tablas and EstructuraLogica (021) under their older name: each
// member hands on to the 021 member of the same meaning, on the connection 007's BBDD has open.
using System;
using System.Data;
using GEnumerados = Zalvovex.TiposDatos.GEnumerados;

namespace Zalvovex.FuncionesOrathor
{
	/// <summary>
	/// Holds the one connection every wrapper below shares. Each wrapper reads the BBDD property
	/// once per call, so all of them run on the same cached instance until the connection string
	/// reported by Zalvovex.BaseDatos.BBDD changes. It is the only state these classes share, since
	/// none of the wrapper classes has fields of its own.
	/// </summary>
	internal static class ConexionFunciones
	{
		/// <summary>
		/// Cached instance, null until the first read of BBDD. Afterwards only the getter replaces
		/// it, and only when the string it was built from no longer matches the current one.
		/// </summary>
		private static Zalvovex.BasesDatos.BBDD objBBDD;

		/// <summary>A connection on the database and engine 007's BBDD is set to, opened once and
		/// opened anew when 007's connection string changes.</summary>
		internal static Zalvovex.BasesDatos.BBDD BBDD
		{
			// Builds the connection lazily: the first read creates and opens it, and later reads
			// return the same instance while the string is unchanged. Example: reads made while
			// the string is A, A, B, B give instance 1 (created and opened), instance 1 again,
			// instance 2 (created and opened), then instance 2 again.
			get
			{
				// Fetched on every access rather than kept, so a change to the static settings
				// takes effect at the next wrapper call without any notification.
				string sCadena = Zalvovex.BaseDatos.BBDD.GetCadenaConexion();
				// The comparison is an exact ordinal one, so any difference, even in letter case
				// or spacing, counts as a new database and produces a new instance. The null test
				// comes first, so GetCadenaConexion is never called on a missing instance.
				if (objBBDD == null || objBBDD.GetCadenaConexion() != sCadena)
				{
					// The engine name must spell a TipoBD member exactly, because this Enum.Parse
					// overload is case-sensitive; a numeric string is also accepted and cast. A
					// name that matches no member makes Enum.Parse throw before the assignment, so
					// objBBDD keeps its previous instance and the exception reaches the wrapper's
					// caller.
					objBBDD = new Zalvovex.BasesDatos.BBDD(sCadena, (GEnumerados.TipoBD)Enum.Parse(typeof(GEnumerados.TipoBD), Zalvovex.BaseDatos.BBDD.GetTipoBD()));
					// Opened once, here; later reads with the same string hand back this instance
					// without opening it again.
					objBBDD.AbrirConexion();
				}
				return objBBDD;
			}
		}

		/// <summary>Runs a query whose {0} is one parameter holding the value.</summary>
		internal static object EjecutarEscalar(string sConsulta, object oValor)
		{
			// The using block disposes only the command; the connection comes from the cached
			// instance and stays open for the next call. BBDD is read here and up to three more
			// times on the next line, and each read re-checks the connection string.
			using (IDbCommand objCommand = BBDD.GetConexion().CreateCommand())
			{
				// Picks the placeholder by engine: the three Oracle kinds take ":" and every other
				// engine "@", each followed by p0. The || chain stops at the first true test.
				// Example: "WHERE TraOrden = {0}" becomes "WHERE TraOrden = :p0" on Oracle and
				// "WHERE TraOrden = @p0" elsewhere.
				string sParametro = (BBDD.IsOracle() || BBDD.IsOracleMS() || BBDD.IsOracleOleDB() ? ":" : "@") + "p0";
				// string.Format puts only the placeholder name into the SQL text, never the value,
				// which travels separately as a parameter. Any literal brace in sConsulta must be
				// doubled, or Format throws a FormatException.
				objCommand.CommandText = string.Format(sConsulta, sParametro);
				// Created by the command itself, so it is the provider's own parameter type. No
				// DbType is set, which leaves the provider to infer one from the value.
				IDbDataParameter objParametro = objCommand.CreateParameter();
				// Must match the placeholder written into the text exactly, prefix included, which
				// is why both come from sParametro.
				objParametro.ParameterName = sParametro;
				objParametro.Value = oValor;
				objCommand.Parameters.Add(objParametro);
				// ExecuteScalar returns the first column of the first row and ignores any further
				// rows. It gives null when the query yields no rows and DBNull.Value when that
				// cell is NULL, and both reach the caller unchanged.
				return objCommand.ExecuteScalar();
			}
		}
	}
}

namespace Zalvovex.FuncionesOrathor.Tablas
{
	/// <summary>
	/// This class and each one after it, except Trabaja1, holds only one-line static methods. Each
	/// passes its arguments, in the same order, to a target method and adds the cached connection
	/// as the last argument. No checks, conversions or error handling are added, so whatever the
	/// target returns or throws reaches the caller as it is.
	/// </summary>
	public class Admon1
	{
		/// <summary>
		/// C# evaluates arguments left to right, so ConexionFunciones.BBDD is read after the
		/// caller's own arguments. A changed connection string is therefore detected here, just
		/// before the target runs.
		/// </summary>
		public static string Descripcion(string sCodigoNivel1) { return VelvoRia.SQLOrathor.Tablas.Admon1.Descripcion(sCodigoNivel1, ConexionFunciones.BBDD); }
		public static string Empresa(string sCodigoNivel1) { return VelvoRia.SQLOrathor.Tablas.Admon1.Empresa(sCodigoNivel1, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Passes sCodigoNivel1 before sCodigoNivel2. Both are strings, so swapping them at a call site
	/// still compiles but queries the other pair.
	/// </summary>
	public class Admon2
	{
		public static string Descripcion(string sCodigoNivel1, string sCodigoNivel2) { return VelvoRia.SQLOrathor.Tablas.Admon2.Descripcion(sCodigoNivel1, sCodigoNivel2, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Both lookups are keyed by a long postal code. Provincia returns the province as a long,
	/// which is the key type Provinci.Nombre takes.
	/// </summary>
	public class CPostale
	{
		public static string Poblacion(long iCodigoPostal) { return VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(iCodigoPostal, ConexionFunciones.BBDD); }
		public static long Provincia(long iCodigoPostal) { return VelvoRia.SQLOrathor.Tablas.CPostale.Provincia(iCodigoPostal, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Members come in families that share parameter lists. The Basura variants take only the obra
	/// code, while the rest also take sCapituloIN after it. CostoReal, PeriodoProduccion and
	/// PeriodoVentas take a start and an end DateTime, and ValorMedicion takes a single one.
	/// </summary>
	public class Capitulo
	{
		/// <summary>
		/// The only Capitulo member that returns a DataTable instead of one value, and the only one
		/// keyed by the obra code alone.
		/// </summary>
		public static DataTable CapitulosObraProd(string sCodigoObra) { return VelvoRia.SQLOrathor.Tablas.Capitulo.CapitulosObraProd(sCodigoObra, ConexionFunciones.BBDD); }
		/// <summary>
		/// Start and end go through in that order. Swapping the two DateTime arguments still
		/// compiles, so the order at each call site matters.
		/// </summary>
		public static decimal CostoRealBasuraMAQ(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Capitulo.CostoRealBasuraMAQ(sCodigoObra, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal CostoRealBasuraMAT(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Capitulo.CostoRealBasuraMAT(sCodigoObra, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal CostoRealBasuraMO(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Capitulo.CostoRealBasuraMO(sCodigoObra, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal CostoRealMAQ(string sCodigoObra, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Capitulo.CostoRealMAQ(sCodigoObra, sCapituloIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal CostoRealMAT(string sCodigoObra, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Capitulo.CostoRealMAT(sCodigoObra, sCapituloIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal CostoRealMO(string sCodigoObra, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Capitulo.CostoRealMO(sCodigoObra, sCapituloIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		/// <summary>
		/// Takes the obra code before the chapter code, both strings.
		/// </summary>
		public static string Descripcion(string sCodigoObra, string sCodigoCapitulo) { return VelvoRia.SQLOrathor.Tablas.Capitulo.Descripcion(sCodigoObra, sCodigoCapitulo, ConexionFunciones.BBDD); }
		public static decimal PeriodoProduccionBasuraMAQ(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Capitulo.PeriodoProduccionBasuraMAQ(sCodigoObra, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal PeriodoProduccionBasuraMAT(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Capitulo.PeriodoProduccionBasuraMAT(sCodigoObra, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal PeriodoProduccionBasuraMO(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Capitulo.PeriodoProduccionBasuraMO(sCodigoObra, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal PeriodoProduccionMAQ(string sCodigoObra, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Capitulo.PeriodoProduccionMAQ(sCodigoObra, sCapituloIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal PeriodoProduccionMAT(string sCodigoObra, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Capitulo.PeriodoProduccionMAT(sCodigoObra, sCapituloIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal PeriodoProduccionMO(string sCodigoObra, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Capitulo.PeriodoProduccionMO(sCodigoObra, sCapituloIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal PeriodoVentas(string sCodigoObra, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Capitulo.PeriodoVentas(sCodigoObra, sCapituloIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		/// <summary>
		/// The ValorMedicion members take one DateTime, objDateTimeMed, in place of a start and an
		/// end.
		/// </summary>
		public static decimal ValorMedicionBasuraMAQ(string sCodigoObra, DateTime objDateTimeMed) { return VelvoRia.SQLOrathor.Tablas.Capitulo.ValorMedicionBasuraMAQ(sCodigoObra, objDateTimeMed, ConexionFunciones.BBDD); }
		public static decimal ValorMedicionBasuraMAT(string sCodigoObra, DateTime objDateTimeMed) { return VelvoRia.SQLOrathor.Tablas.Capitulo.ValorMedicionBasuraMAT(sCodigoObra, objDateTimeMed, ConexionFunciones.BBDD); }
		public static decimal ValorMedicionBasuraMO(string sCodigoObra, DateTime objDateTimeMed) { return VelvoRia.SQLOrathor.Tablas.Capitulo.ValorMedicionBasuraMO(sCodigoObra, objDateTimeMed, ConexionFunciones.BBDD); }
		public static decimal ValorMedicionMAQ(string sCodigoObra, string sCapituloIN, DateTime objDateTimeMed) { return VelvoRia.SQLOrathor.Tablas.Capitulo.ValorMedicionMAQ(sCodigoObra, sCapituloIN, objDateTimeMed, ConexionFunciones.BBDD); }
		public static decimal ValorMedicionMAT(string sCodigoObra, string sCapituloIN, DateTime objDateTimeMed) { return VelvoRia.SQLOrathor.Tablas.Capitulo.ValorMedicionMAT(sCodigoObra, sCapituloIN, objDateTimeMed, ConexionFunciones.BBDD); }
		public static decimal ValorMedicionMO(string sCodigoObra, string sCapituloIN, DateTime objDateTimeMed) { return VelvoRia.SQLOrathor.Tablas.Capitulo.ValorMedicionMO(sCodigoObra, sCapituloIN, objDateTimeMed, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Each member is keyed differently: DomiciliacionPagarePadre by two Int64 values, iProveedor
	/// then iNumeroRecibo, and the other two by the string sDomiciliacion.
	/// </summary>
	public class CarPago
	{
		public static string DomiciliacionPagarePadre(Int64 iProveedor, Int64 iNumeroRecibo) { return VelvoRia.SQLOrathor.Tablas.CarPago.DomiciliacionPagarePadre(iProveedor, iNumeroRecibo, ConexionFunciones.BBDD); }
		/// <summary>
		/// Returns a decimal amount, while NumeroPagaresDeUnaDomiciliacion, keyed the same way,
		/// returns an Int64 count.
		/// </summary>
		public static decimal ImportePagaresDeUnaDomiciliacion(string sDomiciliacion) { return VelvoRia.SQLOrathor.Tablas.CarPago.ImportePagaresDeUnaDomiciliacion(sDomiciliacion, ConexionFunciones.BBDD); }
		public static Int64 NumeroPagaresDeUnaDomiciliacion(string sDomiciliacion) { return VelvoRia.SQLOrathor.Tablas.CarPago.NumeroPagaresDeUnaDomiciliacion(sDomiciliacion, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Follows Capitulo one level further down: most members add sDescompIN after sCapituloIN. The
	/// only Basura members here are the three CostoReal ones, and they take the obra and chapter
	/// without sDescompIN.
	/// </summary>
	public class Descomp
	{
		public static decimal CostoRealMAQ(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Descomp.CostoRealMAQ(sObraIN, sCapituloIN, sDescompIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal CostoRealMO(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Descomp.CostoRealMO(sObraIN, sCapituloIN, sDescompIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		/// <summary>
		/// Unlike the non-Basura members here, this takes no sDescompIN, so its date arguments come
		/// straight after the chapter code.
		/// </summary>
		public static decimal CostoRealBasuraMAQ(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Descomp.CostoRealBasuraMAQ(sObraIN, sCapituloIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal CostoRealBasuraMAT(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Descomp.CostoRealBasuraMAT(sObraIN, sCapituloIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal CostoRealBasuraMO(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Descomp.CostoRealBasuraMO(sObraIN, sCapituloIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal CostoRealMAT(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Descomp.CostoRealMAT(sObraIN, sCapituloIN, sDescompIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		/// <summary>
		/// Returns a DataTable for one obra and chapter, the same two codes the other members start
		/// with.
		/// </summary>
		public static DataTable DescompCapitulo(string sObraIN, string sCapituloIN) { return VelvoRia.SQLOrathor.Tablas.Descomp.DescompCapitulo(sObraIN, sCapituloIN, ConexionFunciones.BBDD); }
		/// <summary>
		/// Unlike its neighbours, this goes to Tablas.Pardesco.Descripcion rather than to a Descomp
		/// member, passing the obra code first and the descompuesto code second.
		/// </summary>
		public static string Descripcion(string sCodigoObra, string sCodigoDescompuesto) { return VelvoRia.SQLOrathor.Tablas.Pardesco.Descripcion(sCodigoObra, sCodigoDescompuesto, ConexionFunciones.BBDD); }
		public static decimal PeriodoProduccionMAQ(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Descomp.PeriodoProduccionMAQ(sObraIN, sCapituloIN, sDescompIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal PeriodoProduccionMAT(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Descomp.PeriodoProduccionMAT(sObraIN, sCapituloIN, sDescompIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal PeriodoProduccionMO(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Descomp.PeriodoProduccionMO(sObraIN, sCapituloIN, sDescompIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal PeriodoVentas(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Descomp.PeriodoVentas(sObraIN, sCapituloIN, sDescompIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal ValorMedicionMAQ(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeMed) { return VelvoRia.SQLOrathor.Tablas.Descomp.ValorMedicionMAQ(sObraIN, sCapituloIN, sDescompIN, objDateTimeMed, ConexionFunciones.BBDD); }
		public static decimal ValorMedicionMAT(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeMed) { return VelvoRia.SQLOrathor.Tablas.Descomp.ValorMedicionMAT(sObraIN, sCapituloIN, sDescompIN, objDateTimeMed, ConexionFunciones.BBDD); }
		public static decimal ValorMedicionMO(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeMed) { return VelvoRia.SQLOrathor.Tablas.Descomp.ValorMedicionMO(sObraIN, sCapituloIN, sDescompIN, objDateTimeMed, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Two dates are keyed by an exercise code. PrimeraFechaEmpresa is the only wrapper in this
	/// file with no parameters of its own and needs nothing but the cached connection.
	/// </summary>
	public class Ejercicio
	{
		public static DateTime FechaFinal(string sCodigo) { return VelvoRia.SQLOrathor.Tablas.Ejercicio.FechaFinal(sCodigo, ConexionFunciones.BBDD); }
		public static DateTime FechaInicio(string sCodigo) { return VelvoRia.SQLOrathor.Tablas.Ejercicio.FechaInicio(sCodigo, ConexionFunciones.BBDD); }
		public static DateTime PrimeraFechaEmpresa() { return VelvoRia.SQLOrathor.Tablas.Ejercicio.PrimeraFechaEmpresa(ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Four lookups keyed by the same sFPCod. DiasPrimerVto, DiasEntreVtos and NumVencimientos
	/// return Int32 values, and Descripcion returns a String.
	/// </summary>
	public class FPago
	{
		public static String Descripcion(String sFPCod) { return VelvoRia.SQLOrathor.Tablas.FPago.Descripcion(sFPCod, ConexionFunciones.BBDD); }
		public static Int32 DiasEntreVtos(String sFPCod) { return VelvoRia.SQLOrathor.Tablas.FPago.DiasEntreVtos(sFPCod, ConexionFunciones.BBDD); }
		public static Int32 DiasPrimerVto(String sFPCod) { return VelvoRia.SQLOrathor.Tablas.FPago.DiasPrimerVto(sFPCod, ConexionFunciones.BBDD); }
		public static Int32 NumVencimientos(String sFPCod) { return VelvoRia.SQLOrathor.Tablas.FPago.NumVencimientos(sFPCod, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Takes the form-of-payment code and an Int32 line, in that order, and returns a Decimal.
	/// </summary>
	public class FPagoVto
	{
		public static Decimal PorcentajePago(String sFPCod, Int32 iLinea) { return VelvoRia.SQLOrathor.Tablas.FPagoVto.PorcentajePago(sFPCod, iLinea, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Both members are keyed by the albaran number as a long. isIVAoIGI returns the target's bool
	/// unchanged, and DelegacionCliente returns a string, the type TeCliDir takes as
	/// sCodigoDelegacion.
	/// </summary>
	public class GAVCab
	{
		public static string DelegacionCliente(long iNumeroAlbaran) { return VelvoRia.SQLOrathor.Tablas.GAVCab.DelegacionCliente(iNumeroAlbaran, ConexionFunciones.BBDD); }
		public static bool isIVAoIGI(long iNumeroAlbaran) { return VelvoRia.SQLOrathor.Tablas.GAVCab.isIVAoIGI(iNumeroAlbaran, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Keyed by two longs, the albaran number first and then the line number.
	/// </summary>
	public class GAmDArA
	{
		public static string DescripcionEntera(long iNumeroAlbaran, long iNumeroLinea) { return VelvoRia.SQLOrathor.Tablas.GAmDArA.DescripcionEntera(iNumeroAlbaran, iNumeroLinea, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Takes the article code before the company code, both strings.
	/// </summary>
	public class GArticul
	{
		public static string DescripcionArticulo(string sCodigoArticulo, string sCodigoEmpresa) { return VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(sCodigoArticulo, sCodigoEmpresa, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Takes the serie string, then the invoice number. It returns a long, the type GAVCab and
	/// GAmDArA take as iNumeroAlbaran.
	/// </summary>
	public class GFacVen2
	{
		public static long PrimerNumeroAlbaran(string sSerie, long iNumeroFactura) { return VelvoRia.SQLOrathor.Tablas.GFacVen2.PrimerNumeroAlbaran(sSerie, iNumeroFactura, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// The class keeps the spelling Gestru1 while its target is GEstru1, and Gestru2 likewise calls
	/// GEstru2. C# names are case-sensitive, so callers must use the spelling given here.
	/// </summary>
	public class Gestru1
	{
		public static string Descripcion(string sCodigoNivel1) { return VelvoRia.SQLOrathor.Tablas.GEstru1.Descripcion(sCodigoNivel1, ConexionFunciones.BBDD); }
		public static string Empresa(string sCodigoNivel1) { return VelvoRia.SQLOrathor.Tablas.GEstru1.Empresa(sCodigoNivel1, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Like Admon2, it takes the first-level code before the second-level one.
	/// </summary>
	public class Gestru2
	{
		public static string Descripcion(string sCodigoNivel1, string sCodigoNivel2) { return VelvoRia.SQLOrathor.Tablas.GEstru2.Descripcion(sCodigoNivel1, sCodigoNivel2, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Both members are keyed by one string code and return strings.
	/// </summary>
	public class Inmovili
	{
		public static string Descripcion(string sCodigoInmovilizado) { return VelvoRia.SQLOrathor.Tablas.Inmovili.Descripcion(sCodigoInmovilizado, ConexionFunciones.BBDD); }
		public static string Empresa(string sCodigoInmovilizado) { return VelvoRia.SQLOrathor.Tablas.Inmovili.Empresa(sCodigoInmovilizado, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Keyed by the long counter that every IntArt1 member takes as well.
	/// </summary>
	public class IntArt
	{
		public static string Empresa(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt.Empresa(iContador, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Every member takes the same long iContador and passes it alone with the connection. Most
	/// come as Origen and Destino pairs. PrimerCentroCostosNivel3Destino,
	/// PrimerGastoEstructuraNivel3Destino and PrimeraPartidaDestino have no Origen counterpart, and
	/// PrimerCentroOrigen has no Destino one.
	/// </summary>
	public class IntArt1
	{
		public static string PrimerCapituloDestino(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCapituloDestino(iContador, ConexionFunciones.BBDD); }
		public static string PrimerCapituloOrigen(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCapituloOrigen(iContador, ConexionFunciones.BBDD); }
		public static string PrimerCentroCostosNivel1Destino(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel1Destino(iContador, ConexionFunciones.BBDD); }
		public static string PrimerCentroCostosNivel1Origen(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel1Origen(iContador, ConexionFunciones.BBDD); }
		public static string PrimerCentroCostosNivel2Destino(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel2Destino(iContador, ConexionFunciones.BBDD); }
		public static string PrimerCentroCostosNivel2Origen(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel2Origen(iContador, ConexionFunciones.BBDD); }
		public static string PrimerCentroCostosNivel3Destino(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel3Destino(iContador, ConexionFunciones.BBDD); }
		/// <summary>
		/// The wrapper's name is shorter than its target's: it calls
		/// IntArt1.PrimerCentroDeNegocioOrigen.
		/// </summary>
		public static string PrimerCentroOrigen(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroDeNegocioOrigen(iContador, ConexionFunciones.BBDD); }
		public static string PrimerDescompuestoDestino(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerDescompuestoDestino(iContador, ConexionFunciones.BBDD); }
		public static string PrimerDescompuestoOrigen(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerDescompuestoOrigen(iContador, ConexionFunciones.BBDD); }
		/// <summary>
		/// The two GPTrabajador members return a long, the key type Trabajad.NombreCompleto and
		/// Trabaja1.PrimeraEmpresa take. The other IntArt1 members return strings, except
		/// PrimeraFechaIntercambio.
		/// </summary>
		public static long PrimerGPTrabajadorDestino(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGPTrabajadorDestino(iContador, ConexionFunciones.BBDD); }
		public static long PrimerGPTrabajadorOrigen(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGPTrabajadorOrigen(iContador, ConexionFunciones.BBDD); }
		public static string PrimerGastoEstructuraNivel1Destino(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGastoEstructuraNivel1Destino(iContador, ConexionFunciones.BBDD); }
		public static string PrimerGastoEstructuraNivel1Origen(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGastoEstructuraNivel1Origen(iContador, ConexionFunciones.BBDD); }
		public static string PrimerGastoEstructuraNivel2Destino(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGastoEstructuraNivel2Destino(iContador, ConexionFunciones.BBDD); }
		public static string PrimerGastoEstructuraNivel2Origen(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGastoEstructuraNivel2Origen(iContador, ConexionFunciones.BBDD); }
		public static string PrimerGastoEstructuraNivel3Destino(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGastoEstructuraNivel3Destino(iContador, ConexionFunciones.BBDD); }
		public static string PrimerInmovilizadoDestino(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerInmovilizadoDestino(iContador, ConexionFunciones.BBDD); }
		public static string PrimerInmovilizadoOrigen(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerInmovilizadoOrigen(iContador, ConexionFunciones.BBDD); }
		public static string PrimerPresupuestoDestino(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerPresupuestoDestino(iContador, ConexionFunciones.BBDD); }
		public static string PrimerPresupuestoOrigen(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerPresupuestoOrigen(iContador, ConexionFunciones.BBDD); }
		/// <summary>
		/// The only IntArt1 member that returns a DateTime.
		/// </summary>
		public static DateTime PrimeraFechaIntercambio(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraFechaIntercambio(iContador, ConexionFunciones.BBDD); }
		public static string PrimeraObraDestino(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraObraDestino(iContador, ConexionFunciones.BBDD); }
		public static string PrimeraObraOrigen(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraObraOrigen(iContador, ConexionFunciones.BBDD); }
		public static string PrimeraPartidaDestino(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraPartidaDestino(iContador, ConexionFunciones.BBDD); }
		public static string PrimeraPromocionDestino(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraPromocionDestino(iContador, ConexionFunciones.BBDD); }
		public static string PrimeraPromocionOrigen(long iContador) { return VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraPromocionOrigen(iContador, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Three percentages keyed by the same sIvaCod, each returned as an int.
	/// </summary>
	public class Ivas
	{
		public static int PorcentajeIGI(string sIvaCod) { return VelvoRia.SQLOrathor.Tablas.Ivas.PorcentajeIGI(sIvaCod, ConexionFunciones.BBDD); }
		public static int PorcentajeIVA(string sIvaCod) { return VelvoRia.SQLOrathor.Tablas.Ivas.PorcentajeIVA(sIvaCod, ConexionFunciones.BBDD); }
		public static int PorcentajeRecargo(string sIvaCod) { return VelvoRia.SQLOrathor.Tablas.Ivas.PorcentajeRecargo(sIvaCod, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Both wrapper names differ from their targets, so a search for the target name will not find
	/// these members.
	/// </summary>
	public class Movimien
	{
		/// <summary>
		/// The target is Movimien.SaldoHasta. It receives the account code and the single DateTime
		/// passed here as the Hasta date.
		/// </summary>
		public static decimal decSaldoCuentaHastaFechaDesde(string sCodigoCuenta, DateTime objDateTimeFechaHasta) { return VelvoRia.SQLOrathor.Tablas.Movimien.SaldoHasta(sCodigoCuenta, objDateTimeFechaHasta, ConexionFunciones.BBDD); }
		/// <summary>
		/// The target is Movimien.ExtractoDesde, whose DataTable comes back unchanged; the
		/// lower-case wrapper name is what callers must use.
		/// </summary>
		public static DataTable extracto(string sCodigoCuenta, DateTime objDateTimeFechaDesde) { return VelvoRia.SQLOrathor.Tablas.Movimien.ExtractoDesde(sCodigoCuenta, objDateTimeFechaDesde, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Keyed by the obra alone, with no chapter argument. Compared with Capitulo, it adds GEN
	/// variants of CostoReal, PeriodoProduccion and ValorMedicion and has no Basura members.
	/// </summary>
	public class Obra
	{
		public static decimal CostoRealGEN(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Obra.CostoRealGEN(sObraIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal CostoRealMAQ(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Obra.CostoRealMAQ(sObraIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal CostoRealMAT(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Obra.CostoRealMAT(sObraIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal CostoRealMO(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Obra.CostoRealMO(sObraIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		/// <summary>
		/// Descripcion, Empresa, FechaInicio and IsCerrada take only the obra code, while the value
		/// members also take dates.
		/// </summary>
		public static string Descripcion(string sCodigoObra) { return VelvoRia.SQLOrathor.Tablas.Obra.Descripcion(sCodigoObra, ConexionFunciones.BBDD); }
		public static string Empresa(string sCodigoObra) { return VelvoRia.SQLOrathor.Tablas.Obra.Empresa(sCodigoObra, ConexionFunciones.BBDD); }
		public static DateTime FechaInicio(string sObraIN) { return VelvoRia.SQLOrathor.Tablas.Obra.FechaInicio(sObraIN, ConexionFunciones.BBDD); }
		public static bool IsCerrada(string sObraIN) { return VelvoRia.SQLOrathor.Tablas.Obra.IsCerrada(sObraIN, ConexionFunciones.BBDD); }
		public static decimal PeriodoProduccionGEN(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Obra.PeriodoProduccionGEN(sObraIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal PeriodoProduccionMAQ(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Obra.PeriodoProduccionMAQ(sObraIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal PeriodoProduccionMAT(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Obra.PeriodoProduccionMAT(sObraIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal PeriodoProduccionMO(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Obra.PeriodoProduccionMO(sObraIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal PeriodoVentas(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin) { return VelvoRia.SQLOrathor.Tablas.Obra.PeriodoVentas(sObraIN, objDateTimeInicio, objDateTimeFin, ConexionFunciones.BBDD); }
		public static decimal ValorMedicionGEN(string sObraIN, DateTime objDateTimeMed) { return VelvoRia.SQLOrathor.Tablas.Obra.ValorMedicionGEN(sObraIN, objDateTimeMed, ConexionFunciones.BBDD); }
		public static decimal ValorMedicionMAQ(string sObraIN, DateTime objDateTimeMed) { return VelvoRia.SQLOrathor.Tablas.Obra.ValorMedicionMAQ(sObraIN, objDateTimeMed, ConexionFunciones.BBDD); }
		public static decimal ValorMedicionMAT(string sObraIN, DateTime objDateTimeMed) { return VelvoRia.SQLOrathor.Tablas.Obra.ValorMedicionMAT(sObraIN, objDateTimeMed, ConexionFunciones.BBDD); }
		public static decimal ValorMedicionMO(string sObraIN, DateTime objDateTimeMed) { return VelvoRia.SQLOrathor.Tablas.Obra.ValorMedicionMO(sObraIN, objDateTimeMed, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Two string lookups keyed by the obra code.
	/// </summary>
	public class ObraPres
	{
		public static string PresuCertifica(string sObraIN) { return VelvoRia.SQLOrathor.Tablas.ObraPres.PresuCertifica(sObraIN, ConexionFunciones.BBDD); }
		public static string PresuProduccion(string sCodigoObra) { return VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Takes the promocion code before the presupuesto code, both strings.
	/// </summary>
	public class Presu
	{
		public static string Descripcion(string sCodigoPromocion, string sCodigoPresupuesto) { return VelvoRia.SQLOrathor.Tablas.Presu.Descripcion(sCodigoPromocion, sCodigoPresupuesto, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Both lookups are keyed by the promocion code, the same string that Presu.Descripcion takes
	/// first.
	/// </summary>
	public class Promocio
	{
		public static string Descripcion(string sCodigoPromocion) { return VelvoRia.SQLOrathor.Tablas.Promocio.Descripcion(sCodigoPromocion, ConexionFunciones.BBDD); }
		public static string Empresa(string sCodigoPromocion) { return VelvoRia.SQLOrathor.Tablas.Promocio.Empresa(sCodigoPromocion, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Keyed by a long, the type that CPostale.Provincia returns.
	/// </summary>
	public class Provinci
	{
		public static string Nombre(long iProvincia) { return VelvoRia.SQLOrathor.Tablas.Provinci.Nombre(iProvincia, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Five string lookups keyed by an Int64 code, the same type CarPago.DomiciliacionPagarePadre
	/// takes as iProveedor. Provincia here returns a string, unlike CPostale.Provincia, which
	/// returns a long.
	/// </summary>
	public class RePro
	{
		public static string Ciudad(Int64 iCodigoProveedor) { return VelvoRia.SQLOrathor.Tablas.RePro.Ciudad(iCodigoProveedor, ConexionFunciones.BBDD); }
		public static string DNI(Int64 iCodigoProveedor) { return VelvoRia.SQLOrathor.Tablas.RePro.DNI(iCodigoProveedor, ConexionFunciones.BBDD); }
		public static string Direccion(Int64 iCodigoProveedor) { return VelvoRia.SQLOrathor.Tablas.RePro.Direccion(iCodigoProveedor, ConexionFunciones.BBDD); }
		public static string NombreCompleto(Int64 iCodigoProveedor) { return VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(iCodigoProveedor, ConexionFunciones.BBDD); }
		public static string Provincia(Int64 iCodigoProveedor) { return VelvoRia.SQLOrathor.Tablas.RePro.Provincia(iCodigoProveedor, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Keyed by a long client code. CodigoPostal returns a long, which is the key type CPostale's
	/// lookups take.
	/// </summary>
	public class TeCli
	{
		public static long CodigoPostal(long iCodigoCliente) { return VelvoRia.SQLOrathor.Tablas.TeCli.CodigoPostal(iCodigoCliente, ConexionFunciones.BBDD); }
		public static string DNI(long iCodigoCliente) { return VelvoRia.SQLOrathor.Tablas.TeCli.DNI(iCodigoCliente, ConexionFunciones.BBDD); }
		public static string Direccion(long iCodigoCliente) { return VelvoRia.SQLOrathor.Tablas.TeCli.Direccion(iCodigoCliente, ConexionFunciones.BBDD); }
		public static string NombreCompleto(long iCodigoCliente) { return VelvoRia.SQLOrathor.Tablas.TeCli.NombreCompleto(iCodigoCliente, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Takes the client code first and the delegation code second.
	/// </summary>
	public class TeCliDir
	{
		public static long CodigoPostal(long iCodigoCliente, string sCodigoDelegacion) { return VelvoRia.SQLOrathor.Tablas.TeCliDir.CodigoPostal(iCodigoCliente, sCodigoDelegacion, ConexionFunciones.BBDD); }
		public static string Descripcion(long iCodigoCliente, string sCodigoDelegacion) { return VelvoRia.SQLOrathor.Tablas.TeCliDir.Descripcion(iCodigoCliente, sCodigoDelegacion, ConexionFunciones.BBDD); }
		public static string Direccion(long iCodigoCliente, string sCodigoDelegacion) { return VelvoRia.SQLOrathor.Tablas.TeCliDir.Direccion(iCodigoCliente, sCodigoDelegacion, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// The only class here that does not delegate to a VelvoRia member. It runs its own SQL through
	/// ConexionFunciones.EjecutarEscalar.
	/// </summary>
	public class Trabaja1
	{
		/// <summary>The company of the worker's earliest period (lowest TraFeAl).</summary>
		public static string PrimeraEmpresa(long iCodigoTrabajador)
		{
			// ORDER BY TraFeAl is ascending, and ExecuteScalar keeps only the first row, so the
			// earliest TraFeAl wins. Example: rows t1 < t2 with TraEmp X and Y return X. Ties
			// leave the choice to the engine, and NULL TraFeAl rows sort first or last depending
			// on the engine. Convert.ToString turns both null and DBNull into an empty string, so
			// a missing worker and a NULL TraEmp look alike to callers.
			return Convert.ToString(ConexionFunciones.EjecutarEscalar("SELECT TraEmp FROM Trabaja1 WHERE TraOrden = {0} ORDER BY TraFeAl", iCodigoTrabajador));
		}
	}

	/// <summary>
	/// Keyed by the long worker code, the same key Trabaja1.PrimeraEmpresa takes.
	/// </summary>
	public class Trabajad
	{
		public static string NombreCompleto(long iCodigoTrabajador) { return VelvoRia.SQLOrathor.Tablas.Trabajad.NombreCompleto(iCodigoTrabajador, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Three lookups keyed by the same sUnitario string.
	/// </summary>
	public class Unitario
	{
		public static string Descripcion(string sUnitario) { return VelvoRia.SQLOrathor.Tablas.Unitario.Descripcion(sUnitario, ConexionFunciones.BBDD); }
		/// <summary>
		/// Returns the target's bool unchanged; the wrapper adds no check before the other two
		/// lookups.
		/// </summary>
		public static bool Existe(string sUnitario) { return VelvoRia.SQLOrathor.Tablas.Unitario.Existe(sUnitario, ConexionFunciones.BBDD); }
		public static decimal Precio(string sUnitario) { return VelvoRia.SQLOrathor.Tablas.Unitario.Precio(sUnitario, ConexionFunciones.BBDD); }
	}
}

namespace Zalvovex.FuncionesOrathor.EstructuraLogica
{
	/// <summary>
	/// Each member takes the obra code and one DateTime and returns a DateTime computed by the
	/// EstructuraLogica target.
	/// </summary>
	public class FechasCostos
	{
		public static DateTime FechaFinalPeriodoReal(string sObraIN, DateTime objDateTimeIN) { return VelvoRia.SQLOrathor.EstructuraLogica.FechasCostos.FechaFinalPeriodoReal(sObraIN, objDateTimeIN, ConexionFunciones.BBDD); }
		public static DateTime FechaInicioPeriodoPrevisto(string sObraIN, DateTime objDateTimeIN) { return VelvoRia.SQLOrathor.EstructuraLogica.FechasCostos.FechaInicioPeriodoPrevisto(sObraIN, objDateTimeIN, ConexionFunciones.BBDD); }
		public static DateTime FechaInicioPeriodoReal(string sObraIN, DateTime objDateTimeIN) { return VelvoRia.SQLOrathor.EstructuraLogica.FechasCostos.FechaInicioPeriodoReal(sObraIN, objDateTimeIN, ConexionFunciones.BBDD); }
	}

	/// <summary>
	/// Its members call targets in two different places, so the targets do not all share one class.
	/// </summary>
	public class Medicion
	{
		/// <summary>
		/// Goes to Tablas.MedProdu.MedicionAnterior rather than to an EstructuraLogica member.
		/// </summary>
		public static DateTime MedicionAnterior(string sCodigoObra, DateTime objDateTimeMedicion) { return VelvoRia.SQLOrathor.Tablas.MedProdu.MedicionAnterior(sCodigoObra, objDateTimeMedicion, ConexionFunciones.BBDD); }
		/// <summary>
		/// The only member of this class whose target is EstructuraLogica.Medicion.
		/// </summary>
		public static DateTime MedicionCertiAnterior(string sObraIN, DateTime objDateTimeIN) { return VelvoRia.SQLOrathor.EstructuraLogica.Medicion.MedicionCertiAnterior(sObraIN, objDateTimeIN, ConexionFunciones.BBDD); }
		/// <summary>
		/// Like MedicionAnterior, this goes to Tablas.MedProdu, with the obra code first and the
		/// measurement date second.
		/// </summary>
		public static DateTime MedicionSiguiente(string sCodigoObra, DateTime objDateTimeMedicion) { return VelvoRia.SQLOrathor.Tablas.MedProdu.MedicionSiguiente(sCodigoObra, objDateTimeMedicion, ConexionFunciones.BBDD); }
	}
}
