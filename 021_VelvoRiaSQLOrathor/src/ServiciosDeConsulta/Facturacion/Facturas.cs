/*
 * Builds the data for reports on issued invoices by composing SQL text and loading the results
 * into ADO.NET tables. Each Emitidas variant writes the same extra conditions twice, once for the
 * header query and once for the detail query, and passes both to CargarDSEmitidas.
 * CargarDSEmitidas picks the header view from bContabilizacion, fills the "Facturas" and "Lineas"
 * tables, and then calls CrearRelacionesDSEmitidas. That method links the two tables, works out
 * the amounts, looks up representative names and appends a TOTALES row. EmitidasNuevo is a
 * separate path: one query on vl_Facturas_Emitidas with optional filters, returned as a single
 * table with a running Id.
 */
using System;
using System.Data;
using Zalvovex;
using VelvoRia;
using VelvoRia.SQLRenrerix;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.Facturacion {
	/// <history>
	/// Revisión           SIS0020199        12/03/2007
	/// </history>
	public class Facturas {

        #region Métodos Estáticos

		
		//***************		EMITIDAS		***********************
	
		public static DataSet Emitidas( DateTime dDesde, DateTime dHasta,
			string sCodigoEmpresa, string sCodigoCliente, bool bContabilizacion, BBDD objBBDD )    {
			
			// Both filter fragments are empty, so only the date range, the company and the
			// optional client limit the result.
			return CargarDSEmitidas( dDesde, dHasta,
			sCodigoEmpresa, sCodigoCliente,bContabilizacion,
			"", "",
			objBBDD );
		}

		// Carga de Facturas Emitidas en el DataSet de CrystalReport de Promociones
		public static DataSet EmitidasPromocion( DateTime dDesde, DateTime dHasta,
			string sCodigoEmpresa, string sCodigoCliente, bool bContabilizacion,
			string sCodigoPromocion, string sCodigoPresupuesto, string sCodigoPartida, string sAlquileresVenta,
			BBDD objBBDD )     {
			
			// Header and detail fragments get identical conditions because both queries alias the
			// header view as Vista. Each fragment starts with " AND " because CargarDSEmitidas
			// appends it after an existing WHERE clause.
			string sFiltrosSQLCabecera = "";
			string sFiltrosSQLDetalle = "";
						
			// Codes are compared with LIKE, so a caller can pass "%" to accept any value. The
			// column goes through TRIM and objBBDD.SQL.Mayusculas, while the parameter is only
			// quoted with its single quotes doubled.
			sFiltrosSQLCabecera = sFiltrosSQLCabecera +
				" AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.PromFIm") + ") like '" + EscaparCadena(sCodigoPromocion) + "' ";
			sFiltrosSQLDetalle = sFiltrosSQLDetalle +
				" AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.PromFIm") + ") like '" + EscaparCadena(sCodigoPromocion) + "' ";
			
			sFiltrosSQLCabecera = sFiltrosSQLCabecera +
				" AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.PresuFIm") + ") like '" + EscaparCadena(sCodigoPresupuesto) + "' ";
			sFiltrosSQLDetalle = sFiltrosSQLDetalle +
				" AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.PresuFIm") + ") like '" + EscaparCadena(sCodigoPresupuesto) + "' ";
			
			sFiltrosSQLCabecera = sFiltrosSQLCabecera +
				" AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.ParFIm") + ") like '" + EscaparCadena(sCodigoPartida) + "' ";
			sFiltrosSQLDetalle = sFiltrosSQLDetalle +
				" AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.ParFIm") + ") like '" + EscaparCadena(sCodigoPartida) + "' ";
			
			// "%", "T" or "t" means no rent/sale condition is added. Any other value adds a TipFIm
			// comparison against 'A' to both fragments.
			if( sAlquileresVenta != "%" && sAlquileresVenta.ToUpper() != "T" )     {

                // The check for "A" is case-sensitive, unlike the "T" check above. "A" yields
                // TipFIm = 'A', while "V" or "a" yields TipFIm <> 'A'.
                string sOperador = " <> ";
				if( sAlquileresVenta == "A" ) {
					sOperador = " = ";
				}
				sFiltrosSQLCabecera = sFiltrosSQLCabecera +
					" AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.TipFIm") + ") " + sOperador + " 'A'";
				sFiltrosSQLDetalle = sFiltrosSQLDetalle +
					" AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.TipFIm") + ") " + sOperador + " 'A'";
			}
			
			return CargarDSEmitidas( dDesde, dHasta,
				sCodigoEmpresa, sCodigoCliente, bContabilizacion,
				sFiltrosSQLCabecera, sFiltrosSQLDetalle,
				objBBDD );
		}
		
		// Carga de Facturas Emitidas en el DataSet de CrystalReport de Inmovilizado
		public static DataSet EmitidasInmovilizado( DateTime dDesde, DateTime dHasta,
			string sCodigoEmpresa, string sCodigoCliente, bool bContabilizacion,
			BBDD objBBDD )     {
			
			// An exact equality on the trimmed TipFIm value 'I' rather than LIKE, so no wildcard
			// applies.
			string sFiltrosSQLCabecera = " AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.TipFIm") + ") = 'I'";
			string sFiltrosSQLDetalle = " AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.TipFIm") + ") = 'I'";
			
			return CargarDSEmitidas( dDesde, dHasta,
				sCodigoEmpresa, sCodigoCliente,bContabilizacion,
				sFiltrosSQLCabecera, sFiltrosSQLDetalle,
				objBBDD );
		}
		
		// Carga de Facturas Emitidas en el DataSet de CrystalReport de Centros de Costos
		public static DataSet EmitidasCentroCostos( DateTime dDesde, DateTime dHasta,
			string sCodigoEmpresa, string sCodigoCliente, bool bContabilizacion,
			string sCodigoNivel1, string sCodigoNivel2,
			string sCodigoNivel3, string sCodigoNivel4,
			BBDD objBBDD )     {
				
			// The four cost-centre levels are each added with LIKE, so passing "%" for a level
			// leaves that level unrestricted. Each fragment begins with a space, so the pieces
			// join correctly without trailing spaces.
			string sFiltrosSQLCabecera = "";
			string sFiltrosSQLDetalle = "";
						
			sFiltrosSQLCabecera = sFiltrosSQLCabecera +
				" AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.IAD1FIm") + ") like '" + EscaparCadena(sCodigoNivel1) + "'";
			sFiltrosSQLDetalle = sFiltrosSQLDetalle +
				" AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.IAD1FIm") + ") like '" + EscaparCadena(sCodigoNivel1) + "'";
			
			sFiltrosSQLCabecera = sFiltrosSQLCabecera +
				" AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.IAD2FIm") + ") like '" + EscaparCadena(sCodigoNivel2) + "'";
			sFiltrosSQLDetalle = sFiltrosSQLDetalle +
				" AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.IAD2FIm") + ") like '" + EscaparCadena(sCodigoNivel2) + "'";
			
			sFiltrosSQLCabecera = sFiltrosSQLCabecera +
				" AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.IAD3FIm") + ") like '" + EscaparCadena(sCodigoNivel3) + "'";
			sFiltrosSQLDetalle = sFiltrosSQLDetalle +
				" AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.IAD3FIm") + ") like '" + EscaparCadena(sCodigoNivel3) + "'";
			
			sFiltrosSQLCabecera = sFiltrosSQLCabecera +
				" AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.IAD4FIm") + ") like '" + EscaparCadena(sCodigoNivel4) + "'";
			sFiltrosSQLDetalle  = sFiltrosSQLDetalle +
				" AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.IAD4FIm") + ") like '" + EscaparCadena(sCodigoNivel4) + "'";
			
			return CargarDSEmitidas( dDesde, dHasta,
				sCodigoEmpresa, sCodigoCliente,bContabilizacion,
				sFiltrosSQLCabecera, sFiltrosSQLDetalle,
				objBBDD );
		}
	
		// Carga de Facturas Emitidas en el DataSet de CrystalReport de Obras
		public static DataSet EmitidasObra( DateTime dDesde, DateTime dHasta,
			string sCodigoEmpresa, string sCodigoCliente, bool bContabilizacion,
			string sCodigoObra,
			BBDD objBBDD )     {
				
			string sFiltrosSQLCabecera, sFiltrosSQLDetalle;
			
			// A single LIKE condition on SerFIm; "%" selects every value.
			sFiltrosSQLCabecera = " AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.SerFIm") + ") like '" + EscaparCadena(sCodigoObra) + "'";
			sFiltrosSQLDetalle = " AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.SerFIm") + ") like '" + EscaparCadena(sCodigoObra) + "'";
			
			return CargarDSEmitidas( dDesde, dHasta,
				sCodigoEmpresa, sCodigoCliente,bContabilizacion,
				sFiltrosSQLCabecera, sFiltrosSQLDetalle,
				objBBDD );
		}
		
		// Carga de Facturas Emitidas en el DataSet de CrystalReport de Gestión de Alquileres
		public static DataSet EmitidasGestion( DateTime dDesde, DateTime dHasta,
			string sCodigoEmpresa, string sCodigoCliente, bool bContabilizacion,
			BBDD objBBDD )     {
			
			// The same fixed-type pattern as EmitidasInmovilizado, with the value 'G'.
			string sFiltrosSQLCabecera = " AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.TipFIm") + ") = 'G'";
			string sFiltrosSQLDetalle = " AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.TipFIm") + ") = 'G'";
			
			return CargarDSEmitidas( dDesde, dHasta,
				sCodigoEmpresa, sCodigoCliente,bContabilizacion,
				sFiltrosSQLCabecera, sFiltrosSQLDetalle,
				objBBDD );
		}
		
		// Carga de Facturas Emitidas en el DataSet de CrystalReport de Facturación Manual
		public static DataSet EmitidasManuales( DateTime dDesde, DateTime dHasta,
			string sCodigoEmpresa, string sCodigoCliente, bool bContabilizacion,
			BBDD objBBDD )     {
			
			// The same fixed-type pattern, with the value 'M'.
			string sFiltrosSQLCabecera = " AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.TipFIm") + ") = 'M'";
			string sFiltrosSQLDetalle = " AND TRIM(" + objBBDD.SQL.Mayusculas("Vista.TipFIm") + ") = 'M'";
			
			return CargarDSEmitidas( dDesde, dHasta,
			   sCodigoEmpresa, sCodigoCliente,bContabilizacion,
			   sFiltrosSQLCabecera, sFiltrosSQLDetalle,
			   objBBDD );
		}
		
		// Carga de Facturas Emitidas en los DataSet de CrystalReports
		private static DataSet CargarDSEmitidas( DateTime dDesde, DateTime dHasta,
			string sCodigoEmpresa, string sCodigoCliente, bool bContabilizacion,
			string sFiltrosSQLCabecera, string sFiltrosSQLDetalle,
			BBDD objBBDD )
		{
			// The table names "Facturas" and "Lineas" are how CrearRelacionesDSEmitidas finds the
			// tables, so renaming them here breaks that method.
			DataSet objDataSetFacturasEmitidas = new DataSet("Emitidas");
			DataTable objDataTableFacturas = new DataTable("Facturas");
			DataTable objDataTableLineas = new DataTable("Lineas");
			
			objDataSetFacturasEmitidas.Tables.Add(objDataTableFacturas);
			objDataSetFacturasEmitidas.Tables.Add(objDataTableLineas);
			
			string sTablaSQLCabecera;
			// Both views are selected with the same column list and the same Vista alias.
			// Whichever one is chosen must therefore expose every column named below.
			if( bContabilizacion ) {
				sTablaSQLCabecera = "CabeceraContabilizacion";
			}
			else {
				sTablaSQLCabecera = "CabeceraDevengo";
			}
			
			// NombreRepresentante is selected as an empty literal only so that the column exists
			// in the loaded table. CrearRelacionesDSEmitidas overwrites it row by row.
			string sCamposSQLCabecera = "SELECT EmIBCod, SerFIm, NroFIm, CliFIm, Nombre, '' AS NombreRepresentante, Fecha, NumeroFactura, BasIim, SubvFIm, PRetFIm, ImPIIm, AstFIm, RetePor ";
			// BETWEEN includes both dates. The company is matched with LIKE, so "%" returns every
			// company.
			string sFiltrosSQLMaestro = "FROM "+sTablaSQLCabecera+" Vista "+
				"WHERE Fecha BETWEEN "+objBBDD.SQL.TratarFecha(dDesde)+" AND "+objBBDD.SQL.TratarFecha(dHasta)+
				" AND TRIM("+objBBDD.SQL.Mayusculas("Vista.EmIBCod")+") like '"+EscaparCadena(sCodigoEmpresa)+"' ";
			
			string sCamposSQLDetalle = "SELECT "+
			"TRIM(ImFra1.EmIBCod) as EmIBCod, TRIM(ImFra1.SerFIm) as SerFIm, ImFra1.NroFIm, "+
			"ImFra1.NlinFIm, ImFra1.ICliFIm, ImFra1.ConFIm, ImFra1.CanFIm, ImFra1.PreFIm ";
			// The detail query repeats the date and company conditions on Vista and joins ImFra1
			// on the three key columns. As a result it only returns lines of invoices the header
			// query can also return.
			string sFiltrosSQLDetalle1 = "FROM "+sTablaSQLCabecera+" Vista, ImFra1 "+
				"WHERE Vista.EmIBCod = TRIM(ImFra1.EmIBCod) "+
				" AND Vista.SerFIm = TRIM(ImFra1.SerFIm) "+
				" AND Vista.NroFIm = ImFra1.NroFIm "+
				" AND Vista.Fecha BETWEEN "+objBBDD.SQL.TratarFecha(dDesde)+" AND "+objBBDD.SQL.TratarFecha(dHasta) +
				" AND TRIM("+objBBDD.SQL.Mayusculas("Vista.EmIBCod")+") like '"+EscaparCadena(sCodigoEmpresa)+"' ";
			
			// A client of "%" (ignoring surrounding spaces) adds no client condition. Any other
			// value is compared with = after TratarNumero, never with LIKE.
			if( sCodigoCliente.Trim() != "%" ) {
				sFiltrosSQLMaestro = sFiltrosSQLMaestro +
					" AND Vista.CliFIm = " + objBBDD.SQL.TratarNumero(sCodigoCliente);
				sFiltrosSQLDetalle1 = sFiltrosSQLDetalle1 +
					" AND Vista.CliFIm = " + objBBDD.SQL.TratarNumero(sCodigoCliente);
			}
			
			// Caller fragments are appended last, so they only narrow the base conditions.
			sFiltrosSQLMaestro = sFiltrosSQLMaestro + sFiltrosSQLCabecera;
			sFiltrosSQLDetalle1 = sFiltrosSQLDetalle1 + sFiltrosSQLDetalle;
			
			// Se rellena el DataTable de Facturas
			objBBDD.CargarDataTable( objDataTableFacturas, sCamposSQLCabecera+sFiltrosSQLMaestro );
					
			// Se rellena el DataTable de Líneas
			objBBDD.CargarDataTable(objDataTableLineas, sCamposSQLDetalle+sFiltrosSQLDetalle1);
			
			// Creación del DataSetFacturasEmitidas.DataRelation2
			CrearRelacionesDSEmitidas( ref objDataSetFacturasEmitidas, objBBDD );
			
			// The returned DataSet already holds the relation, the computed columns and the
			// TOTALES row.
			return objDataSetFacturasEmitidas;
		}
		
		// Creación del DataSetFacturasEmitidas.DataRelation2
		private static void CrearRelacionesDSEmitidas(ref DataSet objDataSet, BBDD objBBDD) {
			// ImporteFactura and Importe are added after loading, so they start as DBNull in every
			// row and are filled only by the loops below.
			objDataSet.Tables["Facturas"].Columns.Add( new DataColumn("ImporteFactura", typeof(decimal)) );
			
			objDataSet.Tables["Lineas"].Columns.Add( new DataColumn("Importe", typeof(decimal)) );
			
			// Header and line rows are linked on the composite key EmIBCod + SerFIm + NroFIm. By
			// default the relation also creates a unique constraint on these header columns and a
			// foreign key on the lines, so duplicate header keys or lines without a header make
			// Relations.Add throw.
			DataColumn[] ParentColumn=new DataColumn[3];
			ParentColumn[0]=objDataSet.Tables["Facturas"].Columns["EmIBCod"];
			ParentColumn[1]=objDataSet.Tables["Facturas"].Columns["SerFIm"];
			ParentColumn[2]=objDataSet.Tables["Facturas"].Columns["NroFIm"];
			
			DataColumn[] ChildColumn=new DataColumn[3];
			ChildColumn[0]=objDataSet.Tables["Lineas"].Columns["EmIBCod"];
			ChildColumn[1]=objDataSet.Tables["Lineas"].Columns["SerFIm"];
			ChildColumn[2]=objDataSet.Tables["Lineas"].Columns["NroFIm"];
			
			objDataSet.Relations.Add(new DataRelation("CabeceraDetalle", ParentColumn, ChildColumn));
			
			// These grand totals run across every header row and are written only into the TOTALES
			// row.
			decimal dSubvFIm = 0,dBasIim = 0,dImPIIm = 0,dPRetFIm = 0,dRetePor = 0,dImporteFactura = 0;
			decimal dImporteFacturaCorteCabecera = 0;
			
			foreach( DataRow oRow in objDataSet.Tables["Facturas"].Rows ) {
				// ImporteFactura was just added as DBNull, so each invoice's amount in practice
				// starts from 0.
				dImporteFacturaCorteCabecera = 0;
				
				if( oRow["ImporteFactura"] != System.DBNull.Value ) {
					dImporteFacturaCorteCabecera = Convert.ToDecimal(oRow["ImporteFactura"]);
				}
			
				// Per invoice: ImporteFactura = BasIim + ImPIIm - SubvFIm - PRetFIm - RetePor, and
				// null components are skipped. Example: BasIim 1000, ImPIIm 210, SubvFIm 0,
				// PRetFIm 150, RetePor null gives 1060. The running value is written back after
				// each step.
				if(oRow["SubvFIm"]!=System.DBNull.Value) {
					dImporteFacturaCorteCabecera = dImporteFacturaCorteCabecera - Convert.ToDecimal(oRow["SubvFIm"]);
					oRow["ImporteFactura"] = dImporteFacturaCorteCabecera;
					
					dSubvFIm += Convert.ToDecimal(oRow["SubvFIm"]);
				}
				if(oRow["BasIim"]!=System.DBNull.Value) {
					dImporteFacturaCorteCabecera = dImporteFacturaCorteCabecera + Convert.ToDecimal(oRow["BasIim"]);
					oRow["ImporteFactura"] = dImporteFacturaCorteCabecera;
					
					dBasIim += Convert.ToDecimal(oRow["BasIim"]);
				}
				if(oRow["ImPIIm"]!=System.DBNull.Value) {
					dImporteFacturaCorteCabecera = dImporteFacturaCorteCabecera + Convert.ToDecimal(oRow["ImPIIm"]);
					oRow["ImporteFactura"] = dImporteFacturaCorteCabecera;
					
					dImPIIm += Convert.ToDecimal(oRow["ImPIIm"]);
				}
				if(oRow["PRetFIm"]!=System.DBNull.Value) {
					dImporteFacturaCorteCabecera = dImporteFacturaCorteCabecera - Convert.ToDecimal(oRow["PRetFIm"]);
					oRow["ImporteFactura"] = dImporteFacturaCorteCabecera;
					
					dPRetFIm += Convert.ToDecimal(oRow["PRetFIm"]);
				}
				if(oRow["RetePor"]!=System.DBNull.Value) {
					dImporteFacturaCorteCabecera = dImporteFacturaCorteCabecera - Convert.ToDecimal(oRow["RetePor"]);
					oRow["ImporteFactura"] = dImporteFacturaCorteCabecera;
					
					dRetePor += Convert.ToDecimal(oRow["RetePor"]);
				}
				// If all five components are null, ImporteFactura stays DBNull and nothing is
				// added to the grand total.
				if(oRow["ImporteFactura"]!=System.DBNull.Value) {
					dImporteFactura += Convert.ToDecimal(oRow["ImporteFactura"]);
				}
				
				// The name comes from two lookups per invoice. First the client's first
				// representative code within the company is fetched, then GRepres.Nombre is called
				// with it. CliFIm must convert to Int64.
				if( oRow["EmIBCod"] != System.DBNull.Value && oRow["CliFIm"] != System.DBNull.Value ) {
					oRow["NombreRepresentante"] =
						VelvoRia.SQLOrathor.Tablas.GRepres.Nombre(
							Convert.ToString(oRow["EmIBCod"]),
							VelvoRia.SQLOrathor.Tablas.TeCliRep.PrimerCodigoRepresentante(
							    Convert.ToInt64(oRow["CliFIm"]),
							    Convert.ToString(oRow["EmIBCod"]),
							    objBBDD
						    ),
							objBBDD
						);
				}
			}
			
			// The totals row is added after the loop, so it is not counted in its own sums. Its
			// key columns stay empty, so no lines belong to it through the relation.
			System.Data.DataRow objRow = objDataSet.Tables["Facturas"].NewRow();
			objRow["Nombre"] = "TOTALES";
			objRow["SubvFIm"] = dSubvFIm;
			objRow["BasIim"] = dBasIim;
			objRow["ImPIIm"] = dImPIIm;
			objRow["PRetFIm"] = dPRetFIm;
			objRow["RetePor"] = dRetePor;
			objRow["ImporteFactura"] = dImporteFactura;
			objDataSet.Tables["Facturas"].Rows.Add(objRow);
			
			// Line amount = CanFIm × PreFIm, for example 3 × 12.50 = 37.50, or 0 when either value
			// is null. Line amounts do not feed the header totals.
			foreach( DataRow oRow in objDataSet.Tables["Lineas"].Rows ) {
				if(oRow["CanFIm"]!=System.DBNull.Value && oRow["PreFIm"]!=System.DBNull.Value) {
					oRow["Importe"] = Convert.ToDecimal(oRow["CanFIm"]) * Convert.ToDecimal(oRow["PreFIm"]);
				}
				else {
					oRow["Importe"] = 0;
				}
			}
		}

        #region Métodos Nuevos de Facturación que afectan al módulo de Facturación y también a Gestión Comercial

        /// <summary>
        /// Consulta de Facturación Emitida-- Nuevo
        /// </summary>
        /// <param name="dDesde">Fecha Desde</param>
        /// <param name="dHasta">Fecha Hasta</param>
        /// <param name="sCodigoEmpresa">Código Empresa</param>
        /// <param name="sCodigoCliente">Código Cliente</param>
        /// <param name="sTipoFactura">Tipo Factura</param>
        /// <param name="sPromocion">Código Promoción</param>
        /// <param name="sPrepuesto">Código Presupuesto</param>
        /// <param name="sPartida">Código Partida</param>
        /// <param name="sTipo">Tipo</param>
        /// <param name="sOrden">Código Obra</param>
        /// <param name="sNivel1">Centro de Coste Nivel 1</param>
        /// <param name="sNivel2">Centro de Coste Nivel 2</param>
        /// <param name="sNivel3">Centro de Coste Nivel 3</param>
        /// <param name="sNivel4">Centro de Coste Nivel 4</param>
        /// <param name="bContabilizacion">True si se mete en Contabilización</param>
        /// <param name="objBBDD">Conexión con la Base de Datos</param>
        /// <returns>DataTable </returns>
        /// <history>
        /// Revisión           SIS0020199        12/03/2007
        /// </history>
        public static DataTable EmitidasNuevo(DateTime dDesde, DateTime dHasta,
            string sCodigoEmpresa, string sCodigoCliente, string sTipoFactura,
            string sPromocion, string sPrepuesto, string sPartida,
            string sTipo, string sOrden, string sNivel1, string sNivel2,
            string sNivel3, string sNivel4, bool bContabilizacion,
            BBDD objBBDD)
        {   

            // i numbers the rows from 1 in the Id column added after loading.
            DataTable miDataTable = new DataTable();
            int i = 1;
            

            // "WHERE 1 = 1" lets every optional condition below start with AND, whichever of them
            // are present.
            string sql = " SELECT * FROM vl_Facturas_Emitidas " +
                         " WHERE 1 = 1";

            // DateTime.MinValue means no lower bound. Otherwise Fecha >= includes the given date.
            if (dDesde.Equals(DateTime.MinValue) == false)
            {
                sql = sql + "  AND  Fecha >= " + objBBDD.SQL.TratarFecha(dDesde);
            }

            // DateTime.MinValue means no upper bound. Otherwise Fecha <= includes the given date.
            if (dHasta.Equals(DateTime.MinValue) == false)
            {
                sql = sql + "  AND  Fecha <=" + objBBDD.SQL.TratarFecha(dHasta);
            }

            // An empty or blank company adds no condition. Otherwise the match is exact equality
            // after TratarCadena, so "%" is compared literally, unlike in the older methods.
            if (sCodigoEmpresa.Trim().Length > 0)
            {
                sql = sql + " AND  vl_Facturas_Emitidas.Empresa = " + objBBDD.SQL.TratarCadena(sCodigoEmpresa);
            }

            // An empty or blank client adds no condition. Otherwise the client is compared
            // numerically through TratarNumero.
            if (sCodigoCliente.Trim().Length > 0)
            {
                sql = sql + " AND  vl_Facturas_Emitidas.Cliente = " + objBBDD.SQL.TratarNumero(sCodigoCliente);
            }

            // Only true restricts the rows, to Estado 'S'. False adds no condition on Estado at
            // all.
            if (bContabilizacion == true)
            {
                sql = sql + " AND  vl_Facturas_Emitidas.Estado = 'S'";
            }

            // "TODAS" (trimmed, case-sensitive) skips every type filter. Any other value filters
            // TipoFactura by that value, and the sub-filters below apply only for "PROMOCION",
            // "OBRA" and "CCOSTOS".
            if (sTipoFactura.Trim().Equals("TODAS") == false)
            {
                sql = sql + " AND  vl_Facturas_Emitidas.TipoFactura = " + objBBDD.SQL.TratarCadena(sTipoFactura);

                if (sTipoFactura.Trim().Equals("PROMOCION"))
                {

                    // Blank promotion, budget or item values are skipped. Non-blank values are
                    // trimmed and compared for equality against the trimmed column.
                    if (sPromocion.Trim().Length > 0)
                    {
                        sql = sql + " AND  TRIM(Vl_Facturas_Emitidas.PROMOCION) =" + objBBDD.SQL.TratarCadena(sPromocion.Trim());

                    }

                    if (sPrepuesto.Trim().Length > 0)
                    {
                        sql = sql + " AND  TRIM(Vl_Facturas_Emitidas.PRESUPUESTO) =" + objBBDD.SQL.TratarCadena(sPrepuesto.Trim());

                    }

                    if (sPartida.Trim().Length > 0)
                    {
                        sql = sql + " AND  TRIM(Vl_Facturas_Emitidas.PARTIDA)  =" + objBBDD.SQL.TratarCadena(sPartida.Trim());

                    }

                    // "ALQUILER" keeps TIPOPROM = 'ALQUILER' and "VENTAS" keeps every other
                    // TIPOPROM. "TODAS" or any other value adds nothing.
                    if (sTipo.Trim().Equals("TODAS") == false)
                    {
                        if (sTipo.Trim().Equals("ALQUILER"))
                        {
                            sql = sql + " AND  TRIM(Vl_Facturas_Emitidas.TIPOPROM) = 'ALQUILER'";
                        }

                        if (sTipo.Trim().Equals("VENTAS"))
                        {
                            sql = sql + " AND  TRIM(Vl_Facturas_Emitidas.TIPOPROM) <> 'ALQUILER'";
                        }
                    }
                }

                // The job filter applies only when the type is "OBRA" and a non-blank code is
                // given.
                if (sTipoFactura.Trim().Equals("OBRA") && sOrden.Trim().Length > 0)
                {
                    sql = sql + " AND TRIM(vl_Facturas_Emitidas.OBRA) =" + objBBDD.SQL.TratarCadena(sOrden.Trim());
                }

                // Each non-blank cost-centre level adds its own equality condition. Blank levels
                // are left unrestricted.
                if (sTipoFactura.Trim().Equals("CCOSTOS"))
                {

                    if (sNivel1.Trim().Length > 0)
                    {
                        sql = sql + " AND  TRIM(Vl_Facturas_Emitidas.CCOSTOS1) =" + objBBDD.SQL.TratarCadena(sNivel1.Trim());

                    }

                    if (sNivel2.Trim().Length > 0)
                    {
                        sql = sql + " AND  TRIM(Vl_Facturas_Emitidas.CCOSTOS2) =" + objBBDD.SQL.TratarCadena(sNivel2.Trim());

                    }

                    if (sNivel3.Trim().Length > 0)
                    {
                        sql = sql + " AND  TRIM(Vl_Facturas_Emitidas.CCOSTOS3) =" + objBBDD.SQL.TratarCadena(sNivel3.Trim());

                    }

                    if (sNivel4.Trim().Length > 0)
                    {
                        sql = sql + " AND  TRIM(Vl_Facturas_Emitidas.CCOSTOS4) =" + objBBDD.SQL.TratarCadena(sNivel4.Trim());

                    }
                }

            }

            // The query has no ORDER BY, so Id follows whatever order the database returns. For
            // example, three rows get Ids 1, 2 and 3.
            objBBDD.CargarDataTable(miDataTable, sql);
            miDataTable.Columns.Add(new DataColumn("Id", typeof(int)));
            foreach (DataRow Row in miDataTable.Rows)
            {
                //contador registros
                Row["Id"] = i;
                i = i + 1;
            }
            // The caller receives the view's columns plus Id as the last column.
            return miDataTable;
        }

		#endregion 

		// Duplica las comillas simples de un valor que se incluye entre comillas en el SQL
		private static string EscaparCadena(string sValor) {
			// Single quotes are doubled so that the value stays inside the SQL quotes, for example
			// O'Neil becomes O''Neil. A null value stays null, and concatenating it between quotes
			// produces ''.
			return sValor == null ? null : sValor.Replace("'", "''");
		}
			
		#endregion Métodos Estáticos
	}
}
