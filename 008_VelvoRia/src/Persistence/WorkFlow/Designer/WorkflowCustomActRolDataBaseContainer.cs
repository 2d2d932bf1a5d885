/*
 * Loads workflowcustomactrol rows into the container as WorkflowCustomActRolDataBase elements: all
 * rows, a prefix search, or the role rows of one workflow activity. It also deletes rows for a
 * whole workflow or for the whole table. The WfDesigner container's roles filter queries this same
 * table.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.WorkFlow.Designer {
    public class WorkflowCustomActRolDataBaseContainer : GenericDataBaseContainer {

        #region Constructors/Destructors
        public WorkflowCustomActRolDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess) { }
        #endregion

        #region Methods

        public override void read() {
            string lc_Select = "select * from workflowcustomactrol";
            read(lc_Select);
        }

        public void readByDesc(string searchText, int rows) {
            string lc_Select = "select * from workflowcustomactrol";
            // This is a prefix match over the three columns joined with or, with no case or accent
            // folding; searchText must not be null.
            if (searchText.Length > 0) {
                lc_Select = lc_Select + " where WCR_CodigoWf like '" + Converter.fixString(searchText) + "%'";
                lc_Select = lc_Select + " or WCR_CustomActNom like '" + Converter.fixString(searchText) + "%'";
                lc_Select = lc_Select + " or WCR_IdRol like '" + Converter.fixString(searchText) + "%'";
            }
            if (rows > 0) {
                lc_Select = DBFormatter.selectTopRows(lc_Select, rows);
            }
            read(lc_Select);
        }

        /// <summary>
        /// Returns all role rows for one activity, in no specified order, since the query has no
        /// order by.
        /// </summary>
        public void readByWfCustomAct(string wfCode, string activityName)
        {
            string lc_Select = "select * from workflowcustomactrol where WCR_CodigoWf = '" + Converter.fixString(wfCode)
                             + "' and WCR_CustomActNom = '" + Converter.fixString(activityName) + "'";
            read(lc_Select);
        }

        /// <summary>
        /// Deletes the role rows of every activity of the workflow, unlike the element's delete,
        /// which removes one role row.
        /// </summary>
        public void deleteByWfCode(string wfCode)
        {
            string lc_Delete = "delete from workflowcustomactrol where WCR_CodigoWF = '" + Converter.fixString(wfCode) + "'";
            delete(lc_Delete);
        }

        internal override void load(NotNullDataReader reader) {
            while (reader.Read()) {
                WorkflowCustomActRolDataBase dataBase = new WorkflowCustomActRolDataBase(dataBaseAccess);
                dataBase.load(reader);
                Add(dataBase);
            }
        }

        public override void truncate() {
            string lc_Delete = "truncate table workflowcustomactrol";
            truncate(lc_Delete);
        }
        #endregion

    }
}
