/*
 * Maps one workflowcustomactrol row, which links a workflow activity (workflow code plus activity
 * name) to a role id. All three columns form the key used by every single-row statement. Rows can
 * be read, checked, inserted, updated, deleted, or locked with a select for update nowait. As in
 * the activity class, getWhereCondition returns the condition without the where keyword.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.WorkFlow.Designer {
    public class WorkflowCustomActRolDataBase : GenericDataBaseElement {

        #region Attributes
        private string WCR_CodigoWf;
        private string WCR_CustomActNom;
        private string WCR_IdRol;
        #endregion

        #region Constructors/Destructors
        public WorkflowCustomActRolDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess) { }
        #endregion

        #region Methods
        public bool read() {
            string lc_Select = "select * from workflowcustomactrol where "
            + getWhereCondition();
            return read(lc_Select);
	}

        public bool exists() {
            string lc_Sql = "select * from workflowcustomactrol where "
                + this.getWhereCondition();
            return exists(lc_Sql);
        }

        /// <summary>
        /// Reads the reader's current row; the container's loop advances it.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
            WCR_CodigoWf = reader.GetString("WCR_CodigoWf");
            WCR_CustomActNom = reader.GetString("WCR_CustomActNom");
            WCR_IdRol = reader.GetString("WCR_IdRol");
        }

        public override void write() {
            string lc_Insert = "insert into workflowcustomactrol("
	    + "WCR_CodigoWf,"
	    + "WCR_CustomActNom,"
	    + "WCR_IdRol) "
            + "values ("
            + "'" + Converter.fixString(this.WCR_CodigoWf) + "',"
            + "'" + Converter.fixString(this.WCR_CustomActNom) + "',"
            + "'" + Converter.fixString(this.WCR_IdRol) + "')";
            write(lc_Insert);
        }

        /// <summary>
        /// Every column set here also appears in the where condition built from the same fields, so
        /// the statement only matches a row that already holds exactly these three values.
        /// </summary>
        public override void update() {
            string lc_Update = "update workflowcustomactrol set "
	    + "WCR_CodigoWf = '" + Converter.fixString(this.WCR_CodigoWf) + "', "
	    + "WCR_CustomActNom = '" + Converter.fixString(this.WCR_CustomActNom) + "', "
	    + "WCR_IdRol = '" + Converter.fixString(this.WCR_IdRol) + "' "
            + "where "
            + this.getWhereCondition();
            update(lc_Update);
        }

        public override void delete() {
            string lc_Delete = "delete from workflowcustomactrol where "
            + getWhereCondition();
            delete(lc_Delete);
        }

        /// <summary>
        /// Selects the row with for update nowait. This locks it for the rest of the current
        /// transaction and makes the database return an error at once, instead of waiting, when
        /// another transaction already holds the lock.
        /// </summary>
        public bool Lock() {
            string qry = "select * from workflowcustomactrol where " + this.getWhereCondition()
                        + " for update nowait";
            return read(qry);
        }

        /// <summary>
        /// Because the role id is part of the key, one activity can have several role rows, one per
        /// role, and each is addressed separately.
        /// </summary>
        public string getWhereCondition() {
            string lc_Where = "WCR_CodigoWf = '" + Converter.fixString(this.WCR_CodigoWf) + "' and "
	    + "WCR_CustomActNom = '" + Converter.fixString(this.WCR_CustomActNom) + "' and "
	    + "WCR_IdRol = '" + Converter.fixString(this.WCR_IdRol) + "'";
            return lc_Where;
        }

        public void setWCR_CodigoWf(string WCR_CodigoWf) {
            this.WCR_CodigoWf = WCR_CodigoWf;
        }

        public void setWCR_CustomActNom(string WCR_CustomActNom) {
            this.WCR_CustomActNom = WCR_CustomActNom;
        }

        public void setWCR_IdRol(string WCR_IdRol) {
            this.WCR_IdRol = WCR_IdRol;
        }

        public string getWCR_CodigoWf() {
            return this.WCR_CodigoWf;
        }

        public string getWCR_CustomActNom() {
            return this.WCR_CustomActNom;
        }

        public string getWCR_IdRol() {
            return this.WCR_IdRol;
        }
        #endregion
    }
}
