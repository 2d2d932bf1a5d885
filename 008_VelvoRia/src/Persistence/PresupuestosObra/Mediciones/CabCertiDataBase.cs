using System;
using System.Text;
using System.Data;

using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Mediciones
{
	/// <summary>
	/// Row object for the CABCERTI table. A row is identified by OBRCOD, TPreCod and MedCerCod
	/// together, as getWhereCondition shows. Set all three before calling read, exists, update,
	/// updateFecha, delete or Lock.
	/// </summary>
	public class CabCertiDataBase : GenericDataBaseElement 
    
 	{
        /// <summary>
        /// Constructor: CabCertiDataBase
        /// </summary>
        public CabCertiDataBase( DataBaseAccess dataBaseAccess)
            : base( dataBaseAccess)
        {
        }

        /// <summary>
        /// read
        /// Obtiene los datos
        /// </summary>
        public bool read()
        {
            // Builds its WHERE from the current key fields, so those must be set first. On success
            // the row's values are loaded into the fields.
            String select = "select * from cabcerti where " + getWhereCondition();
            return base.read(select);
        }

        /// <summary>
        /// exists
        /// Obtiene si existen datos
        /// </summary>
        public bool exists()
        {
            // Uses the same key condition as read, to check for the row without loading it into
            // the fields.
            String select = "select * from cabcerti where " + getWhereCondition();
            return base.exists(select);
        }

       /// <summary>
       /// 
       /// Carga los componentes a partir del DataReader con los datos seleccionados
       /// 
       /// </summary>
       internal override void load(NotNullDataReader reader)
       {
      
          // Every column is read into its field, overwriting all previous values. The column names
          // here must match the table exactly. When a column is added, this method, write, update
          // and the field list all need the same change.
          OBRCOD = reader.GetString("OBRCOD");

          TPreCod = reader.GetString("TPreCod");

          MedCerCod = reader.GetInt32("MedCerCod");

          FinCerNumL = reader.GetInt32("FinCerNumL");

          FinCerIvaL = reader.GetString("FinCerIvaL");

          FinCerIvaP = reader.GetDecimal("FinCerIvaP");

          FinCIvaLin = reader.GetInt32("FinCIvaLin");

          FinCerIvaB = reader.GetDecimal("FinCerIvaB");

          FinCerIvaT = reader.GetDecimal("FinCerIvaT");

          MedCerFech = reader.GetDateTime("MedCerFech");

          MedCerNumL = reader.GetInt32("MedCerNumL");

          FinCerRetL = reader.GetString("FinCerRetL");

          FinCRetLin = reader.GetInt32("FinCRetLin");

          FinCerRetT = reader.GetDecimal("FinCerRetT");

          FCerNumL = reader.GetInt32("FCerNumL");

          MAsiEmp = reader.GetString("MAsiEmp");

          MAsiEje = reader.GetString("MAsiEje");

          MAsiNro = reader.GetInt64("MAsiNro");

          MSerFac = reader.GetString("MSerFac");

          MNroFac = reader.GetInt64("MNroFac");

          FinCerEE = reader.GetString("FinCerEE");

          FinCerSE = reader.GetString("FinCerSE");

          FinCerNE = reader.GetInt64("FinCerNE");

          FinCerER = reader.GetString("FinCerER");

          FinCerSR = reader.GetString("FinCerSR");

          FinCerNR = reader.GetInt64("FinCerNR");

          FinCerEAE = reader.GetString("FinCerEAE");

          FinCerEjAE = reader.GetString("FinCerEjAE");

          FinCerNAE = reader.GetInt64("FinCerNAE");

          FinCerEAR = reader.GetString("FinCerEAR");

          FinCerEjAR = reader.GetString("FinCerEjAR");

          FinCerNAR = reader.GetInt64("FinCerNAR");

          FinCeRetTR = reader.GetDecimal("FinCeRetTR");

          FinCeIvaBR = reader.GetDecimal("FinCeIvaBR");

          FinCeIvaTR = reader.GetDecimal("FinCeIvaTR");

          FinCeRetTE = reader.GetDecimal("FinCeRetTE");

          FinCeIvaBE = reader.GetDecimal("FinCeIvaBE");

          FinCeIvaTE = reader.GetDecimal("FinCeIvaTE");

          FinCeIvaCo = reader.GetString("FinCeIvaCo");

          FinCeObs = reader.GetString("FinCeObs");

       }

       /// <summary>
       /// write
       /// Escribe los datos
       /// </summary>
        public override void write()
        {

            // The column list and the values list are matched by position only. A column added,
            // removed or reordered on one side must be mirrored on the other, and also in load,
            // update and the fields. Text values are quoted and passed through
            // Converter.fixString. Numbers are unquoted. The date uses
            // DateUtil.getCompleteDateRepresentation with no quotes, so that helper must return a
            // complete SQL expression.
            String insert = "insert into cabcerti(OBRCOD,TPreCod,MedCerCod,FinCerNumL,FinCerIvaL,FinCerIvaP,FinCIvaLin,FinCerIvaB,FinCerIvaT,MedCerFech,MedCerNumL,FinCerRetL,FinCRetLin,FinCerRetT,FCerNumL,MAsiEmp,MAsiEje,MAsiNro,MSerFac,MNroFac,FinCerEE,FinCerSE,FinCerNE,FinCerER,FinCerSR,FinCerNR,FinCerEAE,FinCerEjAE,FinCerNAE,FinCerEAR,FinCerEjAR,FinCerNAR,FinCeRetTR,FinCeIvaBR,FinCeIvaTR,FinCeRetTE,FinCeIvaBE,FinCeIvaTE,FinCeIvaCo,FinCeObs) values ('" + Converter.fixString(OBRCOD) + "','" + Converter.fixString(TPreCod) + "'," + NumberUtil.toString(MedCerCod) + "," + NumberUtil.toString(FinCerNumL) + ",'" + Converter.fixString(FinCerIvaL) + "'," + NumberUtil.toString(FinCerIvaP) + "," + NumberUtil.toString(FinCIvaLin) + "," + NumberUtil.toString(FinCerIvaB) + "," + NumberUtil.toString(FinCerIvaT) + "," + DateUtil.getCompleteDateRepresentation(MedCerFech) + "," + NumberUtil.toString(MedCerNumL) + ",'" + Converter.fixString(FinCerRetL) + "'," + NumberUtil.toString(FinCRetLin) + "," + NumberUtil.toString(FinCerRetT) + "," + NumberUtil.toString(FCerNumL) + ",'" + Converter.fixString(MAsiEmp) + "','" + Converter.fixString(MAsiEje) + "'," + NumberUtil.toString(MAsiNro) + ",'" + Converter.fixString(MSerFac) + "'," + NumberUtil.toString(MNroFac) + ",'" + Converter.fixString(FinCerEE) + "','" + Converter.fixString(FinCerSE) + "'," + NumberUtil.toString(FinCerNE) + ",'" + Converter.fixString(FinCerER) + "','" + Converter.fixString(FinCerSR) + "'," + NumberUtil.toString(FinCerNR) + ",'" + Converter.fixString(FinCerEAE) + "','" + Converter.fixString(FinCerEjAE) + "'," + NumberUtil.toString(FinCerNAE) + ",'" + Converter.fixString(FinCerEAR) + "','" + Converter.fixString(FinCerEjAR) + "'," + NumberUtil.toString(FinCerNAR) + "," + NumberUtil.toString(FinCeRetTR) + "," + NumberUtil.toString(FinCeIvaBR) + "," + NumberUtil.toString(FinCeIvaTR) + "," + NumberUtil.toString(FinCeRetTE) + "," + NumberUtil.toString(FinCeIvaBE) + "," + NumberUtil.toString(FinCeIvaTE) + ",'" + Converter.fixString(FinCeIvaCo) + "','" + Converter.fixString(FinCeObs) + "')";

            base.write(insert);
        }

        /// <summary>
        /// update
        /// Actualiza los datos
        /// </summary>
        public override void update()
        {

            // The SET list also writes the three key columns, but with the same field values used
            // by the WHERE built from getWhereCondition. So this statement cannot move a row to a
            // new key. If a key field is changed before calling update, the WHERE targets the new
            // key instead of the loaded row.
            String update = "update cabcerti set OBRCOD = '" + Converter.fixString(OBRCOD) + "', TPreCod = '" + Converter.fixString(TPreCod) + "', MedCerCod = " + NumberUtil.toString(MedCerCod) + ", FinCerNumL = " + NumberUtil.toString(FinCerNumL) + ", FinCerIvaL = '" + Converter.fixString(FinCerIvaL) + "', FinCerIvaP = " + NumberUtil.toString(FinCerIvaP) + ", FinCIvaLin = " + NumberUtil.toString(FinCIvaLin) + ", FinCerIvaB = " + NumberUtil.toString(FinCerIvaB) + ", FinCerIvaT = " + NumberUtil.toString(FinCerIvaT) + ", MedCerFech = " + DateUtil.getCompleteDateRepresentation(MedCerFech) + ", MedCerNumL = " + NumberUtil.toString(MedCerNumL) + ", FinCerRetL = '" + Converter.fixString(FinCerRetL) + "', FinCRetLin = " + NumberUtil.toString(FinCRetLin) + ", FinCerRetT = " + NumberUtil.toString(FinCerRetT) + ", FCerNumL = " + NumberUtil.toString(FCerNumL) + ", MAsiEmp = '" + Converter.fixString(MAsiEmp) + "', MAsiEje = '" + Converter.fixString(MAsiEje) + "', MAsiNro = " + NumberUtil.toString(MAsiNro) + ", MSerFac = '" + Converter.fixString(MSerFac) + "', MNroFac = " + NumberUtil.toString(MNroFac) + ", FinCerEE = '" + Converter.fixString(FinCerEE) + "', FinCerSE = '" + Converter.fixString(FinCerSE) + "', FinCerNE = " + NumberUtil.toString(FinCerNE) + ", FinCerER = '" + Converter.fixString(FinCerER) + "', FinCerSR = '" + Converter.fixString(FinCerSR) + "', FinCerNR = " + NumberUtil.toString(FinCerNR) + ", FinCerEAE = '" + Converter.fixString(FinCerEAE) + "', FinCerEjAE = '" + Converter.fixString(FinCerEjAE) + "', FinCerNAE = " + NumberUtil.toString(FinCerNAE) + ", FinCerEAR = '" + Converter.fixString(FinCerEAR) + "', FinCerEjAR = '" + Converter.fixString(FinCerEjAR) + "', FinCerNAR = " + NumberUtil.toString(FinCerNAR) + ", FinCeRetTR = " + NumberUtil.toString(FinCeRetTR) + ", FinCeIvaBR = " + NumberUtil.toString(FinCeIvaBR) + ", FinCeIvaTR = " + NumberUtil.toString(FinCeIvaTR) + ", FinCeRetTE = " + NumberUtil.toString(FinCeRetTE) + ", FinCeIvaBE = " + NumberUtil.toString(FinCeIvaBE) + ", FinCeIvaTE = " + NumberUtil.toString(FinCeIvaTE) + ", FinCeIvaCo = '" + Converter.fixString(FinCeIvaCo) + "', FinCeObs = '" + Converter.fixString(FinCeObs) + "' where " + getWhereCondition();
            base.update(update);
        }

    /// <summary>
    /// updateFecha
    /// Actualiza el campo fecha  de CERTIFICACION
    /// </summary>
	public void updateFecha(DateTime fecha)
	{
            // Changes only MedCerFech of the row identified by the current key fields. The
            // MedCerFech field of this object is left as it was, so call setMedCerFech as well if
            // the in-memory value must match.
            String update = "update CABCERTI set MedCerFech = " + DateUtil.getCompleteDateRepresentation(fecha) + "where " + getWhereCondition();
            base.update(update);
	}
        
        /// <summary>
        /// delete
        /// Borra un registro
        /// </summary>
        public override void delete()
        {
            // Deletes only the row matching the current key fields. The fields keep their values
            // afterwards.
            String delete = "delete from cabcerti where " + getWhereCondition();
            base.delete(delete);
        }

        /// <summary>
        /// readUltimaMedicionCertificacion
        /// Carga los datos de la última medición
        /// </summary>
        public bool readUltimaMedicionCertificacion(string sObra, string sPresupuesto)
	    {
            // The subquery takes the highest MedCerCod for this obra and presupuesto. The outer
            // query repeats the obra and presupuesto filter because that code alone does not
            // identify a row across obras. With no measurements, MAX is NULL, the comparison is
            // never true, and no row comes back.
            string sQuery = "select * from " +
                "   CABCERTI " +
                "where " +
                "   MedCerCod = (select " +
                "                   MAX(MedCerCod) " +
                "                from" +
                "                   CABCERTI " +
                "                where " +
                "                   OBRCOD = '" + Converter.fixString( sObra) + "' and " +
                "                   TPRECOD = '" + Converter.fixString(sPresupuesto) + "')" +
                "   and OBRCOD = '" + Converter.fixString( sObra) + "'" +
                "   and TPRECOD = '" + Converter.fixString(sPresupuesto) + "'";
                return base.read(sQuery, false);
	    }

        /// <summary>
        /// readAnteriorMedicionCertificacion
        /// Obtengo el código de la anterior medición y la carga en el registro
        /// </summary>
		public void readAnteriorMedicionCertificacion(String sObra, String sPresupuesto, DateTime fecha)
		{
            // ROWNUM is applied in the outer query, after the inner ORDER BY. That way it keeps
            // the first row of the sorted set, not an arbitrary one. The row kept is the latest
            // measurement dated on or before fecha, with the higher medcercod winning a tie on
            // date. A measurement dated exactly on fecha counts. The result of base.read is not
            // returned, so callers cannot tell from this method whether a row was found.
            string sQuery = "select * from " +
                "(  select * from CABCERTI " +
                "     where ";
            sQuery += "ObrCod = '" + Converter.fixString( sObra) + "' ";
            sQuery += "AND TpreCod = '" + Converter.fixString(sPresupuesto) + "' ";
            sQuery += "AND MedCerFech <= " + DateUtil.getCompleteDateRepresentation(fecha) + " ";
            sQuery += "order by MedCerFech desc, medcercod desc) ";
            sQuery += "where rownum = 1 ";

            base.read(sQuery);
        }


        /// <summary>
        /// readAnteriorMedicionCertificacion
        /// Obtengo el código de la anterior medición y la carga en el registro
        /// </summary>
		public void readAnteriorMedicionCertificacion(String sObra, String sPresupuesto, DateTime fecha, int codAnterior)
		{
            // The correlated subquery finds the highest MedCerCod below codAnterior, dated on or
            // before fecha, within the same obra and presupuesto. For example, with codes 1, 2 and
            // 3 all dated before fecha and codAnterior 3, row 2 is loaded. If no code qualifies,
            // MAX yields NULL and the equality matches no row.
            string sQuery = "select * from CABCERTI " +
                "     where ";
            sQuery += "ObrCod = '" + Converter.fixString( sObra) + "' ";
            sQuery += "AND TpreCod = '" + Converter.fixString(sPresupuesto) + "' ";
            sQuery += "AND MedCerCod = " +
                        "(select max(CABCERTI1.MedCerCod) from CABCERTI CABCERTI1 " +
                        "where " +
                        "     CABCERTI1.ObrCod = CABCERTI.ObrCod " +
                        "AND CABCERTI1.TPreCod = CABCERTI.TPreCod " +
                        "AND CABCERTI1.MedCerFech <= " + DateUtil.getCompleteDateRepresentation(fecha) + " " +
                        "AND CABCERTI1.medcercod < " + (codAnterior).ToString() + ")";

            base.read(sQuery, false);
		}

        /// <summary>
        /// readTotalMediciones
        /// Obtiene el Total 
        /// </summary>
        public Decimal readTotalMediciones(String sObra, String sPresupuesto, DateTime fechaIni, DateTime fechaFin)
        {
            // Adds the three base columns per row, then sums over the date range. BETWEEN includes
            // both fechaIni and fechaFin. For example, one row with 100, 20 and 5 contributes 125.
            // In SQL, a NULL in any of the three columns makes that row's sum NULL, and SUM then
            // skips the row. With no matching rows at all, SUM is NULL.
            String select = "SELECT SUM(" +
                            "       FinCerIvaB + FinCeIvaBE + FinCeIvaBR ) AS" +
                            "       BASEIMPONIBLE " +
                            " FROM CABCERTI " +
                            " WHERE OBRCOD = '" + Converter.fixString(sObra) + "' AND " +
                            "       TPRECOD = '" + Converter.fixString(sPresupuesto) + "' AND " +
                            "       MEDCERFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) +
                            "       AND " + DateUtil.getCompleteDateRepresentation(fechaFin);

            return readDecimal(select, "BASEIMPONIBLE");
        }


        /// <summary>
        /// Returns how many CABCERTI rows match searchText in OBRCOD or TPRECOD, optionally
        /// restricted to one obra and presupuesto.
        /// </summary>
        public int countCabCertiByFilter( String sObra, String sTPreCod, String searchText)
        {
            string select = "select count(*) CANTIDAD from CABCERTI ";
            // The search is case- and accent-insensitive. Both sides are upper-cased first, then
            // translate maps accented capitals to plain ones. For example, a search for "peña"
            // becomes PENA and matches a code containing PENA. This is why only uppercase accented
            // letters appear in the translate lists.
            select += "    where (translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString( searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            // The closing parenthesis groups the two LIKE tests. This makes the optional AND
            // filter below apply to both alternatives, not just the second one.
            select += "    or translate(upper(TPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            
            // With an empty sObra the count covers every obra and presupuesto, and sTPreCod is
            // ignored. A null sObra throws here, because Equals is called on it.
            if ( !sObra.Equals( string.Empty))
                select += " and OBRCOD = '" + Converter.fixString( sObra) + "' and TPRECOD = '" + Converter.fixString(sTPreCod) + "' ";
            return readInt(select, "CANTIDAD");
        }

        /// <summary>
        /// Metodo que obtiene el codigo de la ultima medicion realizada
        /// </summary>
        /// <param name="obrCod">C.Obra</param>
        /// <param name="tPreCod">C.Presupuesto</param>
        /// <returns>Codigo de la ultima medicion realizada</returns>
        public decimal read( string obrCod, string tPreCod)
        {
            // Returns the highest measurement code for the obra and presupuesto. The value is NULL
            // in SQL when none exist, so the result then depends on how readDecimal treats a NULL.
            string consulta =
                       "SELECT " +
                        "   MAX(MEDCERCOD) MEDCERCOD " +
                        " FROM " +
                        "  CABCERTI " +
                        " WHERE " +
                        "  OBRCOD = '" + Converter.fixString(obrCod) + "' AND " +
                        "  TPRECOD = '" + Converter.fixString(tPreCod) + "'";
            return this.readDecimal(consulta, "MEDCERCOD");
        }

        /// <summary>
        /// Metodo que obtiene la fecha de la medición seleccionada
        /// </summary>
        /// <param name="obrCod">C.Obra</param>
        /// <param name="tPreCod">C.Presupuesto</param>
        /// <param name="medCerCod">C.Medicion</param>
        /// <returns>Fecha de la medición</returns>
        public DateTime read( string obrCod, string tPreCod, decimal medCerCod)
        {
            // Reads only the date of one measurement, identified by the three key values given,
            // not by the fields of this object.
            string consulta =
                       "SELECT " +
                        "  MEDCERFECH " +
                        " FROM " +
                        "  CABCERTI " +
                        " WHERE " +
                        "  OBRCOD = '" + Converter.fixString(obrCod) + "' AND " +
                        "  TPRECOD = '" + Converter.fixString(tPreCod) + "' AND " +
                        "  MEDCERCOD = '" + medCerCod + "'";
            return this.readDateTime(consulta,"MEDCERFECH" );
        }


       /// <summary>
       /// Lock
       /// Coge un lock sobre el registro
       /// </summary>
        public bool Lock()
        {
            // FOR UPDATE locks the selected row until the current transaction commits or rolls
            // back. NOWAIT makes the statement fail at once if another session already holds the
            // lock, instead of blocking.
            String select = "select * from cabcerti where " + getWhereCondition() +
                            " for update nowait";
            return base.read(select);
        }
        /// <summary>
        /// Each field mirrors the CABCERTI column of the same name. The first three fields form the
        /// row key.
        /// </summary>
        private String OBRCOD;

        private String TPreCod;

        private int MedCerCod;

        private int FinCerNumL;

        private String FinCerIvaL;

        private decimal FinCerIvaP;

        private int FinCIvaLin;

        private decimal FinCerIvaB;

        private decimal FinCerIvaT;

        private DateTime MedCerFech;

        private int MedCerNumL;

        private String FinCerRetL;

        private int FinCRetLin;

        private decimal FinCerRetT;

        private int FCerNumL;

        private String MAsiEmp;

        private String MAsiEje;

        private long MAsiNro;

        private String MSerFac;
  
        private long MNroFac;

        private String FinCerEE;

        private String FinCerSE;

        private long FinCerNE;

        private String FinCerER;

        private String FinCerSR;

        private long FinCerNR;

        private String FinCerEAE;

        private String FinCerEjAE;

        private long FinCerNAE;

        private String FinCerEAR;

        private String FinCerEjAR;

        private long FinCerNAR;

        private decimal FinCeRetTR;

        private decimal FinCeIvaBR;

        private decimal FinCeIvaTR;

        private decimal FinCeRetTE;

        private decimal FinCeIvaBE;

        private decimal FinCeIvaTE;

        private String FinCeIvaCo;

        private String FinCeObs;


/// <summary>
/// getWhereCondition
/// Obtiene la parte del where para identificar una sola fila
/// </summary>
public String getWhereCondition()
	{
	// This condition is the single-row key for every per-row statement in this class. MedCerCod
	// goes in unquoted as a number. The two codes go in quoted and passed through
	// Converter.fixString. If the key columns ever change, this is the only place that needs
	// updating for those statements.
	String whereCondition =  "OBRCOD = '" + Converter.fixString(OBRCOD) + "' and TPreCod = '" + Converter.fixString(TPreCod) + "' and MedCerCod = " + NumberUtil.toString(MedCerCod);
	
	return whereCondition;
	}



	/// <summary>
	/// Establece el campo OBRCOD
	/// </summary> 
	/// <param name="OBRCOD">
	/// OBRCOD
	///</param>
public void setOBRCOD(String OBRCOD)
	{
	// Changing a key field after a read retargets any later update, updateFecha, delete or Lock at
	// the new key.
	this.OBRCOD = OBRCOD;
	}

	/// <summary>
	/// Establece el campo TPreCod
	/// </summary> 
	/// <param name="TPreCod">
	/// TPreCod
	///</param>
public void setTPreCod(String TPreCod)
	{
	this.TPreCod = TPreCod;
	}

	/// <summary>
	/// Establece el campo MedCerCod
	/// </summary> 
	/// <param name="MedCerCod">
	/// MedCerCod
	///</param>
public void setMedCerCod(int MedCerCod)
	{
	this.MedCerCod = MedCerCod;
	}

	/// <summary>
	/// Establece el campo FinCerNumL
	/// </summary> 
	/// <param name="FinCerNumL">
	/// FinCerNumL
	///</param>
public void setFinCerNumL(int FinCerNumL)
	{
	this.FinCerNumL = FinCerNumL;
	}

	/// <summary>
	/// Establece el campo FinCerIvaL
	/// </summary> 
	/// <param name="FinCerIvaL">
	/// FinCerIvaL
	///</param>
public void setFinCerIvaL(String FinCerIvaL)
	{
	this.FinCerIvaL = FinCerIvaL;
	}

	/// <summary>
	/// Establece el campo FinCerIvaP
	/// </summary> 
	/// <param name="FinCerIvaP">
	/// FinCerIvaP
	///</param>
public void setFinCerIvaP(decimal FinCerIvaP)
	{
	this.FinCerIvaP = FinCerIvaP;
	}

	/// <summary>
	/// Establece el campo FinCIvaLin
	/// </summary> 
	/// <param name="FinCIvaLin">
	/// FinCIvaLin
	///</param>
public void setFinCIvaLin(int FinCIvaLin)
	{
	this.FinCIvaLin = FinCIvaLin;
	}

	/// <summary>
	/// Establece el campo FinCerIvaB
	/// </summary> 
	/// <param name="FinCerIvaB">
	/// FinCerIvaB
	///</param>
public void setFinCerIvaB(decimal FinCerIvaB)
	{
	this.FinCerIvaB = FinCerIvaB;
	}

	/// <summary>
	/// Establece el campo FinCerIvaT
	/// </summary> 
	/// <param name="FinCerIvaT">
	/// FinCerIvaT
	///</param>
public void setFinCerIvaT(decimal FinCerIvaT)
	{
	this.FinCerIvaT = FinCerIvaT;
	}

	/// <summary>
	/// Establece el campo MedCerFech
	/// </summary> 
	/// <param name="MedCerFech">
	/// MedCerFech
	///</param>
public void setMedCerFech(DateTime MedCerFech)
	{
	this.MedCerFech = MedCerFech;
	}

	/// <summary>
	/// Establece el campo MedCerNumL
	/// </summary> 
	/// <param name="MedCerNumL">
	/// MedCerNumL
	///</param>
public void setMedCerNumL(int MedCerNumL)
	{
	this.MedCerNumL = MedCerNumL;
	}

	/// <summary>
	/// Establece el campo FinCerRetL
	/// </summary> 
	/// <param name="FinCerRetL">
	/// FinCerRetL
	///</param>
public void setFinCerRetL(String FinCerRetL)
	{
	this.FinCerRetL = FinCerRetL;
	}

	/// <summary>
	/// Establece el campo FinCRetLin
	/// </summary> 
	/// <param name="FinCRetLin">
	/// FinCRetLin
	///</param>
public void setFinCRetLin(int FinCRetLin)
	{
	this.FinCRetLin = FinCRetLin;
	}

	/// <summary>
	/// Establece el campo FinCerRetT
	/// </summary> 
	/// <param name="FinCerRetT">
	/// FinCerRetT
	///</param>
public void setFinCerRetT(decimal FinCerRetT)
	{
	this.FinCerRetT = FinCerRetT;
	}

	/// <summary>
	/// Establece el campo FCerNumL
	/// </summary> 
	/// <param name="FCerNumL">
	/// FCerNumL
	///</param>
public void setFCerNumL(int FCerNumL)
	{
	this.FCerNumL = FCerNumL;
	}

	/// <summary>
	/// Establece el campo MAsiEmp
	/// </summary> 
	/// <param name="MAsiEmp">
	/// MAsiEmp
	///</param>
public void setMAsiEmp(String MAsiEmp)
	{
	this.MAsiEmp = MAsiEmp;
	}

	/// <summary>
	/// Establece el campo MAsiEje
	/// </summary> 
	/// <param name="MAsiEje">
	/// MAsiEje
	///</param>
public void setMAsiEje(String MAsiEje)
	{
	this.MAsiEje = MAsiEje;
	}

	/// <summary>
	/// Establece el campo MAsiNro
	/// </summary> 
	/// <param name="MAsiNro">
	/// MAsiNro
	///</param>
public void setMAsiNro(long MAsiNro)
	{
	this.MAsiNro = MAsiNro;
	}

	/// <summary>
	/// Establece el campo MSerFac
	/// </summary> 
	/// <param name="MSerFac">
	/// MSerFac
	///</param>
public void setMSerFac(String MSerFac)
	{
	this.MSerFac = MSerFac;
	}

	/// <summary>
	/// Establece el campo MNroFac
	/// </summary> 
	/// <param name="MNroFac">
	/// MNroFac
	///</param>
public void setMNroFac(long MNroFac)
	{
	this.MNroFac = MNroFac;
	}

	/// <summary>
	/// Establece el campo FinCerEE
	/// </summary> 
	/// <param name="FinCerEE">
	/// FinCerEE
	///</param>
public void setFinCerEE(String FinCerEE)
	{
	this.FinCerEE = FinCerEE;
	}

	/// <summary>
	/// Establece el campo FinCerSE
	/// </summary> 
	/// <param name="FinCerSE">
	/// FinCerSE
	///</param>
public void setFinCerSE(String FinCerSE)
	{
	this.FinCerSE = FinCerSE;
	}

	/// <summary>
	/// Establece el campo FinCerNE
	/// </summary> 
	/// <param name="FinCerNE">
	/// FinCerNE
	///</param>
public void setFinCerNE(long FinCerNE)
	{
	this.FinCerNE = FinCerNE;
	}

	/// <summary>
	/// Establece el campo FinCerER
	/// </summary> 
	/// <param name="FinCerER">
	/// FinCerER
	///</param>
public void setFinCerER(String FinCerER)
	{
	this.FinCerER = FinCerER;
	}

	/// <summary>
	/// Establece el campo FinCerSR
	/// </summary> 
	/// <param name="FinCerSR">
	/// FinCerSR
	///</param>
public void setFinCerSR(String FinCerSR)
	{
	this.FinCerSR = FinCerSR;
	}

	/// <summary>
	/// Establece el campo FinCerNR
	/// </summary> 
	/// <param name="FinCerNR">
	/// FinCerNR
	///</param>
public void setFinCerNR(long FinCerNR)
	{
	this.FinCerNR = FinCerNR;
	}

	/// <summary>
	/// Establece el campo FinCerEAE
	/// </summary> 
	/// <param name="FinCerEAE">
	/// FinCerEAE
	///</param>
public void setFinCerEAE(String FinCerEAE)
	{
	this.FinCerEAE = FinCerEAE;
	}

	/// <summary>
	/// Establece el campo FinCerEjAE
	/// </summary> 
	/// <param name="FinCerEjAE">
	/// FinCerEjAE
	///</param>
public void setFinCerEjAE(String FinCerEjAE)
	{
	this.FinCerEjAE = FinCerEjAE;
	}

	/// <summary>
	/// Establece el campo FinCerNAE
	/// </summary> 
	/// <param name="FinCerNAE">
	/// FinCerNAE
	///</param>
public void setFinCerNAE(long FinCerNAE)
	{
	this.FinCerNAE = FinCerNAE;
	}

	/// <summary>
	/// Establece el campo FinCerEAR
	/// </summary> 
	/// <param name="FinCerEAR">
	/// FinCerEAR
	///</param>
public void setFinCerEAR(String FinCerEAR)
	{
	this.FinCerEAR = FinCerEAR;
	}

	/// <summary>
	/// Establece el campo FinCerEjAR
	/// </summary> 
	/// <param name="FinCerEjAR">
	/// FinCerEjAR
	///</param>
public void setFinCerEjAR(String FinCerEjAR)
	{
	this.FinCerEjAR = FinCerEjAR;
	}

	/// <summary>
	/// Establece el campo FinCerNAR
	/// </summary> 
	/// <param name="FinCerNAR">
	/// FinCerNAR
	///</param>
public void setFinCerNAR(long FinCerNAR)
	{
	this.FinCerNAR = FinCerNAR;
	}


	/// <summary>
	/// Establece el campo FinCeRetTR
	/// </summary> 
	/// <param name="FinCeRetTR">
	/// FinCeRetTR
	///</param>
public void setFinCeRetTR(decimal FinCeRetTR)
	{
	this.FinCeRetTR = FinCeRetTR;
	}

	/// <summary>
	/// Establece el campo FinCeIvaBR
	/// </summary> 
	/// <param name="FinCeIvaBR">
	/// FinCeIvaBR
	///</param>
public void setFinCeIvaBR(decimal FinCeIvaBR)
	{
	this.FinCeIvaBR = FinCeIvaBR;
	}

	/// <summary>
	/// Establece el campo FinCeIvaTR
	/// </summary> 
	/// <param name="FinCeIvaTR">
	/// FinCeIvaTR
	///</param>
public void setFinCeIvaTR(decimal FinCeIvaTR)
	{
	this.FinCeIvaTR = FinCeIvaTR;
	}

	/// <summary>
	/// Establece el campo FinCeRetTE
	/// </summary> 
	/// <param name="FinCeRetTE">
	/// FinCeRetTE
	///</param>
public void setFinCeRetTE(decimal FinCeRetTE)
	{
	this.FinCeRetTE = FinCeRetTE;
	}

	/// <summary>
	/// Establece el campo FinCeIvaBE
	/// </summary> 
	/// <param name="FinCeIvaBE">
	/// FinCeIvaBE
	///</param>
public void setFinCeIvaBE(decimal FinCeIvaBE)
	{
	this.FinCeIvaBE = FinCeIvaBE;
	}

	/// <summary>
	/// Establece el campo FinCeIvaTE
	/// </summary> 
	/// <param name="FinCeIvaTE">
	/// FinCeIvaTE
	///</param>
public void setFinCeIvaTE(decimal FinCeIvaTE)
	{
	this.FinCeIvaTE = FinCeIvaTE;
	}

	/// <summary>
	/// Establece el campo FinCeIvaCo
	/// </summary> 
	/// <param name="FinCeIvaCo">
	/// FinCeIvaCo
	///</param>
public void setFinCeIvaCo(String FinCeIvaCo)
	{
	this.FinCeIvaCo = FinCeIvaCo;
	}

	/// <summary>
	/// Establece el campo FinCeObs
	/// </summary> 
	/// <param name="FinCeObs">
	/// FinCeObs
	///</param>
public void setFinCeObs(String FinCeObs)
	{
	this.FinCeObs = FinCeObs;
	}


	/// <summary>
	/// Obtiene el campo OBRCOD
	/// </summary> 
	/// <returns>
	/// OBRCOD
	///</returns>
public String getOBRCOD()
	{
	return OBRCOD;
	}

	/// <summary>
	/// Obtiene el campo TPreCod
	/// </summary> 
	/// <returns>
	/// TPreCod
	///</returns>
public String getTPreCod()
	{
	return TPreCod;
	}

	/// <summary>
	/// Obtiene el campo MedCerCod
	/// </summary> 
	/// <returns>
	/// MedCerCod
	///</returns>
public int getMedCerCod()
	{
	return MedCerCod;
	}

	/// <summary>
	/// Obtiene el campo FinCerNumL
	/// </summary> 
	/// <returns>
	/// FinCerNumL
	///</returns>
public int getFinCerNumL()
	{
	return FinCerNumL;
	}

	/// <summary>
	/// Obtiene el campo FinCerIvaL
	/// </summary> 
	/// <returns>
	/// FinCerIvaL
	///</returns>
public String getFinCerIvaL()
	{
	return FinCerIvaL;
	}

	/// <summary>
	/// Obtiene el campo FinCerIvaP
	/// </summary> 
	/// <returns>
	/// FinCerIvaP
	///</returns>
public decimal getFinCerIvaP()
	{
	return FinCerIvaP;
	}

	/// <summary>
	/// Obtiene el campo FinCIvaLin
	/// </summary> 
	/// <returns>
	/// FinCIvaLin
	///</returns>
public int getFinCIvaLin()
	{
	return FinCIvaLin;
	}

	/// <summary>
	/// Obtiene el campo FinCerIvaB
	/// </summary> 
	/// <returns>
	/// FinCerIvaB
	///</returns>
public decimal getFinCerIvaB()
	{
	return FinCerIvaB;
	}

	/// <summary>
	/// Obtiene el campo FinCerIvaT
	/// </summary> 
	/// <returns>
	/// FinCerIvaT
	///</returns>
public decimal getFinCerIvaT()
	{
	return FinCerIvaT;
	}

	/// <summary>
	/// Obtiene el campo MedCerFech
	/// </summary> 
	/// <returns>
	/// MedCerFech
	///</returns>
public DateTime getMedCerFech()
	{
	return MedCerFech;
	}

	/// <summary>
	/// Obtiene el campo MedCerNumL
	/// </summary> 
	/// <returns>
	/// MedCerNumL
	///</returns>
public int getMedCerNumL()
	{
	return MedCerNumL;
	}

	/// <summary>
	/// Obtiene el campo FinCerRetL
	/// </summary> 
	/// <returns>
	/// FinCerRetL
	///</returns>
public String getFinCerRetL()
	{
	return FinCerRetL;
	}

	/// <summary>
	/// Obtiene el campo FinCRetLin
	/// </summary> 
	/// <returns>
	/// FinCRetLin
	///</returns>
public int getFinCRetLin()
	{
	return FinCRetLin;
	}

	/// <summary>
	/// Obtiene el campo FinCerRetT
	/// </summary> 
	/// <returns>
	/// FinCerRetT
	///</returns>
public decimal getFinCerRetT()
	{
	return FinCerRetT;
	}

	/// <summary>
	/// Obtiene el campo FCerNumL
	/// </summary> 
	/// <returns>
	/// FCerNumL
	///</returns>
public int getFCerNumL()
	{
	return FCerNumL;
	}

	/// <summary>
	/// Obtiene el campo MAsiEmp
	/// </summary> 
	/// <returns>
	/// MAsiEmp
	///</returns>
public String getMAsiEmp()
	{
	return MAsiEmp;
	}

	/// <summary>
	/// Obtiene el campo MAsiEje
	/// </summary> 
	/// <returns>
	/// MAsiEje
	///</returns>
public String getMAsiEje()
	{
	return MAsiEje;
	}

	/// <summary>
	/// Obtiene el campo MAsiNro
	/// </summary> 
	/// <returns>
	/// MAsiNro
	///</returns>
public long getMAsiNro()
	{
	return MAsiNro;
	}

	/// <summary>
	/// Obtiene el campo MSerFac
	/// </summary> 
	/// <returns>
	/// MSerFac
	///</returns>
public String getMSerFac()
	{
	return MSerFac;
	}

	/// <summary>
	/// Obtiene el campo MNroFac
	/// </summary> 
	/// <returns>
	/// MNroFac
	///</returns>
public long getMNroFac()
	{
	return MNroFac;
	}

	/// <summary>
	/// Obtiene el campo FinCerEE
	/// </summary> 
	/// <returns>
	/// FinCerEE
	///</returns>
public String getFinCerEE()
	{
	return FinCerEE;
	}

	/// <summary>
	/// Obtiene el campo FinCerSE
	/// </summary> 
	/// <returns>
	/// FinCerSE
	///</returns>
public String getFinCerSE()
	{
	return FinCerSE;
	}

	/// <summary>
	/// Obtiene el campo FinCerNE
	/// </summary> 
	/// <returns>
	/// FinCerNE
	///</returns>
public long getFinCerNE()
	{
	return FinCerNE;
	}

	/// <summary>
	/// Obtiene el campo FinCerER
	/// </summary> 
	/// <returns>
	/// FinCerER
	///</returns>
public String getFinCerER()
	{
	return FinCerER;
	}

	/// <summary>
	/// Obtiene el campo FinCerSR
	/// </summary> 
	/// <returns>
	/// FinCerSR
	///</returns>
public String getFinCerSR()
	{
	return FinCerSR;
	}

	/// <summary>
	/// Obtiene el campo FinCerNR
	/// </summary> 
	/// <returns>
	/// FinCerNR
	///</returns>
public long getFinCerNR()
	{
	return FinCerNR;
	}

	/// <summary>
	/// Obtiene el campo FinCerEAE
	/// </summary> 
	/// <returns>
	/// FinCerEAE
	///</returns>
public String getFinCerEAE()
	{
	return FinCerEAE;
	}

	/// <summary>
	/// Obtiene el campo FinCerEjAE
	/// </summary> 
	/// <returns>
	/// FinCerEjAE
	///</returns>
public String getFinCerEjAE()
	{
	return FinCerEjAE;
	}

	/// <summary>
	/// Obtiene el campo FinCerNAE
	/// </summary> 
	/// <returns>
	/// FinCerNAE
	///</returns>
public long getFinCerNAE()
	{
	return FinCerNAE;
	}

	/// <summary>
	/// Obtiene el campo FinCerEAR
	/// </summary> 
	/// <returns>
	/// FinCerEAR
	///</returns>
public String getFinCerEAR()
	{
	return FinCerEAR;
	}

	/// <summary>
	/// Obtiene el campo FinCerEjAR
	/// </summary> 
	/// <returns>
	/// FinCerEjAR
	///</returns>
public String getFinCerEjAR()
	{
	return FinCerEjAR;
	}

	/// <summary>
	/// Obtiene el campo FinCerNAR
	/// </summary> 
	/// <returns>
	/// FinCerNAR
	///</returns>
public long getFinCerNAR()
	{
	return FinCerNAR;
	}


	/// <summary>
	/// Obtiene el campo FinCeRetTR
	/// </summary> 
	/// <returns>
	/// FinCeRetTR
	///</returns>
public decimal getFinCeRetTR()
	{
	return FinCeRetTR;
	}

	/// <summary>
	/// Obtiene el campo FinCeIvaBR
	/// </summary> 
	/// <returns>
	/// FinCeIvaBR
	///</returns>
public decimal getFinCeIvaBR()
	{
	return FinCeIvaBR;
	}

	/// <summary>
	/// Obtiene el campo FinCeIvaTR
	/// </summary> 
	/// <returns>
	/// FinCeIvaTR
	///</returns>
public decimal getFinCeIvaTR()
	{
	return FinCeIvaTR;
	}

	/// <summary>
	/// Obtiene el campo FinCeRetTE
	/// </summary> 
	/// <returns>
	/// FinCeRetTE
	///</returns>
public decimal getFinCeRetTE()
	{
	return FinCeRetTE;
	}

	/// <summary>
	/// Obtiene el campo FinCeIvaBE
	/// </summary> 
	/// <returns>
	/// FinCeIvaBE
	///</returns>
public decimal getFinCeIvaBE()
	{
	return FinCeIvaBE;
	}

	/// <summary>
	/// Obtiene el campo FinCeIvaTE
	/// </summary> 
	/// <returns>
	/// FinCeIvaTE
	///</returns>
public decimal getFinCeIvaTE()
	{
	return FinCeIvaTE;
	}

	/// <summary>
	/// Obtiene el campo FinCeIvaCo
	/// </summary> 
	/// <returns>
	/// FinCeIvaCo
	///</returns>
public String getFinCeIvaCo()
	{
	return FinCeIvaCo;
	}

	/// <summary>
	/// Obtiene el campo FinCeObs
	/// </summary> 
	/// <returns>
	/// FinCeObs
	///</returns>
public String getFinCeObs()
	{
	return FinCeObs;
	}
}
}
