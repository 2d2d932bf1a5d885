/*
 * Links work records to cost-unit codes (ParUnit) in the database, and reads which units a job's
 * production measurements reach. The three dsUnitarioDes overloads resolve the job's production
 * budget type, then run two SELECTs into one DataSet table named "UnitarioDes". One SELECT reaches
 * units directly through ParDesc3, the other through an auxiliary chain ParDesc2 → ParAuxil →
 * ParAuxi3. The three ActualizarEnlace methods write a chosen unit code back into the source row,
 * each building its SQL by string concatenation. All quoted values pass through Texto, and values
 * that may or may not be numbers pass through Numero.
 */
using System;
using System.Data;
using System.Globalization;

namespace BrineVan
{
	public class EnlaceUnitarios
	{
		/// <summary>
		/// Doubles every single quote, so "O'Neil" becomes "O''Neil" and stays one literal inside
		/// the surrounding quotes; null passes through as null.
		/// </summary>
		private static string Texto(string sValor)
		{
			return sValor == null ? null : sValor.Replace("'", "''");
		}

		/// <summary>
		/// Lets a value go into SQL unquoted only when it parses as an integer: "42" and "-5" are
		/// returned as is, while "A7" becomes 'A7' through Texto. Null is returned unchanged.
		/// </summary>
		private static string Numero(string sValor)
		{
			long lValor;
			if (sValor == null || long.TryParse(sValor, NumberStyles.Integer, CultureInfo.InvariantCulture, out lValor))
				return sValor;
			return "'" + Texto(sValor) + "'";
		}

		/// <summary>
		/// Lists the distinct units reachable from a job's production measurements. Measurements
		/// whose chapter code starts with '#' are left out.
		/// </summary>
		public static DataSet dsUnitarioDes (string sObraIN)
		{
			DataSet dsUnitarioDes = new DataSet();
			// Rows are matched on this budget type, not on a caller-supplied one, so both queries
			// look only at the production budget of the job.
			string sObraPresu = Zalvovex.FuncionesOrathor.Tablas.ObraPres.PresuProduccion(sObraIN);
			// Direct path: each measurement's breakdown must exist in both ParDesco and ParDesc3,
			// and ParDesc3.ParUniCod gives the unit. The inner joins drop measurements that have
			// no match at any step.
			string sSql1 = " SELECT DISTINCT" +
				" ParUnit.ParUniCod as Unitario," +
				" ParUnit.ParUniDes as Descripcion," +
				" ParUnit.ParUniTip as Tipo" +
				" FROM" +
				" ((MedProdu INNER JOIN ParDesco" +
				" ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
				" INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)" +
				" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod" +
				" WHERE MedProdu.ObrCod = '"+Texto(sObraIN)+"'"+
				" AND MedProdu.TPreCod = '"+Texto(sObraPresu)+"'"+
				" AND MedProdu.MedCapCod NOT LIKE '#%'";
			// Auxiliary path: the breakdown's ParDAuxCod must exist in ParAuxil and ParAuxi3, and
			// the unit is taken from ParAuxi3.ParUniCod. Every join also repeats ObrCod and
			// TPreCod, so rows from other jobs or budgets never combine.
			string sSql2 = " SELECT DISTINCT" +
				" ParUnit.ParUniCod as Unitario," +
				" ParUnit.ParUniDes as Descripcion," +
				" ParUnit.ParUniTip as Tipo" +
				" FROM" +
				" ((((MedProdu INNER JOIN ParDesco" +
				" ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
				" INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)" +
				" INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)" +
				" INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)" +
				" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod" +
				" WHERE MedProdu.ObrCod = '"+Texto(sObraIN)+"'"+
				" AND MedProdu.TPreCod = '"+Texto(sObraPresu)+"'"+
				" AND MedProdu.MedCapCod NOT LIKE '#%'";
			// Both queries name the same target table, so the direct and auxiliary results are
			// meant to end up together under "UnitarioDes".
			Zalvovex.BaseDatos.BBDD.CargarDataSet(dsUnitarioDes, sSql1, "UnitarioDes");
			Zalvovex.BaseDatos.BBDD.CargarDataSet(dsUnitarioDes, sSql2, "UnitarioDes");
			return dsUnitarioDes;
		}


		/// <summary>
		/// Same two paths as the job-wide overload, narrowed to one chapter. There is no '#'
		/// exclusion here, because the chapter code is matched exactly.
		/// </summary>
		public static DataSet dsUnitarioDes (string sObraIN, string sCapituloIN)
		{
			DataSet dsUnitarioDes = new DataSet();
			string sObraPresu = Zalvovex.FuncionesOrathor.Tablas.ObraPres.PresuProduccion(sObraIN);
			string sSql1 = " SELECT DISTINCT" +
				" ParUnit.ParUniCod as Unitario," +
				" ParUnit.ParUniDes as Descripcion," +
				" ParUnit.ParUniTip as Tipo" +
				" FROM" +
				" ((MedProdu INNER JOIN ParDesco" +
				" ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
				" INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)" +
				" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod" +
				" WHERE MedProdu.ObrCod = '"+Texto(sObraIN)+"'"+
				" AND MedProdu.MedCapCod = '"+Texto(sCapituloIN)+"'"+
				" AND MedProdu.TPreCod = '"+Texto(sObraPresu)+"'";
			string sSql2 = " SELECT DISTINCT" +
				" ParUnit.ParUniCod as Unitario," +
				" ParUnit.ParUniDes as Descripcion," +
				" ParUnit.ParUniTip as Tipo" +
				" FROM" +
				" ((((MedProdu INNER JOIN ParDesco" +
				" ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
				" INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)" +
				" INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)" +
				" INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)" +
				" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod" +
				" WHERE MedProdu.ObrCod = '"+Texto(sObraIN)+"' "+
				" AND MedProdu.MedCapCod = '"+Texto(sCapituloIN)+"'"+
				" AND MedProdu.TPreCod = '"+Texto(sObraPresu)+"'";
			Zalvovex.BaseDatos.BBDD.CargarDataSet(dsUnitarioDes, sSql1, "UnitarioDes");
			Zalvovex.BaseDatos.BBDD.CargarDataSet(dsUnitarioDes, sSql2, "UnitarioDes");
			return dsUnitarioDes;
		}

		/// <summary>
		/// Narrows further to a single breakdown code within the chapter. MedDesCod is the same
		/// column the joins use to reach ParDesco, ParDesc3 and ParDesc2.
		/// </summary>
		public static DataSet dsUnitarioDes (string sObraIN, string sCapituloIN, string sDescompIN)
		{
			DataSet dsUnitarioDes = new DataSet();
			string sObraPresu = Zalvovex.FuncionesOrathor.Tablas.ObraPres.PresuProduccion(sObraIN);
			string sSql1 = " SELECT DISTINCT" +
				" ParUnit.ParUniCod as Unitario," +
				" ParUnit.ParUniDes as Descripcion," +
				" ParUnit.ParUniTip as Tipo" +
				" FROM" +
				" ((MedProdu INNER JOIN ParDesco" +
				" ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
				" INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)" +
				" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod" +
				" WHERE MedProdu.ObrCod = '"+Texto(sObraIN)+"'"+
				" AND MedProdu.MedCapCod = '"+Texto(sCapituloIN)+"'"+
				" AND MedProdu.MedDesCod = '"+Texto(sDescompIN)+"'"+
				" AND MedProdu.TPreCod = '"+Texto(sObraPresu)+"'";
			string sSql2 = " SELECT DISTINCT" +
				" ParUnit.ParUniCod as Unitario," +
				" ParUnit.ParUniDes as Descripcion," +
				" ParUnit.ParUniTip as Tipo" +
				" FROM" +
				" ((((MedProdu INNER JOIN ParDesco" +
				" ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
				" INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)" +
				" INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)" +
				" INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)" +
				" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod" +
				" WHERE MedProdu.ObrCod = '"+Texto(sObraIN)+"' " +
				" AND MedProdu.MedCapCod = '"+Texto(sCapituloIN)+"'"+
				" AND MedProdu.MedDesCod = '"+Texto(sDescompIN)+"'"+
				" AND MedProdu.TPreCod = '"+Texto(sObraPresu)+"'";
			Zalvovex.BaseDatos.BBDD.CargarDataSet(dsUnitarioDes, sSql1, "UnitarioDes");
			Zalvovex.BaseDatos.BBDD.CargarDataSet(dsUnitarioDes, sSql2, "UnitarioDes");
			return dsUnitarioDes;
		}

		/// <summary>
		/// Sets the unit code on one ParTra row, found by its date and line counter. The date
		/// literal is produced by TratarFecha.
		/// </summary>
		public static void ActualizarEnlaceMAO(DateTime objDateTimeFecha,long iPConLin,string sCodUnitario)
		{
			string sSQL = "UPDATE ParTra SET" +
				" PUniCod = '"+Texto(sCodUnitario)+"'"+
				" WHERE PFech = "+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFecha)+
				" AND PContLin = "+Convert.ToString(iPConLin);
			Zalvovex.BaseDatos.BBDD.ExecuteNonQuery(sSQL);
		}

		/// <summary>
		/// Same pattern as ActualizarEnlaceMAO, but it targets PartesI1 and its PI-prefixed
		/// columns.
		/// </summary>
		public static void ActualizarEnlaceMAQ(DateTime objDateTimeFecha,long iPConLin,string sCodUnitario)
		{
			string sSQL = "UPDATE PartesI1 SET" +
				" PIUniCod = '"+Texto(sCodUnitario)+"'"+
				" WHERE PIFech = "+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFecha)+
				" AND PIConLin = "+Convert.ToString(iPConLin);
			Zalvovex.BaseDatos.BBDD.ExecuteNonQuery(sSQL);
		}

		/// <summary>
		/// objArray is read by fixed position: 0 window name, 1 supplier, 2 date, 3 article, 5
		/// document number, 9 delivery-note/invoice flag, 10 counter, 11 line. It must hold at
		/// least 12 elements, or the reads below throw. A null element becomes "" through
		/// Convert.ToString.
		/// </summary>
		public static void ActualizarEnlaceMAT(object[] objArray,string sCodUnitario)
		{
			string sVentana = Convert.ToString(objArray[0]).Trim();
			string sProveedor = Convert.ToString(objArray[1]).Trim();
			string sNumeroDoc = Convert.ToString(objArray[5]).Trim();
			string sArticulo = Convert.ToString(objArray[3]).Trim();
			// The date is trimmed as text and handed to the string overload of TratarFecha; it is
			// used only by the invoice update.
			string sFecha = Zalvovex.BaseDatos.SQL.TratarFecha(Convert.ToString(objArray[2]).Trim());
			string sAlbaranFactura = Convert.ToString(objArray[9]).Trim();
			string sContador = Convert.ToString(objArray[10]).Trim();
			string sLinea = Convert.ToString(objArray[11]).Trim();

			string sSQL = "Error";
			// "Factura" and "F.Global" share one update. Its key combines the current user's
			// company, the delivery-note/invoice flag, supplier, document number, date and
			// counter.
			if (sVentana == "Factura" || sVentana == "F.Global" )
			{
				sSQL = "UPDATE CosFaol" +
					" SET FCGLCodUni = '"+Texto(sCodUnitario)+"'"+
					" WHERE EmIBCod = '"+Texto(BrariTor.DatosUserGeneral.Empresa)+"'"+
					" AND FCGalbFac = '"+Texto(sAlbaranFactura)+"'"+
					" AND PrRCod = "+Numero(sProveedor)+
					"  AND FCGNro = '"+Texto(sNumeroDoc)+"'"+
					" AND FCGFec = "+sFecha+
					" AND FCGLCon = "+Numero(sContador);
			}
			else if(sVentana == "Gasto")
			{
				// An expense line is keyed by company, counter and line number. The supplier, date
				// and article are not used for this window.
				sSQL = "UPDATE CosGiol SET GILUCod = '"+Texto(sCodUnitario)+"'"+
						" WHERE GIEmp = '"+Texto(BrariTor.DatosUserGeneral.Empresa)+"'"+
						" AND GICont = "+Numero(sContador)+
						" AND GILCont = "+Numero(sLinea);
			}
			else if (sVentana == "InterDestino")
			{
				// Transfer lines are keyed by counter and article code; the destination window
				// sets the destination unit column, LIDUCod.
				sSQL = "UPDATE IntArt1" +
						" SET LIDUCod = '"+Texto(sCodUnitario)+"'"+
						" WHERE IntCod = "+Numero(sContador)+
						" AND LIArtCod = '"+Texto(sArticulo)+"'";
			}
			else if (sVentana == "InterOrigen")
			{
				// Identical key to the destination case, but it writes the origin unit column,
				// LIOUCod, so the two ends of a transfer can carry different units.
				sSQL = "UPDATE IntArt1" +
						" SET LIOUCod = '"+Texto(sCodUnitario)+"'"+
						" WHERE IntCod = "+Numero(sContador)+
						" AND LIArtCod = '"+Texto(sArticulo)+"'";
			}
			// Runs whichever statement the window name selected.
			Zalvovex.BaseDatos.BBDD.ExecuteNonQuery(sSQL);
		}

	}
}
