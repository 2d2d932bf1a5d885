/*
 * Maps one row of the galbvent table onto fifteen private fields and turns those fields into SQL
 * text to select, insert, update, delete or lock that row. The three key fields GAVEMP, GAVNRO and
 * GLAVNROL feed getWhereCondition, and every statement except the insert appends that condition,
 * so those three must be set through their setters before read, exists, Lock, update or delete is
 * called. load copies a row's columns back into the fields, and write, update and delete pass
 * their finished text to the inherited methods of the same name. Strings go through
 * Converter.fixString inside single quotes, numbers through NumberUtil.toString and the date
 * through DateUtil.getCompleteDateRepresentation.
 */
using System;
using System.Text;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.GestionComercial
{
    /// <summary>
    /// One instance holds one row at a time and serves two roles: it holds the key for queries and
    /// supplies the values for inserts and updates.
    /// </summary>
    public class GalbVentDataBase : GenericDataBaseElement
    {
        #region Atributos

        /// <summary>
        /// GAVEMP, GAVNRO and GLAVNROL form the row key used by getWhereCondition; the other fields
        /// are touched only by load, write, update and the getters and setters.
        /// </summary>
        private String GAVEMP;
        private long GAVNRO;
        private int GLAVNROL;
        private String GLAVARTCOD;
        private String GLAVEMIBCO;
        private DateTime GLAVFEC;
        private String GLAVCTAV;
        private int GLAVCLI;
        private decimal GLAVDTO;
        private decimal GLAVPCMO;
        private long GLAVPCPT;
        private int GLAVENV;
        private decimal GLAVUNI;
        private int GLAVULTD;
        private int GLAVULTDES;
        #endregion

        #region Constructor

        public GalbVentDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }
        #endregion

        #region Métodos

        /// <summary>
        /// Selects the row that matches the current key fields and returns the boolean result of
        /// the inherited read.
        /// </summary>
        public bool read()
        {
            String sql = "select * from galbvent where " + getWhereCondition();
            return read(sql);
        }

        /// <summary>
        /// Builds the same select as read but passes it to the inherited exists and returns that
        /// method's boolean.
        /// </summary>
        public bool exists()
        {
            String sql = "select * from galbvent where " + getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// Copies each column by name into its field, so the names here must match the galbvent
        /// columns exactly. The assignments run in order, so if one Get call throws, the fields
        /// before it already hold the new row's values.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.GAVEMP = reader.GetString("GAVEMP");
            this.GAVNRO = reader.GetInt64("GAVNRO");
            this.GLAVNROL = reader.GetInt32("GLAVNROL");
            this.GLAVARTCOD = reader.GetString("GLAVARTCOD");
            this.GLAVEMIBCO = reader.GetString("GLAVEMIBCO");
            this.GLAVFEC = reader.GetDateTime("GLAVFEC");
            this.GLAVCTAV = reader.GetString("GLAVCTAV");
            this.GLAVCLI = reader.GetInt32("GLAVCLI");
            this.GLAVDTO = reader.GetDecimal("GLAVDTO");
            this.GLAVPCMO = reader.GetDecimal("GLAVPCMO");
            this.GLAVPCPT = reader.GetInt64("GLAVPCPT");
            this.GLAVENV = reader.GetInt32("GLAVENV");
            this.GLAVUNI = reader.GetDecimal("GLAVUNI");
            this.GLAVULTD = reader.GetInt32("GLAVULTD");
            this.GLAVULTDES = reader.GetInt32("GLAVULTDES");
        }

        /// <summary>
        /// Inserts every field, key included, so all fifteen should be set first; an unset string
        /// field is passed to Converter.fixString as null, and an unset date holds
        /// DateTime.MinValue.
        /// </summary>
        public override void write()
        {
            // The value list follows the column list position by position, so adding or reordering
            // a column means editing both lists together. The date value has no quotes around it,
            // so the text from DateUtil stands as the whole SQL value.
            String sql = "insert into galbvent(GAVEMP,GAVNRO,GLAVNROL,GLAVARTCOD,GLAVEMIBCO,GLAVFEC,GLAVCTAV,GLAVCLI,GLAVDTO,GLAVPCMO,GLAVPCPT,GLAVENV,GLAVUNI,GLAVULTD,GLAVULTDES) values (" +
                "'" + Converter.fixString(GAVEMP) + "'," +
                NumberUtil.toString(GAVNRO) + "," + NumberUtil.toString(GLAVNROL) + "," +
                "'" + Converter.fixString(GLAVARTCOD) + "'," +
                "'" + Converter.fixString(GLAVEMIBCO) + "'," +
                DateUtil.getCompleteDateRepresentation(GLAVFEC) + "," +
                "'" + Converter.fixString(GLAVCTAV) + "'," +
                NumberUtil.toString(GLAVCLI) + "," +
                NumberUtil.toString(GLAVDTO) + "," +
                NumberUtil.toString(GLAVPCMO) + "," +
                NumberUtil.toString(GLAVPCPT) + "," +
                NumberUtil.toString(GLAVENV) + "," +
                NumberUtil.toString(GLAVUNI) + "," +
                NumberUtil.toString(GLAVULTD) + "," +
                NumberUtil.toString(GLAVULTDES) +
                ")";
            write(sql);
        }

        /// <summary>
        /// Rewrites all fifteen columns, key included, in the row picked by getWhereCondition. That
        /// condition is built from the current fields, so if GAVEMP, GAVNRO or GLAVNROL is changed
        /// before update, the statement targets the row with the new key rather than the one first
        /// read.
        /// </summary>
        public override void update()
        {
            String sql = "update galbvent set GAVEMP = '" + Converter.fixString(GAVEMP) + "', GAVNRO = " + NumberUtil.toString(GAVNRO) + ", GLAVNROL = " + NumberUtil.toString(GLAVNROL) + ", GLAVARTCOD = '" + Converter.fixString(GLAVARTCOD) + "', GLAVEMIBCO = '" + Converter.fixString(GLAVEMIBCO) + "', GLAVFEC = " + DateUtil.getCompleteDateRepresentation(GLAVFEC) + ", GLAVCTAV = '" + Converter.fixString(GLAVCTAV) + "', GLAVCLI = " + NumberUtil.toString(GLAVCLI) + ", GLAVDTO = " + NumberUtil.toString(GLAVDTO) + ", GLAVPCMO = " + NumberUtil.toString(GLAVPCMO) + ", GLAVPCPT = " + NumberUtil.toString(GLAVPCPT) + ", GLAVENV = " + NumberUtil.toString(GLAVENV) + ", GLAVUNI = " + NumberUtil.toString(GLAVUNI) + ", GLAVULTD = " + NumberUtil.toString(GLAVULTD) + ", GLAVULTDES = " + NumberUtil.toString(GLAVULTDES) + " where " + getWhereCondition();
            update(sql);
        }

        /// <summary>
        /// Deletes only the row whose key matches the three key fields.
        /// </summary>
        public override void delete()
        {
            String sql = "delete from galbvent where " + getWhereCondition();
            delete(sql);
        }

        /// <summary>
        /// Runs the same select as read with "for update nowait" added, which asks the database to
        /// lock the matching row and to fail at once rather than wait if another session holds it;
        /// the boolean comes from the inherited read.
        /// </summary>
        public bool Lock()
        {
            String sql = "select * from galbvent where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }

        /// <summary>
        /// The string key sits between quotes and the two numeric keys do not, so the result takes
        /// the form GAVEMP = '&lt;fixed text&gt;' and GAVNRO = &lt;number&gt; and GLAVNROL =
        /// &lt;number&gt;, joined with and.
        /// </summary>
        public String getWhereCondition()
        {
            String sql = "GAVEMP = '" + Converter.fixString(GAVEMP) + "' and GAVNRO = " + NumberUtil.toString(GAVNRO) + " and GLAVNROL = " + NumberUtil.toString(GLAVNROL);
            return sql;
        }

        public void setGAVEMP(String GAVEMP)
        {
            this.GAVEMP = GAVEMP;
        }

        public void setGAVNRO(long GAVNRO)
        {
            this.GAVNRO = GAVNRO;
        }

        public void setGLAVNROL(int GLAVNROL)
        {
            this.GLAVNROL = GLAVNROL;
        }

        public void setGLAVARTCOD(String GLAVARTCOD)
        {
            this.GLAVARTCOD = GLAVARTCOD;
        }

        public void setGLAVEMIBCO(String GLAVEMIBCO)
        {
            this.GLAVEMIBCO = GLAVEMIBCO;
        }

        public void setGLAVFEC(DateTime GLAVFEC)
        {
            this.GLAVFEC = GLAVFEC;
        }

        public void setGLAVCTAV(String GLAVCTAV)
        {
            this.GLAVCTAV = GLAVCTAV;
        }

        public void setGLAVCLI(int GLAVCLI)
        {
            this.GLAVCLI = GLAVCLI;
        }

        public void setGLAVDTO(decimal GLAVDTO)
        {
            this.GLAVDTO = GLAVDTO;
        }

        public void setGLAVPCMO(decimal GLAVPCMO)
        {
            this.GLAVPCMO = GLAVPCMO;
        }

        public void setGLAVPCPT(long GLAVPCPT)
        {
            this.GLAVPCPT = GLAVPCPT;
        }

        public void setGLAVENV(int GLAVENV)
        {
            this.GLAVENV = GLAVENV;
        }

        public void setGLAVUNI(decimal GLAVUNI)
        {
            this.GLAVUNI = GLAVUNI;
        }

        public void setGLAVULTD(int GLAVULTD)
        {
            this.GLAVULTD = GLAVULTD;
        }

        public void setGLAVULTDES(int GLAVULTDES)
        {
            this.GLAVULTDES = GLAVULTDES;
        }

        public String getGAVEMP()
        {
            return GAVEMP;
        }

        public long getGAVNRO()
        {
            return GAVNRO;
        }

        public int getGLAVNROL()
        {
            return GLAVNROL;
        }

        public String getGLAVARTCOD()
        {
            return GLAVARTCOD;
        }

        public String getGLAVEMIBCO()
        {
            return GLAVEMIBCO;
        }

        public DateTime getGLAVFEC()
        {
            return GLAVFEC;
        }

        public String getGLAVCTAV()
        {
            return GLAVCTAV;
        }

        public int getGLAVCLI()
        {
            return GLAVCLI;
        }

        public decimal getGLAVDTO()
        {
            return GLAVDTO;
        }

        public decimal getGLAVPCMO()
        {
            return GLAVPCMO;
        }

        public long getGLAVPCPT()
        {
            return GLAVPCPT;
        }

        public int getGLAVENV()
        {
            return GLAVENV;
        }

        public decimal getGLAVUNI()
        {
            return GLAVUNI;
        }

        public int getGLAVULTD()
        {
            return GLAVULTD;
        }

        public int getGLAVULTDES()
        {
            return GLAVULTDES;
        }
        #endregion
    }
}
