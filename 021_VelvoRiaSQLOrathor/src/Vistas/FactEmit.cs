/*
 * Defines the Oracle view FACTEMIT, which joins issued invoices (FACREP) to their ledger movement
 * (MOVIMIEN) and VAT lines (IVAREP). Construir writes the name unquoted as FactEmit, which Oracle
 * folds to FACTEMIT, so both methods replace the same view. Construir1 also joins IVAS and
 * ASIENTOS and adds more columns, a gross total and an ORDER BY. Errors are logged and rethrown.
 */
using System;

using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Vistas
{
	public class FactEmit
	{
		public static void Construir(BBDD objTransaccion)
		{
			SQL strSQL = objTransaccion.SQL;

			try
			{
				// The implicit comma joins keep only invoices that have a matching movement and
				// VAT row. A numeric copy of FRNRO (V_FRNROD) is exposed alongside the text one.
				string[] strQuerys = new string[]{
				"CREATE OR REPLACE VIEW FactEmit AS " +
					"SELECT I.EMIBCOD V_EMIBCOD, " +
						  "I.FRNRO V_FRNRO, " +
						  "TO_NUMBER(I.FRNRO) V_FRNROD, " +
						  "I.FRSER V_FRSER, " +
						  "I.FRFEC V_FRFEC, " +
						  "I.IRTIP V_IRTIP, " +
						  "I.IRBASE V_IRBASE, " +
						  "I.IRIVA V_IRIVA, " +
						  "I.IRREC V_IRREC, " +
						  "I.IRIGIC V_IRIGIC, " +
						  "I.IRDIPER V_IRDIPER, " +
						  "I.IRDITIP V_IRDITIP, " +
						  "I.IRDIEJI V_IRDIEJI, " +
						  "I.IRRFECAS V_IRRFECAS, " +
						  "F.FRFECAST V_FRFECAST, " +
						  "F.FREJE V_FREJE, " +
						  "M.MOVTIP V_MOVTIP " +
					"FROM FACREP F, " +
						  "MOVIMIEN M, " +
						  "IVAREP I " +
					"WHERE M.MOVFASI = F.FRFECAST AND " +
						  "M.ASINRO = F.FRASI AND " +
						  "M.MOVNRO = F.FRMOV AND "+
						  "M.ASIEMP = F.EMIBCOD AND " +
						  "M.ASIEJE = F.FREJE AND " +
						  "I.EMIBCOD = F.EMIBCOD AND " +
						  "I.FRNRO = F.FRNRO AND " +
						  "I.FRSER = F.FRSER AND " +
						  "I.FRFEC = F.FRFEC" 
				};

				foreach (string strQuery in strQuerys)
				{
					objTransaccion.ExecuteNonQuery(strQuery);
				}

			}
			catch (Exception ex)
			{
				Log.LogException(ex, new string[] { "Error al crear la vista FACTEMIT" });
				throw ex;
			}

		}
		/// <summary>
		/// Replaces the view with a wider version, and the last of the two methods to run decides
		/// the view's shape.
		/// </summary>
		public static void Construir1(BBDD objTransaccion)
		{
			SQL strSQL = objTransaccion.SQL;

			try
			{
				// V_IRTOTFOR adds base, VAT, surcharge and IGIC, so 100 + 21 + 0 + 0 gives 121,
				// and a null in any term makes the total null. ASIENTOS only filters rows; no
				// columns come from it. V_FRNROD is used in the sort so that invoice 10 comes
				// after invoice 9.
				string[] strQuerys = new string[]{
				"CREATE OR REPLACE VIEW FACTEMIT AS " +
						"SELECT I.EMIBCOD V_EMIBCOD, " +
							  "I.FRNRO V_FRNRO, " +
							  "TO_NUMBER(I.FRNRO) V_FRNROD, " +
							  "I.FRSER V_FRSER, " +
							  "I.FRFEC V_FRFEC, " +
							  "I.IRTIP V_IRTIP, " +
							  "I.IRBASE V_IRBASE, " +
							  "I.IRIVA V_IRIVA, " +
							  "A.IVASREC V_IRREP, " +
							  "I.IRREC V_IRREC, " +
							  "I.IRIGIC V_IRIGIC, " +
							  "I.IRBASE+I.IRIVA+I.IRREC+I.IRIGIC V_IRTOTFOR, " +
							  "I.IRDIPER V_IRDIPER, " +
							  "I.IRDITIP V_IRDITIP, " +
							  "I.IRDIEJI V_IRDIEJI, " +
							  "I.IRRFECAS V_IRRFECAS, " +
							  "F.FRFECAST V_FRFECAST, " +
							  "M.ASINRO V_ASINRO, " +
							  "F.FREJE V_FREJE, " +
							  "M.MOVTIP V_MOVTIP, " +
							  "F.FRTIP V_FRTIP, " +
							  "F.FRNIF V_FRNIF, " +
							  "F.FRCLI V_FRCLI, " +
							  "F.FRNOM V_FRNOM " +
						"FROM FACREP F, " +
							  "MOVIMIEN M, " +
							  "IVAREP I, " +
							  "IVAS A, " +
							  "ASIENTOS B " +
						"WHERE F.EMIBCOD=M.ASIEMP " +
							  "AND F.FREJE=M.ASIEJE " +
							  "AND F.FRFECAST=M.MOVFASI " +
							  "AND F.FRASI=M.ASINRO " +
							  "AND F.FRMOV=M.MOVNRO " +
							  "AND F.EMIBCOD=I.EMIBCOD " +
							  "AND F.FRNRO=I.FRNRO " +
							  "AND F.FRSER=I.FRSER " +
							  "AND F.FRFEC=I.FRFEC " +
							  "AND I.IRTIP=A.IVASCOD " +
							  "AND F.EMIBCOD=B.ASIEMP " +
							  "AND F.FREJE=B.ASIEJE " +
							  "AND F.FRASI=B.ASINRO " +
							  "AND F.FRFECAST=B.ASIFEC " +
						"ORDER BY V_EMIBCOD, V_FRSER, V_FRNROD, V_FRFEC "
				};

				// Only one statement is built, so this runs a single CREATE.
				foreach (string strQuery in strQuerys)
				{
					objTransaccion.ExecuteNonQuery(strQuery);
				}

			}
			catch (Exception ex)
			{
				// Uses the same message as Construir, so the log does not show which of the two
				// builders failed.
				Log.LogException(ex, new string[] { "Error al crear la vista FACTEMIT" });
				throw ex;
			}

		}
	}
}
