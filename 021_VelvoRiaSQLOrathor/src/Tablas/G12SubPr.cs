/*
 * Reads and writes the G12SubPr rows that tie a subcontract code to a work, supplier, chapter,
 * breakdown item and subcontract type. Every member is static and takes a BBDD object. The SQL
 * helper on that object turns each value into a predicate or literal, the statement text is built
 * by string concatenation, and it runs through the same object. Single-column getters look up one
 * field by SubcoCod, the Existe overloads count matching rows, and VincularASubcontrata inserts a
 * link. The DataSet and DataTable builders join G12SubPr with price, measurement, tax and history
 * tables to produce the Descompuestos, contract-total and Anulaciones result sets.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using System.Windows.Forms;
using VelvoRia.LogicaNegocio;
using static VelvoRia.LogicaNegocio.Enumerados;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Holds no state; each call builds its SQL only from its arguments and the helper of the BBDD
	/// passed in, so nothing carries over between calls.
	/// </summary>
	public class G12SubPr
	{
		/// <summary>
		/// Reads ObrCod for one subcontract code; the getters below have the same shape and differ
		/// only in the selected column and in whether ExecuteString or ExecuteInt64 reads the
		/// result.
		/// </summary>
		public static string CodigoObra( long iCodigoSubcontrata, BBDD objBBDD )
		{
			SQL objSQL = objBBDD.SQL;

			string sSQL = "SELECT ObrCod FROM G12SubPr WHERE" + objSQL.TratarNumero( "SubcoCod", iCodigoSubcontrata);
			return objBBDD.ExecuteString ( sSQL );
        }

		/// <summary>
		/// PrRCod is read as a 64-bit number, matching the long supplier code used by the Existe
		/// overloads and by the insert.
		/// </summary>
		public static long CodigoProveedor ( long iCodigoSubcontrata, BBDD objBBDD )
		{
			SQL objSQL = objBBDD.SQL;

			string sSQL = "SELECT PrRCod FROM G12SubPr WHERE" + objSQL.TratarNumero("SubcoCod", iCodigoSubcontrata);
			return objBBDD.ExecuteInt64 ( sSQL );
        }

		public static string CodigoCapitulo ( long iCodigoSubcontrata, BBDD objBBDD )
		{
			SQL objSQL = objBBDD.SQL;

			string sSQL = "SELECT CapCod FROM G12SubPr WHERE" + objSQL.TratarNumero("SubcoCod", iCodigoSubcontrata);
			return objBBDD.ExecuteString ( sSQL );
        }

		public static string CodigoDescompuesto ( long iCodigoSubcontrata, BBDD objBBDD )
		{

			SQL objSQL = objBBDD.SQL;

			string sSQL = "SELECT ParDesCod FROM G12SubPr WHERE" + objSQL.TratarNumero( "SubcoCod", iCodigoSubcontrata);
			return objBBDD.ExecuteString ( sSQL );
        }

		/// <summary>
		/// TipoSubc is stored as text; VincularASubcontrata writes it from TipoUnitario.ToString(),
		/// so rows inserted there hold an enum member name.
		/// </summary>
		public static string TipoSubcontrata ( long iCodigoSubcontrata, BBDD objBBDD )
		{

			SQL objSQL = objBBDD.SQL;

			string sSQL = "SELECT TipoSubc FROM G12SubPr WHERE" + objSQL.TratarNumero( "SubcoCod", iCodigoSubcontrata);
			return objBBDD.ExecuteString ( sSQL );
        }

		/// <summary>
		/// Each Existe overload returns true when COUNT(*) is above zero, so one matching row and
		/// many give the same answer; the overloads differ only in which columns are ANDed into the
		/// filter.
		/// </summary>
		public static bool Existe ( string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD )
		{
			SQL objSQL = objBBDD.SQL;

			string sSQL = "SELECT COUNT(*) FROM G12SubPr WHERE"
				+ objSQL.TratarCadena( "ObrCod", sCodigoObra ) + "AND"
				+ objSQL.TratarCadena( "CapCod", sCodigoCapitulo );

			return objBBDD.ExecuteInt64 ( sSQL ) > 0;
        }

		/// <summary>
		/// Narrows the work and chapter check to a single breakdown item within that chapter.
		/// </summary>
		public static bool Existe ( string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD )
		{
			SQL objSQL = objBBDD.SQL;

			string sSQL = "SELECT COUNT(*) FROM G12SubPr WHERE"
				+ objSQL.TratarCadena( "ObrCod", sCodigoObra ) + "AND"
				+ objSQL.TratarCadena( "CapCod", sCodigoCapitulo ) + "AND"
				+ objSQL.TratarCadena( "ParDesCod", sCodigoDescompuesto );

			return objBBDD.ExecuteInt64 ( sSQL ) > 0;
        }

        /// <summary>
        /// Takes the type as raw text rather than a TipoUnitario, so the caller must pass the same
        /// form stored in TipoSubc.
        /// </summary>
        public static bool Existe(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, string sCodigoTipo, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;

            string sSQL = "SELECT COUNT(*) FROM G12SubPr WHERE"
                + objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                + objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                + objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND"
                + objSQL.TratarCadena("TipoSubc", sCodigoTipo);

            return objBBDD.ExecuteInt64(sSQL) > 0;
        }

		/// <summary>
		/// Adds the supplier code, compared as a number through TratarNumero, to the work and
		/// chapter filter.
		/// </summary>
		public static bool Existe ( string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, BBDD objBBDD )
		{
			SQL objSQL = objBBDD.SQL;

			string sSQL = "SELECT COUNT(*) FROM G12SubPr WHERE"
				+ objSQL.TratarCadena( "ObrCod", sCodigoObra ) + "AND"
				+ objSQL.TratarNumero( "PrRCod", iCodigoProveedor ) + "AND"
				+ objSQL.TratarCadena( "CapCod", sCodigoCapitulo );

			return objBBDD.ExecuteInt64 ( sSQL ) > 0;
        }
      
        /// <summary>
        /// The type filter uses eTipoUnitario.ToString(), the enum member name, which is the form
        /// VincularASubcontrata writes into TipoSubc.
        /// </summary>
        public static bool Existe(string sCodigoObra, string sCodigoCapitulo, TipoUnitario eTipoUnitario, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;

            string sSQL = "SELECT COUNT(*) FROM G12SubPr WHERE"
                + objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                + objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                + objSQL.TratarCadena("TipoSubc", eTipoUnitario.ToString());
			
            return objBBDD.ExecuteInt64(sSQL) > 0;
        }

		/// <summary>
		/// Combines the supplier filter with the enum type filter over the same work and chapter.
		/// </summary>
		public static bool Existe ( string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, TipoUnitario eTipoUnitario, BBDD objBBDD )
		{
			SQL objSQL = objBBDD.SQL;

			string sSQL = "SELECT COUNT(*) FROM G12SubPr WHERE"
				+ objSQL.TratarCadena( "ObrCod", sCodigoObra ) + "AND"
				+ objSQL.TratarNumero( "PrRCod", iCodigoProveedor ) + "AND"
				+ objSQL.TratarCadena( "CapCod", sCodigoCapitulo ) + "AND"
				+ objSQL.TratarCadena( "TipoSubc", eTipoUnitario.ToString() );

			return  objBBDD.ExecuteInt64 ( sSQL ) > 0;
        }

		public static bool Existe ( string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD )
		{
			SQL objSQL = objBBDD.SQL;

			string sSQL = "SELECT COUNT(*) FROM G12SubPr WHERE"
				+ objSQL.TratarCadena( "ObrCod", sCodigoObra ) + "AND"
				+ objSQL.TratarNumero( "PrRCod", iCodigoProveedor ) + "AND"
				+ objSQL.TratarCadena( "CapCod", sCodigoCapitulo ) + "AND"
				+ objSQL.TratarCadena( "ParDesCod", sCodigoDescompuesto );

			return objBBDD.ExecuteInt64 ( sSQL ) > 0;
		}

		/// <summary>
		/// Column names are table-qualified because the join with G12SubCo brings a second SubCoCod
		/// column into scope.
		/// </summary>
		public static bool Existe ( string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD )
		{
			SQL objSQL = objBBDD.SQL;

            // NO es válida si está asociada a contratos ANULADOS, porque como yo lo interpreto EXISTE
            // si ya están asignados a un contrato. Y si está asociada a un contrato ANULADO, no existe
            // como tal el que está asignado a ese contrato.
		// a) = Modificado para que solo consulte los que no están anulados

			string sSQL = "SELECT COUNT(*) FROM G12SubPr INNER JOIN G12SubCo ON G12SubCo.SubCoCod = G12SubPr.SubCoCod WHERE"
				+ objSQL.TratarCadena( "G12SubPr.ObrCod", sCodigoObra ) + "AND"
				+ objSQL.TratarCadena( "G12SubPr.CapCod", sCodigoCapitulo ) + "AND"
				+ objSQL.TratarCadena( "G12SubPr.ParDesCod", sCodigoDescompuesto ) + "AND"
				+ objSQL.TratarCadena( "G12SubPr.TipoSubc", eTipoUnitario.ToString() ) + "AND G12SubCo.Estado <> 'Anulada'";
// fin a)		
			return objBBDD.ExecuteInt64 ( sSQL ) > 0;
		}

		/// <summary>
		/// Filters on every column VincularASubcontrata writes except SubcoCod, and has no join on
		/// G12SubCo, so cancelled contracts are counted here, unlike the overload above.
		/// </summary>
		public static bool Existe ( string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD ) {

			SQL objSQL = objBBDD.SQL;

			string sSQL = "SELECT COUNT(*) FROM G12SubPr WHERE"
				+ objSQL.TratarCadena( "ObrCod", sCodigoObra ) + "AND"
				+ objSQL.TratarCadena( "PrRCod", iCodigoProveedor ) + "AND"
				+ objSQL.TratarCadena( "CapCod", sCodigoCapitulo ) + "AND"
				+ objSQL.TratarCadena( "ParDesCod", sCodigoDescompuesto ) + "AND"
				+ objSQL.TratarCadena( "TipoSubc", eTipoUnitario.ToString() );

			return objBBDD.ExecuteInt64 ( sSQL ) > 0;
        }

		/// <summary>
		/// Inserts one link row; the column list and the VALUES list must stay in the same order.
		/// The statement runs on the object passed in, and the value from ExecuteNonQuery is
		/// returned unchanged.
		/// </summary>
		public static int VincularASubcontrata( long iCodSubcontrata, string sCodObra, long iCodProveedor, string sCodCapitulo, string sCodDescompuesto, TipoUnitario eTipoSubcontrata, BBDD objTransaccion) {
			SQL objSQL = objTransaccion.SQL;

			string sSQL = "INSERT INTO G12SubPr (SubcoCod,ObrCod,PrRCod,CapCod,ParDesCod,TipoSubc) VALUES (" +
				objSQL.TratarNumeroNonQuery( iCodSubcontrata ) + "," +
				objSQL.TratarCadena( sCodObra ) + "," +
				objSQL.TratarNumero ( iCodProveedor ) + "," +
				objSQL.TratarCadena ( sCodCapitulo ) + "," +
				objSQL.TratarCadena ( sCodDescompuesto ) + "," +
				objSQL.TratarCadena ( eTipoSubcontrata.ToString() ) + ")";

			return objTransaccion.ExecuteNonQuery ( sSQL );    
        }

        /// <summary>
        /// Builds one table named Descompuestos with a row per linked breakdown item for the
        /// subcontract, work and supplier. Each row carries the units measured at objFechaMed, the
        /// units already recorded in subcofal, and the price, discount and tax rate. The query
        /// shape depends on whether subcofal holds any history for this supplier and subcontract.
        /// </summary>
        public static DataSet dsDescompuestosSubcontratados(string sNroFac, long iCodSubcontrata, string sCodObra, long iCodProveedor, DateTime objFechaMed, DateTime objFechaFactura, BBDD objBBDD) {
			DataSet objDataSet = new DataSet();
            string sSQL;
            DataTable objDataTable = new DataTable("Descompuestos");

            // Counts the latest subcofal row of each supplier, subcontract, chapter, breakdown and
            // type group: the correlated subquery keeps only rows whose fsgfec equals that group's
            // maximum. A non-zero count selects the branch that subtracts earlier units.
            sSQL = "select count(*) from subcofal s2 where " + objBBDD.SQL.TratarNumero("s2.prrcod", iCodProveedor) + " and " + objBBDD.SQL.TratarNumero("s2.subcocod", iCodSubcontrata) + " and  s2.fsgfec = (select max(subcofal.fsgfec) from subcofal where subcofal.prrcod = s2.prrcod and subcofal.subcocod = s2.subcocod and subcofal.fscapcod = s2.fscapcod and subcofal.fspardescod = s2.fspardescod and subcofal.FSTIPOSUBC = s2.fstiposubc)";

            if (objBBDD.ExecuteInt64(sSQL) > 0)
            {
                // unidant is that latest-row set used as a derived table. UNIAFACTURAR is MEDMETER
                // minus the earlier units, with DECODE turning a null earlier count into 0; for
                // example, 12 measured and 7 recorded give 5. MONTOIVA multiplies MEDMETER, not
                // the difference, by price and rate/100, so 12 units at 10 with a rate of 21 give
                // 25.2. A missing IVAS row makes the rate 0. PresuProduccion is evaluated twice
                // while this string is built.
                sSQL = "select g12subpr.obrcod OBRCOD, g12subpr.prrcod PRRCOD, g12subpr.subcocod SUBCOCOD, g12subpr.CAPCOD CAPCOD, g12subpr.pardescod PARDESCOD, pardesco.PARDESDES DESCRIPCION, g12subpr.TIPOSUBC TIPOSUBC, MEDPRODU.MEDMETER UNIACTUAL, decode(unidant.fsgluni,null,0, unidant.fsgluni) UNIANTERIOR, MEDPRODU.MEDMETER - decode(unidant.fsgluni,null,0, unidant.fsgluni) UNIAFACTURAR, g12prosu.importe PRECIO, DECODE(g12prosu.DESCUENTO,NULL,0,g12prosu.DESCUENTO) DESCUENTO, G12PROSU.IVA IVA, MEDPRODU.MEDMETER * G12PROSU.IMPORTE * (DECODE(IVAS.IVASPOR,NULL,0,IVAS.IVASPOR)/100) MONTOIVA, 0 ANTICIPOBI, 0 ANTICIPOIVA from ( select s2.prrcod, s2.subcocod, s2.fscapcod, s2.fspardescod, s2.fstiposubc, s2.fsgluni from subcofal s2 where " + objBBDD.SQL.TratarNumero("s2.prrcod", iCodProveedor) + " and " + objBBDD.SQL.TratarNumero("s2.subcocod", iCodSubcontrata) + " and  s2.fsgfec = (select max(subcofal.fsgfec) from subcofal where subcofal.prrcod = s2.prrcod and subcofal.subcocod = s2.subcocod and subcofal.fscapcod = s2.fscapcod and subcofal.fspardescod = s2.fspardescod and subcofal.FSTIPOSUBC = s2.fstiposubc)) unidant, g12subpr left outer join pardesco on g12subpr.pardescod = pardesco.PARDESCOD and pardesco.obrcod = g12subpr.obrcod and " + objBBDD.SQL.TratarNumero("PARDESCO.TPRECOD", ObraPres.PresuProduccion(sCodObra, objBBDD)) + "left outer join medprodu on medprodu.obrcod = g12subpr.obrcod and medprodu.medcapcod = g12subpr.CAPCOD and medprodu.MEDDESCOD = g12subpr.PARDESCOD and " + objBBDD.SQL.TratarNumero("MEDPRODU.TPRECOD", ObraPres.PresuProduccion(sCodObra, objBBDD)) + " AND " + objBBDD.SQL.TratarFecha("MEDPRODU.MEDFECHA", objFechaMed) + "inner join g12prosu on g12prosu.CAPCOD=g12subpr.CAPCOD and g12prosu.PARDESCOD=g12subpr.PARDESCOD and g12prosu.OBRCOD=g12subpr.OBRCOD and g12prosu.PRRCOD=g12subpr.PRRCOD and g12prosu.TIPOSUBC=g12subpr.TIPOSUBC left outer join ivas on g12prosu.iva=ivas.ivascod WHERE ";

                // A zero subcontract code is matched with IS NULL instead of = 0, so rows not yet
                // bound to a subcontract are selected.
                if (iCodSubcontrata == 0)
                    sSQL = sSQL + "G12SUBPR.SUBCOCOD IS NULL AND ";
                else
                    sSQL = sSQL + objBBDD.SQL.TratarNumero("G12SUBPR.SUBCOCOD", iCodSubcontrata) + "AND";

                // The unidant equalities sit in WHERE, so in this branch only items that have a
                // latest subcofal row appear in the result.
                sSQL = sSQL + objBBDD.SQL.TratarCadena("G12SUBPR.OBRCOD", sCodObra) + " AND " + objBBDD.SQL.TratarNumero("G12SUBPR.PRRCOD", iCodProveedor) + " and unidant.prrcod = g12subpr.prrcod and unidant.subcocod = g12subpr.subcocod and g12subpr.capcod = unidant.fscapcod and g12subpr.pardescod = unidant.fspardescod and g12subpr.tiposubc = unidant.fstiposubc";
            }
            else
            {
                // With no history the earlier units are the constant 0, so UNIAFACTURAR equals
                // MEDMETER. The joins are otherwise as above: items without a description or
                // measurement are kept through the outer joins, while a G12PROSU price line is
                // required.
                sSQL = "select g12subpr.obrcod OBRCOD, g12subpr.prrcod PRRCOD, g12subpr.subcocod SUBCOCOD, g12subpr.CAPCOD CAPCOD, g12subpr.pardescod PARDESCOD, pardesco.PARDESDES DESCRIPCION, g12subpr.TIPOSUBC TIPOSUBC, MEDPRODU.MEDMETER UNIACTUAL, 0 UNIANTERIOR, MEDPRODU.MEDMETER UNIAFACTURAR, g12prosu.importe PRECIO, DECODE(g12prosu.DESCUENTO,NULL,0,g12prosu.DESCUENTO) DESCUENTO, G12PROSU.IVA IVA, MEDPRODU.MEDMETER * G12PROSU.IMPORTE * (DECODE(IVAS.IVASPOR,NULL,0,IVAS.IVASPOR)/100) MONTOIVA, 0 ANTICIPOBI, 0 ANTICIPOIVA from g12subpr left outer join pardesco on g12subpr.pardescod = pardesco.PARDESCOD and pardesco.obrcod = g12subpr.obrcod and " + objBBDD.SQL.TratarNumero("PARDESCO.TPRECOD", ObraPres.PresuProduccion(sCodObra, objBBDD)) + "left outer join medprodu on medprodu.obrcod = g12subpr.obrcod and medprodu.medcapcod = g12subpr.CAPCOD and medprodu.MEDDESCOD = g12subpr.PARDESCOD and " + objBBDD.SQL.TratarNumero("MEDPRODU.TPRECOD", ObraPres.PresuProduccion(sCodObra, objBBDD)) + " AND " + objBBDD.SQL.TratarFecha("MEDPRODU.MEDFECHA", objFechaMed) + "inner join g12prosu on g12prosu.CAPCOD=g12subpr.CAPCOD and g12prosu.PARDESCOD=g12subpr.PARDESCOD and g12prosu.OBRCOD=g12subpr.OBRCOD and g12prosu.PRRCOD=g12subpr.PRRCOD and g12prosu.TIPOSUBC=g12subpr.TIPOSUBC left outer join ivas on g12prosu.iva=ivas.ivascod WHERE ";

                if (iCodSubcontrata == 0)
                    sSQL = sSQL + "G12SUBPR.SUBCOCOD IS NULL AND ";
                else
                    sSQL = sSQL + objBBDD.SQL.TratarNumero("G12SUBPR.SUBCOCOD", iCodSubcontrata) + "AND";

                sSQL = sSQL + objBBDD.SQL.TratarCadena("G12SUBPR.OBRCOD", sCodObra) + " AND " + objBBDD.SQL.TratarNumero("G12SUBPR.PRRCOD", iCodProveedor);
            }



            // CargarDataTable fills the named table, which is then wrapped in a new DataSet so
            // callers find it under the name Descompuestos.
            objBBDD.CargarDataTable(objDataTable, sSQL);
			objDataSet.Tables.Add ( objDataTable );
			return objDataSet;
		}

		/// <summary>
		/// Has the same two-branch structure as dsDescompuestosSubcontratados but does not join
		/// MEDPRODU. UNIACTUAL, UNIAFACTURAR, DESCUENTO and MONTOIVA are returned as constant 0, so
		/// earlier units and price are the only figures the rows carry.
		/// </summary>
		public static DataSet dsDescompuestosSubcontratadosSinMedicion( long iCodSubcontrata, string sCodObra, long iCodProveedor, DateTime objFechaMed, DateTime objFechaFactura, BBDD objBBDD) {
			DataSet objDataSet = new DataSet();
            string sSQL;
            DataTable objDataTable = new DataTable("Descompuestos");

            sSQL = "select count(*) from subcofal s2 where " + objBBDD.SQL.TratarNumero("s2.prrcod", iCodProveedor) + " and " + objBBDD.SQL.TratarNumero("s2.subcocod", iCodSubcontrata) + " and  s2.fsgfec = (select max(subcofal.fsgfec) from subcofal where subcofal.prrcod = s2.prrcod and subcofal.subcocod = s2.subcocod and subcofal.fscapcod = s2.fscapcod and subcofal.fspardescod = s2.fspardescod and subcofal.FSTIPOSUBC = s2.fstiposubc)";

            if (objBBDD.ExecuteInt64(sSQL) > 0)
            {
                sSQL = "select g12subpr.obrcod OBRCOD, g12subpr.prrcod PRRCOD, g12subpr.subcocod SUBCOCOD, g12subpr.CAPCOD CAPCOD, g12subpr.pardescod PARDESCOD, pardesco.PARDESDES DESCRIPCION, g12subpr.TIPOSUBC TIPOSUBC, 0 UNIACTUAL, decode(unidant.fsgluni,null,0, unidant.fsgluni) UNIANTERIOR, 0 UNIAFACTURAR, g12prosu.importe PRECIO, 0 DESCUENTO, G12PROSU.IVA IVA, 0 MONTOIVA, 0 ANTICIPOBI, 0 ANTICIPOIVA from ( select s2.prrcod, s2.subcocod, s2.fscapcod, s2.fspardescod, s2.fstiposubc, s2.fsgluni from subcofal s2 where " + objBBDD.SQL.TratarNumero("s2.prrcod", iCodProveedor) + " and " + objBBDD.SQL.TratarNumero("s2.subcocod", iCodSubcontrata) + " and  s2.fsgfec = (select max(subcofal.fsgfec) from subcofal where subcofal.prrcod = s2.prrcod and subcofal.subcocod = s2.subcocod and subcofal.fscapcod = s2.fscapcod and subcofal.fspardescod = s2.fspardescod and subcofal.FSTIPOSUBC = s2.fstiposubc)) unidant, g12subpr left outer join pardesco on g12subpr.pardescod = pardesco.PARDESCOD and pardesco.obrcod = g12subpr.obrcod and " + objBBDD.SQL.TratarNumero("PARDESCO.TPRECOD", ObraPres.PresuProduccion(sCodObra, objBBDD)) + "inner join g12prosu on g12prosu.CAPCOD=g12subpr.CAPCOD and g12prosu.PARDESCOD=g12subpr.PARDESCOD and g12prosu.OBRCOD=g12subpr.OBRCOD and g12prosu.PRRCOD=g12subpr.PRRCOD and g12prosu.TIPOSUBC=g12subpr.TIPOSUBC left outer join ivas on g12prosu.iva=ivas.ivascod WHERE ";

                if (iCodSubcontrata == 0)
                    sSQL = sSQL + "G12SUBPR.SUBCOCOD IS NULL AND ";
                else
                    sSQL = sSQL + objBBDD.SQL.TratarNumero("G12SUBPR.SUBCOCOD", iCodSubcontrata) + "AND";

                sSQL = sSQL + objBBDD.SQL.TratarCadena("G12SUBPR.OBRCOD", sCodObra) + " AND " + objBBDD.SQL.TratarNumero("G12SUBPR.PRRCOD", iCodProveedor) + " and unidant.prrcod = g12subpr.prrcod and unidant.subcocod = g12subpr.subcocod and g12subpr.capcod = unidant.fscapcod and g12subpr.pardescod = unidant.fspardescod and g12subpr.tiposubc = unidant.fstiposubc";
            }
            else
            {
                // In this branch PARDESCO and IVAS are inner joins, unlike the history branch
                // where PARDESCO is an outer join. Items with no description row for the
                // production budget, or with no matching IVAS code, are therefore left out.
                // G12PROSU is filtered by the given work and supplier values rather than joined on
                // those columns.
                sSQL = "SELECT G12SUBPR.OBRCOD OBRCOD, G12SUBPR.PRRCOD PRRCOD, G12SUBPR.SUBCOCOD SUBCOCOD, G12SUBPR.CAPCOD CAPCOD, G12SUBPR.PARDESCOD PARDESCOD, PARDESCO.PARDESDES DESCRIPCION, G12SUBPR.TIPOSUBC TIPOSUBC, 0 UNIACTUAL, 0 UNIANTERIOR, 0 UNIAFACTURAR, G12PROSU.IMPORTE PRECIO, 0 DESCUENTO, G12PROSU.IVA IVA, 0 MONTOIVA, 0 ANTICIPOBI, 0 ANTICIPOIVA FROM G12SUBPR INNER JOIN PARDESCO ON (G12SUBPR.PARDESCOD=PARDESCO.PARDESCOD) AND " + objBBDD.SQL.TratarCadena("PARDESCO.OBRCOD", sCodObra) + " AND " + objBBDD.SQL.TratarNumero("PARDESCO.TPRECOD", ObraPres.PresuProduccion(sCodObra, objBBDD)) + "INNER JOIN G12PROSU ON " + objBBDD.SQL.TratarCadena("G12PROSU.OBRCOD", sCodObra) + " AND " + objBBDD.SQL.TratarNumero("G12PROSU.PRRCOD", iCodProveedor) + "                    AND (G12PROSU.CAPCOD = G12SUBPR.CAPCOD)                     AND (G12PROSU.PARDESCOD = G12SUBPR.PARDESCOD)                     AND (G12PROSU.TIPOSUBC = G12SUBPR.TIPOSUBC) INNER JOIN IVAS ON (IVAS.IVASCOD = G12PROSU.IVA) WHERE ";

                if (iCodSubcontrata == 0)
                    sSQL = sSQL + "G12SUBPR.SUBCOCOD IS NULL AND ";
                else
                    sSQL = sSQL + objBBDD.SQL.TratarNumero("G12SUBPR.SUBCOCOD", iCodSubcontrata) + "AND";

                sSQL = sSQL + objBBDD.SQL.TratarCadena("G12SUBPR.OBRCOD", sCodObra) + " AND " + objBBDD.SQL.TratarNumero("G12SUBPR.PRRCOD", iCodProveedor);
            }

            objBBDD.CargarDataTable(objDataTable, sSQL);
			objDataSet.Tables.Add ( objDataTable );
			return objDataSet;
		}

		/// <summary>
		/// Returns one row of three totals for the contract lines of a subcontract, work and
		/// supplier. BI is units times price minus the discount amount, DESCUENTO is that amount
		/// alone, and IVA is BI times rate/100. For 10 units at 5 with a discount of 20 and a rate
		/// of 21: gross 50, discount 10, BI 40, IVA 8.4.
		/// </summary>
		public static DataTable dtImportesContrato( long iCodSub, string sCodObra, long iCodProv, BBDD objBBDD) {

			DataTable objDatatable = new DataTable();

			string sSQL;

			// DECODE replaces a null discount amount, which comes from a null DESCUENTO, with 0,
			// so BI stays units times price instead of becoming null.
			sSQL = "SELECT SUM((G12PROSU.UNIDADES * G12PROSU.IMPORTE)" +
				"- DECODE(G12PROSU.UNIDADES * G12PROSU.IMPORTE * (G12PROSU.DESCUENTO/100), NULL, 0, G12PROSU.UNIDADES * G12PROSU.IMPORTE * (G12PROSU.DESCUENTO/100) )) as BI" +
				", SUM(DECODE(G12PROSU.UNIDADES * G12PROSU.IMPORTE * (G12PROSU.DESCUENTO/100), NULL, 0, G12PROSU.UNIDADES * G12PROSU.IMPORTE * (G12PROSU.DESCUENTO/100) )) as DESCUENTO" +
				", SUM( (((G12PROSU.UNIDADES * G12PROSU.IMPORTE) - DECODE(G12PROSU.UNIDADES * G12PROSU.IMPORTE * (G12PROSU.DESCUENTO/100), NULL, 0, G12PROSU.UNIDADES * G12PROSU.IMPORTE * (G12PROSU.DESCUENTO/100) )) * (IVAS.IVASPOR/100)) ) as IVA";

			// The five-column join keeps each G12PROSU price line paired with its own G12SubPr
			// link, and the inner join on IVAS drops lines whose IVA code has no rate. With no
			// matching lines the aggregates return a single row of nulls.
			sSQL = sSQL + " FROM G12PROSU INNER JOIN G12SUBPR ON G12PROSU.OBRCOD = G12SUBPR.OBRCOD AND G12PROSU.PRRCOD = G12SUBPR.PRRCOD" +
				" AND G12PROSU.CAPCOD = G12SUBPR.CAPCOD AND G12PROSU.PARDESCOD = G12SUBPR.PARDESCOD AND G12PROSU.TIPOSUBC = G12SUBPR.TIPOSUBC" +
				" INNER JOIN IVAS ON IVAS.IVASCOD = G12PROSU.IVA";

			sSQL = sSQL + " WHERE " + objBBDD.SQL.TratarNumero ( "G12SUBPR.SUBCOCOD", iCodSub ) + " AND " + objBBDD.SQL.TratarNumero ( "G12SUBPR.PRRCOD", iCodProv ) +
				" AND " + objBBDD.SQL.TratarCadena ( "G12SUBPR.OBRCOD", sCodObra );

			objBBDD.CargarDataTable ( objDatatable, sSQL );

			return objDatatable;

		}

		/// <summary>
		/// Builds the Anulaciones table with one row per linked item. Each row holds the contracted
		/// units, the units measured at the latest measurement date, the pending units, and base
		/// and tax amounts both for the original contract and for what has been produced.
		/// </summary>
		public static DataSet dsDatosAnulacion( long iCodSub, string sCodObra, long iCodProv, BBDD objBBDD) {
			
			DateTime objFechaMed;

			// The measurement date is the last one MedProdu reports up to the current time. The
			// MEDPRODU join uses that exact date, so items with no measurement on it get 0 units
			// through DECODE.
			objFechaMed = MedProdu.FechaUltima( sCodObra, DateTime.Now, objBBDD );

			DataSet objDataSet = new DataSet();
			string sSQL;
			DataTable objDataTable = new DataTable ( "Anulaciones" );


			// Example with 10 units, price 5, discount 20, rate 21 and 4 measured: PEND_CONSTRUIR
			// 6, BI_ORIGINAL 50 with no discount taken off, IVA_ORIGINAL (50 − 10) × 0.21 = 8.4,
			// BI_PRODUCIDO 20 − 4 = 16, IVA_PRODUCIDO 3.36. CHECKANULAR starts at 0 on every row,
			// and DISTINCT removes duplicate rows the joins may produce.
			sSQL = "SELECT DISTINCT G12SUBPR.OBRCOD OBRCOD, G12SUBPR.PRRCOD PRRCOD, G12SUBPR.SUBCOCOD SUBCOCOD, G12SUBPR.CAPCOD CAPCOD, G12SUBPR.PARDESCOD PARDESCOD, G12SUBPR.TIPOSUBC TIPOSUBC, DECODE(G12PROSU.UNIDADES,NULL,0,G12PROSU.UNIDADES) UNIDADES, DECODE(MEDPRODU.MEDMETER,NULL,0,MEDPRODU.MEDMETER) UNID_CONSTRUIDAS, DECODE(G12PROSU.UNIDADES,NULL,0,G12PROSU.UNIDADES) - DECODE(MEDPRODU.MEDMETER,NULL,0,MEDPRODU.MEDMETER) PEND_CONSTRUIR, DECODE(G12PROSU.UNIDADES,NULL,0,G12PROSU.UNIDADES) *  DECODE(G12PROSU.IMPORTE,NULL,0,G12PROSU.IMPORTE) BI_ORIGINAL, ((DECODE(G12PROSU.UNIDADES,NULL,0,G12PROSU.UNIDADES) * DECODE(G12PROSU.IMPORTE,NULL,0,G12PROSU.IMPORTE)) - ((DECODE(G12PROSU.UNIDADES,NULL,0,G12PROSU.UNIDADES) * DECODE(G12PROSU.IMPORTE,NULL,0,G12PROSU.IMPORTE)) * (DECODE(G12PROSU.DESCUENTO, NULL,0,G12PROSU.DESCUENTO)/100))) * ((IVAS.IVASPOR)/100) IVA_ORIGINAL, (DECODE(MEDPRODU.MEDMETER,NULL,0,MEDPRODU.MEDMETER) * DECODE(G12PROSU.IMPORTE,NULL,0,G12PROSU.IMPORTE)) - ((DECODE(MEDPRODU.MEDMETER,NULL,0,MEDPRODU.MEDMETER) * DECODE(G12PROSU.IMPORTE,NULL,0,G12PROSU.IMPORTE)) * (DECODE(G12PROSU.DESCUENTO, NULL,0,G12PROSU.DESCUENTO)/100)) BI_PRODUCIDO, ((DECODE(MEDPRODU.MEDMETER,NULL,0,MEDPRODU.MEDMETER) * DECODE(G12PROSU.IMPORTE,NULL,0,G12PROSU.IMPORTE)) - ((DECODE(MEDPRODU.MEDMETER,NULL,0,MEDPRODU.MEDMETER) * DECODE(G12PROSU.IMPORTE,NULL,0,G12PROSU.IMPORTE)) * (DECODE(G12PROSU.DESCUENTO, NULL,0,G12PROSU.DESCUENTO)/100))) * ((IVAS.IVASPOR)/100) IVA_PRODUCIDO, 0 AS CHECKANULAR FROM G12SUBPR INNER JOIN G12PROSU ON " +
				" G12PROSU.OBRCOD = G12SUBPR.OBRCOD AND G12PROSU.PRRCOD = G12SUBPR.PRRCOD AND G12PROSU.CAPCOD = G12SUBPR.CAPCOD AND G12PROSU.PARDESCOD = G12SUBPR.PARDESCOD AND G12PROSU.TIPOSUBC = G12SUBPR.TIPOSUBC LEFT OUTER JOIN MEDPRODU ON " +
				" MEDPRODU.OBRCOD = G12PROSU.OBRCOD  AND " + objBBDD.SQL.TratarNumero ( "MEDPRODU.TPRECOD", ObraPres.PresuProduccion( sCodObra, objBBDD )) +
				" AND " + objBBDD.SQL.TratarFecha ( "MEDPRODU.MEDFECHA", objFechaMed ) +
				"AND MEDPRODU.MEDCAPCOD = G12PROSU.CAPCOD AND MEDPRODU.MEDDESCOD = G12PROSU.PARDESCOD INNER JOIN IVAS ON (IVAS.IVASCOD = G12PROSU.IVA) WHERE " + 
				objBBDD.SQL.TratarNumero( "G12SUBPR.SUBCOCOD", iCodSub ) + " AND " + objBBDD.SQL.TratarNumero( "G12SUBPR.PRRCOD", iCodProv ) + " AND " +  
				objBBDD.SQL.TratarCadena( "G12SUBPR.OBRCOD", sCodObra );

			objBBDD.CargarDataTable ( objDataTable, sSQL );
			objDataSet.Tables.Add ( objDataTable);

			return objDataSet;
		}
	}
}
