using VelvoRia.Config;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System;
using System.Collections.Generic;
using System.Data;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
	/// <summary>
	/// Trabaja con los datos de la tabla CAPITULO.
	/// </summary>
	public class CapituloDataBase : GenericDataBaseElement
	{
		/// <summary>
		/// Each field mirrors one column of CAPITULO under the same name. ObrCod, TPreCod and
		/// CapCod together locate the record: getWhereCondition builds the key from them, and read,
		/// exists, Lock, update and delete all depend on it. Set these three before any of those
		/// calls.
		/// </summary>
		private string ObrCod;
		private string TPreCod;
		private string CapCod;
		private string CapDes;
		private int CapNumL;
		private string CapDesp;
		private string CapZon;
		private string CapSubt;
		private int CSCodL;
		private decimal CSUniCon;
		private decimal CSUniPenEj;
		private decimal CSPrePPro;
		private decimal CSPv3;
		private decimal CSSUniMaq;
		private decimal CSSUniMO;
		private decimal CSSUniMT;
		private decimal CSSUniTot;
		private decimal CSSImpMaq;
		private decimal CSSImpMT;
		private decimal CSSImpMO;
		private decimal CSSImpTot;
		private int CSSubtMO;
		private int CSSubtMT;
		private int CSSubtMQ;
		private int CSSubtTot;
		private string CapSubDes;
		private long PDNumL;
		private string CCod;
		private string ACod;
		private decimal CSSubtPA;
		private decimal CSSImpPA;
		private int CSSUniPA;
		private string CSSDes;

		/// <summary>
		/// Constructor de la clase de acceso a datos de la tabla CAPITULO.
		/// </summary>
		/// <param name="dataBaseAccess">Controlador de acceso a los datos</param>
		public CapituloDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		/// <summary>
		/// Carga el registro de la tabla CAPITULO con los valores actuales de la instancia del objeto.
		/// Falso si el registro no existe o bien se produce un error. Obtendremos el mensaje de error correspondiente llamando al método
		/// <code>getMessage()</code>.
		/// </summary>
		/// <returns>Verdadero o falso en función de si se ha podido leer el registro</returns>
		public bool read()
		{
			// read fills the fields through load when a row matches. When no row matches, the
			// fields keep their previous values.
			string sql = "select * from CAPITULO where " + getWhereCondition();
			return read(sql);
		}

		/// <summary>
		/// Indica si el actual registro de la tabla CAPITULO existe actualmente grabado en la base de datos.
		/// </summary>
		/// <returns>Verdadero o falso en función de si existe o no el registro en la base de datos</returns>
		public bool exists()
		{
			string sql = "select * from capitulo where " + getWhereCondition();
			return exists(sql);
		}

		internal override void load(NotNullDataReader reader)
		{
			// Each column is read by name from a SELECT * on CAPITULO. Renaming a column in the
			// table breaks the load at that line.
			ObrCod = reader.GetString("ObrCod");
			TPreCod = reader.GetString("TPreCod");
			CapCod = reader.GetString("CapCod");
			CapDes = reader.GetString("CapDes");
			CapNumL = reader.GetInt32("CapNumL");
			CapDesp = reader.GetString("CapDesp");
			CapZon = reader.GetString("CapZon");
			CapSubt = reader.GetString("CapSubt");
			CSCodL = reader.GetInt32("CSCodL");
			CSUniCon = reader.GetDecimal("CSUniCon");
			CSUniPenEj = reader.GetDecimal("CSUniPenEj");
			CSPrePPro = reader.GetDecimal("CSPrePPro");
			CSPv3 = reader.GetDecimal("CSPv3");
			CSSUniMaq = reader.GetDecimal("CSSUniMaq");
			CSSUniMO = reader.GetDecimal("CSSUniMO");
			CSSUniMT = reader.GetDecimal("CSSUniMT");
			CSSUniTot = reader.GetDecimal("CSSUniTot");
			CSSImpMaq = reader.GetDecimal("CSSImpMaq");
			CSSImpMT = reader.GetDecimal("CSSImpMT");
			CSSImpMO = reader.GetDecimal("CSSImpMO");
			CSSImpTot = reader.GetDecimal("CSSImpTot");
			CSSubtMO = reader.GetInt32("CSSubtMO");
			CSSubtMT = reader.GetInt32("CSSubtMT");
			CSSubtMQ = reader.GetInt32("CSSubtMQ");
			CSSubtTot = reader.GetInt32("CSSubtTot");
			CapSubDes = reader.GetString("CapSubDes");
			PDNumL = reader.GetInt64("PDNumL");
			CCod = reader.GetString("CCod");
			ACod = reader.GetString("ACod");
			CSSubtPA = reader.GetDecimal("CSSubtPA");
			CSSImpPA = reader.GetDecimal("CSSImpPA");
			CSSUniPA = reader.GetInt32("CSSUniPA");
			CSSDes = reader.GetString("CSSDes");
		}

		/// <summary>
		/// Inserta en la base de datos un registro de la tabla con los valores actuales de la instancia del objeto.
		/// </summary>
		public override void write()
		{
			// The values must stay in the same order as the column list. String fields go in
			// quotes after Converter.fixString, and numbers go through NumberUtil.toString without
			// quotes. Adding a column means editing the insert, update and load together.
			string sql = "insert into capitulo(ObrCod,TPreCod,CapCod,CapDes,CapNumL,CapDesp,CapZon,CapSubt,CSCodL,CSUniCon,CSUniPenEj,CSPrePPro,CSPv3,CSSUniMaq,CSSUniMO,CSSUniMT,CSSUniTot,CSSImpMaq,CSSImpMT,CSSImpMO,CSSImpTot,CSSubtMO,CSSubtMT,CSSubtMQ,CSSubtTot,CapSubDes,PDNumL,CCod,ACod,CSSubtPA,CSSImpPA,CSSUniPA,CSSDes) values ('" + Converter.fixString(ObrCod) + "','" + Converter.fixString(TPreCod) + "','" + Converter.fixString(CapCod) + "','" + Converter.fixString(CapDes) + "'," + NumberUtil.toString(CapNumL) + ",'" + Converter.fixString(CapDesp) + "','" + Converter.fixString(CapZon) + "','" + Converter.fixString(CapSubt) + "'," + NumberUtil.toString(CSCodL) + "," + NumberUtil.toString(CSUniCon) + "," + NumberUtil.toString(CSUniPenEj) + "," + NumberUtil.toString(CSPrePPro) + "," + NumberUtil.toString(CSPv3) + "," + NumberUtil.toString(CSSUniMaq) + "," + NumberUtil.toString(CSSUniMO) + "," + NumberUtil.toString(CSSUniMT) + "," + NumberUtil.toString(CSSUniTot) + "," + NumberUtil.toString(CSSImpMaq) + "," + NumberUtil.toString(CSSImpMT) + "," + NumberUtil.toString(CSSImpMO) + "," + NumberUtil.toString(CSSImpTot) + "," + NumberUtil.toString(CSSubtMO) + "," + NumberUtil.toString(CSSubtMT) + "," + NumberUtil.toString(CSSubtMQ) + "," + NumberUtil.toString(CSSubtTot) + ",'" + Converter.fixString(CapSubDes) + "'," + NumberUtil.toString(PDNumL) + ",'" + Converter.fixString(CCod) + "','" + Converter.fixString(ACod) + "'," + NumberUtil.toString(CSSubtPA) + "," + NumberUtil.toString(CSSImpPA) + "," + NumberUtil.toString(CSSUniPA) + ",'" + Converter.fixString(CSSDes) + "')";
			write(sql);
		}

		/// <summary>
		/// Actualiza el registro correspondiente en la tabla con los valores actuales de la instancia del objeto.
		/// </summary>
		public override void update()
		{
			// The SET list writes back the key columns too, using the same fields that build the
			// WHERE clause. Changing ObrCod, TPreCod or CapCod after read therefore does not
			// rename the record. Instead the update targets the record with the new key.
			string sql = "update capitulo set ObrCod = '" + Converter.fixString(ObrCod) + "', TPreCod = '" + Converter.fixString(TPreCod) + "', CapCod = '" + Converter.fixString(CapCod) + "', CapDes = '" + Converter.fixString(CapDes) + "', CapNumL = " + NumberUtil.toString(CapNumL) + ", CapDesp = '" + Converter.fixString(CapDesp) + "', CapZon = '" + Converter.fixString(CapZon) + "', CapSubt = '" + Converter.fixString(CapSubt) + "', CSCodL = " + NumberUtil.toString(CSCodL) + ", CSUniCon = " + NumberUtil.toString(CSUniCon) + ", CSUniPenEj = " + NumberUtil.toString(CSUniPenEj) + ", CSPrePPro = " + NumberUtil.toString(CSPrePPro) + ", CSPv3 = " + NumberUtil.toString(CSPv3) + ", CSSUniMaq = " + NumberUtil.toString(CSSUniMaq) + ", CSSUniMO = " + NumberUtil.toString(CSSUniMO) + ", CSSUniMT = " + NumberUtil.toString(CSSUniMT) + ", CSSUniTot = " + NumberUtil.toString(CSSUniTot) + ", CSSImpMaq = " + NumberUtil.toString(CSSImpMaq) + ", CSSImpMT = " + NumberUtil.toString(CSSImpMT) + ", CSSImpMO = " + NumberUtil.toString(CSSImpMO) + ", CSSImpTot = " + NumberUtil.toString(CSSImpTot) + ", CSSubtMO = " + NumberUtil.toString(CSSubtMO) + ", CSSubtMT = " + NumberUtil.toString(CSSubtMT) + ", CSSubtMQ = " + NumberUtil.toString(CSSubtMQ) + ", CSSubtTot = " + NumberUtil.toString(CSSubtTot) + ", CapSubDes = '" + Converter.fixString(CapSubDes) + "', PDNumL = " + NumberUtil.toString(PDNumL) + ", CCod = '" + Converter.fixString(CCod) + "', ACod = '" + Converter.fixString(ACod) + "', CSSubtPA = " + NumberUtil.toString(CSSubtPA) + ", CSSImpPA = " + NumberUtil.toString(CSSImpPA) + ", CSSUniPA = " + NumberUtil.toString(CSSUniPA) + ", CSSDes = '" + Converter.fixString(CSSDes) + "' where " + getWhereCondition();
			update(sql);
		}

		/// <summary>
		/// Elimina el registro correspondiente en la tabla.
		/// </summary>
		public override void delete()
		{
			string sql = "delete from capitulo where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// Lectura de un registro de CAPITULO con bloqueo de edición.
		/// </summary>
		/// <returns>Verdadero o falso en caso de error</returns>
		public bool Lock()
		{
			// FOR UPDATE NOWAIT locks the row for the rest of the transaction. If another session
			// already holds it, the database fails at once instead of waiting. That failure comes
			// back through read as false, just like a missing record, so a false result here does
			// not mean the record is absent.
			string sql = "select * from capitulo where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		/// <summary>
		/// Clausula where para la localización del registro actual.
		/// </summary>
		/// <returns>Clausula where</returns>
		public string getWhereCondition()
		{
			string sql = "OBRCOD = '" + Converter.fixString(ObrCod) + "'";
			sql += " and TPRECOD = '" + Converter.fixString(TPreCod) + "'";
			sql += " and CAPCOD = '" + Converter.fixString(CapCod) + "'";
			return sql;
		}

		/// <summary>
		/// Devuelve la descripcion de un capítulo.
		/// </summary>
		/// <returns>La descripción del capítulo</returns>
		public string getCapituloDescripcion(string ObrCod, string TPreCod, string CapCod)
		{
			string sql = "select CAPDES from CAPITULO where " +
				" OBRCOD = '" + Converter.fixString(ObrCod) + "'" +
				" and " +
				" TPRECOD = '" + Converter.fixString(TPreCod) + "'" +
				" and " +
				" CAPCOD = '" + Converter.fixString(CapCod) + "'";
			// This works on the given arguments rather than the instance fields, so the current
			// record is left untouched.
			return readString(sql, "CAPDES");
		}

		/// <summary>
		/// Devuelve el subtotal del capítulo y sus hijos a partir del código indicado.
		/// </summary>
		/// <param name="ObrCod">Código de la obra</param>
		/// <param name="TPreCod">Código del presupuesto</param>
		/// <param name="CapCod">Código del capítulo</param>
		/// <param name="iDigsTotCosto">Dígitos del total</param>
		/// <param name="iDigsCant">Dígitos de la cantidad</param>
		/// <param name="iDigsPCosto">Dígitos del precio de coste</param>
		/// <returns>El total de coste</returns>
		public decimal getTotalCosto(string ObrCod, string TPreCod, string CapCod, int iDigsTotCosto, int iDigsCant, int iDigsPCosto)
		{
			// Each line of DESCOMP is rounded in three steps: the price to iDigsPCosto digits, the
			// quantity to iDigsCant digits, then the product to iDigsTotCosto digits, and only
			// then summed. Example with 2, 2 and 2: 12.344 × 3.005 becomes 12.34 × 3.01 = 37.1434,
			// which rounds to 37.14. Rounding each line before the sum keeps the total equal to
			// the sum of the rounded lines shown elsewhere. The LIKE on CapCod adds the chapter
			// itself and every chapter whose code starts with it, so the totals of all descendants
			// are included. An empty CapCod takes every chapter of the budget. The join is an
			// inner join, so chapters with no DESCOMP lines add nothing.
			string sql = "select sum(round(round(DESCOMP.PARDESCOST," + iDigsPCosto.ToString() + ")*round(DESCOMP.PARDESUNI," + iDigsCant.ToString() + ")," + iDigsTotCosto.ToString() + ")) TOTAL from CAPITULO join DESCOMP on CAPITULO.OBRCOD = DESCOMP.OBRCOD and CAPITULO.TPRECOD = DESCOMP.TPRECOD and CAPITULO.CAPCOD = DESCOMP.CAPCOD and CAPITULO.OBRCOD = '" + Converter.fixString(ObrCod) + "' and CAPITULO.TPRECOD = '" + Converter.fixString(TPreCod) + "' and CAPITULO.CAPCOD like '" + Converter.fixString(CapCod) + "%'";
			return readDecimal(sql, false, "TOTAL");
		}

		/// <summary>
		/// Devuelve el subtotal de venta del capítulo y sus hijos a partir del código indicado.
		/// </summary>
		/// <param name="ObrCod">Código de la obra</param>
		/// <param name="TPreCod">Código del presupuesto</param>
		/// <param name="CapCod">Código del capítulo</param>
		/// <param name="iDigsTotVenta">Dígitos a los que se redondea</param>
		/// <param name="iDigsCant">Dígitos de la cantidad</param>
		/// <param name="iDigsPVenta">Dígitos del precio de venta</param>
		/// <returns>El total de venta</returns>
		public decimal getTotalVenta(string ObrCod, string TPreCod, string CapCod, int iDigsTotVenta, int iDigsCant, int iDigsPVenta)
		{
			// This uses the same three-step rounding and the same prefix match as getTotalCosto,
			// but on the sale price PARDESVENT with iDigsPVenta and iDigsTotVenta. Keep the two
			// methods in step, so that cost and sale subtotals cover the same set of chapters.
			string sql = "select sum(round(round(DESCOMP.PARDESVENT," + iDigsPVenta.ToString() + ")*round(DESCOMP.PARDESUNI," + iDigsCant.ToString() + ")," + iDigsTotVenta.ToString() + ")) TOTAL from CAPITULO join DESCOMP on CAPITULO.OBRCOD = DESCOMP.OBRCOD and CAPITULO.TPRECOD = DESCOMP.TPRECOD and CAPITULO.CAPCOD = DESCOMP.CAPCOD and CAPITULO.OBRCOD = '" + Converter.fixString(ObrCod) + "' and CAPITULO.TPRECOD = '" + Converter.fixString(TPreCod) + "' and CAPITULO.CAPCOD like '" + Converter.fixString(CapCod) + "%'";
			return readDecimal(sql, false, "TOTAL");
		}

		/// <summary>
		/// Devuelve el siguiente código para un nivel concreto de capítulo.
		/// </summary>
		/// <param name="nivel">Nivel actual</param>
		/// <returns>El siguiente código</returns>
		public string getNextCod(string sObrCod, string sTPreCod, string sCapCod, int[] niveles, int nivel)
		{
			NotNullDataReader reader = null;
			string sCod = string.Empty;
			string sMaximo = string.Empty;
			int iMaximo = 0, iAux = 0;
			try
			{
				//Metemos un bloqueo en fila para ver si se puede generar el código
				string sql = "select CAPCOD from CAPITULO where CAPCOD = (select max(CAPCOD) from CAPITULO) for update";
				reader = dataBaseAccess.executeQuery(sql);
				// The reader is closed straight away because only the lock matters, not the value
				// read. Closing it before the next query also keeps the connection free for that
				// query.
				reader.Close();

				//Generamos el siguiente código buscando en todos los capítulos de ese mismo nivel bajo el capítulo padre
				int iIni = sCapCod.Length;
				int iResto = niveles[nivel] - iIni;
				sCod = sCapCod + "1".PadLeft(iResto, '0');
				// SQL SUBSTRING counts from 1, hence iIni + 1. With the example above this reads
				// characters 3 and 4 of each sibling code. Only rows whose trimmed code has
				// exactly the level length, and that start with the parent code, count as
				// siblings.
				sql = "select max(SUBSTRING(CapCod," + (iIni + 1) + "," + iResto + ")) maximo from CAPITULO where ";
				sql += "ObrCod='" + Converter.fixString(sObrCod) + "' and ";
				sql += "TPreCod='" + Converter.fixString(sTPreCod) + "' and ";
				sql += "LENGTH(TRIM(CapCod))=" + niveles[nivel] + " and ";
				sql += "SUBSTRING(CapCod,1,"+sCapCod.Length+")='"+Converter.fixString(sCapCod)+"'";
				// The maximum is a string maximum, so the suffixes are compared as text. Because
				// every sibling suffix has the same width, text order matches numeric order only
				// while all suffixes are digits.
				reader = dataBaseAccess.executeQuery(sql, false);
				if (reader.Read())
				{
					sMaximo = reader.GetString("maximo");
				}
				reader.Close();

				// When the maximum suffix is numeric, the next code is that value plus one, padded
				// back to the suffix width. Example: maximum "07" gives 8, then "08", then "0108".
				// PadLeft never shortens its input, so a maximum of "99" gives "100" and a code
				// one character longer than the level.
				if (int.TryParse(sMaximo, out iMaximo))
				{
					sCod = sCapCod + (iMaximo + 1).ToString().PadLeft(iResto, '0');
				}
				else
				{
					// This branch runs when the text maximum is not a number, or when there were
					// no siblings and sMaximo stayed empty. For example, a suffix holding a letter
					// sorts above all the digit-only ones. Every sibling suffix is then read, and
					// only the numeric ones are used.
					sql = "select SUBSTRING(CapCod," + (iIni + 1) + "," + iResto + ") maximo from CAPITULO where ";
					sql += "ObrCod='" + Converter.fixString(sObrCod) + "' and ";
					sql += "TPreCod='" + Converter.fixString(sTPreCod) + "' and ";
					sql += "LENGTH(TRIM(CapCod))=" + niveles[nivel] + " and ";
					sql += "SUBSTRING(CapCod,1," + sCapCod.Length + ")='" + Converter.fixString(sCapCod) + "'";
					List<string> lst = new List<string>();
					reader = dataBaseAccess.executeQuery(sql, false);
					while (reader.Read())
					{
						lst.Add(reader.GetString("maximo"));
					}
					reader.Close();
					if (lst.Count > 0)
					{
						foreach (string str in lst)
						{
							// iMaximo is still 0 here after the failed TryParse, so only suffixes
							// greater than 0 replace the default. If no sibling suffix parses as a
							// positive number, sCod keeps the "…01"-style default built above. The
							// same PadLeft widening applies when the largest value has as many
							// digits as the suffix width allows.
							if (int.TryParse(str, out iAux))
							{
								if (iAux > iMaximo)
								{
									iMaximo = iAux;
									sCod = sCapCod + (iMaximo + 1).ToString().PadLeft(iResto, '0');
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Every failure is rethrown as PersistenceException with the original exception
				// kept as the inner one. This includes a lock that cannot be taken, SQL errors and
				// a bad level index in niveles.
				throw new PersistenceException("Error in class " + GetType().Name + "<getNextCod> : " + ex.Message, ex);
			}
			return sCod;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase ObrCod
		/// </summary>
		/// <param name="ObrCod">Valor a asignar</param>
		public void setObrCod(string ObrCod)
		{
			this.ObrCod = ObrCod;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase TPreCod
		/// </summary>
		/// <param name="TPreCod">Valor a asignar</param>
		public void setTPreCod(string TPreCod)
		{
			this.TPreCod = TPreCod;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CapCod
		/// </summary>
		/// <param name="CapCod">Valor a asignar</param>
		public void setCapCod(string CapCod)
		{
			this.CapCod = CapCod;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CapDes
		/// </summary>
		/// <param name="CapDes">Valor a asignar</param>
		public void setCapDes(string CapDes)
		{
			this.CapDes = CapDes;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CapNumL
		/// </summary>
		/// <param name="CapNumL">Valor a asignar</param>
		public void setCapNumL(int CapNumL)
		{
			this.CapNumL = CapNumL;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CapDesp
		/// </summary>
		/// <param name="CapDesp">Valor a asignar</param>
		public void setCapDesp(string CapDesp)
		{
			this.CapDesp = CapDesp;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CapZon
		/// </summary>
		/// <param name="CapZon">Valor a asignar</param>
		public void setCapZon(string CapZon)
		{
			this.CapZon = CapZon;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CapSubt
		/// </summary>
		/// <param name="CapSubt">Valor a asignar</param>
		public void setCapSubt(string CapSubt)
		{
			this.CapSubt = CapSubt;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSCodL
		/// </summary>
		/// <param name="CSCodL">Valor a asignar</param>
		public void setCSCodL(int CSCodL)
		{
			this.CSCodL = CSCodL;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSUniCon
		/// </summary>
		/// <param name="CSUniCon">Valor a asignar</param>
		public void setCSUniCon(decimal CSUniCon)
		{
			this.CSUniCon = CSUniCon;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSUniPenEj
		/// </summary>
		/// <param name="CSUniPenEj">Valor a asignar</param>
		public void setCSUniPenEj(decimal CSUniPenEj)
		{
			this.CSUniPenEj = CSUniPenEj;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSPrePPro
		/// </summary>
		/// <param name="CSPrePPro">Valor a asignar</param>
		public void setCSPrePPro(decimal CSPrePPro)
		{
			this.CSPrePPro = CSPrePPro;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSPv3
		/// </summary>
		/// <param name="CSPv3">Valor a asignar</param>
		public void setCSPv3(decimal CSPv3)
		{
			this.CSPv3 = CSPv3;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSSUniMaq
		/// </summary>
		/// <param name="CSSUniMaq">Valor a asignar</param>
		public void setCSSUniMaq(decimal CSSUniMaq)
		{
			this.CSSUniMaq = CSSUniMaq;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSSUniMO
		/// </summary>
		/// <param name="CSSUniMO">Valor a asignar</param>
		public void setCSSUniMO(decimal CSSUniMO)
		{
			this.CSSUniMO = CSSUniMO;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSSUniMT
		/// </summary>
		/// <param name="CSSUniMT">Valor a asignar</param>
		public void setCSSUniMT(decimal CSSUniMT)
		{
			this.CSSUniMT = CSSUniMT;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSSUniTot
		/// </summary>
		/// <param name="CSSUniTot">Valor a asignar</param>
		public void setCSSUniTot(decimal CSSUniTot)
		{
			this.CSSUniTot = CSSUniTot;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSSImpMaq
		/// </summary>
		/// <param name="CSSImpMaq">Valor a asignar</param>
		public void setCSSImpMaq(decimal CSSImpMaq)
		{
			this.CSSImpMaq = CSSImpMaq;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSSImpMT
		/// </summary>
		/// <param name="CSSImpMT">Valor a asignar</param>
		public void setCSSImpMT(decimal CSSImpMT)
		{
			this.CSSImpMT = CSSImpMT;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSSImpMO
		/// </summary>
		/// <param name="CSSImpMO">Valor a asignar</param>
		public void setCSSImpMO(decimal CSSImpMO)
		{
			this.CSSImpMO = CSSImpMO;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSSImpTot
		/// </summary>
		/// <param name="CSSImpTot">Valor a asignar</param>
		public void setCSSImpTot(decimal CSSImpTot)
		{
			this.CSSImpTot = CSSImpTot;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSSubtMO
		/// </summary>
		/// <param name="CSSubtMO">Valor a asignar</param>
		public void setCSSubtMO(int CSSubtMO)
		{
			this.CSSubtMO = CSSubtMO;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSSubtMT
		/// </summary>
		/// <param name="CSSubtMT">Valor a asignar</param>
		public void setCSSubtMT(int CSSubtMT)
		{
			this.CSSubtMT = CSSubtMT;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSSubtMQ
		/// </summary>
		/// <param name="CSSubtMQ">Valor a asignar</param>
		public void setCSSubtMQ(int CSSubtMQ)
		{
			this.CSSubtMQ = CSSubtMQ;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSSubtTot
		/// </summary>
		/// <param name="CSSubtTot">Valor a asignar</param>
		public void setCSSubtTot(int CSSubtTot)
		{
			this.CSSubtTot = CSSubtTot;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CapSubDes
		/// </summary>
		/// <param name="CapSubDes">Valor a asignar</param>
		public void setCapSubDes(string CapSubDes)
		{
			this.CapSubDes = CapSubDes;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase PDNumL
		/// </summary>
		/// <param name="PDNumL">Valor a asignar</param>
		public void setPDNumL(long PDNumL)
		{
			this.PDNumL = PDNumL;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CCod
		/// </summary>
		/// <param name="CCod">Valor a asignar</param>
		public void setCCod(string CCod)
		{
			this.CCod = CCod;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase ACod
		/// </summary>
		/// <param name="ACod">Valor a asignar</param>
		public void setACod(string ACod)
		{
			this.ACod = ACod;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSSubtPA
		/// </summary>
		/// <param name="CSSubtPA">Valor a asignar</param>
		public void setCSSubtPA(decimal CSSubtPA)
		{
			this.CSSubtPA = CSSubtPA;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSSImpPA
		/// </summary>
		/// <param name="CSSImpPA">Valor a asignar</param>
		public void setCSSImpPA(decimal CSSImpPA)
		{
			this.CSSImpPA = CSSImpPA;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSSUniPA
		/// </summary>
		/// <param name="CSSUniPA">Valor a asignar</param>
		public void setCSSUniPA(int CSSUniPA)
		{
			this.CSSUniPA = CSSUniPA;
		}

		/// <summary>
		/// Asigna un valor en el atributo de la clase CSSDes
		/// </summary>
		/// <param name="CSSDes">Valor a asignar</param>
		public void setCSSDes(string CSSDes)
		{
			this.CSSDes = CSSDes;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase ObrCod
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public string getObrCod()
		{
			return ObrCod;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase TPreCod
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public string getTPreCod()
		{
			return TPreCod;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CapCod
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public string getCapCod()
		{
			return CapCod;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CapDes
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public string getCapDes()
		{
			return CapDes;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CapNumL
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public int getCapNumL()
		{
			return CapNumL;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CapDesp
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public string getCapDesp()
		{
			return CapDesp;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CapZon
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public string getCapZon()
		{
			return CapZon;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CapSubt
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public string getCapSubt()
		{
			return CapSubt;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSCodL
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public int getCSCodL()
		{
			return CSCodL;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSUniCon
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public decimal getCSUniCon()
		{
			return CSUniCon;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSUniPenEj
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public decimal getCSUniPenEj()
		{
			return CSUniPenEj;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSPrePPro
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public decimal getCSPrePPro()
		{
			return CSPrePPro;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSPv3
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public decimal getCSPv3()
		{
			return CSPv3;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSSUniMaq
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public decimal getCSSUniMaq()
		{
			return CSSUniMaq;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSSUniMO
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public decimal getCSSUniMO()
		{
			return CSSUniMO;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSSUniMT
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public decimal getCSSUniMT()
		{
			return CSSUniMT;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSSUniTot
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public decimal getCSSUniTot()
		{
			return CSSUniTot;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSSImpMaq
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public decimal getCSSImpMaq()
		{
			return CSSImpMaq;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSSImpMT
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public decimal getCSSImpMT()
		{
			return CSSImpMT;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSSImpMO
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public decimal getCSSImpMO()
		{
			return CSSImpMO;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSSImpTot
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public decimal getCSSImpTot()
		{
			return CSSImpTot;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSSubtMO
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public int getCSSubtMO()
		{
			return CSSubtMO;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSSubtMT
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public int getCSSubtMT()
		{
			return CSSubtMT;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSSubtMQ
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public int getCSSubtMQ()
		{
			return CSSubtMQ;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSSubtTot
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public int getCSSubtTot()
		{
			return CSSubtTot;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CapSubDes
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public string getCapSubDes()
		{
			return CapSubDes;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase PDNumL
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public long getPDNumL()
		{
			return PDNumL;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CCod
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public string getCCod()
		{
			return CCod;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase ACod
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public string getACod()
		{
			return ACod;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSSubtPA
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public decimal getCSSubtPA()
		{
			return CSSubtPA;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSSImpPA
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public decimal getCSSImpPA()
		{
			return CSSImpPA;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSSUniPA
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public int getCSSUniPA()
		{
			return CSSUniPA;
		}

		/// <summary>
		/// Devuelve un valor del atributo de la clase CSSDes
		/// </summary>
		/// <returns>Valor del atributo</returns>
		public string getCSSDes()
		{
			return CSSDes;
		}

		/// <summary>
		/// Elimina los registros asociados a una obra en la tabla.
		/// </summary>
		/// <param name="obrcod">Código de obra</param>
		public void deleteByObra(string obrcod)
		{
			// This removes the chapters of every budget (TPreCod) under the obra, not only one
			// budget.
			string sql = "delete from capitulo where ObrCod = '" + Converter.fixString(obrcod) + "'";
			delete(sql);
		}

        //Devuelve el máximo código de capítulo con el prefijo y la longitud indicados
        public string getCodigoCapituloMaximoByLength(string sObrCod, string sTpreCod, string prefijo, int length)
        {
            // The substring start differs by database. MySQL starts at 1. Oracle's SUBSTR treats a
            // start of 0 the same as 1, so both forms begin at the first character.
            string beginForSubstring = Configuration.SqlRepositoryType == "MySQL" ? "1" : "0";
            // CAPCOD is trimmed both in the length test and in the selected maximum, so padding
            // spaces neither change the level match nor appear in the returned code. MAX works on
            // text here. That equals the numeric maximum only because every row compared has the
            // same length.
            string sql = "SELECT MAX(TRIM(CAPCOD)) AS MAXIMO FROM CAPITULO WHERE OBRCOD = '" + Converter.fixString(sObrCod) + "' AND TPRECOD = '" + Converter.fixString(sTpreCod) + "' AND LENGTH(TRIM(CAPCOD)) = " + NumberUtil.toString(length);
            // When the prefix is null or empty, the prefix filter is left out, and the maximum is
            // taken over every code of that length in the budget.
            if (!string.IsNullOrEmpty(prefijo))
            {
                sql += " AND SUBSTR(CAPCOD," + beginForSubstring + "," + NumberUtil.toString(prefijo.Length) + ") = '" + Converter.fixString(prefijo) + "'";
            }
            return readString(sql, "MAXIMO");
        }

	}
}
