/*
 * Computes quantities and amounts for chapters and their decomposed items in an obra's production
 * budget. It also works out the subcontracting state of a chapter or item and loads the lists of
 * subcontracting needs shown for each state. Every public member is static and works through the
 * BBDD object the caller passes, and most queries first resolve the budget code with
 * ObraPres.PresuProduccion. The quantity and amount wrappers feed four private workers: MAO, MAQ
 * and MAT sum level 3 and level 2 breakdowns, PAR reads level 1 directly, and TOT recurses over
 * those four. The state methods call G12ProSu and G12SubPr predicates in a fixed order and return
 * the first that holds. The Necesidades methods run one SQL query per state into DataTables, link
 * parent and child tables by relations, and their Todas variants merge every state into one
 * result.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;
using VelvoRia.LogicaNegocio;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.TiposDatos;

namespace VelvoRia.SQLOrathor.EstructuraLogica
{
	/// <summary>
	/// Holds no fields or instance state: every member is static and reads the database through the
	/// BBDD object it is given, so calls can be made in any order and each result reflects the
	/// tables at the moment its queries run. Chapter totals, state lookups, item totals and the
	/// Necesidades listings all scope chapters and items to the budget code that
	/// ObraPres.PresuProduccion returns for the obra.
	/// </summary>
	public class Subcontratas
	{
		//***** INTERFAZ PÚBLICA *****************************************************

		#region TOTALES DE CAPÍTULO

		//FUNCIONES PÚBLICAS DE CÁLCULO DE LAS UNIDADES DE CAPÍTULO
		//COMO LA FUNCIÓN GetUnidadesManoObraCapitulos CALCULA LAS UNIDADES DE CAPITULO
		//PARA LAS UNIDADES Y LO DEJA DISPONIBLE PARA QUIEN QUIERA
		public static decimal GetUnidadesManoObraCapitulos(string sObra, string sCapitulo, BBDD objBBDD)
		{
			// Each public wrapper in this group only fixes the TipoUnitario passed to
			// GetUnidadesCapitulos; obra and chapter codes go through unchanged, so a chapter with
			// no matching rows gets back whatever ExecuteDecimal returns for SUM over an empty
			// set.
			return GetUnidadesCapitulos(sObra, sCapitulo, TipoUnitario.MAO, objBBDD);
		}

		
		//COMO LA FUNCIÓN GetUnidadesMaterialesCapitulos CALCULA LAS UNIDADES DE CAPITULO
		//PARA LAS UNIDADES Y LO DEJA DISPONIBLE PARA QUIEN QUIERA
		public static decimal GetUnidadesMaterialesCapitulos(string sObra, string sCapitulo, BBDD objBBDD)
		{
			// MAT takes the same two-query path as MAO and MAQ, level 3 plus level 2, with
			// PARUNIT.PARUNITIP matched against the text of the MAT value, so only unitarios of
			// that type add to the sum.
			return GetUnidadesCapitulos(sObra, sCapitulo, TipoUnitario.MAT, objBBDD);
		}

		
		//COMO LA FUNCIÓN GetUnidadesMaquinariaCapitulos CALCULA LAS UNIDADES DE CAPITULO
		//PARA LAS UNIDADES Y LO DEJA DISPONIBLE PARA QUIEN QUIERA
		public static decimal GetUnidadesMaquinariaCapitulos(string sObra, string sCapitulo, BBDD objBBDD)
		{
			// MAQ also goes through the level 3 and level 2 queries; the type text is the only
			// thing that differs from the MAO and MAT calls.
			return GetUnidadesCapitulos(sObra, sCapitulo, TipoUnitario.MAQ, objBBDD);
		}

		
		//COMO LA FUNCIÓN GetUnidadesPartidasCapitulos calcula las unidades de capitulo
		//para las unidades la deja disponible para quien quiera
		public static decimal GetUnidadesPartidasCapitulos(string sObra, string sCapitulo, BBDD objBBDD)
		{
			// PAR is the one type that skips the unitario breakdown: the worker sums
			// DESCOMP.PARDESUNI directly, over items whose PARDESCO.PARDESOPAR is 1.
			return GetUnidadesCapitulos(sObra, sCapitulo, TipoUnitario.PAR, objBBDD);
		}

		
		//COMO LA FUNCIÓN GetUnidadesTotales CALCULA LAS UNIDADES DE CAPITULO
		//PARA LAS UNIDADES Y LO DEJA DISPONIBLE PARA QUIEN QUIERA
		public static decimal GetUnidadesTotalesCapitulos(string sObra, string sCapitulo, BBDD objBBDD)
		{
			// TOT makes the worker call itself once each for MAO, MAQ, MAT and PAR and add the
			// four results, so this single call issues seven SUM queries in all: two for each of
			// the first three types and one for PAR.
			return GetUnidadesCapitulos(sObra, sCapitulo, TipoUnitario.TOT, objBBDD);
		}

		
		//FUNCIÓN PRIVADA QUE HACE TODO EL TRABAJO SUCIO PARA LAS DEMÁS
		//LLAMADAS DEL TIPO GET UNIDADES ....
		private static decimal GetUnidadesCapitulos(string sObra, string sCapitulo, TipoUnitario TipoUnitario, BBDD objBBDD)
		{
			// The worker branches on the type; at most one of the three if-blocks runs, because
			// each tests a different enum text. The parameter shares its name with its enum type,
			// and C# still resolves TipoUnitario.MAO and the like to the enum member, which is
			// what lets the recursive calls below compile. A value matching none of the five types
			// runs no block and returns the zero set below.
			string sConsultaUnidades;
			// Starting at zero lets the TOT branch accumulate with += and makes an unmatched type
			// return 0.
			decimal dUnidadesCapitulos = new decimal(0);

			//PRIMERO, SI LA FUNCIÓN ES SOBRE LAS UNIDADES DE ALGÚN TIPO DE UNITARIO
			//QUE NO SEA PAR NI TOT CALCULAMOS LAS UNIDADES PARA LOS COMPUESTOS
			if ((TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.MAO.ToString()) || (TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.MAQ.ToString()) || (TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.MAT.ToString()))
			{
				//NIVEL 3
				sConsultaUnidades = "SELECT sum(DESCOMP.PARDESUNI * PARDESC3.PARDUNIUNI) as Unidades " + "FROM ((((CAPITULO INNER JOIN DESCOMP ON CAPITULO.OBRCOD = DESCOMP.OBRCOD AND CAPITULO.TPRECOD = DESCOMP.TPRECOD AND CAPITULO.CAPCOD = DESCOMP.CAPCOD) " + "INNER JOIN PARDESCO ON DESCOMP.OBRCOD = PARDESCO.OBRCOD AND DESCOMP.TPRECOD = PARDESCO.TPRECOD AND DESCOMP.PARDESCOD = PARDESCO.PARDESCOD) " + "INNER JOIN PARDESC3 ON PARDESCO.OBRCOD = PARDESC3.OBRCOD AND PARDESCO.TPRECOD = PARDESC3.TPRECOD AND PARDESCO.PARDESCOD = PARDESC3.PARDESCOD) " + "INNER JOIN PARUNIT ON PARDESC3.OBRCOD = PARUNIT.OBRCOD AND PARDESC3.TPRECOD = PARUNIT.TPRECOD AND PARDESC3.PARUNICOD = PARUNIT.PARUNICOD) " + "WHERE" + objBBDD.SQL.TratarCadena("CAPITULO.OBRCOD", sObra) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.TPRECOD", ObraPres.PresuProduccion(sObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.CAPCOD", sCapitulo) + "AND" + objBBDD.SQL.TratarNumero("PARDESCO.PARDESOPAR", 0) + "AND" + objBBDD.SQL.TratarCadena("PARUNIT.PARUNITIP", TipoUnitario.ToString());

				// Level 3: each chapter DESCOMP line multiplies its quantity PARDESUNI by the
				// PARDESC3 quantity PARDUNIUNI of every unitario of the requested type, limited to
				// items with PARDESOPAR 0, and the query sums the products. Example: an item with
				// PARDESUNI 10 that holds a MAO unitario with PARDUNIUNI 2.5 adds 25. Plain
				// assignment is used because the total is still zero at this point.
				dUnidadesCapitulos = objBBDD.ExecuteDecimal(sConsultaUnidades);

				//NIVEL 2
				sConsultaUnidades = "SELECT sum(DESCOMP.PARDESUNI * PARDESC2.PARDAUXUNI * PARAUXI3.PARAUXUNIU) as Unidades " + "FROM (((((CAPITULO INNER JOIN DESCOMP ON CAPITULO.OBRCOD = DESCOMP.OBRCOD AND CAPITULO.TPRECOD = DESCOMP.TPRECOD AND CAPITULO.CAPCOD = DESCOMP.CAPCOD) " + "INNER JOIN PARDESCO ON DESCOMP.OBRCOD = PARDESCO.OBRCOD AND DESCOMP.TPRECOD = PARDESCO.TPRECOD AND DESCOMP.PARDESCOD = PARDESCO.PARDESCOD) " + "INNER JOIN PARDESC2 ON PARDESCO.OBRCOD = PARDESC2.OBRCOD AND PARDESCO.TPRECOD = PARDESC2.TPRECOD AND PARDESCO.PARDESCOD = PARDESC2.PARDESCOD) " + "INNER JOIN PARAUXI3 ON PARDESC2.OBRCOD = PARAUXI3.OBRCOD AND PARDESC2.TPRECOD = PARAUXI3.TPRECOD AND PARDESC2.PARDAUXCOD = PARAUXI3.PARAUXCOD) " + "INNER JOIN PARUNIT ON PARAUXI3.OBRCOD = PARUNIT.OBRCOD AND PARAUXI3.TPRECOD = PARUNIT.TPRECOD AND PARAUXI3.PARUNICOD = PARUNIT.PARUNICOD) " + "WHERE" + objBBDD.SQL.TratarCadena("CAPITULO.OBRCOD", sObra) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.TPRECOD", ObraPres.PresuProduccion(sObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.CAPCOD", sCapitulo) + "AND" + objBBDD.SQL.TratarNumero("PARDESCO.PARDESOPAR", 0) + "AND" + objBBDD.SQL.TratarCadena("PARUNIT.PARUNITIP", TipoUnitario.ToString());

				// Level 2 reaches unitarios through PARDESC2 auxiliary lines and PARAUXI3, so each
				// product has three factors: PARDESUNI × PARDAUXUNI × PARAUXUNIU. Continuing the
				// example, the same item (10) with an auxiliary line of 3 whose unitario quantity
				// is 0.5 adds 15, giving 40. The += keeps the level 3 result; dropping either
				// query would leave out the items broken down only at that level.
				dUnidadesCapitulos += objBBDD.ExecuteDecimal(sConsultaUnidades);
			}

			//SI LA FUNCIÓN ES SOBRE LAS UNIDADES DE PARTIDAS SOLO HAY QUE CALCULAR
			//LAS DE COMPUESTOS, QUE ESTÁN ALMACENADAS DE FORMA DISTINTA
			if (TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.PAR.ToString())
			{
				//NIVEL 1
				sConsultaUnidades = "SELECT sum(DESCOMP.PARDESUNI) as Unidades " + "FROM ((CAPITULO INNER JOIN DESCOMP ON CAPITULO.OBRCOD = DESCOMP.OBRCOD AND CAPITULO.TPRECOD = DESCOMP.TPRECOD AND CAPITULO.CAPCOD = DESCOMP.CAPCOD) " + "INNER JOIN PARDESCO ON DESCOMP.OBRCOD = PARDESCO.OBRCOD AND DESCOMP.TPRECOD = PARDESCO.TPRECOD AND DESCOMP.PARDESCOD = PARDESCO.PARDESCOD) " + "WHERE" + objBBDD.SQL.TratarCadena("CAPITULO.OBRCOD", sObra) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.TPRECOD", ObraPres.PresuProduccion(sObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.CAPCOD", sCapitulo) + "AND" + objBBDD.SQL.TratarNumero("PARDESCO.PARDESOPAR", 1);

				// Level 1 for PAR sums DESCOMP.PARDESUNI over chapter items whose PARDESOPAR is 1,
				// the opposite flag from the level 2 and 3 queries. A single item row therefore
				// counts either here or in the unitario breakdown, never in both.
				dUnidadesCapitulos = objBBDD.ExecuteDecimal(sConsultaUnidades);
			}

			//SI LA FUNCIÓN ES SOBRE LAS UNIDADES TOTALES SON LA SUMA DE LAS CONTENIDAS EN
			//CADA UNO DE LOS SUBTIPOS UNITARIOS
			if (TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.TOT.ToString())
			{
				// TOT recurses once per concrete type. Each recursive call enters exactly one of
				// the typed blocks above, so the recursion stops after one level. Example: MAO 40,
				// MAQ 0, MAT 12 and PAR 5 give 57.
				dUnidadesCapitulos += GetUnidadesCapitulos(sObra, sCapitulo, TipoUnitario.MAO, objBBDD);
				dUnidadesCapitulos += GetUnidadesCapitulos(sObra, sCapitulo, TipoUnitario.MAQ, objBBDD);
				dUnidadesCapitulos += GetUnidadesCapitulos(sObra, sCapitulo, TipoUnitario.MAT, objBBDD);
				// PAR is added last and counts only items flagged PARDESOPAR 1, so this total adds
				// unitario quantities of one set of items to item quantities of another.
				dUnidadesCapitulos += GetUnidadesCapitulos(sObra, sCapitulo, TipoUnitario.PAR, objBBDD);
			}

			return dUnidadesCapitulos;
		}

		
		//AQUÍ SE ALOJAN LAS FUNCIONES PARA CÁLCULO DEL IMPORTE DE CAPÍTULO

		//COMO LA FUNCIÓN GetImporteManoObraCapitulos CALCULA EL IMPORTE DE CAPITULO
		//PARA EL IMPORTE Y LO DEJA DISPONIBLE PARA QUIEN QUIERA
		public static decimal GetImporteManoObraCapitulos(string sObra, string sCapitulo, BBDD objBBDD)
		{
			// The amount wrappers mirror the quantity wrappers one for one. They fix the type and
			// hand off to GetImporteCapitulos, whose queries are the quantity queries with a price
			// factor added to each product.
			return GetImporteCapitulos(sObra, sCapitulo, TipoUnitario.MAO, objBBDD);
		}

		
		//COMO LA FUNCIÓN GetImporteMaterialesCapitulos CALCULA EL IMPORTE DE CAPITULO
		//PARA EL IMPORTE Y LO DEJA DISPONIBLE PARA QUIEN QUIERA
		public static decimal GetImporteMaterialesCapitulos(string sObra, string sCapitulo, BBDD objBBDD)
		{
			// MAT amount: the level 3 and level 2 quantities, each multiplied by the unitario
			// price PARUNIT.PARUNIPC.
			return GetImporteCapitulos(sObra, sCapitulo, TipoUnitario.MAT, objBBDD);
		}

		
		//COMO LA FUNCIÓN GetImporteMaquinariaCapitulos CALCULA EL IMPORTE DE CAPITULO
		//PARA EL IMPORTE Y LO DEJA DISPONIBLE PARA QUIEN QUIERA
		public static decimal GetImporteMaquinariaCapitulos(string sObra, string sCapitulo, BBDD objBBDD)
		{
			// MAQ amount follows the same two priced queries, filtered to machinery unitarios.
			return GetImporteCapitulos(sObra, sCapitulo, TipoUnitario.MAQ, objBBDD);
		}

		
		//COMO LA FUNCIÓN GetImportePartidasCapitulos calcula las unidades de capitulo
		//para el importe la deja disponible para quien quiera
		public static decimal GetImportePartidasCapitulos(string sObra, string sCapitulo, BBDD objBBDD)
		{
			// PAR prices items with DESCOMP.PARDESCOST instead of the unitario price
			// PARUNIT.PARUNIPC that the other types use.
			return GetImporteCapitulos(sObra, sCapitulo, TipoUnitario.PAR, objBBDD);
		}

		
		//COMO LA FUNCIÓN GetImporteTotales CALCULA EL IMPORTE DE CAPITULO
		//PARA EL IMPORTE Y LO DEJA DISPONIBLE PARA QUIEN QUIERA
		public static decimal GetImporteTotalesCapitulos(string sObra, string sCapitulo, BBDD objBBDD)
		{
			// TOT adds the four typed amounts, again at the cost of seven queries per call.
			return GetImporteCapitulos(sObra, sCapitulo, TipoUnitario.TOT, objBBDD);
		}

		
		//FUNCIÓN PRIVADA QUE HACE TODO EL TRABAJO SUCIO PARA LAS DEMÁS
		//LLAMADAS DEL TIPO GET Importe ....
		private static decimal GetImporteCapitulos(string sObra, string sCapitulo, TipoUnitario TipoUnitario, BBDD objBBDD)
		{
			// Same branching as GetUnidadesCapitulos. A join or filter changed there needs the
			// same change here, or the quantity and the amount of one chapter will be computed
			// over different rows.
			string sConsultaImporte;
			decimal dImporteCapitulos = new decimal(0);

			//PRIMERO, SI LA FUNCIÓN ES SOBRE LAS UNIDADES DE ALGÚN TIPO QUE NO SEA PAR NI TOT
			//CALCULAMOS LAS UNIDADES PARA LOS COMPUESTOS
			if ((TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.MAO.ToString()) || (TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.MAQ.ToString()) || (TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.MAT.ToString()))
			{

				//NIVEL 3
				sConsultaImporte = "SELECT sum(DESCOMP.PARDESUNI * PARDESC3.PARDUNIUNI * PARUNIT.PARUNIPC) as Importe " + "FROM ((((CAPITULO INNER JOIN DESCOMP ON CAPITULO.OBRCOD = DESCOMP.OBRCOD AND CAPITULO.TPRECOD = DESCOMP.TPRECOD AND CAPITULO.CAPCOD = DESCOMP.CAPCOD) " + "INNER JOIN PARDESCO ON DESCOMP.OBRCOD = PARDESCO.OBRCOD AND DESCOMP.TPRECOD = PARDESCO.TPRECOD AND DESCOMP.PARDESCOD = PARDESCO.PARDESCOD) " + "INNER JOIN PARDESC3 ON PARDESCO.OBRCOD = PARDESC3.OBRCOD AND PARDESCO.TPRECOD = PARDESC3.TPRECOD AND PARDESCO.PARDESCOD = PARDESC3.PARDESCOD) " + "INNER JOIN PARUNIT ON PARDESC3.OBRCOD = PARUNIT.OBRCOD AND PARDESC3.TPRECOD = PARUNIT.TPRECOD AND PARDESC3.PARUNICOD = PARUNIT.PARUNICOD) " + "WHERE" + objBBDD.SQL.TratarCadena("CAPITULO.OBRCOD", sObra) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.TPRECOD", ObraPres.PresuProduccion(sObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.CAPCOD", sCapitulo) + "AND" + objBBDD.SQL.TratarNumero("PARDESCO.PARDESOPAR", 0) + "AND" + objBBDD.SQL.TratarCadena("PARUNIT.PARUNITIP", TipoUnitario.ToString());

				// Level 3 amount is PARDESUNI × PARDUNIUNI × PARUNIPC per unitario. With the
				// earlier example, 10 × 2.5 at a unit price of 12 contributes 300.
				dImporteCapitulos = objBBDD.ExecuteDecimal(sConsultaImporte);

				//NIVEL 2
				sConsultaImporte = "SELECT sum(DESCOMP.PARDESUNI * PARDESC2.PARDAUXUNI * PARAUXI3.PARAUXUNIU * PARUNIT.PARUNIPC) as Importe " + "FROM (((((CAPITULO INNER JOIN DESCOMP ON CAPITULO.OBRCOD = DESCOMP.OBRCOD AND CAPITULO.TPRECOD = DESCOMP.TPRECOD AND CAPITULO.CAPCOD = DESCOMP.CAPCOD) " + "INNER JOIN PARDESCO ON DESCOMP.OBRCOD = PARDESCO.OBRCOD AND DESCOMP.TPRECOD = PARDESCO.TPRECOD AND DESCOMP.PARDESCOD = PARDESCO.PARDESCOD) " + "INNER JOIN PARDESC2 ON PARDESCO.OBRCOD = PARDESC2.OBRCOD AND PARDESCO.TPRECOD = PARDESC2.TPRECOD AND PARDESCO.PARDESCOD = PARDESC2.PARDESCOD) " + "INNER JOIN PARAUXI3 ON PARDESC2.OBRCOD = PARAUXI3.OBRCOD AND PARDESC2.TPRECOD = PARAUXI3.TPRECOD AND PARDESC2.PARDAUXCOD = PARAUXI3.PARAUXCOD) " + "INNER JOIN PARUNIT ON PARAUXI3.OBRCOD = PARUNIT.OBRCOD AND PARAUXI3.TPRECOD = PARUNIT.TPRECOD AND PARAUXI3.PARUNICOD = PARUNIT.PARUNICOD) " + "WHERE" + objBBDD.SQL.TratarCadena("CAPITULO.OBRCOD", sObra) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.TPRECOD", ObraPres.PresuProduccion(sObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.CAPCOD", sCapitulo) + "AND" + objBBDD.SQL.TratarNumero("PARDESCO.PARDESOPAR", 0) + "AND" + objBBDD.SQL.TratarCadena("PARUNIT.PARUNITIP", TipoUnitario.ToString());

				// Level 2 amount is PARDESUNI × PARDAUXUNI × PARAUXUNIU × PARUNIPC. Ten units with
				// an auxiliary line of 3 and a unitario quantity of 0.5 at price 12 add 180, so
				// the MAO amount becomes 480.
				dImporteCapitulos += objBBDD.ExecuteDecimal(sConsultaImporte);
			}

			//SI LA FUNCIÓN ES SOBRE EL IMPORTE DE PARTIDAS SOLO HAY QUE CALCULAR
			//LAS DE COMPUESTOS, QUE ESTÁN ALMACENADAS DE FORMA DISTINTA
			if (TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.PAR.ToString())
			{
				//NIVEL 1
				sConsultaImporte = "SELECT sum(DESCOMP.PARDESUNI * DESCOMP.PARDESCOST) as Importe " + "FROM ((CAPITULO INNER JOIN DESCOMP ON CAPITULO.OBRCOD = DESCOMP.OBRCOD AND CAPITULO.TPRECOD = DESCOMP.TPRECOD AND CAPITULO.CAPCOD = DESCOMP.CAPCOD) " + "INNER JOIN PARDESCO ON DESCOMP.OBRCOD = PARDESCO.OBRCOD AND DESCOMP.TPRECOD = PARDESCO.TPRECOD AND DESCOMP.PARDESCOD = PARDESCO.PARDESCOD) " + "WHERE" + objBBDD.SQL.TratarCadena("CAPITULO.OBRCOD", sObra) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.TPRECOD", ObraPres.PresuProduccion(sObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.CAPCOD", sCapitulo) + "AND" + objBBDD.SQL.TratarNumero("PARDESCO.PARDESOPAR", 1);

				// PAR amount sums PARDESUNI × PARDESCOST over items with PARDESOPAR 1; for
				// example, 5 units at 8 give 40. No rounding is applied, unlike the ROUND(…, 2) in
				// the Necesidades listings, so the two can differ in the last decimals.
				dImporteCapitulos = objBBDD.ExecuteDecimal(sConsultaImporte);
			}

			//SI LA FUNCIÓN ES SOBRE EL IMPORTE TOTAL SON LA SUMA DE LAS CONTENIDAS EN
			//CADA UNO DE LOS SUBTIPOS UNITARIOS
			if (TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.TOT.ToString())
			{
				// TOT adds the four typed amounts, for example 480 + 0 + the MAT amount + 40. Each
				// recursive call resolves to a single typed branch.
				dImporteCapitulos += GetImporteCapitulos(sObra, sCapitulo, TipoUnitario.MAO, objBBDD);
				dImporteCapitulos += GetImporteCapitulos(sObra, sCapitulo, TipoUnitario.MAQ, objBBDD);
				dImporteCapitulos += GetImporteCapitulos(sObra, sCapitulo, TipoUnitario.MAT, objBBDD);
				dImporteCapitulos += GetImporteCapitulos(sObra, sCapitulo, TipoUnitario.PAR, objBBDD);
			}

			return dImporteCapitulos;
		}


		/// <summary>
		/// Decides the state of one chapter for one type by asking G12ProSu questions in a fixed
		/// order and returning the first that holds: no price requested, price requested, price
		/// received, proposed, authorised, and finally G12SubPr existence for subcontracted. The
		/// order sets the precedence: a chapter with one concept waiting for a price and another
		/// already answered reports PedidoPrecio, because that check comes first. When no check
		/// holds, a VelvoRiaException is thrown instead of a default state being returned.
		/// </summary>
		public static EstadoDescompSubcontrata GetEstadoCapitulo(string sCodigoObra, string sCodigoCapitulo, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			//FUNCIÓN PARA SABER EL ESTADO DE UNA DESCOMPOSICIÓN.
			//NECESITA COMO PARÁMETROS LA obra Y LA Capitulo DE SUBCONTRATACIÓN

			//NINGÚN CONCEPTO HA SIDO TRATADO TODAVIA

			if (G12ProSu.IsNoPedidoPrecio(sCodigoObra, sCodigoCapitulo, eTipoUnitario, objBBDD))
			{
				return EstadoDescompSubcontrata.NoPedidoPrecio;
			}
			else
			{
				//EXISTE ALGÚN CONCEPTO, LO QUE QUIERE DECIR QUE
				//SE HA ELEGIDO ALGÚN PROVEEDOR AL MENOS PARA PEDIRLE PRECIOS

				//CUANDO SE ELIGE ALGÚN PROVEEDOR PARA UN CONCEPTO DE UNA Capitulo,
				//EL SISTEMA AUTOMÁTICAMENTE LE PIDE PRECIO AL PROVEEDOR
				//EL SISTEMA CUENTA CON QUE EL PROVEEDOR DEVOLVERÁ ESA PETICION RELLENA

				//PARA SABER SI EL PROVEEDOR HA RELLENADO LA PETICIÓN SE COMPRUEBA SI
				//EXISTE ALGÚN CONCEPTO QUE HAYA PEDIDO PRECIO PERO QUE NO HAYA RECIBIDO
				//DE SER ASÍ EL ESTADO SERÍA PedidoPrecio

				if (G12ProSu.IsPedidoPrecio(sCodigoObra, sCodigoCapitulo, eTipoUnitario, objBBDD))
				{
					return EstadoDescompSubcontrata.PedidoPrecio;
				}
				else
				{
					//SI EXISTE ALGÚN CONCEPTO QUE HAYA RECIBIDO PRECIO, EL ESTADO SERÁ RecibidoPrecio

					if (G12ProSu.IsRecibidoPrecio(sCodigoObra, sCodigoCapitulo, eTipoUnitario, objBBDD))
					{
						return EstadoDescompSubcontrata.RecibidoPrecio;
					}
					else
					{
						//CUANDO SE HAYA CERRADO LA CHECKLISTOPRESUPUESTO LAS SUBCONTRATAS
						//AUTOMÁTICAMENTE SE PONDRÁ PROPUESTO=1 AL DIR
						//PERO AUN ASÍ EL PDM TIENE LA OPCIÓN DE DESMARCARLAS
						//SI AL MOSTAR EL ESTADO DE UNA COMPROBACIÓN AL MENOS UNA ESTÁ PROPUESTA
						//EL ESTADO SERÁ PROPUESTO YA QUE INDICARÁ QUE EL ESTUDIO ESTÁ CUBIERTO

						if (G12ProSu.IsPropuesto(sCodigoObra, sCodigoCapitulo, eTipoUnitario, objBBDD))
						{
							return EstadoDescompSubcontrata.Propuesto;
						}
						else
						{
							//LAS SUBCONTRATAS QUE LAS HAYA MARCADO EL DIR O admIn
							//SE CONSIDERN AUTORIZADAS POR LO QUE ...
							if (G12ProSu.IsAutorizado(sCodigoObra, sCodigoCapitulo, eTipoUnitario, objBBDD))
							{
								return EstadoDescompSubcontrata.Autorizado;
							}
							else
							{
								// Subcontracted is the last positive answer and comes from
								// G12SubPr, not G12ProSu, so it is reached only after all five
								// G12ProSu checks have failed.
								if (G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, eTipoUnitario, objBBDD))
								{
									return EstadoDescompSubcontrata.Subcontratado;
								}
								else
								{
									// Reached only when every check failed. The exception carries
									// only the FunctionCallError code, not the obra, chapter or
									// type that were looked up.
									throw new VelvoRiaException((int) VelvoRiaException.eExceptionsTYPE.FunctionCallError);
								}
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Same precedence chain as the typed overload, but each predicate is called without a
		/// TipoUnitario, so the answer spans the chapter in whatever way those untyped predicates
		/// define it.
		/// </summary>
		public static EstadoDescompSubcontrata GetEstadoCapitulo(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			//FUNCIÓN PARA SABER EL ESTADO DE UNA DESCOMPOSICIÓN.
			//NECESITA COMO PARÁMETROS LA obra Y LA Capitulo DE SUBCONTRATACIÓN

			//NINGÚN CONCEPTO HA SIDO TRATADO TODAVIA

			if (G12ProSu.IsNoPedidoPrecio(sCodigoObra, sCodigoCapitulo, objBBDD))
			{
				return EstadoDescompSubcontrata.NoPedidoPrecio;
			}
			else
			{
				//EXISTE ALGÚN CONCEPTO, LO QUE QUIERE DECIR QUE
				//SE HA ELEGIDO ALGÚN PROVEEDOR AL MENOS PARA PEDIRLE PRECIOS

				//CUANDO SE ELIGE ALGÚN PROVEEDOR PARA UN CONCEPTO DE UNA Capitulo,
				//EL SISTEMA AUTOMÁTICAMENTE LE PIDE PRECIO AL PROVEEDOR
				//EL SISTEMA CUENTA CON QUE EL PROVEEDOR DEVOLVERÁ ESA PETICION RELLENA

				//PARA SABER SI EL PROVEEDOR HA RELLENADO LA PETICIÓN SE COMPRUEBA SI
				//EXISTE ALGÚN CONCEPTO QUE HAYA PEDIDO PRECIO PERO QUE NO HAYA RECIBIDO
				//DE SER ASÍ EL ESTADO SERÍA PedidoPrecio

				if (G12ProSu.IsPedidoPrecio(sCodigoObra, sCodigoCapitulo, objBBDD))
				{
					return EstadoDescompSubcontrata.PedidoPrecio;
				}
				else
				{
					//SI EXISTE ALGÚN CONCEPTO QUE HAYA RECIBIDO PRECIO, EL ESTADO SERÁ RecibidoPrecio

					if (G12ProSu.IsRecibidoPrecio(sCodigoObra, sCodigoCapitulo, objBBDD))
					{
						return EstadoDescompSubcontrata.RecibidoPrecio;
					}
					else
					{
						//CUANDO SE HAYA CERRADO LA CHECKLISTOPRESUPUESTO LAS SUBCONTRATAS
						//AUTOMÁTICAMENTE SE PONDRÁ PROPUESTO=1 AL DIR
						//PERO AUN ASÍ EL PDM TIENE LA OPCIÓN DE DESMARCARLAS
						//SI AL MOSTAR EL ESTADO DE UNA COMPROBACIÓN AL MENOS UNA ESTÁ PROPUESTA
						//EL ESTADO SERÁ PROPUESTO YA QUE INDICARÁ QUE EL ESTUDIO ESTÁ CUBIERTO

						if (G12ProSu.IsPropuesto(sCodigoObra, sCodigoCapitulo, objBBDD))
						{
							return EstadoDescompSubcontrata.Propuesto;
						}
						else
						{
							//LAS SUBCONTRATAS QUE LAS HAYA MARCADO EL DIR O admIn
							//SE CONSIDERN AUTORIZADAS POR LO QUE ...
							if (G12ProSu.IsAutorizado(sCodigoObra, sCodigoCapitulo, objBBDD))
							{
								return EstadoDescompSubcontrata.Autorizado;
							}
							else
							{
								if (G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, objBBDD))
								{
									return EstadoDescompSubcontrata.Subcontratado;
								}
								else
								{
									// Same fall-through exception as the typed chapter overload;
									// callers of any GetEstado method must be ready to catch it.
									throw new VelvoRiaException((int) VelvoRiaException.eExceptionsTYPE.FunctionCallError);
								}
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Item-level variant: the item code goes to each predicate along with chapter and type.
		/// The order of the checks and the final exception match the chapter versions.
		/// </summary>
		public static EstadoDescompSubcontrata GetEstadoDescompuesto(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			//FUNCIÓN PARA SABER EL ESTADO DE UNA DESCOMPOSICIÓN.
			//NECESITA COMO PARÁMETROS LA obra Y LA Capitulo DE SUBCONTRATACIÓN

			//NINGÚN CONCEPTO HA SIDO TRATADO TODAVIA

			if (G12ProSu.IsNoPedidoPrecio(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, objBBDD))
			{
				return EstadoDescompSubcontrata.NoPedidoPrecio;
			}
			else
			{
				//EXISTE ALGÚN CONCEPTO, LO QUE QUIERE DECIR QUE
				//SE HA ELEGIDO ALGÚN PROVEEDOR AL MENOS PARA PEDIRLE PRECIOS

				//CUANDO SE ELIGE ALGÚN PROVEEDOR PARA UN CONCEPTO DE UNA Capitulo,
				//EL SISTEMA AUTOMÁTICAMENTE LE PIDE PRECIO AL PROVEEDOR
				//EL SISTEMA CUENTA CON QUE EL PROVEEDOR DEVOLVERÁ ESA PETICION RELLENA

				//PARA SABER SI EL PROVEEDOR HA RELLENADO LA PETICIÓN SE COMPRUEBA SI
				//EXISTE ALGÚN CONCEPTO QUE HAYA PEDIDO PRECIO PERO QUE NO HAYA RECIBIDO
				//DE SER ASÍ EL ESTADO SERÍA PedidoPrecio

				if (G12ProSu.IsPedidoPrecio(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, objBBDD))
				{
					return EstadoDescompSubcontrata.PedidoPrecio;
				}
				else
				{
					//SI EXISTE ALGÚN CONCEPTO QUE HAYA RECIBIDO PRECIO, EL ESTADO SERÁ RecibidoPrecio

					if (G12ProSu.IsRecibidoPrecio(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, objBBDD))
					{
						return EstadoDescompSubcontrata.RecibidoPrecio;
					}
					else
					{
						//CUANDO SE HAYA CERRADO LA CHECKLISTOPRESUPUESTO LAS SUBCONTRATAS
						//AUTOMÁTICAMENTE SE PONDRÁ PROPUESTO=1 AL DIR
						//PERO AUN ASÍ EL PDM TIENE LA OPCIÓN DE DESMARCARLAS
						//SI AL MOSTAR EL ESTADO DE UNA COMPROBACIÓN AL MENOS UNA ESTÁ PROPUESTA
						//EL ESTADO SERÁ PROPUESTO YA QUE INDICARÁ QUE EL ESTUDIO ESTÁ CUBIERTO

						if (G12ProSu.IsPropuesto(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, objBBDD))
						{
							return EstadoDescompSubcontrata.Propuesto;
						}
						else
						{
							//LAS SUBCONTRATAS QUE LAS HAYA MARCADO EL DIR O admIn
							//SE CONSIDERN AUTORIZADAS POR LO QUE ...
							if (G12ProSu.IsAutorizado(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, objBBDD))
							{
								return EstadoDescompSubcontrata.Autorizado;
							}
							else
							{
								if (G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, objBBDD))
								{
									return EstadoDescompSubcontrata.Subcontratado;
								}
								else
								{
									throw new VelvoRiaException((int) VelvoRiaException.eExceptionsTYPE.FunctionCallError);
								}
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Item-level check without a type. It keeps the same six-step order; reordering the checks
		/// in any overload would change which state an item with mixed concepts shows.
		/// </summary>
		public static EstadoDescompSubcontrata GetEstadoDescompuesto(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
		{
			//FUNCIÓN PARA SABER EL ESTADO DE UNA DESCOMPOSICIÓN.
			//NECESITA COMO PARÁMETROS LA obra Y LA Capitulo DE SUBCONTRATACIÓN

			//NINGÚN CONCEPTO HA SIDO TRATADO TODAVIA

			if (G12ProSu.IsNoPedidoPrecio(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objBBDD))
			{
				return EstadoDescompSubcontrata.NoPedidoPrecio;
			}
			else
			{
				//EXISTE ALGÚN CONCEPTO, LO QUE QUIERE DECIR QUE
				//SE HA ELEGIDO ALGÚN PROVEEDOR AL MENOS PARA PEDIRLE PRECIOS

				//CUANDO SE ELIGE ALGÚN PROVEEDOR PARA UN CONCEPTO DE UNA Capitulo,
				//EL SISTEMA AUTOMÁTICAMENTE LE PIDE PRECIO AL PROVEEDOR
				//EL SISTEMA CUENTA CON QUE EL PROVEEDOR DEVOLVERÁ ESA PETICION RELLENA

				//PARA SABER SI EL PROVEEDOR HA RELLENADO LA PETICIÓN SE COMPRUEBA SI
				//EXISTE ALGÚN CONCEPTO QUE HAYA PEDIDO PRECIO PERO QUE NO HAYA RECIBIDO
				//DE SER ASÍ EL ESTADO SERÍA PedidoPrecio

				if (G12ProSu.IsPedidoPrecio(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objBBDD))
				{
					return EstadoDescompSubcontrata.PedidoPrecio;
				}
				else
				{
					//SI EXISTE ALGÚN CONCEPTO QUE HAYA RECIBIDO PRECIO, EL ESTADO SERÁ RecibidoPrecio

					if (G12ProSu.IsRecibidoPrecio(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objBBDD))
					{
						return EstadoDescompSubcontrata.RecibidoPrecio;
					}
					else
					{
						//CUANDO SE HAYA CERRADO LA CHECKLISTOPRESUPUESTO LAS SUBCONTRATAS
						//AUTOMÁTICAMENTE SE PONDRÁ PROPUESTO=1 AL DIR
						//PERO AUN ASÍ EL PDM TIENE LA OPCIÓN DE DESMARCARLAS
						//SI AL MOSTAR EL ESTADO DE UNA COMPROBACIÓN AL MENOS UNA ESTÁ PROPUESTA
						//EL ESTADO SERÁ PROPUESTO YA QUE INDICARÁ QUE EL ESTUDIO ESTÁ CUBIERTO

						if (G12ProSu.IsPropuesto(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objBBDD))
						{
							return EstadoDescompSubcontrata.Propuesto;
						}
						else
						{
							//LAS SUBCONTRATAS QUE LAS HAYA MARCADO EL DIR O admIn
							//SE CONSIDERN AUTORIZADAS POR LO QUE ...
							if (G12ProSu.IsAutorizado(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objBBDD))
							{
								return EstadoDescompSubcontrata.Autorizado;
							}
							else
							{
								if (G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objBBDD))
								{
									return EstadoDescompSubcontrata.Subcontratado;
								}
								else
								{
									throw new VelvoRiaException((int) VelvoRiaException.eExceptionsTYPE.FunctionCallError);
								}
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Takes a provider code and a chapter but no item code. The checks run in the usual order,
		/// each scoped to that provider, and end in the same exception.
		/// </summary>
		public static EstadoDescompSubcontrata GetEstadoDescompuesto(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, BBDD objBBDD)
		{
			if (G12ProSu.IsNoPedidoPrecio(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, objBBDD))
			{
				return EstadoDescompSubcontrata.NoPedidoPrecio;
			}
			else
			{
				if (G12ProSu.IsPedidoPrecio(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, objBBDD))
				{
					return EstadoDescompSubcontrata.PedidoPrecio;
				}
				else
				{
					if (G12ProSu.IsRecibidoPrecio(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, objBBDD))
					{
						return EstadoDescompSubcontrata.RecibidoPrecio;
					}
					else
					{
						if (G12ProSu.IsPropuesto(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, objBBDD))
						{
							return EstadoDescompSubcontrata.Propuesto;
						}
						else
						{
							if (G12ProSu.IsAutorizado(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, objBBDD))
							{
								return EstadoDescompSubcontrata.Autorizado;
							}
							else
							{
								if (G12SubPr.Existe(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, objBBDD))
								{
									return EstadoDescompSubcontrata.Subcontratado;
								}
								else
								{
									throw new VelvoRiaException((int) VelvoRiaException.eExceptionsTYPE.FunctionCallError);
								}
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Provider and chapter, narrowed by type. The parameter sTipoUnitario is a TipoUnitario
		/// value and is passed unchanged to each check.
		/// </summary>
		public static EstadoDescompSubcontrata GetEstadoDescompuesto(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, TipoUnitario sTipoUnitario, BBDD objBBDD)
		{
			if (G12ProSu.IsNoPedidoPrecio(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sTipoUnitario, objBBDD))
			{
				return EstadoDescompSubcontrata.NoPedidoPrecio;
			}
			else
			{
				if (G12ProSu.IsPedidoPrecio(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sTipoUnitario, objBBDD))
				{
					return EstadoDescompSubcontrata.PedidoPrecio;
				}
				else
				{
					if (G12ProSu.IsRecibidoPrecio(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sTipoUnitario, objBBDD))
					{
						return EstadoDescompSubcontrata.RecibidoPrecio;
					}
					else
					{
						if (G12ProSu.IsPropuesto(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sTipoUnitario, objBBDD))
						{
							return EstadoDescompSubcontrata.Propuesto;
						}
						else
						{
							if (G12ProSu.IsAutorizado(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sTipoUnitario, objBBDD))
							{
								return EstadoDescompSubcontrata.Autorizado;
							}
							else
							{
								if (G12SubPr.Existe(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sTipoUnitario, objBBDD))
								{
									return EstadoDescompSubcontrata.Subcontratado;
								}
								else
								{
									throw new VelvoRiaException((int) VelvoRiaException.eExceptionsTYPE.FunctionCallError);
								}
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Provider, chapter and item together, still without a type; same ordering and
		/// fall-through.
		/// </summary>
		public static EstadoDescompSubcontrata GetEstadoDescompuesto(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
		{
			if (G12ProSu.IsNoPedidoPrecio(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, objBBDD))
			{
				return EstadoDescompSubcontrata.NoPedidoPrecio;
			}
			else
			{
				if (G12ProSu.IsPedidoPrecio(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, objBBDD))
				{
					return EstadoDescompSubcontrata.PedidoPrecio;
				}
				else
				{
					if (G12ProSu.IsRecibidoPrecio(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, objBBDD))
					{
						return EstadoDescompSubcontrata.RecibidoPrecio;
					}
					else
					{
						if (G12ProSu.IsPropuesto(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, objBBDD))
						{
							return EstadoDescompSubcontrata.Propuesto;
						}
						else
						{
							if (G12ProSu.IsAutorizado(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, objBBDD))
							{
								return EstadoDescompSubcontrata.Autorizado;
							}
							else
							{
								if (G12SubPr.Existe(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, objBBDD))
								{
									return EstadoDescompSubcontrata.Subcontratado;
								}
								else
								{
									throw new VelvoRiaException((int) VelvoRiaException.eExceptionsTYPE.FunctionCallError);
								}
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Narrowest overload: provider, chapter, item and type together. Each check is a separate
		/// call, so a state at the end of the chain, such as Subcontratado, costs six lookups
		/// before it is returned.
		/// </summary>
		public static EstadoDescompSubcontrata GetEstadoDescompuesto(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			if (G12ProSu.IsNoPedidoPrecio(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, objBBDD))
			{
				return EstadoDescompSubcontrata.NoPedidoPrecio;
			}
			else
			{
				if (G12ProSu.IsPedidoPrecio(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, objBBDD))
				{
					return EstadoDescompSubcontrata.PedidoPrecio;
				}
				else
				{
					if (G12ProSu.IsRecibidoPrecio(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, objBBDD))
					{
						return EstadoDescompSubcontrata.RecibidoPrecio;
					}
					else
					{
						if (G12ProSu.IsPropuesto(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, objBBDD))
						{
							return EstadoDescompSubcontrata.Propuesto;
						}
						else
						{
							if (G12ProSu.IsAutorizado(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, objBBDD))
							{
								return EstadoDescompSubcontrata.Autorizado;
							}
							else
							{
								if (G12SubPr.Existe(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, objBBDD))
								{
									return EstadoDescompSubcontrata.Subcontratado;
								}
								else
								{
									throw new VelvoRiaException((int) VelvoRiaException.eExceptionsTYPE.FunctionCallError);
								}
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// The item-level quantity wrappers pass the item code to GetUnidadesDescompuestos. The
		/// worker's parameter order puts the type before sDescompuesto, unlike these public
		/// signatures, so arguments must be kept in that order when new wrappers are added.
		/// </summary>
		public static decimal GetUnidadesManoObraDescompuestos(string sObra, string sCapitulo, string sDescompuesto, BBDD objBBDD)
		{
			return GetUnidadesDescompuestos(sObra, sCapitulo, TipoUnitario.MAO, sDescompuesto, objBBDD);
		}


		//COMO LA FUNCIÓN GetUnidadesMaterialesDescompuestos CALCULA LAS UNIDADES DE DESCOMPUESTO
		//PARA LAS UNIDADES Y LO DEJA DISPONIBLE PARA QUIEN QUIERA
		public static decimal GetUnidadesMaterialesDescompuestos(string sObra, string sCapitulo, string sDescompuesto, BBDD objBBDD)
		{
			// MAT for one item: level 3 plus level 2 unitario quantities, restricted to DESCOMP
			// rows with that item code.
			return GetUnidadesDescompuestos(sObra, sCapitulo, TipoUnitario.MAT, sDescompuesto, objBBDD);
		}


		public static decimal GetUnidadesMaquinariaDescompuestos(string sObra, string sCapitulo, string sDescompuesto, BBDD objBBDD)
		{
			// MAQ for one item follows the same two queries with the machinery type text.
			return GetUnidadesDescompuestos(sObra, sCapitulo, TipoUnitario.MAQ, sDescompuesto, objBBDD);
		}


		public static decimal GetUnidadesPartidasDescompuestos(string sObra, string sCapitulo, string sDescompuesto, BBDD objBBDD)
		{
			// PAR for one item reads the item's own PARDESUNI when its PARDESOPAR is 1.
			return GetUnidadesDescompuestos(sObra, sCapitulo, TipoUnitario.PAR, sDescompuesto, objBBDD);
		}


		public static decimal GetUnidadesTotalesDescompuestos(string sObra, string sCapitulo, string sDescompuesto, BBDD objBBDD)
		{
			// TOT for one item: seven queries, summing the four typed results.
			return GetUnidadesDescompuestos(sObra, sCapitulo, TipoUnitario.TOT, sDescompuesto, objBBDD);
		}


		/// <summary>
		/// Same three-way branch as GetUnidadesCapitulos, with one extra filter in every query:
		/// DESCOMP.PARDESCOD equal to the item code. For a given type, adding this result over
		/// every item code of a chapter gives the figure the chapter worker computes.
		/// </summary>
		private static decimal GetUnidadesDescompuestos(string sObra, string sCapitulo, TipoUnitario TipoUnitario, string sDescompuesto, BBDD objBBDD)
		{
			string sConsultaUnidades;
			decimal dUnidadesDescompuestos = new decimal(0);

			//SI NO ES PAR NI TOT CALCULAMOS LAS UNIDADES PARA LOS COMPUESTOS

			if ((TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.MAO.ToString()) || (TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.MAQ.ToString()) || (TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.MAT.ToString()))
			{
				//NIVEL 3
				sConsultaUnidades = "SELECT sum(DESCOMP.PARDESUNI * PARDESC3.PARDUNIUNI) as Unidades " + "FROM ((((CAPITULO INNER JOIN DESCOMP ON CAPITULO.OBRCOD = DESCOMP.OBRCOD AND CAPITULO.TPRECOD = DESCOMP.TPRECOD AND CAPITULO.CAPCOD = DESCOMP.CAPCOD) " + "INNER JOIN PARDESCO ON DESCOMP.OBRCOD = PARDESCO.OBRCOD AND DESCOMP.TPRECOD = PARDESCO.TPRECOD AND DESCOMP.PARDESCOD = PARDESCO.PARDESCOD) " + "INNER JOIN PARDESC3 ON PARDESCO.OBRCOD = PARDESC3.OBRCOD AND PARDESCO.TPRECOD = PARDESC3.TPRECOD AND PARDESCO.PARDESCOD = PARDESC3.PARDESCOD) " + "INNER JOIN PARUNIT ON PARDESC3.OBRCOD = PARUNIT.OBRCOD AND PARDESC3.TPRECOD = PARUNIT.TPRECOD AND PARDESC3.PARUNICOD = PARUNIT.PARUNICOD) " + "WHERE" + objBBDD.SQL.TratarCadena("CAPITULO.OBRCOD", sObra) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.TPRECOD", ObraPres.PresuProduccion(sObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.CAPCOD", sCapitulo) + "AND" + objBBDD.SQL.TratarCadena("DESCOMP.PARDESCOD", sDescompuesto) + "AND" + objBBDD.SQL.TratarNumero("PARDESCO.PARDESOPAR", 0) + "AND" + objBBDD.SQL.TratarCadena("PARUNIT.PARUNITIP", TipoUnitario.ToString());

				// Level 3 for one item: the same PARDESUNI × PARDUNIUNI sum, for example 10 × 2.5
				// = 25 for a MAO unitario of that item.
				dUnidadesDescompuestos = objBBDD.ExecuteDecimal(sConsultaUnidades);

				//NIVEL 2
				sConsultaUnidades = "SELECT sum(DESCOMP.PARDESUNI * PARDESC2.PARDAUXUNI * PARAUXI3.PARAUXUNIU) as Unidades " + "FROM (((((CAPITULO INNER JOIN DESCOMP ON CAPITULO.OBRCOD = DESCOMP.OBRCOD AND CAPITULO.TPRECOD = DESCOMP.TPRECOD AND CAPITULO.CAPCOD = DESCOMP.CAPCOD) " + "INNER JOIN PARDESCO ON DESCOMP.OBRCOD = PARDESCO.OBRCOD AND DESCOMP.TPRECOD = PARDESCO.TPRECOD AND DESCOMP.PARDESCOD = PARDESCO.PARDESCOD) " + "INNER JOIN PARDESC2 ON PARDESCO.OBRCOD = PARDESC2.OBRCOD AND PARDESCO.TPRECOD = PARDESC2.TPRECOD AND PARDESCO.PARDESCOD = PARDESC2.PARDESCOD) " + "INNER JOIN PARAUXI3 ON PARDESC2.OBRCOD = PARAUXI3.OBRCOD AND PARDESC2.TPRECOD = PARAUXI3.TPRECOD AND PARDESC2.PARDAUXCOD = PARAUXI3.PARAUXCOD) " + "INNER JOIN PARUNIT ON PARAUXI3.OBRCOD = PARUNIT.OBRCOD AND PARAUXI3.TPRECOD = PARUNIT.TPRECOD AND PARAUXI3.PARUNICOD = PARUNIT.PARUNICOD) " + "WHERE" + objBBDD.SQL.TratarCadena("CAPITULO.OBRCOD", sObra) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.TPRECOD", ObraPres.PresuProduccion(sObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.CAPCOD", sCapitulo) + "AND" + objBBDD.SQL.TratarCadena("DESCOMP.PARDESCOD", sDescompuesto) + "AND" + objBBDD.SQL.TratarNumero("PARDESCO.PARDESOPAR", 0) + "AND" + objBBDD.SQL.TratarCadena("PARUNIT.PARUNITIP", TipoUnitario.ToString());

				// Level 2 for the same item is added on top, for example 10 × 3 × 0.5 = 15, for 40
				// in all.
				dUnidadesDescompuestos += objBBDD.ExecuteDecimal(sConsultaUnidades);
			}

			//SI LA FUNCIÓN ES SOBRE LAS UNIDADES DE PARTIDAS SOLO HAY QUE CALCULAR
			//LAS DE COMPUESTOS, QUE ESTÁN ALMACENADAS DE FORMA DISTINTA
			if (TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.PAR.ToString())
			{
				//NIVEL 1
				sConsultaUnidades = "SELECT sum(DESCOMP.PARDESUNI) as Unidades " + "FROM ((CAPITULO INNER JOIN DESCOMP ON CAPITULO.OBRCOD = DESCOMP.OBRCOD AND CAPITULO.TPRECOD = DESCOMP.TPRECOD AND CAPITULO.CAPCOD = DESCOMP.CAPCOD) " + "INNER JOIN PARDESCO ON DESCOMP.OBRCOD = PARDESCO.OBRCOD AND DESCOMP.TPRECOD = PARDESCO.TPRECOD AND DESCOMP.PARDESCOD = PARDESCO.PARDESCOD) " + "WHERE" + objBBDD.SQL.TratarCadena("CAPITULO.OBRCOD", sObra) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.TPRECOD", ObraPres.PresuProduccion(sObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.CAPCOD", sCapitulo) + "AND" + objBBDD.SQL.TratarCadena("DESCOMP.PARDESCOD", sDescompuesto) + "AND" + objBBDD.SQL.TratarNumero("PARDESCO.PARDESOPAR", 1);

				// PAR for one item. If the item's PARDESOPAR is not 1, the SUM finds no rows and
				// the result is whatever ExecuteDecimal makes of that.
				dUnidadesDescompuestos = objBBDD.ExecuteDecimal(sConsultaUnidades);
			}

			//SI LA FUNCIÓN ES SOBRE LAS UNIDADES TOTALES SON LA SUMA DE LAS CONTENIDAS EN
			//CADA UNO DE LOS SUBTIPOS UNITARIOS
			if (TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.TOT.ToString())
			{
				// TOT recursion keeps the item code in every call, so the four typed parts all
				// refer to the same item.
				dUnidadesDescompuestos += GetUnidadesDescompuestos(sObra, sCapitulo, TipoUnitario.MAO, sDescompuesto, objBBDD);
				dUnidadesDescompuestos += GetUnidadesDescompuestos(sObra, sCapitulo, TipoUnitario.MAQ, sDescompuesto, objBBDD);
				dUnidadesDescompuestos += GetUnidadesDescompuestos(sObra, sCapitulo, TipoUnitario.MAT, sDescompuesto, objBBDD);
				dUnidadesDescompuestos += GetUnidadesDescompuestos(sObra, sCapitulo, TipoUnitario.PAR, sDescompuesto, objBBDD);
			}

			return dUnidadesDescompuestos;
		}


		/// <summary>
		/// The item-level amount wrappers mirror the quantity ones and hand off to
		/// GetImporteDescompuestos with the type fixed.
		/// </summary>
		public static decimal GetImporteManoObraDescompuestos(string sObra, string sCapitulo, string sDescompuesto, BBDD objBBDD)
		{
			return GetImporteDescompuestos(sObra, sCapitulo, TipoUnitario.MAO, sDescompuesto, objBBDD);
		}


		public static decimal GetImporteMaterialesDescompuestos(string sObra, string sCapitulo, string sDescompuesto, BBDD objBBDD)
		{
			// MAT amount for one item: the unitario quantities at each level times
			// PARUNIT.PARUNIPC.
			return GetImporteDescompuestos(sObra, sCapitulo, TipoUnitario.MAT, sDescompuesto, objBBDD);
		}


		public static decimal GetImporteMaquinariaDescompuestos(string sObra, string sCapitulo, string sDescompuesto, BBDD objBBDD)
		{
			// MAQ amount for one item, same priced queries with the machinery type.
			return GetImporteDescompuestos(sObra, sCapitulo, TipoUnitario.MAQ, sDescompuesto, objBBDD);
		}


		public static decimal GetImportePartidasDescompuestos(string sObra, string sCapitulo, string sDescompuesto, BBDD objBBDD)
		{
			// PAR amount for one item is PARDESUNI × PARDESCOST, unrounded.
			return GetImporteDescompuestos(sObra, sCapitulo, TipoUnitario.PAR, sDescompuesto, objBBDD);
		}


		public static decimal GetImporteTotalesDescompuestos(string sObra, string sCapitulo, string sDescompuesto, BBDD objBBDD)
		{
			// TOT amount for one item adds the four typed amounts.
			return GetImporteDescompuestos(sObra, sCapitulo, TipoUnitario.TOT, sDescompuesto, objBBDD);
		}


		/// <summary>
		/// Amount worker for a single item. It follows the same branching as the chapter amount
		/// worker, with DESCOMP.PARDESCOD added to every WHERE, so the two must be changed
		/// together.
		/// </summary>
		private static decimal GetImporteDescompuestos(string sObra, string sCapitulo, TipoUnitario TipoUnitario, string sDescompuesto, BBDD objBBDD)
		{
			string sConsultaImporte;
			decimal dImporteDescompuestos = new decimal(0);

			//PRIMERO, SI LA FUNCIÓN ES SOBRE LAS UNIDADES DE ALGÚN TIPO QUE NO SEA PAR NI TOT
			//CALCULAMOS LAS UNIDADES PARA LOS COMPUESTOS
			if ((TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.MAO.ToString()) || (TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.MAQ.ToString()) || (TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.MAT.ToString()))
			{

				//NIVEL 3
				sConsultaImporte = "SELECT sum(DESCOMP.PARDESUNI * PARDESC3.PARDUNIUNI * PARUNIT.PARUNIPC) as Importe " + "FROM ((((CAPITULO INNER JOIN DESCOMP ON CAPITULO.OBRCOD = DESCOMP.OBRCOD AND CAPITULO.TPRECOD = DESCOMP.TPRECOD AND CAPITULO.CAPCOD = DESCOMP.CAPCOD) " + "INNER JOIN PARDESCO ON DESCOMP.OBRCOD = PARDESCO.OBRCOD AND DESCOMP.TPRECOD = PARDESCO.TPRECOD AND DESCOMP.PARDESCOD = PARDESCO.PARDESCOD) " + "INNER JOIN PARDESC3 ON PARDESCO.OBRCOD = PARDESC3.OBRCOD AND PARDESCO.TPRECOD = PARDESC3.TPRECOD AND PARDESCO.PARDESCOD = PARDESC3.PARDESCOD) " + "INNER JOIN PARUNIT ON PARDESC3.OBRCOD = PARUNIT.OBRCOD AND PARDESC3.TPRECOD = PARUNIT.TPRECOD AND PARDESC3.PARUNICOD = PARUNIT.PARUNICOD) " + "WHERE" + objBBDD.SQL.TratarCadena("CAPITULO.OBRCOD", sObra) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.TPRECOD", ObraPres.PresuProduccion(sObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.CAPCOD", sCapitulo) + "AND" + objBBDD.SQL.TratarCadena("DESCOMP.PARDESCOD", sDescompuesto) + "AND" + objBBDD.SQL.TratarNumero("PARDESCO.PARDESOPAR", 0) + "AND" + objBBDD.SQL.TratarCadena("PARUNIT.PARUNITIP", TipoUnitario.ToString());

				// Level 3 priced for one item, for example 10 × 2.5 × 12 = 300.
				dImporteDescompuestos = objBBDD.ExecuteDecimal(sConsultaImporte);

				//NIVEL 2
				sConsultaImporte = "SELECT sum(DESCOMP.PARDESUNI * PARDESC2.PARDAUXUNI * PARAUXI3.PARAUXUNIU * PARUNIT.PARUNIPC) as Importe " + "FROM (((((CAPITULO INNER JOIN DESCOMP ON CAPITULO.OBRCOD = DESCOMP.OBRCOD AND CAPITULO.TPRECOD = DESCOMP.TPRECOD AND CAPITULO.CAPCOD = DESCOMP.CAPCOD) " + "INNER JOIN PARDESCO ON DESCOMP.OBRCOD = PARDESCO.OBRCOD AND DESCOMP.TPRECOD = PARDESCO.TPRECOD AND DESCOMP.PARDESCOD = PARDESCO.PARDESCOD) " + "INNER JOIN PARDESC2 ON PARDESCO.OBRCOD = PARDESC2.OBRCOD AND PARDESCO.TPRECOD = PARDESC2.TPRECOD AND PARDESCO.PARDESCOD = PARDESC2.PARDESCOD) " + "INNER JOIN PARAUXI3 ON PARDESC2.OBRCOD = PARAUXI3.OBRCOD AND PARDESC2.TPRECOD = PARAUXI3.TPRECOD AND PARDESC2.PARDAUXCOD = PARAUXI3.PARAUXCOD) " + "INNER JOIN PARUNIT ON PARAUXI3.OBRCOD = PARUNIT.OBRCOD AND PARAUXI3.TPRECOD = PARUNIT.TPRECOD AND PARAUXI3.PARUNICOD = PARUNIT.PARUNICOD) " + "WHERE" + objBBDD.SQL.TratarCadena("CAPITULO.OBRCOD", sObra) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.TPRECOD", ObraPres.PresuProduccion(sObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.CAPCOD", sCapitulo) + "AND" + objBBDD.SQL.TratarCadena("DESCOMP.PARDESCOD", sDescompuesto) + "AND" + objBBDD.SQL.TratarNumero("PARDESCO.PARDESOPAR", 0) + "AND" + objBBDD.SQL.TratarCadena("PARUNIT.PARUNITIP", TipoUnitario.ToString());

				// Level 2 priced and added, for example 10 × 3 × 0.5 × 12 = 180, so the item's MAO
				// amount is 480.
				dImporteDescompuestos += objBBDD.ExecuteDecimal(sConsultaImporte);
			}

			//SI LA FUNCIÓN ES SOBRE EL IMPORTE DE PARTIDAS SOLO HAY QUE CALCULAR
			//LAS DE COMPUESTOS, QUE ESTÁN ALMACENADAS DE FORMA DISTINTA
			if (TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.PAR.ToString())
			{
				//NIVEL 1
				sConsultaImporte = "SELECT sum(DESCOMP.PARDESUNI * DESCOMP.PARDESCOST) as Importe " + "FROM ((CAPITULO INNER JOIN DESCOMP ON CAPITULO.OBRCOD = DESCOMP.OBRCOD AND CAPITULO.TPRECOD = DESCOMP.TPRECOD AND CAPITULO.CAPCOD = DESCOMP.CAPCOD) " + "INNER JOIN PARDESCO ON DESCOMP.OBRCOD = PARDESCO.OBRCOD AND DESCOMP.TPRECOD = PARDESCO.TPRECOD AND DESCOMP.PARDESCOD = PARDESCO.PARDESCOD) " + "WHERE" + objBBDD.SQL.TratarCadena("CAPITULO.OBRCOD", sObra) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.TPRECOD", ObraPres.PresuProduccion(sObra, objBBDD)) + "AND" + objBBDD.SQL.TratarCadena("CAPITULO.CAPCOD", sCapitulo) + "AND" + objBBDD.SQL.TratarCadena("DESCOMP.PARDESCOD", sDescompuesto) + "AND" + objBBDD.SQL.TratarNumero("PARDESCO.PARDESOPAR", 1);

				// PAR amount for one item; plain assignment is used because no typed amount has
				// been added at this point.
				dImporteDescompuestos = objBBDD.ExecuteDecimal(sConsultaImporte);
			}

			//SI LA FUNCIÓN ES SOBRE EL IMPORTE TOTAL SON LA SUMA DE LAS CONTENIDAS EN
			//CADA UNO DE LOS SUBTIPOS UNITARIOS
			if (TipoUnitario.ToString() == VelvoRia.LogicaNegocio.Enumerados.TipoUnitario.TOT.ToString())
			{
				// TOT adds the typed amounts of the item; each recursive call runs one typed
				// branch.
				dImporteDescompuestos += GetImporteDescompuestos(sObra, sCapitulo, TipoUnitario.MAO, sDescompuesto, objBBDD);
				dImporteDescompuestos += GetImporteDescompuestos(sObra, sCapitulo, TipoUnitario.MAQ, sDescompuesto, objBBDD);
				dImporteDescompuestos += GetImporteDescompuestos(sObra, sCapitulo, TipoUnitario.MAT, sDescompuesto, objBBDD);
				dImporteDescompuestos += GetImporteDescompuestos(sObra, sCapitulo, TipoUnitario.PAR, sDescompuesto, objBBDD);
			}

			return dImporteDescompuestos;
		}


		/// <summary>
		/// Builds a two-level DataSet for a chapter whose concepts have had no price requested.
		/// Table 0 has one row per chapter and subcontract type, table 1 one row per item and type,
		/// and the relation Nivel1conNivel2 ties them on obra, chapter and type. Both levels use
		/// the same budget code and the same state label, so NecesidadesDeCapituloTodas can merge
		/// this result with the other five states.
		/// </summary>
		public static DataSet NecesidadesDeCapituloNoPedidoPrecio(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			//SE COGE EL DISTINCT PORQUE PUEDEN EXISTIR VARIOS CONCEPTO DSSubtMO,DSSubtMT,DSSubtMQ o DSSubtPA=1

			DataSet dsListaadoComplejoCapitulos = new DataSet();

			string sConsulta;

			//CREAMOS LOS NOMBRES DE LAS TABLAS
			DataTable dtNoPedidoPrecioCapitulo = new DataTable();
			DataTable dtNoPedidoPrecioDescompuestos = new DataTable();

			// The tables are added without names, so the DataSet names them itself; callers reach
			// them by index 0 and 1, as NecesidadesDeCapituloTodas does.
			dsListaadoComplejoCapitulos.Tables.Add(dtNoPedidoPrecioCapitulo);
			dsListaadoComplejoCapitulos.Tables.Add(dtNoPedidoPrecioDescompuestos);

			//PRIMER NIVEL

			SQL objSQL;
			// objSQL is a shorter handle on objBBDD.SQL; the queries below use both
			// interchangeably.
			objSQL = objBBDD.SQL;
			string sCodigoPresupuesto;

			// Resolved once and reused in every fragment of both queries, unlike the total workers
			// above, which call PresuProduccion inside each query they build.
			sCodigoPresupuesto = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

			// One UNION branch per type. A chapter gets a MAO, MAT, MAQ or PAR row when its CSSubt
			// flag for that type is 1 and G12ProSu has no row yet for that obra, chapter and type.
			// TOT needs CSSubtTot 1 with all four specific flags 0, so a chapter flagged MO and
			// Tot shows a MAO row only. The last branch adds types whose latest FePetici equals
			// TratarFecha(null). ImporteC rounds the chapter sum: 3 × 10.005 + 2 × 4 gives 38.02.
			sConsulta = "SELECT Capitulo.ObrCod AS CodigoObraC, Capitulo.CapCod AS CodigoCapituloC, Capitulo.CapDes AS DescripcionCapituloC, '" + TipoUnitario.MAO + "' AS TipoSubcontrataC, 0 AS UnidadesC, ROUND(SUM(Descomp.ParDesUni * Descomp.ParDesCost),2) AS ImporteC,  '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrataC, 0 AS CheckGenerarPeticionC FROM Capitulo INNER JOIN Descomp ON Capitulo.ObrCod = Descomp.ObrCod AND Capitulo.TPreCod = Descomp.TPreCod AND Capitulo.CapCod = Descomp.CapCod " + "WHERE " + objSQL.TratarCadena("Capitulo.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Capitulo.CapCod", sCodigoCapitulo) + "AND CSSubtMO = 1 AND Capitulo.CapCod NOT IN (SELECT CapCod FROM G12ProSu WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" + objSQL.TratarCadena("TipoSubC", TipoUnitario.MAO.ToString()) + ") " + "GROUP BY Capitulo.ObrCod, Capitulo.CapCod, Capitulo.CapDes " + "UNION SELECT Capitulo.ObrCod AS CodigoObraC, Capitulo.CapCod AS CodigoCapituloC, Capitulo.CapDes AS DescripcionCapituloC, '" + TipoUnitario.MAT + "' AS TipoSubcontrataC, 0 AS UnidadesC, ROUND(SUM(Descomp.ParDesUni * Descomp.ParDesCost),2) AS ImporteC, '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrataC, 0 AS CheckGenerarPeticionC FROM Capitulo INNER JOIN Descomp ON Capitulo.ObrCod = Descomp.ObrCod AND Capitulo.TPreCod = Descomp.TPreCod AND Capitulo.CapCod = Descomp.CapCod " + "WHERE " + objSQL.TratarCadena("Capitulo.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Capitulo.CapCod", sCodigoCapitulo) + "AND CSSubtMT = 1 AND Capitulo.CapCod NOT IN (SELECT CapCod FROM G12ProSu WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" + objSQL.TratarCadena("TipoSubC", TipoUnitario.MAT.ToString()) + ") " + "GROUP BY Capitulo.ObrCod, Capitulo.CapCod, Capitulo.CapDes " + "UNION SELECT Capitulo.ObrCod AS CodigoObraC, Capitulo.CapCod AS CodigoCapituloC, Capitulo.CapDes AS DescripcionCapituloC, '" + TipoUnitario.MAQ + "' AS TipoSubcontrataC, 0 AS UnidadesC, ROUND(SUM(Descomp.ParDesUni * Descomp.ParDesCost),2) AS ImporteC, '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrataC, 0 AS CheckGenerarPeticionC FROM Capitulo INNER JOIN Descomp ON Capitulo.ObrCod = Descomp.ObrCod AND Capitulo.TPreCod = Descomp.TPreCod AND Capitulo.CapCod = Descomp.CapCod " + "WHERE " + objSQL.TratarCadena("Capitulo.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Capitulo.CapCod", sCodigoCapitulo) + "AND CSSubtMQ = 1 AND Capitulo.CapCod NOT IN (SELECT CapCod FROM G12ProSu WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" + objSQL.TratarCadena("TipoSubC", TipoUnitario.MAQ.ToString()) + ") " + "GROUP BY Capitulo.ObrCod, Capitulo.CapCod, Capitulo.CapDes " + "UNION SELECT Capitulo.ObrCod AS CodigoObraC, Capitulo.CapCod AS CodigoCapituloC, Capitulo.CapDes AS DescripcionCapituloC, '" + TipoUnitario.PAR + "' AS TipoSubcontrataC, 0 AS UnidadesC, ROUND(SUM(Descomp.ParDesUni * Descomp.ParDesCost),2) AS ImporteC, '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrataC, 0 AS CheckGenerarPeticionC FROM Capitulo INNER JOIN Descomp ON Capitulo.ObrCod = Descomp.ObrCod AND Capitulo.TPreCod = Descomp.TPreCod AND Capitulo.CapCod = Descomp.CapCod " + "WHERE " + objSQL.TratarCadena("Capitulo.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Capitulo.CapCod", sCodigoCapitulo) + "AND CSSubtPA = 1 AND Capitulo.CapCod NOT IN (SELECT CapCod FROM G12ProSu WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" + objSQL.TratarCadena("TipoSubC", TipoUnitario.PAR.ToString()) + ") " + "GROUP BY Capitulo.ObrCod, Capitulo.CapCod, Capitulo.CapDes " + "UNION SELECT Capitulo.ObrCod AS CodigoObraC, Capitulo.CapCod AS CodigoCapituloC, Capitulo.CapDes AS DescripcionCapituloC, '" + TipoUnitario.TOT + "' AS TipoSubcontrataC, 0 AS UnidadesC, ROUND(SUM(Descomp.ParDesUni * Descomp.ParDesCost),2) AS ImporteC, '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrataC, 0 AS CheckGenerarPeticionC FROM Capitulo INNER JOIN Descomp ON Capitulo.ObrCod = Descomp.ObrCod AND Capitulo.TPreCod = Descomp.TPreCod AND Capitulo.CapCod = Descomp.CapCod " + "WHERE " + objSQL.TratarCadena("Capitulo.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Capitulo.CapCod", sCodigoCapitulo) + "AND CSSubtTot = 1 AND CSSubtMO = 0 AND CSSubtMT = 0 AND CSSubtMQ = 0 AND CSSubtPA = 0 AND Capitulo.CapCod NOT IN (SELECT CapCod FROM G12ProSu WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" + objSQL.TratarCadena("TipoSubC", TipoUnitario.TOT.ToString()) + ") " + "GROUP BY Capitulo.ObrCod, Capitulo.CapCod, Capitulo.CapDes " + "UNION SELECT DISTINCT G12ProSu.ObrCod AS CodigoObraC, G12ProSu.CapCod AS CodigoCapituloC, Capitulo.CapDes AS DescripcionCapituloC,G12ProSu.TipoSubc as TipoSubcontrataC, 0 AS UnidadesC, ( SELECT ROUND(SUM(Descomp.ParDesUni * Descomp.ParDesCost),2) FROM Capitulo INNER JOIN Descomp ON Capitulo.ObrCod = Descomp.ObrCod AND Capitulo.TPreCod = Descomp.TPreCod AND Capitulo.CapCod = Descomp.CapCod WHERE " + objSQL.TratarCadena("Capitulo.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Capitulo.CapCod", sCodigoCapitulo) + ") AS ImporteC, '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrataC, 0 AS CheckGenerarPeticionC FROM G12ProSu INNER JOIN Capitulo ON G12ProSu.ObrCod = Capitulo.ObrCod AND G12ProSu.CapCod = Capitulo.CapCod WHERE " + objSQL.TratarCadena("Capitulo.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Capitulo.CapCod", sCodigoCapitulo) + "AND (SELECT MAX(FePetici) FROM G12ProSu B WHERE B.OBRCOD = G12ProSu.OBRCOD AND B.CAPCOD = G12ProSu.CAPCOD AND B.TIPOSUBC = G12ProSu.TipoSubc) = " + objBBDD.SQL.TratarFecha(null);

			// CargarDataTable fills the first table. Its columns take the query aliases, which is
			// why the code below can look them up by name, such as CodigoObraC.
			objBBDD.CargarDataTable(dtNoPedidoPrecioCapitulo, sConsulta);

			//SEGUNDO NIVEL

			sConsulta = "SELECT Descomp.ObrCod AS CodigoObraD, Descomp.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuestoD, ParDesCo.ParDesDes AS DescripcionDescompuestoD, '" + TipoUnitario.MAO + "' AS TipoSubcontrataD, Descomp.ParDesUni AS UnidadesD, Round(Descomp.ParDesUni * Descomp.ParDesCost,2) as ImporteD, '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrataD FROM Descomp INNER JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod INNER JOIN Capitulo ON Descomp.ObrCod = Capitulo.ObrCod AND Descomp.TPreCod = Capitulo.TPreCod AND Descomp.CapCod = Capitulo.CapCod WHERE " + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND Capitulo.CSSubtMO = 1 AND Descomp.CapCod NOT IN (SELECT CapCod FROM G12ProSu WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("TipoSubC", TipoUnitario.MAO.ToString()) + ") "
					 + "UNION SELECT Descomp.ObrCod AS CodigoObraD, Descomp.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuestoD, ParDesCo.ParDesDes AS DescripcionDescompuestoD, '" + TipoUnitario.MAT + "' AS TipoSubcontrataD, Descomp.ParDesUni AS UnidadesD, Round(Descomp.ParDesUni * Descomp.ParDesCost,2) as ImporteD, '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrataD FROM Descomp INNER JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod INNER JOIN Capitulo ON Descomp.ObrCod = Capitulo.ObrCod AND Descomp.TPreCod = Capitulo.TPreCod AND Descomp.CapCod = Capitulo.CapCod WHERE " + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND Capitulo.CSSubtMT = 1 AND Descomp.CapCod NOT IN (SELECT CapCod FROM G12ProSu WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("TipoSubC", TipoUnitario.MAT.ToString()) + ") "
					 + "UNION SELECT Descomp.ObrCod AS CodigoObraD, Descomp.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuestoD, ParDesCo.ParDesDes AS DescripcionDescompuestoD, '" + TipoUnitario.MAQ + "' AS TipoSubcontrataD, Descomp.ParDesUni AS UnidadesD, Round(Descomp.ParDesUni * Descomp.ParDesCost,2) as ImporteD, '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrataD FROM Descomp INNER JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod INNER JOIN Capitulo ON Descomp.ObrCod = Capitulo.ObrCod AND Descomp.TPreCod = Capitulo.TPreCod AND Descomp.CapCod = Capitulo.CapCod WHERE " + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND Capitulo.CSSubtMQ = 1 AND Descomp.CapCod NOT IN (SELECT CapCod FROM G12ProSu WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("TipoSubC", TipoUnitario.MAQ.ToString()) + ") "
					 + "UNION SELECT Descomp.ObrCod AS CodigoObraD, Descomp.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuestoD, ParDesCo.ParDesDes AS DescripcionDescompuestoD, '" + TipoUnitario.PAR + "' AS TipoSubcontrataD, Descomp.ParDesUni AS UnidadesD, Round(Descomp.ParDesUni * Descomp.ParDesCost,2) as ImporteD, '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrataD FROM Descomp INNER JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod INNER JOIN Capitulo ON Descomp.ObrCod = Capitulo.ObrCod AND Descomp.TPreCod = Capitulo.TPreCod AND Descomp.CapCod = Capitulo.CapCod WHERE " + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND Capitulo.CSSubtPA = 1 AND Descomp.CapCod NOT IN (SELECT CapCod FROM G12ProSu WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("TipoSubC", TipoUnitario.PAR.ToString()) + ") "
					 + "UNION SELECT Descomp.ObrCod AS CodigoObraD, Descomp.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuestoD, ParDesCo.ParDesDes AS DescripcionDescompuestoD, '" + TipoUnitario.TOT + "' AS TipoSubcontrataD, Descomp.ParDesUni AS UnidadesD, Round(Descomp.ParDesUni * Descomp.ParDesCost,2) as ImporteD, '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrataD FROM Descomp INNER JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod INNER JOIN Capitulo ON Descomp.ObrCod = Capitulo.ObrCod AND Descomp.TPreCod = Capitulo.TPreCod AND Descomp.CapCod = Capitulo.CapCod WHERE " + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND Capitulo.CSSubtTot = 1 AND Capitulo.CSSubtMO = 0 AND Capitulo.CSSubtMT = 0 AND Capitulo.CSSubtMQ = 0 AND Capitulo.CSSubtPA = 0 AND Descomp.CapCod NOT IN (SELECT CapCod FROM G12ProSu WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("TipoSubC", TipoUnitario.TOT.ToString()) + ") "
					 + "UNION SELECT G12ProSu.ObrCod AS CodigoObraD, G12ProSu.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuestoD, ParDesCo.ParDesDes AS DescripcionDescompuestoD, G12ProSu.TipoSubc as TipoSubcontrataD, Descomp.ParDesUni AS UnidadesD, ROUND(Descomp.ParDesUni * Descomp.ParDesCost, 2) AS ImporteD, '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrataD FROM Descomp INNER JOIN G12ProSu ON Descomp.ObrCod = G12ProSu.ObrCod AND Descomp.CapCod = G12ProSu.CapCod INNER JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod WHERE " + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND (SELECT MAX(FEPETICI) FROM G12ProSu B WHERE B.OBRCOD = G12ProSu.OBRCOD AND B.CAPCOD = G12ProSu.CAPCOD AND B.TIPOSUBC = G12ProSu.TipoSubc) = " + objBBDD.SQL.TratarFecha(null);

			// The child query repeats the per-type pattern at item level: each chapter item is
			// listed once per type whose Capitulo flag is set, with its own PARDESUNI and an
			// amount rounded to two decimals. Its NOT IN subquery filters G12ProSu by obra and
			// type and compares chapter codes. The last branch pairs every item with each G12ProSu
			// row of the chapter, joined on obra and chapter, whose group has no request date.
			objBBDD.CargarDataTable(dtNoPedidoPrecioDescompuestos, sConsulta);

			//DEFINIMOS LAS COLUMNAS DE LA PRIMERA TABLA DEL DATASET
			DataColumn[] PadreColumns = new DataColumn[3];
			// Parent columns of the relation: obra, chapter and type. Adding the relation puts a
			// unique constraint on these three, so the parent query must return at most one row
			// per combination.
			PadreColumns[0] = dtNoPedidoPrecioCapitulo.Columns["CodigoObraC"];
			PadreColumns[1] = dtNoPedidoPrecioCapitulo.Columns["CodigoCapituloC"];
			PadreColumns[2] = dtNoPedidoPrecioCapitulo.Columns["TipoSubcontrataC"];

			//DEFINIMOS LAS COLUMNAS DE LA SEGUNDA TABLA DEL DATASET
			DataColumn[] HijoColumns = new DataColumn[3];
			// The child columns line up with the parent ones by position: CodigoObraD pairs with
			// CodigoObraC, and so on. Paired columns must also have the same data type, or the
			// relation cannot be created.
			HijoColumns[0] = dtNoPedidoPrecioDescompuestos.Columns["CodigoObraD"];
			HijoColumns[1] = dtNoPedidoPrecioDescompuestos.Columns["CodigoCapituloD"];
			HijoColumns[2] = dtNoPedidoPrecioDescompuestos.Columns["TipoSubcontrataD"];



			//Creamos la clave primaria
			DataColumn[] PKColumns = new DataColumn[4];
			// The child primary key adds the item code to the relation columns. Assigning it
			// throws if two loaded child rows share all four values, for example one item returned
			// twice for a type with a different amount.
			PKColumns[0] = dtNoPedidoPrecioDescompuestos.Columns["CodigoObraD"];
			PKColumns[1] = dtNoPedidoPrecioDescompuestos.Columns["CodigoCapituloD"];
			PKColumns[2] = dtNoPedidoPrecioDescompuestos.Columns["TipoSubcontrataD"];
			PKColumns[3] = dtNoPedidoPrecioDescompuestos.Columns["CodigoDescompuestoD"];

			//Incluimos la clave primaria en la tabla
			dtNoPedidoPrecioDescompuestos.PrimaryKey = PKColumns;

			// The relation also creates a foreign key, so every child row needs a parent with the
			// same obra, chapter and type. Because both tables are already filled, that check runs
			// here, and Add throws on the first orphan.
			dsListaadoComplejoCapitulos.Relations.Add(new DataRelation("Nivel1conNivel2", PadreColumns, HijoColumns));

			// The DataSet goes back with both tables filled and linked; callers walk from a
			// chapter row to its items through the relation named Nivel1conNivel2.
			return dsListaadoComplejoCapitulos;
		}


		/// <summary>
		/// Same shape as the no-price DataSet, but both levels come only from chapters with
		/// G12ProSu rows. A chapter and type qualify when their latest FePetici differs from
		/// TratarFecha(null) and their latest FeRecepc equals it. The state column is labelled
		/// PedidoPrecio.
		/// </summary>
		public static DataSet NecesidadesDeCapituloPedidoPrecio(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			//SE COGE EL DISTINCT PORQUE PUEDEN EXISTIR VARIOS CONCEPTO DSSubtMO,DSSubtMT,DSSubtMQ o DSSubtPA=1


			DataSet dsListaadoComplejoCapitulos = new DataSet();

			string sConsulta;

			//CREAMOS LOS NOMBRES DE LAS TABLAS
			DataTable dtNoPedidoPrecioCapitulo = new DataTable();
			DataTable dtNoPedidoPrecioDescompuestos = new DataTable();

			dsListaadoComplejoCapitulos.Tables.Add(dtNoPedidoPrecioCapitulo);
			dsListaadoComplejoCapitulos.Tables.Add(dtNoPedidoPrecioDescompuestos);

			//PRIMER NIVEL
			SQL objSQL;
			objSQL = objBBDD.SQL;
			string sCodigoPresupuesto;

			sCodigoPresupuesto = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

			// ImporteC comes from a scalar subquery over the whole chapter, so every type row of
			// that chapter carries the same amount. DISTINCT collapses the identical rows that
			// several G12ProSu entries for one type would otherwise produce, which keeps the
			// parent unique constraint satisfied.
			sConsulta = "SELECT DISTINCT G12ProSu.ObrCod AS CodigoObraC, G12ProSu.CapCod AS CodigoCapituloC, Capitulo.CapDes AS DescripcionCapituloC,G12ProSu.TipoSubc as TipoSubcontrataC, 0 AS UnidadesC, ( SELECT ROUND(SUM(Descomp.ParDesUni * Descomp.ParDesCost),2) FROM Capitulo INNER JOIN Descomp ON Capitulo.ObrCod = Descomp.ObrCod AND Capitulo.TPreCod = Descomp.TPreCod AND Capitulo.CapCod = Descomp.CapCod WHERE " + objSQL.TratarCadena("Capitulo.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Capitulo.CapCod", sCodigoCapitulo) + ") AS ImporteC, '" + EstadoDescompSubcontrata.PedidoPrecio + "' AS EstadoDescompSubcontrataC, 0 AS CheckGenerarPeticionC FROM G12ProSu INNER JOIN Capitulo ON G12ProSu.ObrCod = Capitulo.ObrCod AND G12ProSu.CapCod = Capitulo.CapCod WHERE " + objSQL.TratarCadena("Capitulo.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Capitulo.CapCod", sCodigoCapitulo) + "AND (SELECT MAX(FePetici) FROM G12ProSu B WHERE B.OBRCOD = G12ProSu.OBRCOD AND B.CAPCOD = G12ProSu.CAPCOD AND B.TIPOSUBC = G12ProSu.TipoSubc) <> " + objBBDD.SQL.TratarFecha(null) + " AND  (SELECT MAX(FeRecepc) FROM G12ProSu B WHERE B.OBRCOD = G12ProSu.OBRCOD AND B.CAPCOD = G12ProSu.CAPCOD AND B.TIPOSUBC = G12ProSu.TipoSubc) = " + objBBDD.SQL.TratarFecha(null);

			objBBDD.CargarDataTable(dtNoPedidoPrecioCapitulo, sConsulta);

			//SEGUNDO NIVEL
			sConsulta = "SELECT DISTINCT G12ProSu.ObrCod AS CodigoObraD, G12ProSu.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuestoD, ParDesCo.ParDesDes AS DescripcionDescompuestoD, G12ProSu.TipoSubc as TipoSubcontrataD, Descomp.ParDesUni AS UnidadesD, ROUND(Descomp.ParDesUni * Descomp.ParDesCost, 2) AS ImporteD, '" + EstadoDescompSubcontrata.PedidoPrecio + "' AS EstadoDescompSubcontrataD FROM Descomp INNER JOIN G12ProSu ON Descomp.ObrCod = G12ProSu.ObrCod AND Descomp.CapCod = G12ProSu.CapCod INNER JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod WHERE " + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND (SELECT MAX(FePetici) FROM G12ProSu B WHERE B.OBRCOD = G12ProSu.OBRCOD AND B.CAPCOD = G12ProSu.CAPCOD AND B.TIPOSUBC = G12ProSu.TipoSubc) <> " + objBBDD.SQL.TratarFecha(null) + " AND  (SELECT MAX(FeRecepc) FROM G12ProSu B WHERE B.OBRCOD = G12ProSu.OBRCOD AND B.CAPCOD = G12ProSu.CAPCOD AND B.TIPOSUBC = G12ProSu.TipoSubc) = " + objBBDD.SQL.TratarFecha(null);

			// Child rows pair every item of the chapter with each qualifying G12ProSu row, joined
			// on obra and chapter only; after DISTINCT, each item is listed once per requested
			// type.
			objBBDD.CargarDataTable(dtNoPedidoPrecioDescompuestos, sConsulta);

			//DEFINIMOS LAS COLUMNAS DE LA PRIMERA TABLA DEL DATASET
			DataColumn[] PadreColumns = new DataColumn[3];
			PadreColumns[0] = dtNoPedidoPrecioCapitulo.Columns["CodigoObraC"];
			PadreColumns[1] = dtNoPedidoPrecioCapitulo.Columns["CodigoCapituloC"];
			PadreColumns[2] = dtNoPedidoPrecioCapitulo.Columns["TipoSubcontrataC"];

			//DEFINIMOS LAS COLUMNAS DE LA SEGUNDA TABLA DEL DATASET
			DataColumn[] HijoColumns = new DataColumn[3];
			HijoColumns[0] = dtNoPedidoPrecioDescompuestos.Columns["CodigoObraD"];
			HijoColumns[1] = dtNoPedidoPrecioDescompuestos.Columns["CodigoCapituloD"];
			// Relation columns are the same three as in the no-price version, so the merge in
			// NecesidadesDeCapituloTodas can reuse one schema.
			HijoColumns[2] = dtNoPedidoPrecioDescompuestos.Columns["TipoSubcontrataD"];



			//Creamos la clave primaria
			DataColumn[] PKColumns = new DataColumn[4];
			PKColumns[0] = dtNoPedidoPrecioDescompuestos.Columns["CodigoObraD"];
			PKColumns[1] = dtNoPedidoPrecioDescompuestos.Columns["CodigoCapituloD"];
			PKColumns[2] = dtNoPedidoPrecioDescompuestos.Columns["TipoSubcontrataD"];
			PKColumns[3] = dtNoPedidoPrecioDescompuestos.Columns["CodigoDescompuestoD"];

			//Incluimos la clave primaria en la tabla
			dtNoPedidoPrecioDescompuestos.PrimaryKey = PKColumns;

			// Relation and key rules are the same as in the no-price version: unique parents on
			// obra, chapter and type, and a parent for every child row, or this Add throws.
			dsListaadoComplejoCapitulos.Relations.Add(new DataRelation("Nivel1conNivel2", PadreColumns, HijoColumns));

			return dsListaadoComplejoCapitulos;
		}


		/// <summary>
		/// Answered state: the latest FeRecepc of the group differs from TratarFecha(null), and no
		/// G12ProSu row of the same obra, chapter and type has Propuest above 0.
		/// </summary>
		public static DataSet NecesidadesDeCapituloRecibidoPrecio(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			//SE COGE EL DISTINCT PORQUE PUEDEN EXISTIR VARIOS CONCEPTO DSSubtMO,DSSubtMT,DSSubtMQ o DSSubtPA=1


			DataSet dsListaadoComplejoCapitulos = new DataSet();

			string sConsulta;

			//CREAMOS LOS NOMBRES DE LAS TABLAS
			DataTable dtNoPedidoPrecioCapitulo = new DataTable();
			DataTable dtNoPedidoPrecioDescompuestos = new DataTable();

			dsListaadoComplejoCapitulos.Tables.Add(dtNoPedidoPrecioCapitulo);
			dsListaadoComplejoCapitulos.Tables.Add(dtNoPedidoPrecioDescompuestos);

			//PRIMER NIVEL
			SQL objSQL;
			objSQL = objBBDD.SQL;
			string sCodigoPresupuesto;

			sCodigoPresupuesto = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

			// Because the test uses MAX over the whole group, a single proposed row is enough to
			// take the chapter and type out of this list, whatever the other rows hold.
			sConsulta = "SELECT DISTINCT G12ProSu.ObrCod AS CodigoObraC, G12ProSu.CapCod AS CodigoCapituloC, Capitulo.CapDes AS DescripcionCapituloC,G12ProSu.TipoSubc as TipoSubcontrataC, 0 AS UnidadesC, ( SELECT ROUND(SUM(Descomp.ParDesUni * Descomp.ParDesCost),2) FROM Capitulo INNER JOIN Descomp ON Capitulo.ObrCod = Descomp.ObrCod AND Capitulo.TPreCod = Descomp.TPreCod AND Capitulo.CapCod = Descomp.CapCod WHERE " + objSQL.TratarCadena("Capitulo.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Capitulo.CapCod", sCodigoCapitulo) + ") AS ImporteC, '" + EstadoDescompSubcontrata.RecibidoPrecio + "' AS EstadoDescompSubcontrataC, 0 AS CheckGenerarPeticionC FROM G12ProSu INNER JOIN Capitulo ON G12ProSu.ObrCod = Capitulo.ObrCod AND G12ProSu.CapCod = Capitulo.CapCod WHERE " + objSQL.TratarCadena("Capitulo.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Capitulo.CapCod", sCodigoCapitulo) + "AND (SELECT MAX(FeRecepc) FROM G12ProSu B WHERE B.OBRCOD = G12ProSu.OBRCOD AND B.CAPCOD = G12ProSu.CAPCOD AND B.TIPOSUBC = G12ProSu.TipoSubc) <> " + objBBDD.SQL.TratarFecha(null) + " AND  (SELECT MAX(Propuest) FROM G12ProSu B WHERE B.OBRCOD = G12ProSu.OBRCOD AND B.CAPCOD = G12ProSu.CAPCOD AND B.TIPOSUBC = G12ProSu.TipoSubc) = 0";

			objBBDD.CargarDataTable(dtNoPedidoPrecioCapitulo, sConsulta);

			//SEGUNDO NIVEL
			sConsulta = "SELECT DISTINCT G12ProSu.ObrCod AS CodigoObraD, G12ProSu.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuestoD, ParDesCo.ParDesDes AS DescripcionDescompuestoD, G12ProSu.TipoSubc as TipoSubcontrataD, Descomp.ParDesUni AS UnidadesD, ROUND(Descomp.ParDesUni * Descomp.ParDesCost, 2) AS ImporteD, '" + EstadoDescompSubcontrata.RecibidoPrecio + "' AS EstadoDescompSubcontrataD FROM Descomp INNER JOIN G12ProSu ON Descomp.ObrCod = G12ProSu.ObrCod AND Descomp.CapCod = G12ProSu.CapCod INNER JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod WHERE " + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND (SELECT MAX(FeRecepc) FROM G12ProSu B WHERE B.OBRCOD = G12ProSu.OBRCOD AND B.CAPCOD = G12ProSu.CAPCOD AND B.TIPOSUBC = G12ProSu.TipoSubc) <> " + objBBDD.SQL.TratarFecha(null) + " AND  (SELECT MAX(Propuest) FROM G12ProSu B WHERE B.OBRCOD = G12ProSu.OBRCOD AND B.CAPCOD = G12ProSu.CAPCOD AND B.TIPOSUBC = G12ProSu.TipoSubc) = 0";

			// Item rows use the same two-condition filter and the same obra-and-chapter pairing
			// with G12ProSu as the parent query.
			objBBDD.CargarDataTable(dtNoPedidoPrecioDescompuestos, sConsulta);

			//DEFINIMOS LAS COLUMNAS DE LA PRIMERA TABLA DEL DATASET
			DataColumn[] PadreColumns = new DataColumn[3];
			PadreColumns[0] = dtNoPedidoPrecioCapitulo.Columns["CodigoObraC"];
			PadreColumns[1] = dtNoPedidoPrecioCapitulo.Columns["CodigoCapituloC"];
			PadreColumns[2] = dtNoPedidoPrecioCapitulo.Columns["TipoSubcontrataC"];

			//DEFINIMOS LAS COLUMNAS DE LA SEGUNDA TABLA DEL DATASET
			DataColumn[] HijoColumns = new DataColumn[3];
			HijoColumns[0] = dtNoPedidoPrecioDescompuestos.Columns["CodigoObraD"];
			HijoColumns[1] = dtNoPedidoPrecioDescompuestos.Columns["CodigoCapituloD"];
			HijoColumns[2] = dtNoPedidoPrecioDescompuestos.Columns["TipoSubcontrataD"];



			//Creamos la clave primaria
			DataColumn[] PKColumns = new DataColumn[4];
			PKColumns[0] = dtNoPedidoPrecioDescompuestos.Columns["CodigoObraD"];
			PKColumns[1] = dtNoPedidoPrecioDescompuestos.Columns["CodigoCapituloD"];
			PKColumns[2] = dtNoPedidoPrecioDescompuestos.Columns["TipoSubcontrataD"];
			PKColumns[3] = dtNoPedidoPrecioDescompuestos.Columns["CodigoDescompuestoD"];

			//Incluimos la clave primaria en la tabla
			dtNoPedidoPrecioDescompuestos.PrimaryKey = PKColumns;

			// The relation is built as in the other states; the data already loaded must meet its
			// unique and foreign key rules.
			dsListaadoComplejoCapitulos.Relations.Add(new DataRelation("Nivel1conNivel2", PadreColumns, HijoColumns));

			return dsListaadoComplejoCapitulos;
		}


		/// <summary>
		/// Proposed state: some row of the group has Propuest other than 0, and the highest
		/// Autoriza of the group is 0.
		/// </summary>
		public static DataSet NecesidadesDeCapituloPropuesto(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			//SE COGE EL DISTINCT PORQUE PUEDEN EXISTIR VARIOS CONCEPTO DSSubtMO,DSSubtMT,DSSubtMQ o DSSubtPA=1


			DataSet dsListaadoComplejoCapitulos = new DataSet();

			string sConsulta;

			//CREAMOS LOS NOMBRES DE LAS TABLAS
			DataTable dtNoPedidoPrecioCapitulo = new DataTable();
			DataTable dtNoPedidoPrecioDescompuestos = new DataTable();

			dsListaadoComplejoCapitulos.Tables.Add(dtNoPedidoPrecioCapitulo);
			dsListaadoComplejoCapitulos.Tables.Add(dtNoPedidoPrecioDescompuestos);

			//PRIMER NIVEL
			SQL objSQL;
			objSQL = objBBDD.SQL;
			string sCodigoPresupuesto;

			sCodigoPresupuesto = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

			sConsulta = "SELECT DISTINCT G12ProSu.ObrCod AS CodigoObraC, G12ProSu.CapCod AS CodigoCapituloC, Capitulo.CapDes AS DescripcionCapituloC,G12ProSu.TipoSubc as TipoSubcontrataC, 0 AS UnidadesC, ( SELECT ROUND(SUM(Descomp.ParDesUni * Descomp.ParDesCost),2) FROM Capitulo INNER JOIN Descomp ON Capitulo.ObrCod = Descomp.ObrCod AND Capitulo.TPreCod = Descomp.TPreCod AND Capitulo.CapCod = Descomp.CapCod WHERE " + objSQL.TratarCadena("Capitulo.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Capitulo.CapCod", sCodigoCapitulo) + ") AS ImporteC, '" + EstadoDescompSubcontrata.Propuesto + "' AS EstadoDescompSubcontrataC, 0 AS CheckGenerarPeticionC FROM G12ProSu INNER JOIN Capitulo ON G12ProSu.ObrCod = Capitulo.ObrCod AND G12ProSu.CapCod = Capitulo.CapCod WHERE " + objSQL.TratarCadena("Capitulo.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Capitulo.CapCod", sCodigoCapitulo) + "AND (SELECT MAX(Propuest) FROM G12ProSu B WHERE B.OBRCOD = G12ProSu.OBRCOD AND B.CAPCOD = G12ProSu.CAPCOD AND B.TIPOSUBC = G12ProSu.TipoSubc) <> 0 AND  (SELECT MAX(Autoriza) FROM G12ProSu B WHERE B.OBRCOD = G12ProSu.OBRCOD AND B.CAPCOD = G12ProSu.CAPCOD AND B.TIPOSUBC = G12ProSu.TipoSubc) = 0";

			// Parent rows for the proposed state; ImporteC is again the whole chapter's rounded
			// amount.
			objBBDD.CargarDataTable(dtNoPedidoPrecioCapitulo, sConsulta);

			//SEGUNDO NIVEL 
			sConsulta = "SELECT DISTINCT G12ProSu.ObrCod AS CodigoObraD, G12ProSu.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuestoD, ParDesCo.ParDesDes AS DescripcionDescompuestoD, G12ProSu.TipoSubc as TipoSubcontrataD, Descomp.ParDesUni AS UnidadesD, ROUND(Descomp.ParDesUni * Descomp.ParDesCost, 2) AS ImporteD, '" + EstadoDescompSubcontrata.Propuesto + "' AS EstadoDescompSubcontrataD FROM Descomp INNER JOIN G12ProSu ON Descomp.ObrCod = G12ProSu.ObrCod AND Descomp.CapCod = G12ProSu.CapCod INNER JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod WHERE " + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND (SELECT MAX(Propuest) FROM G12ProSu B WHERE B.OBRCOD = G12ProSu.OBRCOD AND B.CAPCOD = G12ProSu.CAPCOD AND B.TIPOSUBC = G12ProSu.TipoSubc) <> 0 AND  (SELECT MAX(Autoriza) FROM G12ProSu B WHERE B.OBRCOD = G12ProSu.OBRCOD AND B.CAPCOD = G12ProSu.CAPCOD AND B.TIPOSUBC = G12ProSu.TipoSubc) = 0";

			// Child rows list every item of a qualifying chapter under each proposed type.
			objBBDD.CargarDataTable(dtNoPedidoPrecioDescompuestos, sConsulta);

			//DEFINIMOS LAS COLUMNAS DE LA PRIMERA TABLA DEL DATASET
			DataColumn[] PadreColumns = new DataColumn[3];
			PadreColumns[0] = dtNoPedidoPrecioCapitulo.Columns["CodigoObraC"];
			PadreColumns[1] = dtNoPedidoPrecioCapitulo.Columns["CodigoCapituloC"];
			PadreColumns[2] = dtNoPedidoPrecioCapitulo.Columns["TipoSubcontrataC"];

			//DEFINIMOS LAS COLUMNAS DE LA SEGUNDA TABLA DEL DATASET
			DataColumn[] HijoColumns = new DataColumn[3];
			HijoColumns[0] = dtNoPedidoPrecioDescompuestos.Columns["CodigoObraD"];
			HijoColumns[1] = dtNoPedidoPrecioDescompuestos.Columns["CodigoCapituloD"];
			HijoColumns[2] = dtNoPedidoPrecioDescompuestos.Columns["TipoSubcontrataD"];



			//Creamos la clave primaria
			DataColumn[] PKColumns = new DataColumn[4];
			PKColumns[0] = dtNoPedidoPrecioDescompuestos.Columns["CodigoObraD"];
			PKColumns[1] = dtNoPedidoPrecioDescompuestos.Columns["CodigoCapituloD"];
			PKColumns[2] = dtNoPedidoPrecioDescompuestos.Columns["TipoSubcontrataD"];
			PKColumns[3] = dtNoPedidoPrecioDescompuestos.Columns["CodigoDescompuestoD"];

			//Incluimos la clave primaria en la tabla
			dtNoPedidoPrecioDescompuestos.PrimaryKey = PKColumns;

			// The relation links proposed chapter rows to their items, with the same constraints
			// as in the other states.
			dsListaadoComplejoCapitulos.Relations.Add(new DataRelation("Nivel1conNivel2", PadreColumns, HijoColumns));

			return dsListaadoComplejoCapitulos;
		}


		/// <summary>
		/// Authorised state: some G12ProSu row of the group has Autoriza other than 0, and G12SubPr
		/// holds no row for the same obra, chapter and type. COUNT(*) = 0 is how that absence is
		/// tested.
		/// </summary>
		public static DataSet NecesidadesDeCapituloAutorizado(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			//SE COGE EL DISTINCT PORQUE PUEDEN EXISTIR VARIOS CONCEPTO DSSubtMO,DSSubtMT,DSSubtMQ o DSSubtPA=1


			DataSet dsListaadoComplejoCapitulos = new DataSet();

			string sConsulta;

			//CREAMOS LOS NOMBRES DE LAS TABLAS
			DataTable dtNoPedidoPrecioCapitulo = new DataTable();
			DataTable dtNoPedidoPrecioDescompuestos = new DataTable();

			dsListaadoComplejoCapitulos.Tables.Add(dtNoPedidoPrecioCapitulo);
			dsListaadoComplejoCapitulos.Tables.Add(dtNoPedidoPrecioDescompuestos);

			//PRIMER NIVEL
			SQL objSQL;
			objSQL = objBBDD.SQL;
			string sCodigoPresupuesto;

			sCodigoPresupuesto = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

			sConsulta = "SELECT DISTINCT G12ProSu.ObrCod AS CodigoObraC, G12ProSu.CapCod AS CodigoCapituloC, Capitulo.CapDes AS DescripcionCapituloC,G12ProSu.TipoSubc as TipoSubcontrataC, 0 AS UnidadesC, ( SELECT ROUND(SUM(Descomp.ParDesUni * Descomp.ParDesCost),2) FROM Capitulo INNER JOIN Descomp ON Capitulo.ObrCod = Descomp.ObrCod AND Capitulo.TPreCod = Descomp.TPreCod AND Capitulo.CapCod = Descomp.CapCod WHERE " + objSQL.TratarCadena("Capitulo.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Capitulo.CapCod", sCodigoCapitulo) + ") AS ImporteC, '" + EstadoDescompSubcontrata.Autorizado + "' AS EstadoDescompSubcontrataC, 0 AS CheckGenerarPeticionC FROM G12ProSu INNER JOIN Capitulo ON G12ProSu.ObrCod = Capitulo.ObrCod AND G12ProSu.CapCod = Capitulo.CapCod WHERE " + objSQL.TratarCadena("Capitulo.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Capitulo.CapCod", sCodigoCapitulo) + "AND (SELECT MAX(Autoriza) FROM G12ProSu B WHERE B.OBRCOD = G12ProSu.OBRCOD AND B.CAPCOD = G12ProSu.CAPCOD AND B.TIPOSUBC = G12ProSu.TipoSubc) <> 0 AND (SELECT COUNT(*) FROM G12SubPr WHERE G12SubPr.ObrCod = G12ProSu.ObrCod AND G12SubPr.CapCod = G12ProSu.CapCod AND G12SubPr.TipoSubc = G12ProSu.TipoSubc) = 0";

			// Parent rows for authorised groups not yet in G12SubPr.
			objBBDD.CargarDataTable(dtNoPedidoPrecioCapitulo, sConsulta);

			//SEGUNDO NIVEL
			sConsulta = "SELECT DISTINCT G12ProSu.ObrCod AS CodigoObraD, G12ProSu.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuestoD, ParDesCo.ParDesDes AS DescripcionDescompuestoD, G12ProSu.TipoSubc as TipoSubcontrataD, Descomp.ParDesUni AS UnidadesD, ROUND(Descomp.ParDesUni * Descomp.ParDesCost, 2) AS ImporteD, '" + EstadoDescompSubcontrata.Autorizado + "' AS EstadoDescompSubcontrataD FROM Descomp INNER JOIN G12ProSu ON Descomp.ObrCod = G12ProSu.ObrCod AND Descomp.CapCod = G12ProSu.CapCod INNER JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod WHERE " + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND (SELECT MAX(Autoriza) FROM G12ProSu B WHERE B.OBRCOD = G12ProSu.OBRCOD AND B.CAPCOD = G12ProSu.CAPCOD AND B.TIPOSUBC = G12ProSu.TipoSubc) <> 0 AND (SELECT COUNT(*) FROM G12SubPr WHERE G12SubPr.ObrCod = G12ProSu.ObrCod AND G12SubPr.CapCod = G12ProSu.CapCod AND G12SubPr.TipoSubc = G12ProSu.TipoSubc) = 0";

			// Item rows use the same Autoriza and COUNT(*) tests, paired with G12ProSu by obra and
			// chapter.
			objBBDD.CargarDataTable(dtNoPedidoPrecioDescompuestos, sConsulta);

			//DEFINIMOS LAS COLUMNAS DE LA PRIMERA TABLA DEL DATASET
			DataColumn[] PadreColumns = new DataColumn[3];
			PadreColumns[0] = dtNoPedidoPrecioCapitulo.Columns["CodigoObraC"];
			PadreColumns[1] = dtNoPedidoPrecioCapitulo.Columns["CodigoCapituloC"];
			PadreColumns[2] = dtNoPedidoPrecioCapitulo.Columns["TipoSubcontrataC"];

			//DEFINIMOS LAS COLUMNAS DE LA SEGUNDA TABLA DEL DATASET
			DataColumn[] HijoColumns = new DataColumn[3];
			HijoColumns[0] = dtNoPedidoPrecioDescompuestos.Columns["CodigoObraD"];
			HijoColumns[1] = dtNoPedidoPrecioDescompuestos.Columns["CodigoCapituloD"];
			HijoColumns[2] = dtNoPedidoPrecioDescompuestos.Columns["TipoSubcontrataD"];



			//Creamos la clave primaria
			DataColumn[] PKColumns = new DataColumn[4];
			PKColumns[0] = dtNoPedidoPrecioDescompuestos.Columns["CodigoObraD"];
			PKColumns[1] = dtNoPedidoPrecioDescompuestos.Columns["CodigoCapituloD"];
			PKColumns[2] = dtNoPedidoPrecioDescompuestos.Columns["TipoSubcontrataD"];
			PKColumns[3] = dtNoPedidoPrecioDescompuestos.Columns["CodigoDescompuestoD"];

			//Incluimos la clave primaria en la tabla
			dtNoPedidoPrecioDescompuestos.PrimaryKey = PKColumns;

			dsListaadoComplejoCapitulos.Relations.Add(new DataRelation("Nivel1conNivel2", PadreColumns, HijoColumns));

			return dsListaadoComplejoCapitulos;
		}


		/// <summary>
		/// Subcontracted state: at least one G12SubPr row exists for the group. No G12ProSu flags
		/// are checked, so any group with a G12SubPr row shows here whatever its request, proposal
		/// or authorisation values.
		/// </summary>
		public static DataSet NecesidadesDeCapituloSubContratado(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			//SE COGE EL DISTINCT PORQUE PUEDEN EXISTIR VARIOS CONCEPTO DSSubtMO,DSSubtMT,DSSubtMQ o DSSubtPA=1


			DataSet dsListaadoComplejoCapitulos = new DataSet();

			string sConsulta;

			//CREAMOS LOS NOMBRES DE LAS TABLAS
			DataTable dtNoPedidoPrecioCapitulo = new DataTable();
			DataTable dtNoPedidoPrecioDescompuestos = new DataTable();

			dsListaadoComplejoCapitulos.Tables.Add(dtNoPedidoPrecioCapitulo);
			dsListaadoComplejoCapitulos.Tables.Add(dtNoPedidoPrecioDescompuestos);

			//PRIMER NIVEL
			SQL objSQL;
			objSQL = objBBDD.SQL;
			string sCodigoPresupuesto;

			sCodigoPresupuesto = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

			sConsulta = "SELECT DISTINCT G12ProSu.ObrCod AS CodigoObraC, G12ProSu.CapCod AS CodigoCapituloC, Capitulo.CapDes AS DescripcionCapituloC,G12ProSu.TipoSubc as TipoSubcontrataC, 0 AS UnidadesC, ( SELECT ROUND(SUM(Descomp.ParDesUni * Descomp.ParDesCost),2) FROM Capitulo INNER JOIN Descomp ON Capitulo.ObrCod = Descomp.ObrCod AND Capitulo.TPreCod = Descomp.TPreCod AND Capitulo.CapCod = Descomp.CapCod WHERE " + objSQL.TratarCadena("Capitulo.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Capitulo.CapCod", sCodigoCapitulo) + ") AS ImporteC, '" + EstadoDescompSubcontrata.Subcontratado + "' AS EstadoDescompSubcontrataC, 0 AS CheckGenerarPeticionC FROM G12ProSu INNER JOIN Capitulo ON G12ProSu.ObrCod = Capitulo.ObrCod AND G12ProSu.CapCod = Capitulo.CapCod WHERE " + objSQL.TratarCadena("Capitulo.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Capitulo.CapCod", sCodigoCapitulo) + "AND (SELECT COUNT(*) FROM G12SubPr WHERE G12SubPr.ObrCod = G12ProSu.ObrCod AND G12SubPr.CapCod = G12ProSu.CapCod AND G12SubPr.TipoSubc = G12ProSu.TipoSubc) <> 0";

			// Parent rows of subcontracted groups; DISTINCT again leaves one row per obra, chapter
			// and type.
			objBBDD.CargarDataTable(dtNoPedidoPrecioCapitulo, sConsulta);

			//SEGUNDO NIVEL
			sConsulta = "SELECT DISTINCT G12ProSu.ObrCod AS CodigoObraD, G12ProSu.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuestoD, ParDesCo.ParDesDes AS DescripcionDescompuestoD, G12ProSu.TipoSubc as TipoSubcontrataD, Descomp.ParDesUni AS UnidadesD, ROUND(Descomp.ParDesUni * Descomp.ParDesCost, 2) AS ImporteD, '" + EstadoDescompSubcontrata.Subcontratado + "' AS EstadoDescompSubcontrataD FROM Descomp INNER JOIN G12ProSu ON Descomp.ObrCod = G12ProSu.ObrCod AND Descomp.CapCod = G12ProSu.CapCod INNER JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod WHERE " + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND (SELECT COUNT(*) FROM G12SubPr WHERE G12SubPr.ObrCod = G12ProSu.ObrCod AND G12SubPr.CapCod = G12ProSu.CapCod AND G12SubPr.TipoSubc = G12ProSu.TipoSubc) <> 0";

			// Item rows of subcontracted groups, listed per type through the obra-and-chapter
			// join.
			objBBDD.CargarDataTable(dtNoPedidoPrecioDescompuestos, sConsulta);

			//DEFINIMOS LAS COLUMNAS DE LA PRIMERA TABLA DEL DATASET
			DataColumn[] PadreColumns = new DataColumn[3];
			PadreColumns[0] = dtNoPedidoPrecioCapitulo.Columns["CodigoObraC"];
			PadreColumns[1] = dtNoPedidoPrecioCapitulo.Columns["CodigoCapituloC"];
			PadreColumns[2] = dtNoPedidoPrecioCapitulo.Columns["TipoSubcontrataC"];

			//DEFINIMOS LAS COLUMNAS DE LA SEGUNDA TABLA DEL DATASET
			DataColumn[] HijoColumns = new DataColumn[3];
			HijoColumns[0] = dtNoPedidoPrecioDescompuestos.Columns["CodigoObraD"];
			HijoColumns[1] = dtNoPedidoPrecioDescompuestos.Columns["CodigoCapituloD"];
			HijoColumns[2] = dtNoPedidoPrecioDescompuestos.Columns["TipoSubcontrataD"];



			//Creamos la clave primaria
			DataColumn[] PKColumns = new DataColumn[4];
			PKColumns[0] = dtNoPedidoPrecioDescompuestos.Columns["CodigoObraD"];
			PKColumns[1] = dtNoPedidoPrecioDescompuestos.Columns["CodigoCapituloD"];
			PKColumns[2] = dtNoPedidoPrecioDescompuestos.Columns["TipoSubcontrataD"];
			PKColumns[3] = dtNoPedidoPrecioDescompuestos.Columns["CodigoDescompuestoD"];

			//Incluimos la clave primaria en la tabla
			dtNoPedidoPrecioDescompuestos.PrimaryKey = PKColumns;

			dsListaadoComplejoCapitulos.Relations.Add(new DataRelation("Nivel1conNivel2", PadreColumns, HijoColumns));

			return dsListaadoComplejoCapitulos;
		}


		/// <summary>
		/// Runs the six state listings for the same chapter and merges them into one DataSet. The
		/// result starts as a Clone of the no-price DataSet, which copies its tables, relation,
		/// primary key and constraints but no rows; rows from each state are then appended by
		/// position.
		/// </summary>
		public static DataSet NecesidadesDeCapituloTodas(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			DataSet dsListadoComplejoCapitulosFinal = new DataSet();
			DataSet dsListadoComplejoCapitulosNoPedido = new DataSet();
			DataSet dsListadoComplejoCapitulosPedido = new DataSet();
			DataSet dsListadoComplejoCapitulosRecibido = new DataSet();
			DataSet dsListadoComplejoCapitulosPropuesto = new DataSet();
			DataSet dsListadoComplejoCapitulosAutorizado = new DataSet();
			DataSet dsListadoComplejoCapitulosSubcontratado = new DataSet();

			// Six independent calls, each resolving the budget again and running its two queries,
			// so twelve listing queries in all.
			dsListadoComplejoCapitulosNoPedido = NecesidadesDeCapituloNoPedidoPrecio(sCodigoObra, sCodigoCapitulo, objBBDD);
			dsListadoComplejoCapitulosPedido = NecesidadesDeCapituloPedidoPrecio(sCodigoObra, sCodigoCapitulo, objBBDD);
			dsListadoComplejoCapitulosRecibido = NecesidadesDeCapituloRecibidoPrecio(sCodigoObra, sCodigoCapitulo, objBBDD);
			dsListadoComplejoCapitulosPropuesto = NecesidadesDeCapituloPropuesto(sCodigoObra, sCodigoCapitulo, objBBDD);
			dsListadoComplejoCapitulosAutorizado = NecesidadesDeCapituloAutorizado(sCodigoObra, sCodigoCapitulo, objBBDD);
			dsListadoComplejoCapitulosSubcontratado = NecesidadesDeCapituloSubContratado(sCodigoObra, sCodigoCapitulo, objBBDD);

			// Clone keeps the constraints, so the merged tables still require unique parents on
			// obra, chapter and type and a unique four-column child key. A group that qualifies in
			// two states would make Rows.Add throw.
			dsListadoComplejoCapitulosFinal = dsListadoComplejoCapitulosNoPedido.Clone();

			foreach (DataRow drCopia in dsListadoComplejoCapitulosNoPedido.Tables[0].Rows)
			{
				// ItemArray copies values by column position, which is why all six state queries
				// list the same aliases in the same order. Reordering a SELECT in any one of them
				// would shift values into the wrong columns.
				dsListadoComplejoCapitulosFinal.Tables[0].Rows.Add(drCopia.ItemArray);
			}


			// Each state's child rows are added right after that state's parent rows, because the
			// cloned foreign key rejects a child whose parent is not in the table yet.
			foreach (DataRow drCopia in dsListadoComplejoCapitulosNoPedido.Tables[1].Rows)
			{
				dsListadoComplejoCapitulosFinal.Tables[1].Rows.Add(drCopia.ItemArray);
			}

			foreach (DataRow drCopia in dsListadoComplejoCapitulosPedido.Tables[0].Rows)
			{
				// Requested-state parents go in before their children, following the same order
				// rule.
				dsListadoComplejoCapitulosFinal.Tables[0].Rows.Add(drCopia.ItemArray);
			}

			foreach (DataRow drCopia in dsListadoComplejoCapitulosPedido.Tables[1].Rows)
			{
				dsListadoComplejoCapitulosFinal.Tables[1].Rows.Add(drCopia.ItemArray);
			}

			foreach (DataRow drCopia in dsListadoComplejoCapitulosRecibido.Tables[0].Rows)
			{
				// Answered-state parents; a group already added by an earlier state would collide
				// on the unique constraint here.
				dsListadoComplejoCapitulosFinal.Tables[0].Rows.Add(drCopia.ItemArray);
			}

			foreach (DataRow drCopia in dsListadoComplejoCapitulosRecibido.Tables[1].Rows)
			{
				dsListadoComplejoCapitulosFinal.Tables[1].Rows.Add(drCopia.ItemArray);
			}


			foreach (DataRow drCopia in dsListadoComplejoCapitulosPropuesto.Tables[0].Rows)
			{
				// Proposed-state parents follow the same pattern.
				dsListadoComplejoCapitulosFinal.Tables[0].Rows.Add(drCopia.ItemArray);
			}

			foreach (DataRow drCopia in dsListadoComplejoCapitulosPropuesto.Tables[1].Rows)
			{
				dsListadoComplejoCapitulosFinal.Tables[1].Rows.Add(drCopia.ItemArray);
			}

			foreach (DataRow drCopia in dsListadoComplejoCapitulosAutorizado.Tables[0].Rows)
			{
				// Authorised-state parents follow the same pattern.
				dsListadoComplejoCapitulosFinal.Tables[0].Rows.Add(drCopia.ItemArray);
			}

			foreach (DataRow drCopia in dsListadoComplejoCapitulosAutorizado.Tables[1].Rows)
			{
				dsListadoComplejoCapitulosFinal.Tables[1].Rows.Add(drCopia.ItemArray);
			}


			foreach (DataRow drCopia in dsListadoComplejoCapitulosSubcontratado.Tables[0].Rows)
			{
				// Subcontracted-state parents come last, then their items below.
				dsListadoComplejoCapitulosFinal.Tables[0].Rows.Add(drCopia.ItemArray);
			}

			foreach (DataRow drCopia in dsListadoComplejoCapitulosSubcontratado.Tables[1].Rows)
			{
				dsListadoComplejoCapitulosFinal.Tables[1].Rows.Add(drCopia.ItemArray);
			}

			// The merged DataSet holds every state's rows under one relation, with the state label
			// in each row telling them apart.
			return dsListadoComplejoCapitulosFinal;
		}



		/// <summary>
		/// Flat item-level listing of concepts with no price requested, returned as one DataTable
		/// with no key or relation. Per type, an item qualifies when its own DSSubt flag is 1 and
		/// G12ProSu has no row for that item and type in the chapter; TOT needs DSSubtTot 1 with
		/// all four specific flags 0. The last branch adds items whose latest FePetici for obra,
		/// chapter, item and type equals TratarFecha(null).
		/// </summary>
		public static DataTable NecesidadesDeDescompuestosNoPedidoPrecio(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			DataTable dtLecturaNoPedidoPrecio = new DataTable();

			SQL objSQL;
			objSQL = objBBDD.SQL;
			string sCodigoPresupuesto;

			sCodigoPresupuesto = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

			string sConsulta;

			sConsulta = "SELECT Descomp.ObrCod AS CodigoObraD,Descomp.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuesto, ParDesCo.ParDesDes AS DescripcionDescompuesto, '" + TipoUnitario.MAO + "' AS TipoSubcontrata, Descomp.ParDesUni AS Unidades, Round(Descomp.ParDesUni * Descomp.ParDesCost,2) as Importe, '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrata, 0 AS CheckGenerarPeticion FROM (Descomp LEFT JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod) LEFT JOIN G12ProSu ON Descomp.ObrCod = G12ProSu.ObrCod AND Descomp.CapCod = G12ProSu.CapCod AND Descomp.ParDesCod = G12ProSu.ParDesCod WHERE" + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND Descomp.DSSubtMO = 1 AND Descomp.ParDesCod NOT IN (SELECT ParDesCod FROM G12ProSu WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" + objSQL.TratarCadena("TipoSubC", TipoUnitario.MAO.ToString()) + ") " + "UNION SELECT Descomp.ObrCod AS CodigoObraD,Descomp.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuesto, ParDesCo.ParDesDes AS DescripcionDescompuesto, '" + TipoUnitario.MAT + "' AS TipoSubcontrata, Descomp.ParDesUni AS Unidades, Round(Descomp.ParDesUni * Descomp.ParDesCost,2) as Importe, '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrata, 0 AS CheckGenerarPeticion FROM (Descomp LEFT JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod) LEFT JOIN G12ProSu ON Descomp.ObrCod = G12ProSu.ObrCod AND Descomp.CapCod = G12ProSu.CapCod AND Descomp.ParDesCod = G12ProSu.ParDesCod WHERE" + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND Descomp.DSSubtMT = 1 AND Descomp.ParDesCod NOT IN (SELECT ParDesCod FROM G12ProSu WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" + objSQL.TratarCadena("TipoSubC", TipoUnitario.MAT.ToString()) + ") " + "UNION SELECT Descomp.ObrCod AS CodigoObraD,Descomp.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuesto, ParDesCo.ParDesDes AS DescripcionDescompuesto, '" + TipoUnitario.MAQ + "' AS TipoSubcontrata, Descomp.ParDesUni AS Unidades, Round(Descomp.ParDesUni * Descomp.ParDesCost,2) as Importe, '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrata, 0 AS CheckGenerarPeticion FROM (Descomp LEFT JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod) LEFT JOIN G12ProSu ON Descomp.ObrCod = G12ProSu.ObrCod AND Descomp.CapCod = G12ProSu.CapCod AND Descomp.ParDesCod = G12ProSu.ParDesCod WHERE" + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND Descomp.DSSubtMQ = 1 AND Descomp.ParDesCod NOT IN (SELECT ParDesCod FROM G12ProSu WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" + objSQL.TratarCadena("TipoSubC", TipoUnitario.MAQ.ToString()) + ") " + "UNION SELECT Descomp.ObrCod AS CodigoObraD,Descomp.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuesto, ParDesCo.ParDesDes AS DescripcionDescompuesto, '" + TipoUnitario.PAR + "' AS TipoSubcontrata, Descomp.ParDesUni AS Unidades, Round(Descomp.ParDesUni * Descomp.ParDesCost,2) as Importe, '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrata, 0 AS CheckGenerarPeticion FROM (Descomp LEFT JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod) LEFT JOIN G12ProSu ON Descomp.ObrCod = G12ProSu.ObrCod AND Descomp.CapCod = G12ProSu.CapCod AND Descomp.ParDesCod = G12ProSu.ParDesCod WHERE" + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND Descomp.DSSubtPA = 1 AND Descomp.ParDesCod NOT IN (SELECT ParDesCod FROM G12ProSu WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" + objSQL.TratarCadena("TipoSubC", TipoUnitario.PAR.ToString()) + ") " + "UNION SELECT Descomp.ObrCod AS CodigoObraD,Descomp.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuesto, ParDesCo.ParDesDes AS DescripcionDescompuesto, '" + TipoUnitario.TOT + "' AS TipoSubcontrata, Descomp.ParDesUni AS Unidades, Round(Descomp.ParDesUni * Descomp.ParDesCost,2) as Importe, '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrata, 0 AS CheckGenerarPeticion FROM (Descomp LEFT JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod) LEFT JOIN G12ProSu ON Descomp.ObrCod = G12ProSu.ObrCod AND Descomp.CapCod = G12ProSu.CapCod AND Descomp.ParDesCod = G12ProSu.ParDesCod WHERE" + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND DSSubtTot = 1 AND Descomp.DSSubtMO = 0 AND DSSubtMT = 0 AND DSSubtMQ = 0 AND DSSubtPA = 0 AND Descomp.ParDesCod NOT IN (SELECT ParDesCod FROM G12ProSu WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" + objSQL.TratarCadena("TipoSubC", TipoUnitario.TOT.ToString()) + ") " + "UNION SELECT DISTINCT Descomp.ObrCod AS CodigoObraD,Descomp.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuesto, ParDesCo.ParDesDes AS DescripcionDescompuesto, G12ProSu.TipoSubc AS TipoSubcontrata, Descomp.ParDesUni AS Unidades, Round(Descomp.ParDesUni * Descomp.ParDesCost,2) as Importe, '" + EstadoDescompSubcontrata.NoPedidoPrecio + "' AS EstadoDescompSubcontrata, 0 AS CheckGenerarPeticion FROM (Descomp LEFT JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod) INNER JOIN G12ProSu ON Descomp.ObrCod = G12ProSu.ObrCod AND Descomp.CapCod = G12ProSu.CapCod AND Descomp.ParDesCod = G12ProSu.ParDesCod WHERE " + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND (SELECT MAX(FePetici) FROM G12ProSu B WHERE B.OBRCOD = G12ProSu.OBRCOD AND B.CAPCOD = G12ProSu.CAPCOD AND B.PARDESCOD = G12ProSu.ParDesCod AND B.TIPOSUBC = G12ProSu.TipoSubc) = " + objBBDD.SQL.TratarFecha(null);

			// UNION removes identical rows, so an item matched by several G12ProSu rows in a
			// per-type branch still appears once for that type.
			objBBDD.CargarDataTable(dtLecturaNoPedidoPrecio, sConsulta);

			// The caller owns the returned table; NecesidadesDeDescompuestosTodas appends the
			// other states' rows to it.
			return dtLecturaNoPedidoPrecio;
		}


		/// <summary>
		/// Items with a joined G12ProSu row whose FePetici passes NoNuloFecha, and whose latest
		/// FERECEPC for that item and type equals a fixed Oracle TO_DATE literal, rather than the
		/// TratarFecha(null) value used by the chapter queries. Rows are labelled PedidoPrecio.
		/// </summary>
		public static DataTable NecesidadesDeDescompuestosPedidoPrecio(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			DataTable dtLecturaNoPedidoPrecio = new DataTable();

			SQL objSQL;
			objSQL = objBBDD.SQL;
			string sCodigoPresupuesto;

			sCodigoPresupuesto = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

			string sConsulta;

			sConsulta = "SELECT DISTINCT Descomp.ObrCod AS CodigoObraD,Descomp.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuesto, ParDesCo.ParDesDes AS DescripcionDescompuesto, G12ProSu.TipoSubc AS TipoSubcontrata, Descomp.ParDesUni AS Unidades, Round(Descomp.ParDesUni * Descomp.ParDesCost,2) as Importe, '" + EstadoDescompSubcontrata.PedidoPrecio + "' AS EstadoDescompSubcontrata , 0 AS CheckGenerarPeticion FROM (Descomp LEFT JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod) LEFT JOIN G12ProSu ON Descomp.ObrCod = G12ProSu.ObrCod AND Descomp.CapCod = G12ProSu.CapCod AND Descomp.ParDesCod = G12ProSu.ParDesCod WHERE" + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND " + objBBDD.SQL.NoNuloFecha("FePetici") + "AND(SELECT MAX(FERECEPC) FROM G12ProSu G12ProSu1 WHERE" + objSQL.TratarCadena("G12ProSu1.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("G12ProSu1.CapCod", sCodigoCapitulo) + "AND G12ProSu1.ParDesCod = Descomp.ParDesCod AND G12ProSu1.TipoSubc = G12ProSu.TipoSubc) = TO_DATE('01/01/0001','DD/MM/YYYY')";

			// DISTINCT in the query leaves one row per item and type even when several providers
			// were asked.
			objBBDD.CargarDataTable(dtLecturaNoPedidoPrecio, sConsulta);

			return dtLecturaNoPedidoPrecio;
		}


		/// <summary>
		/// Items with a joined G12ProSu row whose FeRecepc passes NoNuloFecha, and where no row for
		/// the same item and type has Propuest above 0.
		/// </summary>
		public static DataTable NecesidadesDeDescompuestosRecibidoPrecio(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			DataTable dtLecturaNoPedidoPrecio = new DataTable();

			SQL objSQL;
			objSQL = objBBDD.SQL;
			string sCodigoPresupuesto;

			sCodigoPresupuesto = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

			string sConsulta;

			sConsulta = "SELECT DISTINCT Descomp.ObrCod AS CodigoObraD,Descomp.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuesto, ParDesCo.ParDesDes AS DescripcionDescompuesto, G12ProSu.TipoSubc AS TipoSubcontrata, Descomp.ParDesUni AS Unidades, Round(Descomp.ParDesUni * Descomp.ParDesCost,2) as Importe, '" + EstadoDescompSubcontrata.RecibidoPrecio + "' AS EstadoDescompSubcontrata , 0 AS CheckGenerarPeticion FROM (Descomp LEFT JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod) LEFT JOIN G12ProSu ON Descomp.ObrCod = G12ProSu.ObrCod AND Descomp.CapCod = G12ProSu.CapCod AND Descomp.ParDesCod = G12ProSu.ParDesCod WHERE" + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND" + objBBDD.SQL.NoNuloFecha("FeRecepc") + "AND (SELECT MAX(PROPUEST) FROM G12ProSu G12ProSu1 WHERE" + objSQL.TratarCadena("G12ProSu1.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("G12ProSu1.CapCod", sCodigoCapitulo) + "AND G12ProSu1.ParDesCod = Descomp.ParDesCod AND G12ProSu1.TipoSubc = G12ProSu.TipoSubc) = 0";

			// The table variable keeps the name used in the other listings; here it holds answered
			// items.
			objBBDD.CargarDataTable(dtLecturaNoPedidoPrecio, sConsulta);

			return dtLecturaNoPedidoPrecio;
		}


		/// <summary>
		/// Items whose joined G12ProSu row passes NoNuloNumerico on Propuest, and whose group's
		/// highest Autoriza is 0. The subquery correlates on G12ProSu.ParDesCod, which equals
		/// Descomp.ParDesCod through the join.
		/// </summary>
		public static DataTable NecesidadesDeDescompuestosPropuestos(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			DataTable dtLecturaNoPedidoPrecio = new DataTable();

			SQL objSQL;
			objSQL = objBBDD.SQL;
			string sCodigoPresupuesto;

			sCodigoPresupuesto = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

			string sConsulta;

			sConsulta = "SELECT DISTINCT Descomp.ObrCod AS CodigoObraD,Descomp.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuesto, ParDesCo.ParDesDes AS DescripcionDescompuesto, G12ProSu.TipoSubc AS TipoSubcontrata, Descomp.ParDesUni AS Unidades, Round(Descomp.ParDesUni * Descomp.ParDesCost,2) AS Importe, '" + EstadoDescompSubcontrata.Propuesto + "' AS EstadoDescompSubcontrata, 0 AS CheckGenerarPeticion  FROM (Descomp LEFT JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod) LEFT JOIN G12ProSu ON Descomp.ObrCod = G12ProSu.ObrCod AND Descomp.CapCod = G12ProSu.CapCod AND Descomp.ParDesCod = G12ProSu.ParDesCod WHERE" + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND" + objSQL.NoNuloNumerico("G12ProSu.Propuest") + "AND(SELECT MAX(AUTORIZA) FROM G12ProSu G12ProSu1 WHERE" + objSQL.TratarCadena("G12ProSu1.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("G12ProSu1.CapCod", sCodigoCapitulo) + "AND G12ProSu1.ParDesCod = G12ProSu.ParDesCod AND G12ProSu1.TipoSubc = G12ProSu.TipoSubc) = 0";

			// DISTINCT keeps one row per item and type.
			objBBDD.CargarDataTable(dtLecturaNoPedidoPrecio, sConsulta);

			return dtLecturaNoPedidoPrecio;
		}


		/// <summary>
		/// Items with a G12ProSu row passing NoNuloNumerico on Autoriza and no G12SubPr row for the
		/// same obra, chapter, item and type. No DISTINCT is used, so an item with several such
		/// rows of one type appears once per row.
		/// </summary>
		public static DataTable NecesidadesDeDescompuestosAutorizados(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			DataTable dtLecturaNoPedidoPrecio = new DataTable();

			SQL objSQL;
			objSQL = objBBDD.SQL;
			string sCodigoPresupuesto;

			sCodigoPresupuesto = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

			string sConsulta;

			sConsulta = "SELECT Descomp.ObrCod AS CodigoObraD, Descomp.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuesto, ParDesCo.ParDesDes AS DescripcionDescompuesto, G12ProSu.TipoSubc AS TipoSubcontrata, Descomp.ParDesUni AS Unidades, Round(Descomp.ParDesUni * Descomp.ParDesCost,2) as Importe, '" + EstadoDescompSubcontrata.Autorizado + "' AS EstadoDescompSubcontrata,  0 AS CheckGenerarPeticion FROM (Descomp LEFT JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod) LEFT JOIN G12ProSu ON Descomp.ObrCod = G12ProSu.ObrCod AND Descomp.CapCod = G12ProSu.CapCod AND Descomp.ParDesCod = G12ProSu.ParDesCod WHERE" + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND" + objSQL.NoNuloNumerico("G12ProSu.Autoriza") + "AND (SELECT COUNT(*) FROM G12SubPr WHERE G12SubPr.ObrCod = G12ProSu.ObrCod AND G12SubPr.CapCod = G12ProSu.CapCod AND G12SubPr.ParDesCod = G12ProSu.ParDesCod AND G12SubPr.TipoSubc = G12ProSu.TipoSubc) = 0";

			// Rows are loaded as returned, duplicates included.
			objBBDD.CargarDataTable(dtLecturaNoPedidoPrecio, sConsulta);

			return dtLecturaNoPedidoPrecio;
		}


		/// <summary>
		/// Items joined through G12ProSu to G12SubPr on obra, provider, chapter, item and type,
		/// keeping rows whose Autoriza passes NoNuloNumerico. Each matching pair gives one output
		/// row, again without DISTINCT.
		/// </summary>
		public static DataTable NecesidadesDeDescompuestosSubcontratados(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			DataTable dtLecturaNoPedidoPrecio = new DataTable();

			SQL objSQL;
			objSQL = objBBDD.SQL;
			string sCodigoPresupuesto;

			sCodigoPresupuesto = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

			string sConsulta;

			sConsulta = "SELECT Descomp.ObrCod AS CodigoObraD, Descomp.CapCod AS CodigoCapituloD, Descomp.ParDesCod AS CodigoDescompuesto, ParDesCo.ParDesDes AS DescripcionDescompuesto, G12ProSu.TipoSubc AS TipoSubcontrata, Descomp.ParDesUni AS Unidades, Round(Descomp.ParDesUni * Descomp.ParDesCost,2) as Importe, '" + EstadoDescompSubcontrata.Subcontratado + "' AS EstadoDescompSubcontrata, 0 AS CheckGenerarPeticion FROM ((Descomp LEFT JOIN ParDesCo ON Descomp.ObrCod = ParDesCo.ObrCod AND Descomp.TPreCod = ParDesCo.TPreCod AND Descomp.ParDesCod = ParDesCo.ParDesCod) INNER JOIN G12ProSu ON Descomp.ObrCod = G12ProSu.ObrCod AND Descomp.CapCod = G12ProSu.CapCod AND Descomp.ParDesCod = G12ProSu.ParDesCod) INNER JOIN G12SubPr ON G12ProSu.ObrCod = G12SubPr.ObrCod AND G12ProSu.PrRCod = G12SubPr.PrRCod AND G12ProSu.CapCod = G12SubPr.CapCod AND G12ProSu.ParDesCod = G12SubPr.ParDesCod AND G12ProSu.TipoSubc = G12SubPr.TipoSubc WHERE" + objSQL.TratarCadena("Descomp.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("Descomp.TPreCod", sCodigoPresupuesto) + "AND" + objSQL.TratarCadena("Descomp.CapCod", sCodigoCapitulo) + "AND" + objSQL.NoNuloNumerico("G12ProSu.Autoriza");

			// An item subcontracted to two providers therefore appears twice here.
			objBBDD.CargarDataTable(dtLecturaNoPedidoPrecio, sConsulta);

			return dtLecturaNoPedidoPrecio;
		}


		/// <summary>
		/// Concatenates the six item listings into the table returned by the first call. Rows are
		/// appended by position, so the six queries must keep the same nine columns in the same
		/// order. No key exists, so an item reported by two states appears twice.
		/// </summary>
		public static DataTable NecesidadesDeDescompuestosTodas(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			DataTable dtPrimera = new DataTable();
			DataTable dtSegunda = new DataTable();

			// The no-price table becomes the result, and its column types come from this first
			// query.
			dtPrimera = NecesidadesDeDescompuestosNoPedidoPrecio(sCodigoObra, sCodigoCapitulo, objBBDD);

			// dtSegunda is reused for each later state; only its rows are copied, never the table
			// itself.
			dtSegunda = NecesidadesDeDescompuestosPedidoPrecio(sCodigoObra, sCodigoCapitulo, objBBDD);

			foreach (DataRow drCopia in dtSegunda.Rows)
			{
				// Rows.Add with an ItemArray creates a new row in dtPrimera, leaving the source
				// row in its own table.
				dtPrimera.Rows.Add(drCopia.ItemArray);
			}

			// Answered items are appended after requested ones; the order of these blocks is the
			// order of rows in the result.
			dtSegunda = NecesidadesDeDescompuestosRecibidoPrecio(sCodigoObra, sCodigoCapitulo, objBBDD);

			foreach (DataRow drCopia in dtSegunda.Rows)
			{
				dtPrimera.Rows.Add(drCopia.ItemArray);
			}

			// Proposed items follow.
			dtSegunda = NecesidadesDeDescompuestosPropuestos(sCodigoObra, sCodigoCapitulo, objBBDD);

			foreach (DataRow drCopia in dtSegunda.Rows)
			{
				dtPrimera.Rows.Add(drCopia.ItemArray);
			}

			// Authorised items follow.
			dtSegunda = NecesidadesDeDescompuestosAutorizados(sCodigoObra, sCodigoCapitulo, objBBDD);

			foreach (DataRow drCopia in dtSegunda.Rows)
			{
				dtPrimera.Rows.Add(drCopia.ItemArray);
			}

			// Subcontracted items come last.
			dtSegunda = NecesidadesDeDescompuestosSubcontratados(sCodigoObra, sCodigoCapitulo, objBBDD);

			foreach (DataRow drCopia in dtSegunda.Rows)
			{
				dtPrimera.Rows.Add(drCopia.ItemArray);
			}

			// Returns the first table, now holding all six states' rows.
			return dtPrimera;
		}


		/// <summary>
		/// Lists the G12ProSu rows of a chapter whose FePetici falls on the calendar day of
		/// objDateTimePeticion, then fills three display columns in memory. The query returns empty
		/// placeholders for provider name, item description and type description, and the loop
		/// overwrites them row by row. CheckRegeneracion is the constant 1 on every row.
		/// </summary>
		public static DataTable DescompuestosPedidoPrecio(string sCodigoObra, string sCodigoCapitulo, DateTime objDateTimePeticion, BBDD objBBDD)
		{
			DataTable dtLectura = new DataTable();

			// The time of day is dropped so the range below starts at midnight. For a call at
			// 15:40 on day D, the range runs from D 00:00 to D+1 00:00. The upper end is
			// exclusive, so a request stamped exactly at midnight of D+1 is not returned.
			DateTime dtPeticion = new DateTime(objDateTimePeticion.Year, objDateTimePeticion.Month, objDateTimePeticion.Day);

			// No budget code is resolved here; the filter uses only obra, chapter and the request
			// date.
			SQL objSQL;
			objSQL = objBBDD.SQL;
			string sConsulta;

			// DISTINCT over the selected columns collapses rows that repeat the same provider,
			// item, type, Unidades, Aval and PreObser on that day.
			sConsulta = "SELECT DISTINCT 1 AS CheckRegeneracion, G12ProSu.PrRCod, '' AS NombreProveedor, G12ProSu.ParDesCod, '' AS DescripcionDescompuesto, G12ProSu.TipoSubc, '' AS DescripcionTipoSubc, Unidades, Aval, PreObser FROM G12ProSu WHERE" + objSQL.TratarCadena("G12ProSu.ObrCod", sCodigoObra) + "AND" + objSQL.TratarCadena("G12ProSu.CapCod", sCodigoCapitulo) + "AND G12ProSu.FePetici >= " + objSQL.TratarFecha(dtPeticion) + " AND G12ProSu.FePetici < " + objSQL.TratarFecha(dtPeticion.AddDays(1));

			// After loading, the placeholder columns exist and can take the strings written below.
			objBBDD.CargarDataTable(dtLectura, sConsulta);

			// One lookup per row for each display column, so a day with n rows makes 3n further
			// calls after the query.
			foreach (DataRow drFila in dtLectura.Rows)
			{
				// Convert.ToInt64 throws InvalidCastException if PrRCod comes back as DBNull, so
				// every selected row must have a provider code.
				drFila["NombreProveedor"] = RePro.NombreCompleto(Convert.ToInt64(drFila["PrRCod"]), objBBDD);

				// The description is looked up by obra and item code only; no budget code is
				// passed.
				drFila["DescripcionDescompuesto"] = Pardesco.Descripcion(sCodigoObra, Convert.ToString(drFila["ParDesCod"]), objBBDD);

				// TipoSubc is trimmed before conversion, so trailing padding in the stored value
				// does not affect the lookup. The text becomes a TipoUnitario and then its display
				// string.
				drFila["DescripcionTipoSubc"] = Enumerados.ToString(Enumerados.ToTipoUnitario(Convert.ToString(drFila["TipoSubc"]).Trim()));
			}

			// Returns the table with placeholders replaced.
			return dtLectura;
		}



	
		// OTRA CONSULTA MÁS COMPLEJA
		public static DataSet dsProveedoresYDescompuestosAutorizadosNoGeneradosSubcontrata(string sCodObra, Enumerados.EstadoSubcontrata EstadoSubcontrata, BBDD objBBDD)
		{

			// Loads three related tables for one obra: providers with totals, each provider's
			// chapters, and the item lines. All three draw on G12ProSu rows whose Autoriza equals
			// the integer GEnumerados gives for Booleano value 1, and whose G12Subco code, reached
			// through G12SubPr, passes NuloNumerico. The three reads run inside a transaction
			// opened here, and the DataSet is assembled after the commit.
			SQL objsql = objBBDD.SQL;
			DateTime dFechaPetici = System.DateTime.Today;
			string sCodigoPresupuesto;
			string strSelect;

			try
			{
				// Opened before the budget lookup and the three reads so they all run inside it;
				// the catch below rolls it back on any failure.
				objBBDD.beginTransaction();

				sCodigoPresupuesto = ObraPres.PresuProduccion(sCodObra, objBBDD);

				// Named tables, so the returned DataSet exposes them as Proveedores, Capitulos and
				// Descompuestos as well as by index 0 to 2.
				DataTable dtProveedores = new DataTable("Proveedores");

				// Total per provider is SUM(units × price) minus SUM(units × price × discount /
				// 100), with DECODE turning a null discount into 0. Example: 10 units at 20 with
				// discount 5 give 200 − 10 = 190. Bi reaches the same 190 another way: when the
				// discount is null, the whole discount product is null and DECODE makes it 0. Iva
				// applies IVASPOR / 100 to that base, so IVASPOR 21 adds 39.9. CheckSubcontratar
				// is the constant 0.
				strSelect = "SELECT DISTINCT RePro.PrRCod PrRCod, sum(TablaTemp.unidades * TablaTemp.importe) - sum(TablaTemp.unidades * TablaTemp.importe * decode(TablaTemp.descuento,null,0,TablaTemp.descuento)/100) as Total, 0 CheckSubcontratar " +
							",sum((TablaTemp.UNIDADES * TablaTemp.IMPORTE)- DECODE(TablaTemp.UNIDADES * TablaTemp.IMPORTE * (TablaTemp.DESCUENTO/100), NULL, 0, TablaTemp.UNIDADES * TablaTemp.IMPORTE * (TablaTemp.DESCUENTO/100) )) as Bi" +
							", sum((((TablaTemp.UNIDADES * TablaTemp.IMPORTE) - DECODE(TablaTemp.UNIDADES * TablaTemp.IMPORTE * (TablaTemp.DESCUENTO/100), NULL, 0, TablaTemp.UNIDADES * TablaTemp.IMPORTE * (TablaTemp.DESCUENTO/100) )) * (IVAS.IVASPOR/100)) ) as Iva " +

					" FROM " +
					" (SELECT G12ProSu.ObrCod ObrCod, G12Subpr.SubcoCod SubcoCod, G12ProSu.PrRCod PrRCod, G12ProSu.Autoriza Autoriza, g12prosu.unidades as Unidades, " +
							" g12prosu.importe as Importe, " +
							" g12prosu.descuento as Descuento, g12prosu.iva" +
							" FROM G12ProSu LEFT JOIN G12SubPr ON G12ProSu.ObrCod = G12SubPr.ObrCod AND G12ProSu.PrRCod = G12SubPr.PrRCod AND G12ProSu.CapCod = G12SubPr.CapCod AND G12ProSu.ParDesCod = G12SubPr.ParDesCod AND G12ProSu.TipoSubc = G12SubPr.TipoSubc WHERE " +
							objsql.TratarCadena("G12ProSu.ObrCod", sCodObra) + " AND " +
							objsql.TratarNumero("G12ProSu.Autoriza", GEnumerados.ToInt((GEnumerados.Booleano)1)) + ") TablaTemp" +
					" INNER JOIN Repro ON RePro.PrRCod = TablaTemp.PrRCod" +
					" LEFT JOIN G12Subco ON TablaTemp.SubcoCod = G12Subco.SubcoCod" +
					" INNER JOIN IVAS ON IVAS.IVASCOD = TablaTemp.IVA " +
					" WHERE " +
					objsql.NuloNumerico("G12Subco.SubcoCod") +
					" group by RePro.PrRCod ORDER BY RePro.PrRCod";

				// Grouping by PrRCod alone gives one row per provider, which the relation below
				// needs because it puts a unique constraint on PrRCod. The inner joins to RePro
				// and IVAS leave out lines whose provider or IVA code has no match.
				objBBDD.CargarDataTable(dtProveedores, strSelect);

				DataTable dtCapitulo = new DataTable("Capitulos");

				// Chapter totals per provider use the same discount formula without IVA. Unlike
				// the provider query, this one keeps only chapters of the budget, through
				// Capitulo.TPreCod.
				strSelect = "SELECT DISTINCT Capitulo.CapCod AS CapCod,Capitulo.CapDes AS CapDes,TablaTemp.PrRCod AS PrRCod, sum(TablaTemp.unidades * TablaTemp.importe) - sum(TablaTemp.unidades * TablaTemp.importe * decode(TablaTemp.descuento,null,0,TablaTemp.descuento)/100) as Importe" +
					" FROM " +
					" (SELECT G12ProSu.ObrCod AS ObrCod, G12Subpr.SubcoCod AS SubcoCod,G12ProSu.PrRCod AS PrRCod,G12ProSu.CapCod AS CapCod,G12ProSu.Autoriza AS Autoriza, " +
						" g12prosu.unidades as Unidades, " +
						" g12prosu.importe as Importe, " +
						" g12prosu.descuento as Descuento " +
					 " FROM G12ProSu LEFT JOIN G12SubPr ON G12ProSu.ObrCod=G12SubPr.ObrCod " +
					 " AND G12ProSu.PrRCod=G12SubPr.PrRCod AND G12ProSu.CapCod=G12SubPr.CapCod AND G12ProSu.ParDesCod=G12SubPr.ParDesCod AND G12ProSu.TipoSubc=G12SubPr.TipoSubc WHERE " +
					 objsql.TratarCadena("G12ProSu.ObrCod", sCodObra) + " AND " + objsql.TratarNumero("G12ProSu.Autoriza", GEnumerados.ToInt((GEnumerados.Booleano)1)) + " ) TablaTemp" +
					" INNER JOIN Capitulo ON Capitulo.ObrCod = TablaTemp.ObrCod AND Capitulo.CapCod=TablaTemp.CapCod" +
					" LEFT JOIN G12Subco ON TablaTemp.SubcoCod=G12Subco.SubcoCod" +
					" WHERE " + objsql.TratarCadena("Capitulo.TPreCod", sCodigoPresupuesto) + " AND " +
					objsql.NuloNumerico("G12Subco.SubcoCod") + "group by CAPITULO.capcod,Capitulo.CapDes, TablaTemp.PrRCod ORDER BY Capitulo.CapCod";

				// Grouped by chapter code, description and provider. The second relation needs
				// PrRCod and CapCod to be unique here, which holds as long as a chapter code has
				// one description within the budget.
				objBBDD.CargarDataTable(dtCapitulo, strSelect);

				DataTable dtDescompuesto = new DataTable("Descompuestos");

				// Item lines keep the raw Importe as Precio and compute Importe = Unidades ×
				// Precio × (1 − discount / 100). For example, 10 units at 20 with discount 5 give
				// 190, which matches the provider total for a single line. ParDesco is joined on
				// the budget code, so items outside it drop out.
				strSelect = "SELECT DISTINCT TablaTemp.PrRCod AS PrRCod,TablaTemp.CapCod AS CapCod,TablaTemp.ParDesCod AS ParDesCod,ParDesco.ParDesDes AS ParDesDes," +
					"TablaTemp.TipoSubc AS TipoSubc,TablaTemp.FePetici AS FePetici,TablaTemp.Unidades AS Unidades,TablaTemp.Importe AS Precio, TablaTemp.Descuento AS Descuento, TablaTemp.Unidades * (TablaTemp.Importe*(1-(decode(TablaTemp.Descuento,null,0,TablaTemp.Descuento)/100))) as Importe" +
					" FROM (SELECT G12ProSu.ObrCod AS ObrCod, G12ProSu.PrRCod AS PrRCod, G12ProSu.CapCod AS CapCod, G12ProSu.ParDesCod AS ParDesCod," +
					"G12ProSu.TipoSubc AS TipoSubc,G12ProSu.FePetici AS FePetici,G12ProSu.Importe AS Importe,G12ProSu.Unidades AS Unidades, G12ProSu.Descuento AS Descuento, G12Subpr.SubcoCod AS SubcoCod,G12ProSu.Autoriza AS Autoriza" +
					" FROM G12ProSu LEFT JOIN G12SubPr ON " +
					" G12ProSu.ObrCod=G12SubPr.ObrCod AND G12ProSu.PrRCod=G12SubPr.PrRCod AND G12ProSu.CapCod=G12SubPr.CapCod AND G12ProSu.ParDesCod=G12SubPr.ParDesCod AND G12ProSu.TipoSubc=G12SubPr.TipoSubc WHERE " +
					objsql.TratarCadena("G12ProSu.ObrCod", sCodObra) +
					" AND " + objsql.TratarNumero("G12ProSu.Autoriza", GEnumerados.ToInt((GEnumerados.Booleano)1)) +
					") TablaTemp INNER JOIN ParDesco ON ParDesco.ObrCod = TablaTemp.ObrCod AND " + objsql.TratarCadena("ParDesco.TPreCod", sCodigoPresupuesto) +
					" AND ParDesco.ParDesCod = TablaTemp.ParDesCod LEFT JOIN G12Subco ON TablaTemp.SubcoCod=G12Subco.SubcoCod WHERE" +
					objsql.NuloNumerico("G12Subco.SubcoCod") +
					"ORDER BY PrRCod,CapCod,ParDesCod,TipoSubc";

				// Lines are ordered by provider, chapter, item and type, the same columns that
				// form the key set below.
				objBBDD.CargarDataTable(dtDescompuesto, strSelect);

				// Commits once all three tables are loaded. Building the DataSet and its relations
				// afterwards runs outside the transaction but still inside the try.
				objBBDD.commitTransaction();

				// Tables are added in the order provider, chapter, item, which fixes their indexes
				// for callers.
				DataSet dsNecSub = new DataSet();
				dsNecSub.Tables.Add(dtProveedores);
				dsNecSub.Tables.Add(dtCapitulo);
				dsNecSub.Tables.Add(dtDescompuesto);

				DataColumn[] dcPrincipal = new DataColumn[4];
				dcPrincipal[0] = dtDescompuesto.Columns["PrRCod"];
				dcPrincipal[1] = dtDescompuesto.Columns["CapCod"];
				dcPrincipal[2] = dtDescompuesto.Columns["ParDesCod"];
				dcPrincipal[3] = dtDescompuesto.Columns["TipoSubc"];

				// Primary key on provider, chapter, item and type. Two loaded lines sharing these
				// four values, for example with different FePetici, make this assignment throw.
				dtDescompuesto.PrimaryKey = dcPrincipal;

				// Provider-to-chapter relation on PrRCod. It adds a unique constraint on
				// Proveedores.PrRCod and a foreign key, so every chapter row's PrRCod must appear
				// in Proveedores, or Add throws.
				dsNecSub.Relations.Add(dtProveedores.Columns["PrRCod"], dtCapitulo.Columns["PrRCod"]);

				DataColumn[] dcRelacion1 = new DataColumn[2];
				DataColumn[] dcRelacion2 = new DataColumn[2];

				dcRelacion1[0] = dtCapitulo.Columns["PrRCod"];
				dcRelacion1[1] = dtCapitulo.Columns["CapCod"];

				dcRelacion2[0] = dtDescompuesto.Columns["PrRCod"];
				dcRelacion2[1] = dtDescompuesto.Columns["CapCod"];

				// Chapter-to-item relation on (PrRCod, CapCod). Chapter rows must be unique on
				// that pair and every item line must have its chapter row, or Add throws.
				dsNecSub.Relations.Add(dcRelacion1, dcRelacion2);

				// The caller gets a three-level tree: provider, then its chapters, then its item
				// lines, navigable through the two relations.
				return dsNecSub;
			}
			catch (Exception Ex)
			{
				// Rolls back the transaction begun above before passing the exception on to the
				// caller.
				objBBDD.rollbackTransaction();
				throw Ex;
			}
		}


		#endregion
	}
}
