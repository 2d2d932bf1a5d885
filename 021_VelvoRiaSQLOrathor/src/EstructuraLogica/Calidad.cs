/*
 * Computes one row of thirteen indicators for a company code over a date range, reading accounting
 * movements, receivable and payable ledgers, inventory, job and cost tables through the BBDD
 * helper. GenerarArchivoDLL defines the result columns, stores the company and dates in fields and
 * checks them, then runs CalcularDatos. CalcularDatos first loads the source tables into a shared
 * DataSet and then calls one CalcularCampo method per indicator. Most indicators are ratios of
 * account balances from aiDebeHaberDiferenciaCuenta, amount-weighted day counts over the loaded
 * ledgers, or per-job actual against budgeted cost. The methods share fields, so the loads must
 * run before the calculations and CalcularCampo5 before CalcularCampo6Tornaria.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.EstructuraLogica
{
	/// <summary>
	/// Holds its inputs, the loaded source tables and the partial results in instance fields, so
	/// one instance serves one GenerarArchivoDLL call; the grid columns are added on every call,
	/// and adding a column name that already exists makes the DataColumnCollection throw.
	/// </summary>
	public class Calidad
	{
		/// <summary>
		/// Company code used in almost every WHERE clause; each query builder passes it through
		/// TratarTexto before embedding it in SQL.
		/// </summary>
		private string sEmpresa;
		/// <summary>
		/// Start and end of the reporting period; ComprobarEntradas only accepts a start strictly
		/// before the end.
		/// </summary>
		private DateTime objDateTimeInicio;
		private DateTime objDateTimeFinal;
		/// <summary>
		/// Working DataSet with the source tables loaded by the Cargar methods under the names
		/// Obras, ObrasFin, CarCobro, DocCC, CarPago, DocCP and Inven, which the CalcularCampo
		/// methods read by those names.
		/// </summary>
		private DataSet  objDataSet		= new DataSet();
		/// <summary>
		/// Result DataSet holding the single table TablaCalidad; GenerarArchivoDLL returns it and
		/// ExportarAXML writes it out.
		/// </summary>
		private DataSet  objDataSetGrid = new DataSet();
		private DataTable objDataTableGrid = new DataTable();

		/// <summary>
		/// Replaced by the three-element array from CalcularCampo1; only its first two elements are
		/// copied into the result row.
		/// </summary>
		private decimal[] dCampo1 = new decimal[2];
		/// <summary>
		/// Each holds one computed indicator until CalcularDatos copies it into the result row.
		/// </summary>
		private decimal dCampo2;
		private decimal dCampo4;
		private decimal dCampo5;
		private decimal dCampo6;
		private decimal dCampo8;
		private decimal dCampo9;
		private decimal dCampo10;
		private decimal dCampo11;
		private decimal dCampo12;
		private decimal dCampo13;
		private decimal dCampo19;
		/// <summary>
		/// Total amount that CalcularCampo5 counted in its weighted-days average;
		/// CalcularCampo6Tornaria divides by it, and CalcularCampo19 later overwrites it with the
		/// payables total.
		/// </summary>
		private decimal dImporteCobrado;


		/// <summary>
		/// Database helper; GenerarArchivoDLL replaces it with the caller's instance, so the public
		/// aiDebeHaberDiferenciaCuenta overloads use this default instance only when called before
		/// that.
		/// </summary>
		private BBDD objBBDD = new BBDD();

		public Calidad()
		{
		}

		/// <summary>
		/// Entry point: builds the result table, stores the inputs, checks them and, when they
		/// pass, computes every indicator and returns the grid DataSet with exactly one row; when
		/// the check fails it returns null and the grid has columns but no rows.
		/// </summary>
		public DataSet GenerarArchivoDLL(string sEmpresaIN, DateTime objDateTimeInicioIN, DateTime objDateTimeFinalIN,
			BBDD objBBDDPar)
		{
			objBBDD = objBBDDPar;

			// se crea la estructura del DataTable del Grid de calidad
			objDataTableGrid.TableName = "TablaCalidad";
			// The column order fixes where each value of the object array in CalcularDatos lands,
			// since Rows.Add fills columns by position.
			objDataTableGrid.Columns.Add(new DataColumn("Porc_Proporción_de_las_Naves_Privadas_en_el_Negocio",
				Type.GetType("System.Decimal")));
			objDataTableGrid.Columns.Add(new DataColumn("Porc_Proporción_de_las_Nave_Públicas_en_el_Negocio",
				Type.GetType("System.Decimal")));
			objDataTableGrid.Columns.Add(new DataColumn("Porc_Evolución_de_las_Ventas",
				Type.GetType("System.Decimal")));
			objDataTableGrid.Columns.Add(new DataColumn("Porc_Aceptación_de_Ofertas",
				Type.GetType("System.Decimal")));
			objDataTableGrid.Columns.Add(new DataColumn("Dias_Plazo_Medio_de_Cobros",
				Type.GetType("System.Decimal")));
			objDataTableGrid.Columns.Add(new DataColumn("Porc_Impagados_Sobre_Ventas",
				Type.GetType("System.Decimal")));
			objDataTableGrid.Columns.Add(new DataColumn("Porc_Nivel_Materiales_Sobre_Ventas",
				Type.GetType("System.Decimal")));
			objDataTableGrid.Columns.Add(new DataColumn("Porc_Cumplimiento_Plazos_Entrega_Obras",
				Type.GetType("System.Decimal")));
			objDataTableGrid.Columns.Add(new DataColumn("Porc_Desviación_en_Materiales",
				Type.GetType("System.Decimal")));
			objDataTableGrid.Columns.Add(new DataColumn("Porc_Desviación_Mano_Obra",
				Type.GetType("System.Decimal")));
			objDataTableGrid.Columns.Add(new DataColumn("Porc_Desviación_Maquinaria",
				Type.GetType("System.Decimal")));
			objDataTableGrid.Columns.Add(new DataColumn("Horas_Pérdida_por_Averías",
				Type.GetType("System.Decimal")));
			objDataTableGrid.Columns.Add(new DataColumn("Dias_Plazo_Medio_Pago",
				Type.GetType("System.Decimal")));
			objDataSetGrid.Tables.Add(objDataTableGrid);

			sEmpresa = sEmpresaIN;
			objDateTimeInicio = objDateTimeInicioIN;
			objDateTimeFinal = objDateTimeFinalIN;

			// The fields must be set before this check, because ComprobarEntradas and all the
			// Cargar and CalcularCampo methods read them instead of parameters.
			if (ComprobarEntradas())
			{
				CalcularDatos();
				return objDataSetGrid;
			}
			else
				return null;
		}

        /// <summary>
        /// Writes the grid DataSet as XML to the given path; it has content only after
        /// GenerarArchivoDLL has run.
        /// </summary>
        public void ExportarAXML(string sNombreFichIN)
        {
            objDataSetGrid.WriteXml(sNombreFichIN);
        }

		/// <summary>
		/// Doubles every single quote so a value can be placed inside a quoted SQL literal, turning
		/// a text such as O'Hara into O''Hara; null is returned unchanged.
		/// </summary>
		private static string TratarTexto(string sTexto)
		{
			if (sTexto == null)
				return null;

			return sTexto.Replace("'", "''");
		}

		/// <summary>
		/// Returns false when the company code is null or empty, or when the start is not strictly
		/// earlier than the end, so equal start and end dates make GenerarArchivoDLL return null.
		/// </summary>
		private bool ComprobarEntradas()
		{
			if (objDateTimeInicio.Equals(null) || objDateTimeFinal.Equals(null) ||
				sEmpresa == null || sEmpresa == "")
				return false;

			if (objDateTimeInicio >= objDateTimeFinal)
				return false;

			return true;
		}

		/// <summary>
		/// Runs the whole calculation: loads the source tables, finds the inventory date, computes
		/// each indicator in a fixed order and replaces the grid contents with one row.
		/// </summary>
		private void CalcularDatos()
		{
			DateTime datetime;
			datetime = new DateTime();
			DataTable objDataTableObrasAuxi = new DataTable();

			// These loads fill objDataSet before any CalcularCampo method reads it; CalcularCampo4
			// reloads Obras itself, and CalcularCampo5, 6Tornaria, 8, 9 and 19 rely on the tables
			// loaded here.
			CargarDataSetObras();
			CargarDataSetObrasFinalizadas();
			CargarDataSetCarCobro();
			CargarDataSetDocCC();
			CargarDataSetCarPago();
			CargarDataSetDocCP();

			// The date found here is used twice: to load the Inven rows for that exact date and as
			// the base year for the sales period in CalcularCampo8.
			datetime = CalcularFechaInv();
			CargarInventario(datetime);

			// CalcularCampo5 must stay before CalcularCampo6Tornaria, because it sets
			// dImporteCobrado, which CalcularCampo6Tornaria divides by; CalcularCampo19 overwrites
			// that field afterwards.
			dCampo1 = CalcularCampo1();
			dCampo2 = CalcularCampo2();
			dCampo4 = CalcularCampo4();
			dCampo5 = CalcularCampo5();
			dCampo6 = CalcularCampo6Tornaria();
			dCampo8 = CalcularCampo8(datetime);
			dCampo9 = CalcularCampo9();
			// GetObrasFechas fills the job list and GetPresupuestosCostos then adds the budget
			// code as its second column; CalcularCampo10, 11 and 12 read both columns by index, so
			// these two calls must come first and in this order.
			GetObrasFechas(ref objDataTableObrasAuxi);
			GetPresupuestosCostos(ref objDataTableObrasAuxi);
			dCampo10 = CalcularCampo10(objDataTableObrasAuxi);
			dCampo11 = CalcularCampo11(objDataTableObrasAuxi);
			dCampo12 = CalcularCampo12(objDataTableObrasAuxi);
			dCampo13 = CalcularCampo13();
			dCampo19 = CalcularCampo19();

			// The thirteen values follow the grid's column order exactly; dCampo1 supplies the
			// first two columns and dCampo19 the last.
			object[] DatosAAnadir =
				{dCampo1[0], dCampo1[1], dCampo2,
				 dCampo4, dCampo5, dCampo6, dCampo8, dCampo9,
				 dCampo10, dCampo11, dCampo12, dCampo13,
				 dCampo19};

			// Borrar los registros del grid
			objDataSetGrid.Tables[0].Rows.Clear();
			// Clearing first guarantees the grid holds exactly this one row.
			objDataSetGrid.Tables[0].Rows.Add(DatosAAnadir);
		}

		/// <summary>
		/// Loads the jobs of the company into the Obras table; with both dates set, the last branch
		/// keeps jobs whose ObrFinPreV or ObrFeCad date falls in the period.
		/// </summary>
		private void CargarDataSetObras()
		{
			string sEmpresa = TratarTexto(this.sEmpresa);
			string sSQL;

			if (objDateTimeInicio.Equals(null) && objDateTimeFinal.Equals(null))
				sSQL = "SELECT " +
						   "ObrFinPreV, ObrFecAd, ObrFecRo " +
					   "FROM Obras " +
					   "WHERE ObrEmp = '" + sEmpresa + "'";
			else if (!objDateTimeInicio.Equals(null) && objDateTimeFinal.Equals(null))
				sSQL = "SELECT " +
						   "ObrFinPreV, ObrFecAd, ObrFecRo " +
					   "FROM Obras " +
					   "WHERE ObrEmp = '" + sEmpresa + "'" +
					   " AND ObrFinPreV >= " +
					   objBBDD.SQL.TratarFecha(objDateTimeInicio) +
						"OR ObrFeCad >=" +
						objBBDD.SQL.TratarFecha(objDateTimeInicio);
			else if (objDateTimeInicio.Equals(null) && !objDateTimeFinal.Equals(null))
				sSQL = "SELECT " +
						   "ObrFinPreV, ObrFecAd, ObrFecRo " +
					   "FROM Obras " +
					   "WHERE ObrEmp = '" + sEmpresa + "'" +
					   " AND ObrFinPreV <=" +
					   objBBDD.SQL.TratarFecha(objDateTimeFinal) +
						"OR ObrFeCad <=" +
						objBBDD.SQL.TratarFecha(objDateTimeFinal);
			else //ObjDateTimeInicio != null Y ObjDateTimeFinal != Null
				sSQL = "SELECT " +
						   "ObrFinPreV, ObrFecAd, ObrFecRo " +
					   "FROM Obras " +
					   "WHERE ObrEmp = '" + sEmpresa + "'" +
					   " AND (( ObrFinPreV BETWEEN " +
					   objBBDD.SQL.TratarFecha(objDateTimeInicio) +
					   "AND" +
					   objBBDD.SQL.TratarFecha(objDateTimeFinal) +
					   ") OR (ObrFeCad BETWEEN " +
					   objBBDD.SQL.TratarFecha(objDateTimeInicio) +
					   "AND" +
					   objBBDD.SQL.TratarFecha(objDateTimeFinal) +
					   "))";

			// Emptying an existing Obras table first means the rows read afterwards come only from
			// this query, which matters because CalcularCampo4 runs this load a second time.
			if (objDataSet.Tables.Contains("Obras"))
				objDataSet.Tables["Obras"].Clear();

			objBBDD.CargarDataSet(objDataSet, sSQL, "Obras");
		}

		/// <summary>
		/// Loads finished jobs into ObrasFin, each joined to the latest PfFin date of its MobrPla1
		/// rows as Fecha; the LEFT JOIN keeps jobs without plan rows with a null Fecha, and jobs
		/// whose ObrFecFo equals either of the two fixed dates are left out.
		/// </summary>
		private void CargarDataSetObrasFinalizadas()
		{
			string sEmpresa = TratarTexto(this.sEmpresa);
			string sSQL;

			if (objDateTimeInicio.Equals(null) && objDateTimeFinal.Equals(null))
				sSQL = "SELECT " +
						   "Obras.ObrCod, Obras.ObrEmp, Obras.ObrFecFo, " +
						   "Plan.Fecha " +
					   "FROM Obras LEFT JOIN " +
					   "(SELECT PoCod, MAX(PfFin) AS Fecha " +
					   "FROM MobrPla1 " +
					   "GROUP BY PoCod) Plan ON " +
					   "Obras.ObrCod = Plan.PoCod " +
					   "WHERE Obras.ObrEmp = '" + sEmpresa + "' AND " +
					   "Obras.ObrFecFo <>" +
					   objBBDD.SQL.TratarFecha("01/01/100") +
					   "AND Obras.ObrFecFo <>" +
					   objBBDD.SQL.TratarFecha("01/01/0001");
			else if (!objDateTimeInicio.Equals(null) && objDateTimeFinal.Equals(null))
				sSQL = "SELECT " +
						   "Obras.ObrCod, Obras.ObrEmp, Obras.ObrFecFo, " +
						   "Plan.Fecha " +
					   "FROM Obras LEFT JOIN " +
					   "(SELECT PoCod, MAX(PfFin) AS Fecha " +
					   "FROM MobrPla1 " +
					   "GROUP BY PoCod) Plan ON " +
					   "Obras.ObrCod = Plan.PoCod  " +
					   "WHERE Obras.ObrEmp = '" + sEmpresa + "' AND " +
					   "Obras.ObrFecFo >= " +
						objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND " +
						"Obras.ObrFecFo <>" +
						objBBDD.SQL.TratarFecha("01/01/100") +
						"AND ObrFecFo <>" +
						objBBDD.SQL.TratarFecha("01/01/0001");
				else if (objDateTimeInicio.Equals(null) && !objDateTimeFinal.Equals(null))
					sSQL = "SELECT " +
							   "Obras.ObrCod, Obras.ObrEmp, Obras.ObrFecFo, " +
							   "Plan.Fecha " +
						   "FROM Obras  " +
						   "LEFT JOIN " +
						   "(SELECT PoCod, MAX(PfFin) AS Fecha " +
						   "FROM MobrPla1 " +
						   "GROUP BY PoCod) Plan ON " +
						   "Obras.ObrCod = Plan.PoCod  " +
						   "WHERE Obras.ObrEmp = '" + sEmpresa + "' AND " +
						   "Obras.ObrFecFo <=" +
						   objBBDD.SQL.TratarFecha(objDateTimeFinal) +
						   "AND Obras.ObrFecFo <>" +
						   objBBDD.SQL.TratarFecha("01/01/100") +
						   "AND ObrFecFo <>" +
						   objBBDD.SQL.TratarFecha("01/01/0001");
				else
					sSQL = "SELECT " +
							   "Obras.ObrCod, Obras.ObrEmp, Obras.ObrFecFo, " +
							   "Plan.Fecha " +
						   "FROM Obras  " +
						   "LEFT JOIN " +
						   "(SELECT PoCod, MAX(PfFin) AS Fecha " +
						   "FROM MobrPla1 " +
						   "GROUP BY PoCod) Plan ON " +
						   "Obras.ObrCod = Plan.PoCod  " +
						   "WHERE  Obras.ObrEmp = '" + sEmpresa + "' AND " +
						   "(Obras.ObrFecFo BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" +
						   objBBDD.SQL.TratarFecha(objDateTimeFinal) + ") AND " +
						   "Obras.ObrFecFo <>" +
						   objBBDD.SQL.TratarFecha("01/01/100") +
						   "AND Obras.ObrFecFo <>" +
						   objBBDD.SQL.TratarFecha("01/01/0001");

				// Same reason as in CargarDataSetObras: the rows seen afterwards come only from
				// this query.
				if (objDataSet.Tables.Contains("ObrasFin"))
					objDataSet.Tables["ObrasFin"].Clear();

				objBBDD.CargarDataSet(objDataSet, sSQL, "ObrasFin");
			}

			/// <summary>
			/// Loads the receivable entries of the company into CarCobro, filtered on the invoice
			/// date CCFacFec; CalcularCampo5 and the DocCC load depend on its columns.
			/// </summary>
			private void CargarDataSetCarCobro()
			{
				string sEmpresa = TratarTexto(this.sEmpresa);
				string sSQL;

				if (objDateTimeInicio.Equals(null) && objDateTimeFinal.Equals(null))
					sSQL = "SELECT EmIBCod, CCRec, CCSer, CCFVto, CCFacFec, CCImp, " + "CCRecAgru, CCAnusN, CCNroDCC, CCNremRec, " + "CCFPag, CCFecImp, CCRecNew " + "FROM CarCobro " + "WHERE EmIBCod = '" + sEmpresa + "'";
				else if (!objDateTimeInicio.Equals(null) && objDateTimeFinal.Equals(null))
					sSQL = "SELECT EmIBCod, CCRec, CCSer, CCFVto, CCFacFec, CCImp, " + "CCRecAgru, CCAnusN, CCNroDCC, CCNremRec, " + "CCFPag, CCFecImp, CCRecNew " + "FROM CarCobro " + "WHERE EmIBCod = '" + sEmpresa + "' AND CCFacFec >= " + objBBDD.SQL.TratarFecha(objDateTimeInicio);
				else if (objDateTimeInicio.Equals(null) && !objDateTimeFinal.Equals(null))
					sSQL = "SELECT EmIBCod, CCRec, CCSer, CCFVto, CCFacFec, CCImp, " + "CCRecAgru, CCAnusN, CCNroDCC, CCNremRec, " + "CCFPag, CCFecImp, CCRecNew " + "FROM CarCobro " + "WHERE EmIBCod = '" + sEmpresa + "' AND CCFacFec <= " + objBBDD.SQL.TratarFecha(objDateTimeFinal);
				else //objDateTimeInicio != null Y objDateTimeFinal != null
					sSQL = "SELECT EmIBCod, CCRec, CCSer, CCFVto, CCFacFec, CCImp, " + "CCRecAgru, CCAnusN, CCNroDCC, CCNremRec, " + "CCFPag, CCFecImp, CCRecNew " + "FROM CarCobro " + "WHERE EmIBCod = '" + sEmpresa + "' AND CCFacFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFinal);

				if (objDataSet.Tables.Contains("CarCobro"))
					objDataSet.Tables["CarCobro"].Clear();

				objBBDD.CargarDataSet(objDataSet, sSQL, "CarCobro");
			}

			/// <summary>
			/// Loads the receivable documents into DocCC; with both dates set, the last branch
			/// keeps only documents linked to a CarCobro entry whose invoice date is in the period,
			/// with DISTINCT removing the repeats that several linked entries would cause.
			/// </summary>
			private void CargarDataSetDocCC()
			{
				string sEmpresa = TratarTexto(this.sEmpresa);
				string sSQL;

				if (objDateTimeInicio.Equals(null) && objDateTimeFinal.Equals(null))
					sSQL = "SELECT DCCEmp, DCCCont, DCCImp, DCCFecVto, DCCFReclPe, DCCFecImp, DCCFecPag " + "FROM DocCC " + "WHERE DCCEmp = '" + sEmpresa + "'";
				else if (!objDateTimeInicio.Equals(null) && objDateTimeFinal.Equals(null))
					sSQL = "SELECT DCCEmp, DCCCont, DCCImp, DCCFecVto, DCCFReclPe, DCCFecImp, DCCFecPag " + "FROM DocCC " + "WHERE DCCEmp = '" + sEmpresa + "' AND DCCFecVto >= " + objBBDD.SQL.TratarFecha(objDateTimeInicio);
				else if (objDateTimeInicio.Equals(null) && !objDateTimeFinal.Equals(null))
					sSQL = "SELECT DCCEmp, DCCCont, DCCImp, DCCFecVto, DCCFReclPe, DCCFecImp, DCCFecPag " + "FROM DocCC " + "WHERE DCCEmp = '" + sEmpresa + "' AND DCCFecVto <= " + objBBDD.SQL.TratarFecha(objDateTimeFinal);
				else //ObjDateTimeInicio != null Y ObjDateTimeFinal != Null
					sSQL = "SELECT DISTINCT DCCEmp, DCCCont, DCCImp, DCCFecVto, DCCFReclPe, DCCFecImp, DCCFecPag " + "FROM DocCC INNER JOIN CarCobro ON DocCC.DCCEmp = CarCobro.EmIBCod AND DocCC.DCCCont = CarCobro.CCNroDCC " + "WHERE DocCC.DCCEmp = '" + sEmpresa + "' " + "AND CarCobro.CCFacFec BETWEEN" + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFinal);

				if (objDataSet.Tables.Contains("DocCC"))
					objDataSet.Tables["DocCC"].Clear();

				objBBDD.CargarDataSet(objDataSet, sSQL, "DocCC");
			}

			/// <summary>
			/// Loads the payable entries of the company into CarPago, filtered on CPFacFec;
			/// CalcularCampo19 reads them.
			/// </summary>
			private void CargarDataSetCarPago()
			{
				string sEmpresa = TratarTexto(this.sEmpresa);
				string sSQL;

				if (objDateTimeInicio.Equals(null) && objDateTimeFinal.Equals(null))
					sSQL = "SELECT EmIBCod, CPFacFec, CPRec, CPFVto, CPFecPag, CPImp, " + "CPRecAgru, CPNroDCP " + "FROM CarPago " + "WHERE EmIBCod = '" + sEmpresa + "'";
				else if (!objDateTimeInicio.Equals(null) && objDateTimeFinal.Equals(null))
					sSQL = "SELECT EmIBCod, CPFacFec, CPRec, CPFVto, CPFecPag, CPImp, " + "CPRecAgru, CPNroDCP " + "FROM CarPago " + "WHERE EmIBCod = '" + sEmpresa + "' AND CPFacFec >= " + objBBDD.SQL.TratarFecha(objDateTimeInicio);
				else if (objDateTimeInicio.Equals(null) && !objDateTimeFinal.Equals(null))
					sSQL = "SELECT EmIBCod, CPFacFec, CPRec, CPFVto, CPFecPag, CPImp, " + "CPRecAgru, CPNroDCP " + "FROM CarPago " + "WHERE EmIBCod = '" + sEmpresa + "' AND CPFacFec <= " + objBBDD.SQL.TratarFecha(objDateTimeFinal);
				else //objDateTimeInicio != null Y objDateTimeFinal != null
					sSQL = "SELECT EmIBCod, CPFacFec, CPRec, CPFVto, CPFecPag, CPImp, " + "CPRecAgru, CPNroDCP " + "FROM CarPago " + "WHERE EmIBCod = '" + sEmpresa + "' AND CPFacFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFinal);

				if (objDataSet.Tables.Contains("CarPago"))
					objDataSet.Tables["CarPago"].Clear();

				objBBDD.CargarDataSet(objDataSet, sSQL, "CarPago");
			}

			/// <summary>
			/// Loads the payable documents into DocCP; as for DocCC, the full-range branch keeps
			/// documents linked through CPNroDCP to a CarPago entry invoiced in the period, once
			/// each.
			/// </summary>
			private void CargarDataSetDocCP()
			{
				string sEmpresa = TratarTexto(this.sEmpresa);
				string sSQL;

				if (objDateTimeInicio.Equals(null) && objDateTimeFinal.Equals(null))
					sSQL = "SELECT DCPEmp, DCPCont, DCPFecVto, DCPImp " + "FROM DocCP " + "WHERE DCPEmp = '" + sEmpresa + "'";
				else if (!objDateTimeInicio.Equals(null) && objDateTimeFinal.Equals(null))
					sSQL = "SELECT DCPEmp, DCPCont, DCPFecVto, DCPImp " + "FROM DocCP " + "WHERE DCPEmp = '" + sEmpresa + "' AND DCPFecVto >= " + objBBDD.SQL.TratarFecha(objDateTimeInicio);
				else if (objDateTimeInicio.Equals(null) && !objDateTimeFinal.Equals(null))
					sSQL = "SELECT DCPEmp, DCPCont, DCPFecVto, DCPImp " + "FROM DocCP " + "WHERE DCPEmp = '" + sEmpresa + "' AND DCPFecVto <= " + objBBDD.SQL.TratarFecha(objDateTimeFinal);
				else //objDateTimeInicio != null Y objDateTimeFinal != null
					sSQL = "SELECT DISTINCT DCPEmp, DCPCont, DCPFecVto, DCPImp " + "FROM DocCP INNER JOIN CarPago ON DocCP.DCPEmp = CarPago.EmIBCod AND DocCP.DCPCont = CarPago.CPNroDCP " + "WHERE DCPEmp = '" + sEmpresa + "' " + "AND CarPago.CPFacFec BETWEEN" + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFinal);

				if (objDataSet.Tables.Contains("DocCP"))
					objDataSet.Tables["DocCP"].Clear();

				objBBDD.CargarDataSet(objDataSet, sSQL, "DocCP");
			}

			/// <summary>
			/// Loads the Inven rows of the company for exactly the given date; when
			/// CalcularFechaInv found no inventory in the period the fallback date is passed, and
			/// CalcularCampo8 then sums whatever rows match it.
			/// </summary>
			private void CargarInventario(DateTime dtFechaInventario)
			{
				string sEmpresa = TratarTexto(this.sEmpresa);
				string sSQL;

				sSQL = "SELECT EmIBCod, InvFec, InvSTAc, InvPrCos " + "FROM Inven " + "WHERE EmIBCod = '" + sEmpresa + "' " + "AND InvFec = " + objBBDD.SQL.TratarFecha(dtFechaInventario);

				if (objDataSet.Tables.Contains("Inven"))
					objDataSet.Tables["Inven"].Clear();

				objBBDD.CargarDataSet(objDataSet, sSQL, "Inven");
			}

			/// <summary>
			/// Returns debit total, credit total and their difference for all movements whose
			/// account code starts with sCtaCod, across every company; it opens its own OleDb
			/// connection and leaves zeros where a sum is null.
			/// </summary>
			public decimal[] aiDebeHaberDiferenciaCuenta(string sCtaCod,
				DateTime dFechaDesde, DateTime dFechaHasta)
			{
				decimal[] dImporteCta = new decimal[3];
				OleDbConnection objOleDbConnection;
				OleDbCommand objOleDbCommand;
				OleDbDataReader objOleDbDataReader;
				string sConsulta;

				// The account code goes inside a quoted literal and its length sets how many
				// leading characters LEFT compares, so a code of 70 matches accounts 7000, 7082
				// and any other starting with 70.
				sCtaCod = TratarTexto(sCtaCod);

				// Se forma la consulta
				if (dFechaDesde.ToString().Substring(0,10) == "01/01/1753" &&
					dFechaHasta.ToString().Substring(0,10) == "01/01/1753")
				{
					// A bound whose ToString text starts with the fixed date compared here means
					// no limit on that side; both such bounds give no date filter. The test
					// depends on the current culture formatting dates to that exact ten-character
					// text.
					sConsulta = "SELECT SUM(MovDeb),SUM(MovHab),(SUM(MovDeb)-SUM(MovHab)) " +
						"FROM Movimien " + 
						"WHERE LEFT(MovCtaC," + sCtaCod.Length.ToString() + 
						") = '" +
						sCtaCod + "'";
				}
				else
				{
					// Only the start is the open marker: keep movements up to the end date.
					if (dFechaDesde.ToString().Substring(0,10) == "01/01/1753")
					{
						sConsulta = "SELECT SUM(MovDeb),SUM(MovHab),(SUM(MovDeb)-SUM(MovHab)) " +
							"FROM Movimien " + 
							"WHERE LEFT(MovCtaC," + sCtaCod.Length.ToString() + ") = '" + 
							sCtaCod + "'" +
							" AND MovFAsi <= " +
							objBBDD.SQL.TratarFecha(dFechaHasta);
					}
					else
					{
						// Only the end is the open marker: keep movements from the start date on.
						if (dFechaHasta.ToString().Substring(0,10) == "01/01/1753")
						{
							sConsulta = "SELECT SUM(MovDeb),SUM(MovHab),(SUM(MovDeb)-SUM(MovHab)) " +
								"FROM Movimien " + 
								"WHERE LEFT(MovCtaC," + sCtaCod.Length.ToString() + ") = '" + 
								sCtaCod + "'" +
								" AND MovFAsi >= " +
								objBBDD.SQL.TratarFecha(dFechaDesde);
						}
						else
						{
							// Both bounds real: BETWEEN includes both end dates.
							sConsulta = "SELECT SUM(MovDeb),SUM(MovHab),(SUM(MovDeb)-SUM(MovHab)) " +
								"FROM Movimien " + 
								"WHERE LEFT(MovCtaC," + sCtaCod.Length.ToString() + ") = '" + 
								sCtaCod + "'" +
								" AND MovFAsi BETWEEN " +
								objBBDD.SQL.TratarFecha(dFechaDesde) + " AND " + 
								objBBDD.SQL.TratarFecha(dFechaHasta);
						}
					}	
				}
				// Movements whose MovTip is one of these four marks are left out of every sum.
				sConsulta = sConsulta + " AND MovTip <> '*' " +
					"AND MovTip <> '&' " + 
					"AND MovTip <> '%' " +
					"AND MovTip <> '$'";

				// For providers other than Access, LEFT is rewritten as SUBSTR from position 1, so
				// LEFT(MovCtaC,4) becomes SUBSTR(MovCtaC,1,4) with the same prefix meaning.
				if (!objBBDD.IsAccess())
				{
					sConsulta = sConsulta.Replace("LEFT(MovCtaC,", "SUBSTR(MovCtaC,1,");
				}

				objOleDbConnection = new OleDbConnection(objBBDD.GetCadenaConexion());
				objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);

				// Se abre la conexion
				objOleDbConnection.Open();

				objOleDbDataReader = objOleDbCommand.ExecuteReader();

				// The query aggregates without GROUP BY, so it yields one row; a sum over no rows
				// is null and that element stays zero.
				if (objOleDbDataReader.HasRows)
				{
					while(objOleDbDataReader.Read())
					{
						if (!objOleDbDataReader.IsDBNull(0))
							dImporteCta[0] = (decimal) Convert.ToDecimal(objOleDbDataReader.GetValue(0));
						if (!objOleDbDataReader.IsDBNull(1))
							dImporteCta[1] = (decimal) Convert.ToDecimal(objOleDbDataReader.GetValue(1));
						if (!objOleDbDataReader.IsDBNull(2))
							dImporteCta[2] = (decimal) Convert.ToDecimal(objOleDbDataReader.GetValue(2));
					}
				}
				objOleDbDataReader.Close();
				objOleDbConnection.Close();

				return dImporteCta;
			}

			/// <summary>
			/// Same sums as the overload above but restricted to one company through AsiEmp and
			/// read through objBBDD.CargarDataTable instead of a direct connection; every
			/// CalcularCampo that needs an account balance calls this overload.
			/// </summary>
			public decimal[] aiDebeHaberDiferenciaCuenta(string sEmpresa, string sCtaCod,
				DateTime dFechaDesde, DateTime dFechaHasta)
			{
				decimal[] dImporteCta = new decimal[3];
				string sConsulta;
				DataTable objDataTableSaldoAnterior = new DataTable();
				int iNroReg;

				sEmpresa = TratarTexto(sEmpresa);
				sCtaCod = TratarTexto(sCtaCod);

				// Se forma la consulta
				if (dFechaDesde.ToString().Substring(0,10) == "01/01/1753" &&
					dFechaHasta.ToString().Substring(0,10) == "01/01/1753")
				{
					sConsulta = "SELECT SUM(MovDeb),SUM(MovHab),(SUM(MovDeb)-SUM(MovHab)) " +
						"FROM Movimien " + 
						"WHERE LEFT(MovCtaC," + sCtaCod.Length.ToString() + ") = '" + 
						sCtaCod + "'";
				}
				else
				{
					if (dFechaDesde.ToString().Substring(0,10) == "01/01/1753")
					{
						sConsulta = "SELECT SUM(MovDeb),SUM(MovHab),(SUM(MovDeb)-SUM(MovHab)) " +
							"FROM Movimien " + 
							"WHERE LEFT(MovCtaC," + sCtaCod.Length.ToString() + ") = '" + 
							sCtaCod + "'" +
							" AND MovFAsi <= " +
							objBBDD.SQL.TratarFecha(dFechaHasta);
					}
					else
					{
						if (dFechaHasta.ToString().Substring(0,10) == "01/01/1753")
						{
							sConsulta = "SELECT SUM(MovDeb),SUM(MovHab),(SUM(MovDeb)-SUM(MovHab)) " +
								"FROM Movimien " + 
								"WHERE LEFT(MovCtaC," + sCtaCod.Length.ToString() + ") = '" + 
								sCtaCod + "'" +
								" AND MovFAsi >= " +
								objBBDD.SQL.TratarFecha(dFechaDesde);
						}
						else
						{
							sConsulta = "SELECT SUM(MovDeb),SUM(MovHab),(SUM(MovDeb)-SUM(MovHab)) " +
								"FROM Movimien " + 
								"WHERE LEFT(MovCtaC," + sCtaCod.Length.ToString() + ") = '" + 
								sCtaCod + "'" +
								" AND MovFAsi BETWEEN " +
								objBBDD.SQL.TratarFecha(dFechaDesde) + " AND " + 
								objBBDD.SQL.TratarFecha(dFechaHasta);
						}
					}	
				}

				// The company filter is appended after the date branch, so it applies to all four
				// query shapes.
				sConsulta = sConsulta + " AND MovTip <> '*' " +
					"AND MovTip <> '&' " + 
					"AND MovTip <> '%' " +
					"AND MovTip <> '$' " +
					"AND AsiEmp = '" + sEmpresa + "'";

				if (!objBBDD.IsAccess())
				{
					sConsulta = sConsulta.Replace("LEFT(MovCtaC,", "SUBSTR(MovCtaC,1,");
				}

				objDataTableSaldoAnterior = new DataTable();
				// CargarDataTable reports the row count; with zero rows the array stays all zeros.
				iNroReg = objBBDD.CargarDataTable(objDataTableSaldoAnterior, sConsulta);

				if (iNroReg > 0)
				{
					foreach (DataRow dtrFila in objDataTableSaldoAnterior.Rows)
					{
						if (dtrFila[0] != System.DBNull.Value)
							dImporteCta[0] = Convert.ToDecimal(dtrFila[0]);
						if (dtrFila[1] != System.DBNull.Value)
							dImporteCta[1] = Convert.ToDecimal(dtrFila[1]);
						if (dtrFila[2] != System.DBNull.Value)
							dImporteCta[2] = Convert.ToDecimal(dtrFila[2]);
					}
				}

				return dImporteCta;
			}

			/// <summary>
			/// Variant selecting movements by fiscal year AsiEje instead of by dates, with the same
			/// prefix match, MovTip exclusions, company filter and zero defaults as the other
			/// overloads.
			/// </summary>
			public decimal[] aiDebeHaberDiferenciaCuenta(string sEmpresa, string sCtaCod,
				string Ejercicio)
			{
				decimal[] dImporteCta = new decimal[3];
				OleDbConnection objOleDbConnection;
				OleDbCommand objOleDbCommand;
				OleDbDataReader objOleDbDataReader;
				string sConsulta;

				sEmpresa = TratarTexto(sEmpresa);
				sCtaCod = TratarTexto(sCtaCod);
				Ejercicio = TratarTexto(Ejercicio);

				// Se forma la consulta
				sConsulta = "SELECT SUM(MovDeb), SUM(MovHab), (SUM(MovDeb)-SUM(MovHab)) " + 
					"FROM Movimien " +
					"WHERE LEFT(MovCtaC," + sCtaCod.Length.ToString() + ") = '" + 
					sCtaCod + "' " +
					"AND AsiEje = '" + Ejercicio + "'";

				// The exclusions and company filter are the same as in the date-based overload.
				sConsulta = sConsulta + " AND MovTip <> '*' " +
					"AND MovTip <> '&' " + 
					"AND MovTip <> '%' " +
					"AND MovTip <> '$' " +
					"AND AsiEmp = '" + sEmpresa + "'";

				if (!objBBDD.IsAccess())
				{
					sConsulta = sConsulta.Replace("LEFT(MovCtaC,", "SUBSTR(MovCtaC,1,");
				}

				// Uses its own connection built from the helper's connection string, like the
				// first overload.
				objOleDbConnection = new OleDbConnection(objBBDD.GetCadenaConexion());
				objOleDbCommand = new OleDbCommand(sConsulta, objOleDbConnection);

				// Se abre la conexion
				objOleDbConnection.Open();

				objOleDbDataReader = objOleDbCommand.ExecuteReader();

				if (objOleDbDataReader.HasRows)
				{
					while(objOleDbDataReader.Read())
					{
						if (!objOleDbDataReader.IsDBNull(0))
							dImporteCta[0] = (decimal) Convert.ToDecimal(objOleDbDataReader.GetValue(0));
						if (!objOleDbDataReader.IsDBNull(1))
							dImporteCta[1] = (decimal) Convert.ToDecimal(objOleDbDataReader.GetValue(1));
						if (!objOleDbDataReader.IsDBNull(2))
							dImporteCta[2] = (decimal) Convert.ToDecimal(objOleDbDataReader.GetValue(2));
					}
				}
				objOleDbDataReader.Close();
				objOleDbConnection.Close();

				return dImporteCta;
			}

			/// <summary>
			/// Splits the net revenue of four account prefixes into two shares of their sum, each
			/// times 100, returned in elements 0 and 1.
			/// </summary>
			private decimal[] CalcularCampo1()
			{
				decimal[] dImporteCtaObra = new decimal[3];
				decimal[] dImporteCtaPublica;
				decimal[] dImporteCtaObraPubli;
				decimal[] dImporteCtaObraPrivada;
				decimal[] dImporteCtaProducto = new decimal[3];

				dImporteCtaObra[0] = new decimal(0);
				dImporteCtaObra[1] = new decimal(0);
				dImporteCtaObra[2] = new decimal(0);

				// Each call returns debit, credit and debit minus credit for the account prefix
				// over the period.
				dImporteCtaObra = aiDebeHaberDiferenciaCuenta(sEmpresa, "7000",
					objDateTimeInicio, objDateTimeFinal);
				dImporteCtaPublica = aiDebeHaberDiferenciaCuenta(sEmpresa, "7080",
					objDateTimeInicio, objDateTimeFinal);
				dImporteCtaObraPubli = aiDebeHaberDiferenciaCuenta(sEmpresa, "7002",
					objDateTimeInicio, objDateTimeFinal);
				dImporteCtaObraPrivada = aiDebeHaberDiferenciaCuenta(sEmpresa, "7082",
					objDateTimeInicio, objDateTimeFinal);
				dImporteCtaProducto = aiDebeHaberDiferenciaCuenta(sEmpresa, "70", 
					objDateTimeInicio, objDateTimeFinal);

				// Element 2 is recomputed as credit minus debit, so for these revenue accounts a
				// net credit balance is positive.
				dImporteCtaObra[2] = dImporteCtaObra[1] - dImporteCtaObra[0];
				dImporteCtaPublica[2] = dImporteCtaPublica[1] - dImporteCtaPublica[0];
				dImporteCtaObraPubli[2] = dImporteCtaObraPubli[1] - dImporteCtaObraPubli[0];
				dImporteCtaObraPrivada[2] = dImporteCtaObraPrivada[1] - dImporteCtaObraPrivada[0];
				dImporteCtaProducto[2] = dImporteCtaProducto[1] - dImporteCtaProducto[0];

				// When 7000 and 7080 net to zero, both shares are returned as zero.
				if (dImporteCtaObra[2] + dImporteCtaPublica[2] == new decimal(0))
				{
					dImporteCtaObra[0] = new decimal(0);
					dImporteCtaObra[1] = new decimal(0);
					dImporteCtaObra[2] = new decimal(0);
				}
				else
				{
					// Share of 7000 plus 7080 in the sum of all four; with 7000 = 60, 7080 = 20,
					// 7002 = 15 and 7082 = 5 the sum is 100, so element 0 is 80 and element 1
					// below is 20.
					dImporteCtaObra[0] = (dImporteCtaObra[2] + dImporteCtaPublica[2]) /
						(dImporteCtaObra[2] + dImporteCtaObraPubli[2] + 
						dImporteCtaPublica[2] + dImporteCtaObraPrivada[2])
						* new decimal(100);

					// Share of 7002 plus 7082 in the same sum; the two shares add up to 100.
					dImporteCtaObra[1] = (dImporteCtaObraPubli[2] + dImporteCtaObraPrivada[2]) /
						(dImporteCtaObra[2] + dImporteCtaObraPubli[2] + 
						dImporteCtaPublica[2] + dImporteCtaObraPrivada[2])
						* new decimal(100);
				}

				return dImporteCtaObra;
			}

			/// <summary>
			/// Year-on-year change, in percent, of the net credit balance of the accounts starting
			/// with 70.
			/// </summary>
			private decimal CalcularCampo2()
			{
				decimal dResultado;
				decimal[] dImporteCtaProductoActual = new decimal[3];
				decimal[] dImporteCtaProductoAnterior = new decimal[3];
				DateTime dtFechaInicioAnterior;
				DateTime dtFechaFinAnterior;

				// The comparison period is the same range one year earlier, with the time of day
				// dropped.
				dtFechaInicioAnterior = objDateTimeInicio.AddYears(-1).Date;
				dtFechaFinAnterior = objDateTimeFinal.AddYears(-1).Date;

				dImporteCtaProductoActual = aiDebeHaberDiferenciaCuenta(sEmpresa, "70", 
					objDateTimeInicio, objDateTimeFinal);
				dImporteCtaProductoActual[2] = dImporteCtaProductoActual[1] - dImporteCtaProductoActual[0];

				dImporteCtaProductoAnterior = aiDebeHaberDiferenciaCuenta(sEmpresa, "70", 
					dtFechaInicioAnterior, dtFechaFinAnterior);
				dImporteCtaProductoAnterior[2] = dImporteCtaProductoAnterior[1] - dImporteCtaProductoAnterior[0];

				// With a previous balance of 100 and a current one of 120 the result is (120 -
				// 100) / 100 * 100 = 20; with a zero previous balance the plain difference is
				// used, so a current 50 gives 5000.
				if (dImporteCtaProductoAnterior[2] != new decimal(0))
					dResultado = (dImporteCtaProductoActual[2] - dImporteCtaProductoAnterior[2]) / 
						dImporteCtaProductoAnterior[2];
				else
					dResultado = dImporteCtaProductoActual[2] - dImporteCtaProductoAnterior[2];

				return dResultado * new decimal(100);
			}

			/// <summary>
			/// Percentage of jobs with an ObrFecAd date among the jobs with ObrFinPreV or ObrFecAd
			/// set; jobs with neither date are ignored.
			/// </summary>
			private decimal CalcularCampo4()
			{
				// Reloads Obras, so this count uses a fresh copy of the table and not the one
				// loaded in CalcularDatos.
				CargarDataSetObras();
				
				decimal nroObrasACEP = new decimal(0);
				decimal nroObrasP = new decimal(0);

				foreach (DataRow objDataRow in objDataSet.Tables["Obras"].Rows)
				{

					// Emptiness is judged by objBBDD.IsNulo for a DateTime column.
					if (!objBBDD.IsNulo(objDataRow["ObrFinPreV"], Type.GetType("System.DateTime")) ||
						!objBBDD.IsNulo(objDataRow["ObrFecAd"], Type.GetType("System.DateTime")))
					{
						// ObrFecAd only: counted as offered and as accepted.
						if (objBBDD.IsNulo(objDataRow["ObrFinPreV"], Type.GetType("System.DateTime")) &&
							!objBBDD.IsNulo(objDataRow["ObrFecAd"], Type.GetType("System.DateTime")))
						{
							nroObrasACEP++;
							nroObrasP++;
						}
						else if (!objBBDD.IsNulo(objDataRow["ObrFinPreV"], Type.GetType("System.DateTime")) &&
								 objBBDD.IsNulo(objDataRow["ObrFecAd"], Type.GetType("System.DateTime")))
						{
							// ObrFinPreV only: counted as offered but not accepted.
							nroObrasP++;
						}
						else if (!objBBDD.IsNulo(objDataRow["ObrFinPreV"], Type.GetType("System.DateTime")) &&
							!objBBDD.IsNulo(objDataRow["ObrFecAd"], Type.GetType("System.DateTime")))
						{
							// Both dates: counted as offered and accepted, so in effect the
							// accepted count is the jobs with ObrFecAd.
							nroObrasACEP++;
							nroObrasP++;
						}
					}
				}

				// With four jobs having ObrFecAd and one having only ObrFinPreV the result is 4 /
				// 5 * 100 = 80; with no accepted job it is zero, and that check also keeps the
				// denominator non-zero.
				if (nroObrasACEP == new decimal(0))
					return new decimal(0);
				else
					return nroObrasACEP / nroObrasP * new decimal(100);
			}

			/// <summary>
			/// Amount-weighted average number of days between invoice and payment for receivables,
			/// first from plain CarCobro entries and then from DocCC documents; it also stores the
			/// total amount in dImporteCobrado.
			/// </summary>
			private decimal CalcularCampo5()
			{
				decimal totalImporte = new decimal(0);
				decimal importeFac;
				decimal numero = new decimal(0);
				DateTime FPago;
				DateTime FFactura = new DateTime();
				DateTime fecha;
				decimal nroAux = new decimal(0);
				decimal denom = new decimal(0);
				decimal importeAux;
				int nVeces;

				importeFac = new decimal(0);
				totalImporte = new decimal(0);
				numero = new decimal(0);
				nroAux = new decimal(0);
				denom = new decimal(0);

				foreach (DataRow objDataRow in objDataSet.Tables["CarCobro"].Rows)
				{
					// Receipts linked to a document through CCNroDCC, or with a grouping,
					// remittance, new receipt, flag or CCFecImp date, are skipped; linked amounts
					// enter through the DocCC loop below instead.
					if (objBBDD.IsNulo(objDataRow["CCRecAgru"], Type.GetType("System.Double")) &&
						objBBDD.IsNulo(objDataRow["CCAnusN"], Type.GetType("System.String")) &&
						objBBDD.IsNulo(objDataRow["CCNroDCC"], Type.GetType("System.Double")) &&
						objBBDD.IsNulo(objDataRow["CCNRemRec"], Type.GetType("System.Double")) &&
						objBBDD.IsNulo(objDataRow["CCFecImp"], Type.GetType("System.DateTime")) &&
						objBBDD.IsNulo(objDataRow["CCRecNew"], Type.GetType("System.Double")) &&
						!objBBDD.IsNulo(objDataRow["CCImp"], Type.GetType("System.Double")) &&
						!objBBDD.IsNulo(objDataRow["CCFVto"], Type.GetType("System.DateTime")) &&
						!objBBDD.IsNulo(objDataRow["CCFacFec"], Type.GetType("System.DateTime")))
					{
						importeFac = Convert.ToDecimal(objDataRow["CCImp"]);

						// Without a payment date the due date CCFVto stands for the payment date.
						if (objBBDD.IsNulo(objDataRow["CCFPag"], Type.GetType("System.DateTime")))
							FPago = Convert.ToDateTime(objDataRow["CCFVto"]);
						else
							FPago = Convert.ToDateTime(objDataRow["CCFPag"]);

						FFactura = Convert.ToDateTime(objDataRow["CCFacFec"]);
						
						// Each entry adds amount times days: 1000 paid 30 days after the invoice
						// and 3000 paid 60 days after give 30000 + 180000 over 4000, an average of
						// 52.5 days.
						numero = numero + (importeFac * (decimal)(FPago.Subtract(FFactura).Days));
						totalImporte = totalImporte + importeFac;
					}
				}

				// Documents with a DCCFReclPe or DCCFecImp date are left out of the average.
				foreach (DataRow objDataRowDocCC in objDataSet.Tables["DocCC"].Rows)
				{
					if (objBBDD.IsNulo(objDataRowDocCC["DCCFRecLpe"], Type.GetType("System.DateTime")) &&
						objBBDD.IsNulo(objDataRowDocCC["DCCFecImp"], Type.GetType("System.DateTime")))
					{
						DataRow[] objDataRowSel;

						// Finds the CarCobro entries linked to this document by its DCCCont
						// number; DataTable.Select evaluates the filter on the rows already
						// loaded.
						objDataRowSel = objDataSet.Tables["CarCobro"].Select("CCNroDCC = " + 
							Convert.ToString(objDataRowDocCC["DCCCont"]));

						// With exactly one linked entry its invoice date is the start of the day
						// count and the document's payment date, or else its due date, is the end.
						if (objDataRowSel.Length == 1 &&
							!objBBDD.IsNulo(objDataRowDocCC["DCCImp"], Type.GetType("System.Double")) &&
							!objBBDD.IsNulo(objDataRowDocCC["DCCFecVto"], Type.GetType("System.DateTime")) &&
							!objBBDD.IsNulo(objDataRowSel[0]["CCFacFec"], Type.GetType("System.DateTime"))
							)
						{
							importeFac = Convert.ToDecimal(objDataRowDocCC["DCCImp"]);

							if (objBBDD.IsNulo(objDataRowDocCC["DCCFecPag"], Type.GetType("System.DateTime")))
								FPago = Convert.ToDateTime(objDataRowDocCC["DCCFecVto"]);
							else
								FPago = Convert.ToDateTime(objDataRowDocCC["DCCFecPag"]);
							
							FFactura = Convert.ToDateTime(objDataRowSel[0]["CCFacFec"]);						
							numero = numero + (importeFac * (decimal)(FPago.Subtract(FFactura).Days));
							totalImporte = totalImporte + importeFac;
						}
						else if (objDataRowSel.Length > 1 &&
							!objBBDD.IsNulo(objDataRowDocCC["DCCImp"], Type.GetType("System.Double")) &&
							!objBBDD.IsNulo(objDataRowDocCC["DCCFecVto"], Type.GetType("System.DateTime"))
							)
						{
							// With several linked entries the day count starts from the earliest
							// of their invoice dates; the year-9999 value is only a starting point
							// that any real date replaces.
							if (objDataRowSel[0]["CCFacFec"] == System.DBNull.Value)
								fecha = new DateTime(9999,1,1);
							else
								fecha = Convert.ToDateTime(objDataRowSel[0]["CCFacFec"]);

							foreach (DataRow objDataRowSelF in objDataRowSel)
							{
								if (!objBBDD.IsNulo(objDataRowSelF["CCFacFec"], Type.GetType("System.DateTime")))
									if (Convert.ToDateTime(objDataRowSelF["CCFacFec"]) < fecha)
										fecha = Convert.ToDateTime(objDataRowSelF["CCFacFec"]);
							}

							// Builds the amount-weighted mean of days after the earliest invoice
							// date over the linked entries that have both amount and date.
							foreach(DataRow objDataRowSelF in objDataRowSel)
							{
								if (!objBBDD.IsNulo(objDataRowSelF["CCImp"], Type.GetType("System.Double")) &&
									!objBBDD.IsNulo(objDataRowSelF["CCFacFec"], Type.GetType("System.DateTime")))
								{
									importeAux = Convert.ToDecimal(objDataRowSelF["CCImp"]);
									nroAux = nroAux + (importeAux * (decimal)(Convert.ToDateTime(objDataRowSelF["CCFacFec"]).Subtract(fecha).Days));
									denom = denom + importeAux;
								}
							}
	
							// Decimal division by zero throws DivideByZeroException; catching it
							// here gives zero days when no linked entry contributed an amount.
							try
							{
								nVeces = (int)(nroAux / denom);
							}
			
							catch (System.DivideByZeroException)
							{
								nVeces = 0;
							}

							fecha.AddDays(nVeces);
							importeFac = Convert.ToDecimal(objDataRowDocCC["DCCImp"]);

							if (objBBDD.IsNulo(objDataRowDocCC["DCCFecPag"], Type.GetType("System.DateTime")))
								FPago = Convert.ToDateTime(objDataRowDocCC["DCCFecVto"]);
							else
								FPago = Convert.ToDateTime(objDataRowDocCC["DCCFecPag"]);

							// The document amount is weighted by the days from fecha to its
							// payment or due date, as in the single-entry case.
							numero = numero + (importeFac * (decimal)(FPago.Subtract(fecha).Days));
							totalImporte = totalImporte + importeFac;
						}
					}
				}
					
				// Stored for CalcularCampo6Tornaria, which runs next and uses this total as its
				// denominator.
				dImporteCobrado = totalImporte;

				// A zero total or a zero weighted sum gives zero, so the division below always has
				// a non-zero divisor.
				if (numero == new decimal(0) || totalImporte == new decimal(0))
					return new decimal(0);
				else
				{
					try
					{
						return (numero / totalImporte);
					}
			
					catch (System.DivideByZeroException)
					{
						return new decimal(0);
					}
				}
			}

			/// <summary>
			/// Percentage of receivable amounts that carry a CCFecImp or DCCFecImp date, relative
			/// to dImporteCobrado; that field must already hold a non-zero total from
			/// CalcularCampo5, since decimal division by zero throws.
			/// </summary>
			private decimal CalcularCampo6Nuestro()
			{
				decimal importeFac;
				decimal numero = new decimal(0);

				foreach (DataRow objDataRow in objDataSet.Tables["CarCobro"].Rows)
				{
					if (!objBBDD.IsNulo(objDataRow["CCFecImp"], Type.GetType("System.DateTime")))
					{
						importeFac = Convert.ToDecimal(objDataRow["CCImp"]);
						numero = numero + importeFac;
					}

				}

				foreach (DataRow objDataRowDocCC in objDataSet.Tables["DocCC"].Rows)
				{
					if (!objBBDD.IsNulo(objDataRowDocCC["DCCFecImp"], Type.GetType("System.DateTime")))
					{
						importeFac = Convert.ToDecimal(objDataRowDocCC["DCCImp"]);
						numero = numero + importeFac;
					}
				}

				// Both loops add the raw amounts, so with 500 flagged out of 10000 collected the
				// result is 5.
				return (numero / dImporteCobrado) * new decimal(100);
			}

			/// <summary>
			/// Balance of the accounts starting with 435 as a percentage of the amount counted by
			/// CalcularCampo5.
			/// </summary>
			private decimal CalcularCampo6Tornaria()
			{
				decimal[] dImporteCtaSaldoDudoso = new decimal[3];

				dImporteCtaSaldoDudoso = aiDebeHaberDiferenciaCuenta(sEmpresa, "435",
					objDateTimeInicio, objDateTimeFinal);

				// Debit minus credit here, unlike the revenue indicators, so a debit balance is
				// positive.
				dImporteCtaSaldoDudoso[2] = dImporteCtaSaldoDudoso[0] - dImporteCtaSaldoDudoso[1];

				// A balance of 500 against 10000 counted gives 5; a zero on either side gives
				// zero.
				if (dImporteCtaSaldoDudoso[2] == new decimal(0) || dImporteCobrado == new decimal(0))
					return new decimal(0);
				else
					return (dImporteCtaSaldoDudoso[2] / dImporteCobrado) * new decimal(100);
			}

			/// <summary>
			/// Returns the latest inventory date of the company in the period, or a year-100 date
			/// when the query returns nothing.
			/// </summary>
			private DateTime CalcularFechaInv()
			{
				string sEmpresa = TratarTexto(this.sEmpresa);
				DateTime datetime = new DateTime(100, 1, 1);
				object datetimeObj = new object();
				string sQuery;

				if (objDateTimeInicio.Equals(null) && objDateTimeFinal.Equals(null))
					sQuery = "SELECT MAX(InvFec) FROM Inven WHERE EmIBCod = '" + sEmpresa + "'";
				else if (!objDateTimeInicio.Equals(null) && objDateTimeFinal.Equals(null))
					sQuery = "SELECT MAX(InvFec) FROM Inven WHERE EmIBCod = '" + sEmpresa + "'" +
						" AND InvFec >= " + objBBDD.SQL.TratarFecha(objDateTimeInicio);
				else if (objDateTimeInicio.Equals(null) && !objDateTimeFinal.Equals(null))
					sQuery = "SELECT MAX(InvFec) FROM Inven WHERE EmIBCod = '" + sEmpresa + "'" +
						" AND InvFec <=" + objBBDD.SQL.TratarFecha(objDateTimeFinal);
				else //ObjDateTimeInicio != null Y ObjDateTimeFinal != Null
					sQuery = "SELECT MAX(InvFec) FROM Inven WHERE EmIBCod = '" + 
						sEmpresa + "' AND InvFec BETWEEN " +
						objBBDD.SQL.TratarFecha(objDateTimeInicio) + 
						" AND " + objBBDD.SQL.TratarFecha(objDateTimeFinal);

				// MAX over no rows yields a null value, which leads to the fallback date below.
				datetimeObj = objBBDD.ExecuteScalar(sQuery);

				if (datetimeObj == null || datetimeObj == DBNull.Value)
					return datetime;
				else
					return Convert.ToDateTime(datetimeObj);
			}

			/// <summary>
			/// Value of the inventory at the given date as a percentage of net sales on accounts
			/// starting with 70, from the start of that date's year to the period end.
			/// </summary>
			private decimal CalcularCampo8(DateTime dtFechaInventario)
			{
				decimal dImporteInventario = new decimal(0);
				decimal dImporteCtaProducto = new decimal(0);
				decimal[] dImporteCtaProductoEjercicio = new decimal[3];
				DateTime dtFechaInicioEjercicio;

				// The table is looked up as inven while it was loaded as Inven;
				// DataTableCollection matches names without regard to case when only one table has
				// that name.
				foreach(DataRow objDataRow in objDataSet.Tables["inven"].Rows)
					dImporteInventario += 
						(Convert.ToDecimal(objDataRow["InvStac"]) * Convert.ToDecimal(objDataRow["InvPrCos"]));

				// With the year-100 fallback date the sales range starts in year 100, but the
				// inventory sum is then normally zero, which makes the result zero.
				dtFechaInicioEjercicio = new DateTime(dtFechaInventario.Year, 1, 1);

				// Net sales are credit minus debit, so with inventory 20000 and sales 80000 the
				// result is 25.
				dImporteCtaProductoEjercicio = aiDebeHaberDiferenciaCuenta(sEmpresa, "70", 
					dtFechaInicioEjercicio, objDateTimeFinal);
				dImporteCtaProducto = dImporteCtaProductoEjercicio[1] - dImporteCtaProductoEjercicio[0];

				if (dImporteCtaProducto == new decimal(0))
					return new decimal(0);

				return ((dImporteInventario / dImporteCtaProducto) * new decimal(100));
			}

			/// <summary>
			/// Percentage of finished jobs whose latest planned end date Fecha is on or after their
			/// ObrFecFo date.
			/// </summary>
			private decimal CalcularCampo9()
			{
				decimal nroObrasOK;
				decimal nroObras;

				nroObrasOK = new decimal(0);
				// Every finished job counts in the denominator, including those without plan rows,
				// whose Fecha is null.
				nroObras = (decimal) objDataSet.Tables["ObrasFin"].Rows.Count;

				foreach (DataRow objDataRow in objDataSet.Tables["ObrasFin"].Rows)
				{
					// With ten finished jobs of which seven meet the test the result is 70.
					if (!objBBDD.IsNulo(objDataRow["Fecha"], Type.GetType("System.DateTime")) &&
						Convert.ToDateTime(objDataRow["Fecha"]) >= Convert.ToDateTime(objDataRow["ObrFecFo"]))
						nroObrasOK++; 
				}

				if (nroObras == new decimal(0))
					return new decimal(0);
				else
					return (nroObrasOK / nroObras) * new decimal(100);
			}

			/// <summary>
			/// Collects the codes of jobs with cost or work entries in the period from six sources,
			/// then keeps those belonging to the company in the given table.
			/// </summary>
			private void GetObrasFechas(ref DataTable objDataTableObras)
			{
				string sEmpresa = TratarTexto(this.sEmpresa);
				string sConsulta1, sConsulta2;
				string sFechaInicio = objBBDD.SQL.TratarFecha(objDateTimeInicio);
				string sFechaFin = objBBDD.SQL.TratarFecha(objDateTimeFinal);
				DataTable dt = new DataTable();

				// Se crea la consulta de las obras
				sConsulta1 = "SELECT DISTINCT FCGLObr AS Obra FROM CosFaol " +
					"WHERE FCGFec BETWEEN" + sFechaInicio + 
					"AND" + sFechaFin +
					" UNION " +
					"SELECT DISTINCT GILObr AS Obra FROM CosGiol " +
					"WHERE GILFech BETWEEN" + sFechaInicio + 
					"AND" + sFechaFin +
					" UNION " +
					"SELECT DISTINCT LIIDObr AS Obra FROM IntArt1 " +
					"WHERE  LIIntFec BETWEEN" + sFechaInicio + 
					"AND" + sFechaFin +
					" UNION " +
					"SELECT DISTINCT LIIOObr AS Obra FROM IntArt1 " +
					"WHERE LIIntFec BETWEEN" + sFechaInicio + 
					"AND" + sFechaFin +
					" UNION " +
					"SELECT DISTINCT PObra AS Obra FROM ParTra " +
					"WHERE PFech BETWEEN" + sFechaInicio + 
					"AND" + sFechaFin +
					" UNION " +
					"SELECT DISTINCT PIObra AS Obra FROM PartesI1 " +
					"WHERE PIFech BETWEEN" + sFechaInicio + 
					"AND" + sFechaFin;

				// The UNION removes codes that appear in several sources; this query has no
				// company filter, which is applied in the second step.
				objBBDD.CargarDataTable(dt, sConsulta1);

				// Se recorre el datatable con las obras y se buscan las fechas
				foreach (DataRow dr in dt.Rows)
				{
					string sObra;
					sObra = TratarTexto(Convert.ToString(dr[0]));

					// Looks up the code in Obras with the company filter; the results are loaded
					// into the shared table that GetPresupuestosCostos and CalcularCampo10 to 12
					// walk.
					sConsulta2 = "SELECT ObrCod FROM Obras WHERE ObrCod = '" +
						sObra + "' AND ObrEmp = '" + sEmpresa + "'";
					objBBDD.CargarDataTable(objDataTableObras, sConsulta2);
				}
			}

			/// <summary>
			/// Adds a PresCostos column with each job's cost budget code from ObraPres, or an empty
			/// string when the value is DBNull.
			/// </summary>
			private void GetPresupuestosCostos(ref DataTable objDataTableObraPresu)
			{
				string sConsulta = "";
				object oPresup;

				// The new column becomes column 1, which CalcularCampo10, 11 and 12 read as dr[1];
				// column 0 must stay the job code.
				objDataTableObraPresu.Columns.Add("PresCostos");

				foreach (DataRow dr in objDataTableObraPresu.Rows)
				{
					sConsulta = "SELECT TPreCod FROM ObraPres WHERE ObrCod = '" +
						TratarTexto(Convert.ToString(dr[0])) + "' AND ObrTPreCos = 'S'";

					// The local query string is reused to hold the result before it is written to
					// the row.
					if ((oPresup = objBBDD.ExecuteScalar(sConsulta)) != DBNull.Value)
						sConsulta = Convert.ToString(oPresup);
					else
						sConsulta = "";

					dr["PresCostos"] = sConsulta;
				}
			}

			/// <summary>
			/// Average percentage by which material budgets exceed actual material costs, over the
			/// jobs that have a non-zero budget.
			/// </summary>
			private decimal CalcularCampo10(DataTable objDataTableObras)
			{
				string sEmpresa = TratarTexto(this.sEmpresa);
				string sConsulta1, sConsulta2, sConsulta3, sConsulta4;
				decimal dImporte1, dImporte2, dImporte3, dImporte4;
				decimal dImporteOb = new decimal(0);
				decimal dImportePresu = new decimal(0);
				decimal objPresupuestado = new decimal(0);
				object oImporte;

				ArrayList objObrasOB = new ArrayList();
				ArrayList objOBDentroPeriodo = new ArrayList();
				string sObra;

				decimal dProPresup;
				decimal cuentaNegativa = new decimal(0);
				int i;

				// id1: partes, gastos, internos, descargos
				// id2: medPerso, desparan, dpriPerso

				foreach (DataRow dr in objDataTableObras.Rows)
				{
					// First pass: actual cost of each job, cost centre OB, summed from all its
					// entries up to the period end; there is no lower date bound.
					sObra = TratarTexto(Convert.ToString(dr[0]));
					dImporte1 = new decimal(0);
					dImporte2 = new decimal(0);
					dImporte3 = new decimal(0);
					dImporte4 = new decimal(0);

					// Id1: Faol
					// id1partes
					sConsulta1 = "SELECT SUM(FCGLBasI) FROM CosFaol WHERE EmIbCod = '" + sEmpresa;
					sConsulta1 = sConsulta1 +  "' AND FCGLObr = '" + sObra +
						"' AND FCGLCosto = 'OB' ";
					// Only an upper date limit is applied, so the actual cost is cumulative up to
					// the period end.
					sConsulta1 = sConsulta1 +  "AND FCGFec <= " + 
						objBBDD.SQL.TratarFecha(objDateTimeFinal);
					sConsulta1 = sConsulta1 + " AND FCGLBasI IS NOT NULL";

					// id1gastos
					sConsulta2 = "SELECT SUM(GILImp) FROM CosGiol WHERE GIEmp = '" +sEmpresa;
					sConsulta2 = sConsulta2 + "' AND GILObr = '" + sObra +
						"'AND GILTip = 'G' ";
					sConsulta2 = sConsulta2 + "AND GILCosto = 'OB' AND GILFech <= " + 
						objBBDD.SQL.TratarFecha(objDateTimeFinal);
					sConsulta2 = sConsulta2 + " AND GILImp IS NOT NULL";

					// id1internosdebe
					sConsulta3 = "SELECT SUM(LIArtPc * LIArtUni) FROM INTART1 " +
						"WHERE LIIDObr = '" + sObra;
					sConsulta3 = sConsulta3 + "'AND LIIDCost = 'OB' ";
					sConsulta3 = sConsulta3 + "AND LIIntFec <= " + 
						objBBDD.SQL.TratarFecha(objDateTimeFinal);
					sConsulta3 = sConsulta3 + " AND LIArtPc IS NOT NULL";

					// id1internoshaber
					sConsulta4 = "SELECT SUM(LIArtPc * LIArtUni) FROM INTART1 " +
						"WHERE LIIOObr = '" + sObra;
					sConsulta4 = sConsulta4 + "'AND  LIIOCost = 'OB' ";
					sConsulta4 = sConsulta4 + "AND LIIntFec <= " + 
						objBBDD.SQL.TratarFecha(objDateTimeFinal);
					sConsulta4 = sConsulta4 + " AND LIArtPc IS NOT NULL";

					// A null sum leaves that part at zero.
					if ((oImporte = objBBDD.ExecuteScalar(sConsulta1)) != DBNull.Value)
						dImporte1 = Convert.ToDecimal(oImporte);
					
					if ((oImporte = objBBDD.ExecuteScalar(sConsulta2)) != DBNull.Value)
						dImporte2 = Convert.ToDecimal(oImporte);

					if ((oImporte = objBBDD.ExecuteScalar(sConsulta4)) != DBNull.Value)
						dImporte4 = Convert.ToDecimal(oImporte);

					if ((oImporte = objBBDD.ExecuteScalar(sConsulta3)) != DBNull.Value)
						dImporte3 = Convert.ToDecimal(oImporte);

					// Invoices plus expenses plus internal transfers into the job, minus transfers
					// out of it; list positions follow the table rows so index i matches the same
					// job later.
					objOBDentroPeriodo.Add((dImporte1 + dImporte2 + dImporte3 - dImporte4));
				}

				// Id2
				string sConsulta2a, sConsulta2b;
				string sPresupuesto;
				decimal dFactor = 1;
				decimal dPrecioMAT = 0;
				object oPresup;
				// Second pass over the same rows in the same order: the budgeted amount for each
				// job, or zero when it has no budget code.
				foreach (DataRow dr in objDataTableObras.Rows)
				{
					sObra = TratarTexto(Convert.ToString(dr[0]));
					sPresupuesto = TratarTexto(Convert.ToString(dr[1]));

					// Jobs without a budget code still add a zero so both lists stay aligned by
					// index.
					if (sPresupuesto != "")
					{
						dImportePresu = new decimal(0);
						dImporteOb = new decimal(0);

						// material
						sConsulta2a = "SELECT Importe FROM( " +
							"SELECT MedProdu.ObrCod AS Obra, " +
							"MedProdu.TPreCod AS Presu, " +
							"MedProdu.MedFecha AS Fecha, ParUnit.ParUniTip AS Tipo, " +
							"SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
							"FROM ((MedProdu " +
							"INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod " +
							"AND MedProdu.TPreCod = ParDesco.TPreCod AND " +
							"MedProdu.MedDesCod = ParDesco.ParDesCod) " +
							"INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod " +
							"AND MedProdu.TPreCod = ParDesc3.TPreCod AND " +
							"MedProdu.MedDesCod = ParDesc3.ParDesCod) INNER JOIN ParUnit ON " +
							"MedProdu.ObrCod = ParUnit.ObrCod AND " +
							"MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = " +
							"ParUnit.ParUniCod " +
							"GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedFecha, " +
							"ParUnit.ParUniTip) " +
							"WHERE Obra = '" + sObra + "' " +
							"AND Presu = '" + sPresupuesto + "' " +
							"AND Tipo = 'MAT' " + 
							"ORDER BY Fecha DESC";

						// Totals per measurement date are ordered newest first, so the scalar read
						// is the total for the latest date, for MAT items.
						if ((oPresup = objBBDD.ExecuteScalar(sConsulta2a)) != DBNull.Value)
						{
							dImportePresu = Convert.ToDecimal(oPresup);
							dFactor = dFactor + dImportePresu;
						}

						// auxiliar						
						sConsulta2b = "SELECT Importe FROM( " +
							"SELECT MedProdu.ObrCod AS Obra, " +
							"MedProdu.TPreCod AS Presu, " +
							"MedProdu.MedFecha AS Fecha, ParAuxil.ParAuxTip AS Tipo, " +
							"SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * " +
							"ParUnit.ParUniPc) " +
							"AS Importe " +
							"FROM ((((MedProdu " +
							"INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod " +
							"AND MedProdu.TPreCod = ParDesco.TPreCod AND " +
							"MedProdu.MedDesCod = ParDesco.ParDesCod) " +
							"INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod " +
							"AND MedProdu.TPreCod = ParDesc2.TPreCod AND " +
							"MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
							"INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod " +
							"AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = " +
							"ParAuxil.ParAuxCod) " +
							"INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod " +
							"AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = " +
							"ParAuxi3.ParAuxCod) " +
							"INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod " +
							"AND MedProdu.TPreCod = ParUnit.TPreCod " +
							"AND ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
							"GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedFecha, " +
							"ParAuxil.ParAuxTip) " +
							"WHERE Obra = '" + sObra + "' " +
							"AND Presu = '" + sPresupuesto + "' " +
							"AND Tipo = 'MAT' " + 
							"ORDER BY Fecha DESC";
						if ((oPresup = objBBDD.ExecuteInt64(sConsulta2b)) != DBNull.Value)
						{
							dImporteOb = Convert.ToDecimal(oPresup);
							dFactor = dFactor + dImporteOb;
						}
						// Direct plus auxiliary budget amount; a job whose queries return nothing
						// contributes zero and is left out below.
						objObrasOB.Add(dImportePresu + dImporteOb);
					}
					else
						objObrasOB.Add(new decimal(0));
				}

				// Antes eran positivas, ahora son negativas, son comprativas con presup
				for (i = 0; i < objOBDentroPeriodo.Count; i++)
				{
					// Jobs with a zero budget are counted in cuentaNegativa and left out of both
					// the sum and the divisor.
					if (Convert.ToDecimal(objObrasOB[i]) != 0)
					{
						dProPresup = new decimal(1);

						if (Convert.ToDecimal(objObrasOB[i]) != 0)
							dProPresup = Convert.ToDecimal(objObrasOB[i]);

						// Budget 1000 and actual 800 give +20; budget 500 and actual 600 give -20;
						// their average is 0.
						objPresupuestado = (Convert.ToDecimal(objObrasOB[i]) -
							Convert.ToDecimal(objOBDentroPeriodo[i])) / dProPresup * 100;

						dPrecioMAT += objPresupuestado;
					}
					else
						cuentaNegativa ++;
				}

				// Divides by the number of jobs with a budget; when there are none the result is
				// zero.
				if (((decimal) objOBDentroPeriodo.Count  - cuentaNegativa) != new decimal(0))
					return dPrecioMAT / ((decimal) objOBDentroPeriodo.Count - cuentaNegativa);
				else
					return new decimal(0);
			}

			/// <summary>
			/// Same budget against actual comparison as CalcularCampo10, for labour: actual from
			/// ParTra hours times hourly price and budget items of type MAO.
			/// </summary>
			private decimal CalcularCampo11(DataTable objDataTableObras)
			{
				string sConsulta1;
				decimal dImporte1;
				decimal dImporteOb = new decimal(0);
				decimal dImportePresu = new decimal(0);
				decimal objPresupuestado = new decimal(0);
				object oImporte;

				ArrayList objObrasMOs = new ArrayList();
				ArrayList objDentroPeriodo = new ArrayList();
				string sObra;

				decimal cuentaNegativa = new decimal(0);

				foreach (DataRow dr in objDataTableObras.Rows)
				{
					sObra = TratarTexto(Convert.ToString(dr[0]));
					dImporte1 = new decimal(0);

					// Id1
					sConsulta1 = "SELECT SUM(PHoras * PHorPrec) FROM ParTra WHERE PObra = '" +
						sObra + "' AND TRIM(PCenCos) = 'OB' ";
					// Cumulative to the period end, with the cost centre trimmed before comparing
					// with OB.
					sConsulta1 = sConsulta1 + "AND PFech <= " + 
						objBBDD.SQL.TratarFecha(objDateTimeFinal) +
						"AND PHorPrec IS NOT NULL";

					if ((oImporte = objBBDD.ExecuteScalar(sConsulta1)) != DBNull.Value)
						dImporte1 = Convert.ToDecimal(oImporte);

					// Kept in table row order so index i matches objObrasMOs[i].
					objDentroPeriodo.Add(dImporte1);
				}

				string sConsulta2a, sConsulta2b;
				string sPresupuesto;
				decimal dFactor = 1;
				decimal dPrecioMO = new decimal(0);
				object oPresup;
				foreach (DataRow dr in objDataTableObras.Rows)
				{
					sObra = TratarTexto(Convert.ToString(dr[0]));
					sPresupuesto = TratarTexto(Convert.ToString(dr[1]));

					// A job without a budget code still adds a zero entry to keep the lists
					// aligned.
					if (sPresupuesto != "")
					{
						dImportePresu = new decimal(0);
						dImporteOb = new decimal(0);

						// material							
						sConsulta2a = "SELECT Importe FROM( " +
							"SELECT MedProdu.ObrCod AS Obra, " +
							"MedProdu.TPreCod AS Presu, " +
							"MedProdu.MedFecha AS Fecha, ParUnit.ParUniTip AS Tipo, " +
							"SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
							"FROM ((MedProdu " +
							"INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod " +
							"AND MedProdu.TPreCod = ParDesco.TPreCod AND " +
							"MedProdu.MedDesCod = ParDesco.ParDesCod) " +
							"INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod " +
							"AND MedProdu.TPreCod = ParDesc3.TPreCod AND " +
							"MedProdu.MedDesCod = ParDesc3.ParDesCod) INNER JOIN ParUnit ON " +
							"MedProdu.ObrCod = ParUnit.ObrCod AND " +
							"MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = " +
							"ParUnit.ParUniCod " +
							"GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedFecha, " +
							"ParUnit.ParUniTip) " +
							"WHERE Obra = '" + sObra + "' " +
							"AND Presu = '" + sPresupuesto + "' " +
							"AND Tipo = 'MAO' " + 
							"ORDER BY Fecha DESC";

						// The newest measurement date's total comes first, giving the latest
						// budgeted amount.
						if ((oPresup = objBBDD.ExecuteScalar(sConsulta2a)) != DBNull.Value)
						{
							dImportePresu = Convert.ToDecimal(oPresup);
							dFactor = dFactor + dImportePresu;
						}

						// auxiliar						
						sConsulta2b = "SELECT Importe FROM( " +
							"SELECT MedProdu.ObrCod AS Obra, " +
							"MedProdu.TPreCod AS Presu, " +
							"MedProdu.MedFecha AS Fecha, ParAuxil.ParAuxTip AS Tipo, " +
							"SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * " +
							"ParUnit.ParUniPc) " +
							"AS Importe " +
							"FROM ((((MedProdu " +
							"INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod " +
							"AND MedProdu.TPreCod = ParDesco.TPreCod AND " +
							"MedProdu.MedDesCod = ParDesco.ParDesCod) " +
							"INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod " +
							"AND MedProdu.TPreCod = ParDesc2.TPreCod AND " +
							"MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
							"INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod " +
							"AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = " +
							"ParAuxil.ParAuxCod) " +
							"INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod " +
							"AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = " +
							"ParAuxi3.ParAuxCod) " +
							"INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod " +
							"AND MedProdu.TPreCod = ParUnit.TPreCod " +
							"AND ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
							"GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedFecha, " +
							"ParAuxil.ParAuxTip) " +
							"WHERE Obra = '" + sObra + "' " +
							"AND Presu = '" + sPresupuesto + "' " +
							"AND Tipo = 'MAO' " + 
							"ORDER BY Fecha DESC";
						if ((oPresup = objBBDD.ExecuteScalar(sConsulta2b)) != DBNull.Value)
						{
							dImporteOb = Convert.ToDecimal(oPresup);
							dFactor = dFactor + dImporteOb;
						}
						objObrasMOs.Add(dImportePresu + dImporteOb);
					}
					else
						objObrasMOs.Add(new decimal(0));
				}

				// Antes eran positivas, ahora son negativas, son comprativas con presup
				decimal dDenominador;
				// Jobs with a zero budget only raise cuentaNegativa and are left out of the
				// average.
				for (int i = 0; i < objDentroPeriodo.Count; i++)
				{
					if (Convert.ToDecimal(objObrasMOs[i]) != 0)
					{
						dDenominador = new decimal(1);

						if (Convert.ToDecimal(objObrasMOs[i]) != 0)
							dDenominador = Convert.ToDecimal(objObrasMOs[i]);

						objPresupuestado = (Convert.ToDecimal(objObrasMOs[i]) - 
							Convert.ToDecimal(objDentroPeriodo[i])) / dDenominador * 100;

						dPrecioMO += objPresupuestado;
					}
					else
						cuentaNegativa ++;
				}

				// Average over jobs with a budget, or zero when none has one.
				if (((decimal) objDentroPeriodo.Count  - cuentaNegativa) != new decimal(0))
					return dPrecioMO / ((decimal) objDentroPeriodo.Count - cuentaNegativa);
				else
					return new decimal(0);		
			}

			/// <summary>
			/// Same comparison again for machinery: actual from PartesI1 hours times hourly price,
			/// budget items of type MAQ.
			/// </summary>
			private decimal CalcularCampo12(DataTable objDataTableObras)
			{
				string sConsulta1;
				decimal dImporte1;
				decimal dImporteOb = new decimal(0);
				decimal dImportePresu = new decimal(0);
				decimal objPresupuestado = new decimal(0);
				object oImporte;

				ArrayList objObrasMOs = new ArrayList();
				ArrayList objDentroPeriodo = new ArrayList();
				string sObra;

				decimal cuentaNegativa = new decimal(0);

				foreach (DataRow dr in objDataTableObras.Rows)
				{
					sObra = TratarTexto(Convert.ToString(dr[0]));
					dImporte1 = new decimal(0);

					// Id1
					sConsulta1 = "SELECT SUM(PIHoras * PIHorPrec) FROM PartesI1 WHERE PIObra = '" +
						sObra + "' AND TRIM(PICenCos) = 'OB' ";
					// Cumulative up to the period end, like the other actual-cost queries.
					sConsulta1 = sConsulta1 + "AND PIFech <= " +
						objBBDD.SQL.TratarFecha(objDateTimeFinal) +
						"AND PIHorPrec IS NOT NULL";

					if ((oImporte = objBBDD.ExecuteScalar(sConsulta1)) != DBNull.Value)
						dImporte1 = Convert.ToDecimal(oImporte);

					objDentroPeriodo.Add(dImporte1);
				}

				string sConsulta2a, sConsulta2b;
				string sPresupuesto;
				decimal dFactor = 1;
				decimal dPrecioMAQ = new decimal(0);
				object oPresup;

				// Builds the budget list in the same row order as objDentroPeriodo.
				foreach (DataRow dr in objDataTableObras.Rows)
				{
					sObra = TratarTexto(Convert.ToString(dr[0]));
					sPresupuesto = TratarTexto(Convert.ToString(dr[1]));

					if (sPresupuesto != "")
					{
						dImportePresu = new decimal(0);
						dImporteOb = new decimal(0);

						// material						
						sConsulta2a = "SELECT Importe FROM( " +
							"SELECT MedProdu.ObrCod AS Obra, " +
							"MedProdu.TPreCod AS Presu, " +
							"MedProdu.MedFecha AS Fecha, ParUnit.ParUniTip AS Tipo, " +
							"SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
							"FROM ((MedProdu " +
							"INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod " +
							"AND MedProdu.TPreCod = ParDesco.TPreCod AND " +
							"MedProdu.MedDesCod = ParDesco.ParDesCod) " +
							"INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod " +
							"AND MedProdu.TPreCod = ParDesc3.TPreCod AND " +
							"MedProdu.MedDesCod = ParDesc3.ParDesCod) INNER JOIN ParUnit ON " +
							"MedProdu.ObrCod = ParUnit.ObrCod AND " +
							"MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = " +
							"ParUnit.ParUniCod " +
							"GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedFecha, " +
							"ParUnit.ParUniTip) " +
							"WHERE Obra = '" + sObra + "' " +
							"AND Presu = '" + sPresupuesto + "' " +
							"AND Tipo = 'MAQ' " + 
							"ORDER BY Fecha DESC";

						// Newest date first, as in the other budget queries.
						if ((oPresup = objBBDD.ExecuteScalar(sConsulta2a)) != DBNull.Value)
						{
							dImportePresu = Convert.ToDecimal(oPresup);
							dFactor = dFactor + dImportePresu;
						}

						// auxiliar						
						sConsulta2b = "SELECT Importe FROM( " +
							"SELECT MedProdu.ObrCod AS Obra, " +
							"MedProdu.TPreCod AS Presu, " +
							"MedProdu.MedFecha AS Fecha, ParAuxil.ParAuxTip AS Tipo, " +
							"SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * " +
							"ParUnit.ParUniPc) " +
							"AS Importe " +
							"FROM ((((MedProdu " +
							"INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod " +
							"AND MedProdu.TPreCod = ParDesco.TPreCod AND " +
							"MedProdu.MedDesCod = ParDesco.ParDesCod) " +
							"INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod " +
							"AND MedProdu.TPreCod = ParDesc2.TPreCod AND " +
							"MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
							"INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod " +
							"AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = " +
							"ParAuxil.ParAuxCod) " +
							"INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod " +
							"AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = " +
							"ParAuxi3.ParAuxCod) " +
							"INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod " +
							"AND MedProdu.TPreCod = ParUnit.TPreCod " +
							"AND ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
							"GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedFecha, " +
							"ParAuxil.ParAuxTip) " +
							"WHERE Obra = '" + sObra + "' " +
							"AND Presu = '" + sPresupuesto + "' " +
							"AND Tipo = 'MAQ' " + 
							"ORDER BY Fecha DESC";
						if ((oPresup = objBBDD.ExecuteScalar(sConsulta2b)) != DBNull.Value)
						{
							dImporteOb = Convert.ToDecimal(oPresup);
							dFactor = dFactor + dImporteOb;
						}

						objObrasMOs.Add(dImportePresu + dImporteOb);
					}
					else
						objObrasMOs.Add(new decimal(0));
				}
				
				// Antes eran positivas, ahora son negativas, son comprativas con presup
				decimal dDenominador;

				// Per job with a budget, (budget - actual) / budget * 100; jobs with a zero budget
				// are skipped and counted.
				for (int i = 0; i < objDentroPeriodo.Count; i++)
				{
					if (Convert.ToDecimal(objObrasMOs[i]) != 0)
					{
						dDenominador = new decimal(1);

						if (Convert.ToDecimal(objObrasMOs[i]) != 0)
							dDenominador = Convert.ToDecimal(objObrasMOs[i]);

						objPresupuestado = (Convert.ToDecimal(objObrasMOs[i]) - 
							Convert.ToDecimal(objDentroPeriodo[i])) / dDenominador * 100;
						dPrecioMAQ += objPresupuestado;
					}
					else
						cuentaNegativa ++;
				}

				// With no budgeted jobs the result is zero.
				if (((decimal) objDentroPeriodo.Count  - cuentaNegativa) != new decimal(0))
					return dPrecioMAQ / ((decimal) objDentroPeriodo.Count - cuentaNegativa);
				else
					return new decimal(0);
			}

			/// <summary>
			/// Total hours from ParTra in the period for entries whose PTCod starts with OA, with
			/// no company filter.
			/// </summary>
			private decimal CalcularCampo13()
			{
				decimal dImporte = new decimal(0);
				object oImporte;
				string sFechaInicio = objBBDD.SQL.TratarFecha(objDateTimeInicio);
				string sFechaFinal = objBBDD.SQL.TratarFecha(objDateTimeFinal);
				string sConsulta = "SELECT SUM(PHoras) FROM ParTra WHERE " + 
					"SUBSTR(PTCod, 1, 2) = 'OA' " +
					"AND PFech BETWEEN" + sFechaInicio +
					"AND" + sFechaFinal;  

				// SUM over no rows returns a null value, which leaves the result at zero.
				if ((oImporte = objBBDD.ExecuteScalar(sConsulta)) != DBNull.Value)
				{
					dImporte = Convert.ToDecimal(oImporte);
				}
				return dImporte;
			}

			/// <summary>
			/// Amount-weighted average number of days from invoice to payment for payables, built
			/// like CalcularCampo5 from CarPago and DocCP; it also overwrites dImporteCobrado with
			/// the payables total.
			/// </summary>
			private decimal CalcularCampo19()
			{
				decimal importeFac;
				decimal importeCobrar;
				decimal numero = new decimal(0);
				DateTime FPago;
				DateTime FFactura = new DateTime();
				DateTime fecha;
				decimal nroAux = new decimal(0);
				decimal denom = new decimal(0);
				decimal importeAux;
				int nVeces;

				importeFac = new decimal(0);
				importeCobrar = new decimal(0);
				numero = new decimal(0);
				nroAux = new decimal(0);
				denom = new decimal(0);

				foreach (DataRow objDataRow in objDataSet.Tables["CarPago"].Rows)
				{
					// Entries with a grouping or a DocCP link are skipped here; linked amounts are
					// counted through the document loop.
					if (objBBDD.IsNulo(objDataRow["CPRecAgru"], Type.GetType("System.Double")) &&
						objBBDD.IsNulo(objDataRow["CPNroDCP"], Type.GetType("System.Double")) &&
						!objBBDD.IsNulo(objDataRow["CPImp"], Type.GetType("System.Double")) &&
						!objBBDD.IsNulo(objDataRow["CPFVto"], Type.GetType("System.DateTime")) &&
						!objBBDD.IsNulo(objDataRow["CPFacFec"], Type.GetType("System.DateTime")))
					{
						importeFac = Convert.ToDecimal(objDataRow["CPImp"]);

						// Without a payment date the due date stands for it.
						if (objBBDD.IsNulo(objDataRow["CPFecPag"], Type.GetType("System.DateTime")))
							FPago = Convert.ToDateTime(objDataRow["CPFVto"]);
						else
							FPago = Convert.ToDateTime(objDataRow["CPFecPag"]);
						FFactura = Convert.ToDateTime(objDataRow["CPFacFec"]);
						numero = numero + (importeFac * (decimal)(FPago.Subtract(FFactura).Days));
						importeCobrar = importeCobrar + importeFac;
					}
				}

				//Fecha factura es la fecha de recepcion
				foreach (DataRow objDataRowDocCP in objDataSet.Tables["DocCP"].Rows)
				{
					DataRow[] objDataRowSel;

					// Finds the CarPago entries linked to this document by DCPCont; unlike the
					// receivables loop, documents are not filtered on further dates first.
					objDataRowSel = objDataSet.Tables["CarPago"].Select("CPNroDCP = " + 
						Convert.ToString(objDataRowDocCP["DCPCont"]));

					// One linked entry: the day count runs from its invoice date to the document's
					// due date, since documents use DCPFecVto only.
					if (objDataRowSel.Length == 1 &&
						!objBBDD.IsNulo(objDataRowDocCP["DCPImp"], Type.GetType("System.Double")) &&
						!objBBDD.IsNulo(objDataRowDocCP["DCPFecVto"], Type.GetType("System.DateTime")) &&
						!objBBDD.IsNulo(objDataRowSel[0]["CPFacFec"], Type.GetType("System.DateTime")) &&
						!objBBDD.IsNulo(objDataRowDocCP["DCPCont"], Type.GetType("System.Double"))
						)
					{
						importeFac = Convert.ToDecimal(objDataRowDocCP["DCPImp"]);
						FPago = Convert.ToDateTime(objDataRowDocCP["DCPFecVto"]);
						FFactura = Convert.ToDateTime(objDataRowSel[0]["CPFacFec"]);						
						numero = numero + (importeFac * (decimal)(FPago.Subtract(FFactura).Days));
						importeCobrar = importeCobrar + importeFac;
					}
					else if (objDataRowSel.Length > 1 &&
						!objBBDD.IsNulo(objDataRowDocCP["DCPImp"], Type.GetType("System.Double")) &&
						!objBBDD.IsNulo(objDataRowDocCP["DCPFecVto"], Type.GetType("System.DateTime"))&&
						!objBBDD.IsNulo(objDataRowDocCP["DCPCont"], Type.GetType("System.Double"))
						)
					{
						// Several linked entries: the count starts from the earliest of their
						// invoice dates, as in CalcularCampo5.
						if (objBBDD.IsNulo(objDataRowSel[0]["CPFacFec"], Type.GetType("System.DateTime")))
							fecha = new DateTime(9999,1,1);
						else
							fecha = Convert.ToDateTime(objDataRowSel[0]["CPFacFec"]);

						foreach (DataRow objDataRowSelF in objDataRowSel)
						{
							if (!objBBDD.IsNulo(objDataRowSelF["CPFacFec"], Type.GetType("System.DateTime")))
								if (Convert.ToDateTime(objDataRowSelF["CPFacFec"]) < fecha)
									fecha = Convert.ToDateTime(objDataRowSelF["CPFacFec"]);
						}

						// Amount-weighted mean of days after the earliest invoice date over the
						// linked entries with amount and date.
						foreach(DataRow objDataRowSelF in objDataRowSel)
						{
							if (!objBBDD.IsNulo(objDataRowSelF["CPImp"], Type.GetType("System.Double")) &&
								!objBBDD.IsNulo(objDataRowSelF["CPFacFec"], Type.GetType("System.DateTime")))
							{
								importeAux = Convert.ToDecimal(objDataRowSelF["CPImp"]);
								nroAux = nroAux + (importeAux * (decimal)(Convert.ToDateTime(objDataRowSelF["CPFacFec"]).Subtract(fecha).Days));
								denom = denom + importeAux;
							}
						}

						nVeces = (int)(nroAux / denom);
						fecha.AddDays(nVeces);
						importeFac = Convert.ToDecimal(objDataRowDocCP["DCPImp"]);
						FPago = Convert.ToDateTime(objDataRowDocCP["DCPFecVto"]);
						// The document amount is weighted by the days from fecha to its due date.
						numero = numero + (importeFac * (decimal)(FPago.Subtract(fecha).Days));
						importeCobrar = importeCobrar + importeFac;
					}
				}

				// Runs after CalcularCampo6Tornaria in CalcularDatos, so that indicator has
				// already used the receivables total.
				dImporteCobrado = importeCobrar;

				// 2000 due 45 days after the invoice and 2000 due 15 days after give 120000 over
				// 4000, an average of 30 days; a zero sum or total gives zero.
				if (numero == new decimal(0) || importeCobrar == new decimal(0))
					return new decimal(0);
				else
                    return (numero / importeCobrar);
			}
		}
	}
