/*
 * Maps one workflowcustomact row, identified by the pair WCA_CodigoWf and WCA_CustomActNom, to
 * fields that can be read, checked for existence, inserted, updated and deleted. Besides the key
 * lookup, two reads select an activity of a workflow by execution order or by execution level,
 * using only the fields set before the call. String values pass through Converter's string helper
 * and are wrapped in quotes. The two integer columns are written unquoted through
 * NumberUtil.toString. getWhereCondition returns the key test without the where keyword, so each
 * caller adds that keyword first.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WorkFlow.Designer {
    public class WorkflowCustomActDataBase : GenericDataBaseElement {

        #region Attributes
        /// <summary>
        /// WCA_CodigoWf and WCA_CustomActNom together form the key used by getWhereCondition;
        /// WCA_CodigoWf alone also drives the order and level lookups.
        /// </summary>
        private string WCA_CodigoWf;
        private string WCA_CustomActNom;
        private string WCA_CustomActTipo;
        /// <summary>
        /// Integer fields hold 0 until set or loaded, and a 0 is written and matched like any other
        /// value.
        /// </summary>
        private int WCA_OrdenEjecucion;
        private string WCA_Descripcion;
        private string WCA_TareaAdministrativa;
        private string WCA_AplicacionExterna;
        private string WCA_FormModulo;
        private string WCA_FormScreenId;
        private int WCA_NivelEjecucion;
        private string WCA_BranchId;
        private string WCA_EsRamaPrincipal;
        #endregion

        #region Constructors/Destructors
        public WorkflowCustomActDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess) { }
        #endregion

        #region Methods
        /// <summary>
        /// Both key fields must be set first; returns what the inherited read reports for that key
        /// pair.
        /// </summary>
        public bool read() {
            string lc_Select = "select * from workflowcustomact where "
            + getWhereCondition();
            return read(lc_Select);
	}

        /// <summary>
        /// Looks up an activity by workflow code and execution order instead of by name, so
        /// WCA_CodigoWf and WCA_OrdenEjecucion must be set first; WCA_CustomActNom plays no part in
        /// the lookup.
        /// </summary>
        public bool readByOrdenEjecucion() {
            string lc_Select = "select * from workflowcustomact " +
                               "where WCA_CodigoWf = '" + Converter.fixString(this.WCA_CodigoWf) + "' and " +
                               "WCA_OrdenEjecucion = " + NumberUtil.toString(this.WCA_OrdenEjecucion);
            return read(lc_Select);
        }

        /// <summary>
        /// Several activities can share a level, so rows are sorted by execution order descending.
        /// With orders 1, 3 and 2 at the same level, the first row returned is the one with order
        /// 3.
        /// </summary>
        public bool readByNivelMayorOrdenEjec() {
            string lc_Select = "select * from workflowcustomact " +
                               "where WCA_CodigoWf = '" + Converter.fixString(this.WCA_CodigoWf) + "' and " +
                               "WCA_NivelEjecucion = " + NumberUtil.toString(this.WCA_NivelEjecucion) + " " +
                               "order by WCA_OrdenEjecucion desc";
            return read(lc_Select);
        }

        /// <summary>
        /// Uses the same key condition as read, but only through the inherited exists check.
        /// </summary>
        public bool exists() {
            string lc_Sql = "select * from workflowcustomact where "
                + this.getWhereCondition();
            return exists(lc_Sql);
        }

        /// <summary>
        /// Column names must match the table exactly. GetInt32 is used for the two numeric columns,
        /// and every other column is read as text.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
            WCA_CodigoWf = reader.GetString("WCA_CodigoWf");
	    WCA_CustomActNom = reader.GetString("WCA_CustomActNom");
	    WCA_CustomActTipo = reader.GetString("WCA_CustomActTipo");
	    WCA_OrdenEjecucion = reader.GetInt32("WCA_OrdenEjecucion");
	    WCA_Descripcion = reader.GetString("WCA_Descripcion");
	    WCA_TareaAdministrativa = reader.GetString("WCA_TareaAdministrativa");
	    WCA_AplicacionExterna = reader.GetString("WCA_AplicacionExterna");
	    WCA_FormModulo = reader.GetString("WCA_FormModulo");
	    WCA_FormScreenId = reader.GetString("WCA_FormScreenId");
	    WCA_NivelEjecucion = reader.GetInt32("WCA_NivelEjecucion");
	    WCA_BranchId = reader.GetString("WCA_BranchId");
	    WCA_EsRamaPrincipal = reader.GetString("WCA_EsRamaPrincipal");
	}

        /// <summary>
        /// The column list and the values list must stay in the same order; for example,
        /// WCA_OrdenEjecucion is the fourth column and the fourth value, unquoted.
        /// </summary>
        public override void write() {
            string lc_Insert = "insert into workflowcustomact" +
            "(WCA_CodigoWf,WCA_CustomActNom,WCA_CustomActTipo,WCA_OrdenEjecucion,WCA_Descripcion,WCA_TareaAdministrativa,WCA_AplicacionExterna,WCA_FormModulo,WCA_FormScreenId,WCA_NivelEjecucion,WCA_BranchId,WCA_EsRamaPrincipal) "
            + "values ("
            + "'" + Converter.fixString(this.WCA_CodigoWf) + "'"
            + ",'" + Converter.fixString(this.WCA_CustomActNom) + "'"
            + ",'" + Converter.fixString(this.WCA_CustomActTipo) + "'"
            + "," + NumberUtil.toString(this.WCA_OrdenEjecucion) + ""
            + ",'" + Converter.fixString(this.WCA_Descripcion) + "'"
            + ",'" + Converter.fixString(this.WCA_TareaAdministrativa) + "'"
            + ",'" + Converter.fixString(this.WCA_AplicacionExterna) + "'"
            + ",'" + Converter.fixString(this.WCA_FormModulo) + "'"
            + ",'" + Converter.fixString(this.WCA_FormScreenId) + "'"
            + "," + NumberUtil.toString(this.WCA_NivelEjecucion) + ""
            + ",'" + Converter.fixString(this.WCA_BranchId) + "'"
            + ",'" + Converter.fixString(this.WCA_EsRamaPrincipal) + "'"
            + ")";
            write(lc_Insert);
        }

        public override void update() {
            // The key columns are set here and also used in the where clause, both taken from the
            // same fields, so update writes them back unchanged. After setWCA_CustomActNom with a
            // new name, the statement targets the row with that new name, not the old one.
            string lc_Update = "update workflowcustomact set "
	    + "WCA_CodigoWf = '" + Converter.fixString(this.WCA_CodigoWf) + "', "
	    + "WCA_CustomActNom = '" + Converter.fixString(this.WCA_CustomActNom) + "', "
	    + "WCA_CustomActTipo = '" + Converter.fixString(this.WCA_CustomActTipo) + "', "
	    + "WCA_OrdenEjecucion = " + NumberUtil.toString(this.WCA_OrdenEjecucion) + ", "
	    + "WCA_Descripcion = '" + Converter.fixString(this.WCA_Descripcion) + "', "
	    + "WCA_TareaAdministrativa = '" + Converter.fixString(this.WCA_TareaAdministrativa) + "', "
	    + "WCA_AplicacionExterna = '" + Converter.fixString(this.WCA_AplicacionExterna) + "', "
	    + "WCA_FormModulo = '" + Converter.fixString(this.WCA_FormModulo) + "', "
	    + "WCA_FormScreenId = '" + Converter.fixString(this.WCA_FormScreenId) + "', "
	    + "WCA_NivelEjecucion = " + NumberUtil.toString(this.WCA_NivelEjecucion) + ", "
	    + "WCA_BranchId = '" + Converter.fixString(this.WCA_BranchId) + "', "
	    + "WCA_EsRamaPrincipal = '" + Converter.fixString(this.WCA_EsRamaPrincipal) + "' "
            + "where "
            + this.getWhereCondition();
            update(lc_Update);
        }

        /// <summary>
        /// Deletes the single row for the current key pair; role rows in workflowcustomactrol that
        /// point at this activity are not touched here.
        /// </summary>
        public override void delete() {
            string lc_Delete = "delete from workflowcustomact where "
            + this.getWhereCondition();
            delete(lc_Delete);
        }

        /// <summary>
        /// Public so other code can reuse the key test; the result starts with a column name, not
        /// with where.
        /// </summary>
        public String getWhereCondition() {
            string lc_Where = "WCA_CodigoWf = '" + Converter.fixString(this.WCA_CodigoWf) + "' and WCA_CustomActNom = '" + Converter.fixString(this.WCA_CustomActNom) + "'";
            return lc_Where;
        }

        public void setWCA_CodigoWf(String WCA_CodigoWf) {
            this.WCA_CodigoWf = WCA_CodigoWf;
        }

        public void setWCA_CustomActNom(String WCA_CustomActNom) {
            this.WCA_CustomActNom = WCA_CustomActNom;
        }

        public void setWCA_CustomActTipo(String WCA_CustomActTipo) {
            this.WCA_CustomActTipo = WCA_CustomActTipo;
        }

        public void setWCA_OrdenEjecucion(int WCA_OrdenEjecucion) {
            this.WCA_OrdenEjecucion = WCA_OrdenEjecucion;
        }

        public void setWCA_Descripcion(String WCA_Descripcion) {
            this.WCA_Descripcion = WCA_Descripcion;
        }

        public void setWCA_TareaAdministrativa(String WCA_TareaAdministrativa) {
            this.WCA_TareaAdministrativa = WCA_TareaAdministrativa;
        }

        public void setWCA_AplicacionExterna(String WCA_AplicacionExterna) {
            this.WCA_AplicacionExterna = WCA_AplicacionExterna;
        }

        public void setWCA_FormModulo(String WCA_FormModulo) {
            this.WCA_FormModulo = WCA_FormModulo;
        }

        public void setWCA_FormScreenId(String WCA_FormScreenId) {
            this.WCA_FormScreenId = WCA_FormScreenId;
        }

        public void setWCA_NivelEjecucion(int WCA_NivelEjecucion) {
            this.WCA_NivelEjecucion = WCA_NivelEjecucion;
        }

        public void setWCA_BranchId(String WCA_BranchId) {
            this.WCA_BranchId = WCA_BranchId;
        }

        public void setWCA_EsRamaPrincipal(String WCA_EsRamaPrincipal) {
            this.WCA_EsRamaPrincipal = WCA_EsRamaPrincipal;
        }

        public String getWCA_CodigoWf() {
            return this.WCA_CodigoWf;
        }

        public String getWCA_CustomActNom() {
            return this.WCA_CustomActNom;
        }

        public String getWCA_CustomActTipo() {
            return this.WCA_CustomActTipo;
        }

        public int getWCA_OrdenEjecucion() {
            return this.WCA_OrdenEjecucion;
        }

        public String getWCA_Descripcion() {
            return this.WCA_Descripcion;
        }

        public String getWCA_TareaAdministrativa() {
            return this.WCA_TareaAdministrativa;
        }

        public String getWCA_AplicacionExterna() {
            return this.WCA_AplicacionExterna;
        }

        public String getWCA_FormModulo() {
            return this.WCA_FormModulo;
        }

        public String getWCA_FormScreenId() {
            return this.WCA_FormScreenId;
        }

        public int getWCA_NivelEjecucion() {
            return this.WCA_NivelEjecucion;
        }

        public String getWCA_BranchId() {
            return this.WCA_BranchId;
        }

        public String getWCA_EsRamaPrincipal() {
            return this.WCA_EsRamaPrincipal;
        }
        #endregion

    }
}
