/*
 * Maps one WfDesigner row, keyed by WFD_Code, to fields that can be loaded, inserted, updated,
 * deleted or re-read. Text and date columns are written into the SQL text directly. The two
 * byte-array columns never appear as literals: write and update each send them in a second update
 * statement, whose :WFD_Xoml and :WFD_Rules placeholders are bound from a dictionary. Every
 * single-row statement uses getWhereCondition, so WFD_Code must be set before write, update,
 * delete or read.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.WorkFlow.Designer {

    public class WfDesignerDataBase : GenericDataBaseElement {

        #region Attributes
        private String WFD_Code;
        private String WFD_Description;
        private String WFD_User;
        private DateTime WFD_DateTime;
        private byte[] WFD_Xoml;
        private byte[] WFD_Rules;
        private string WFD_Reversible;
        #endregion

        #region Constructors/Destructors
        public WfDesignerDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess) { }
        #endregion

        #region Methods
        /// <summary>
        /// Reads columns of the reader's current row and does not advance the reader.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
            WFD_Code = reader.GetString("WFD_Code");
            WFD_Description = reader.GetString("WFD_Description");
            WFD_User = reader.GetString("WFD_User");
            WFD_DateTime = reader.GetDateTime("WFD_DateTime");
            WFD_Xoml = reader.GetBLOB("WFD_Xoml");
            WFD_Rules = reader.GetBLOB("WFD_Rules");
            WFD_Reversible = reader.GetString("WFD_Reversible");
        }

        public override void write() {
            // The insert leaves out WFD_Xoml and WFD_Rules. The date from DateUtil is concatenated
            // without quotes, so it must already be a complete SQL expression.
            string lc_Insert = "insert into WfDesigner ("
            + "WFD_Code, "
            + "WFD_Description, "
            + "WFD_User, "
            + "WFD_DateTime, "
            + "WFD_Reversible) "
            + "values ("
            + "'" + Converter.fixString(this.WFD_Code) + "', "
            + "'" + Converter.fixString(this.WFD_Description) + "', "
            + "'" + Converter.fixString(this.WFD_User) + "', "
            + DateUtil.getDateRepresentation(this.WFD_DateTime) + ", "
            + "'" + Converter.fixString(this.WFD_Reversible) + "')";

            // This update finds its row only after the insert above has run, so write must keep
            // the insert first; otherwise the byte arrays would be applied to no row.
            string lc_Update = "update WfDesigner set WFD_Xoml=:WFD_Xoml, WFD_Rules=:WFD_Rules "
            + this.getWhereCondition();

            // The keys must match the placeholder names in the statement exactly, colon included,
            // for the byte arrays to be bound.
            Dictionary<string, byte[]> lo_CampoValores = new Dictionary<string, byte[]>();
            lo_CampoValores.Add(":WFD_Xoml", this.WFD_Xoml);
            lo_CampoValores.Add(":WFD_Rules", this.WFD_Rules);

            write(lc_Insert);
            update(lc_Update, lo_CampoValores);
        }

        public override void update() {
            string lc_Update = "update WfDesigner set "
            + "WFD_Description = '" + Converter.fixString(this.WFD_Description) + "', "
            + "WFD_User = '" + Converter.fixString(this.WFD_User) + "', "
            + "WFD_DateTime = " + DateUtil.getDateRepresentation(this.WFD_DateTime) + ", "
            + "WFD_Reversible = '" + Converter.fixString(this.WFD_Reversible) + "' "
            + getWhereCondition();

            string lc_Update2 = "update WfDesigner set WFD_Xoml=:WFD_Xoml, WFD_Rules=:WFD_Rules "
            + this.getWhereCondition();

            Dictionary<string, byte[]> lo_CampoValores = new Dictionary<string, byte[]>();
            lo_CampoValores.Add(":WFD_Xoml", this.WFD_Xoml);
            lo_CampoValores.Add(":WFD_Rules", this.WFD_Rules);

            // Plain columns and byte-array columns go in two statements because only the second
            // one uses bound parameters. Both filter on the same WFD_Code, which update never
            // changes.
            update(lc_Update);
            update(lc_Update2, lo_CampoValores);
        }

        public override void delete() {
            string lc_Delete = "delete from WfDesigner "
            + this.getWhereCondition();

            delete(lc_Delete);
        }

        /// <summary>
        /// Returns the inherited read's result for the row whose code equals the current WFD_Code.
        /// </summary>
        public bool read() {
            string lc_Select = "select * from WfDesigner "
            + this.getWhereCondition();

            return read(lc_Select);
        }

        /// <summary>
        /// Unlike the key helpers in the workflow activity classes, this one includes the where
        /// keyword itself, so callers append it directly after the table name.
        /// </summary>
        private String getWhereCondition() {
            String lc_Where = "where WFD_Code = '" + Converter.fixString(this.WFD_Code) + "'";
            return lc_Where;
        }

        public String getWFD_Code() {
            return this.WFD_Code;
        }

        public String getWFD_Description() {
            return this.WFD_Description;
        }

        public String getWFD_User() {
            return this.WFD_User;
        }

        public DateTime getWFD_DateTime() {
            return this.WFD_DateTime;
        }

        public byte[] getWFD_Xoml() {
            return this.WFD_Xoml;
        }

        public byte[] getWFD_Rules() {
            return this.WFD_Rules;
        }

        public string getWFD_Reversible() {
            return this.WFD_Reversible;
        }

        public void setWFD_Code(String WFD_Code) {
            this.WFD_Code = WFD_Code;
        }

        public void setWFD_Description(String WFD_Description) {
            this.WFD_Description = WFD_Description;
        }

        public void setWFD_User(String WFD_User) {
            this.WFD_User = WFD_User;
        }

        public void setWFD_DateTime(DateTime WFD_DateTime) {
            this.WFD_DateTime = WFD_DateTime;
        }

        public void setWFD_Xoml(byte[] WFD_Xoml) {
            this.WFD_Xoml = WFD_Xoml;
        }

        public void setWFD_Rules(byte[] WFD_Rules) {
            this.WFD_Rules = WFD_Rules;
        }

        public void setWFD_Reversible(string WFD_Reversible) {
            this.WFD_Reversible = WFD_Reversible;
        }
        #endregion
    }
}
