/*
 * Loads workflowcustomact rows into the container as WorkflowCustomActDataBase elements: all rows,
 * a prefix search, the activities of one workflow at one level, or every activity of one workflow.
 * It also removes rows for the whole table or for one workflow code. Workflow-scoped reads sort by
 * WCA_OrdenEjecucion ascending, so elements are added in execution order.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WorkFlow.Designer {
    public class WorkflowCustomActDataBaseContainer : GenericDataBaseContainer {

        #region Constructors/Destructors
        public WorkflowCustomActDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess) { }
        #endregion

        #region Methods
        public override void read() {
            string lc_Select = "select * from workflowcustomact";
            read(lc_Select);
        }

        public void readByDesc(string searchText, int rows) {
            string lc_Select = "select * from workflowcustomact";
            // This is a prefix match only, because % is appended but not prepended: "AP" matches
            // code "APROB" but not "XAP". The three tests are joined with or, and no case or
            // accent folding is applied.
            if (searchText.Length > 0) {
                lc_Select = lc_Select + " where WCA_CodigoWf like '" + Converter.fixString(searchText) + "%'";
                lc_Select = lc_Select + " or WCA_CustomActNom like '" + Converter.fixString(searchText) + "%'";
                lc_Select = lc_Select + " or WCA_CustomActTipo like '" + Converter.fixString(searchText) + "%'";
            }
            if (rows > 0) {
                lc_Select = DBFormatter.selectTopRows(lc_Select, rows);
            }
            read(lc_Select);
        }

        public void readByNivel(string workflow, int nivel)
        {
            string lc_Select = "select * from workflowcustomact where WCA_CodigoWf = '" + Converter.fixString(workflow) + "'"
                        + " and WCA_NivelEjecucion = " + NumberUtil.toString(nivel) + " order by WCA_OrdenEjecucion";
            read(lc_Select);
        }

        /// <summary>
        /// Each row becomes a new element sharing this container's database access; the element's
        /// load reads the current row without advancing the reader.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
            while (reader.Read()) {
                WorkflowCustomActDataBase dataBase = new WorkflowCustomActDataBase(dataBaseAccess);
                dataBase.load(reader);
                Add(dataBase);
            }
        }

        public override void truncate() {
            string lc_Delete = "truncate table workflowcustomact";
            truncate(lc_Delete);
        }

        /// <summary>
        /// Removes every activity of the workflow, whatever its level or order.
        /// </summary>
        public void deleteByWfCode(string code) {
            string lc_Delete = "delete from workflowcustomact where WCA_CodigoWf = '" + Converter.fixString(code) + "'";
            truncate(lc_Delete);
        }

        public void readByWfCode(string code) {
            string lc_Select = "select * from workflowcustomact where WCA_CodigoWf = '" + Converter.fixString(code) + "' order by WCA_OrdenEjecucion";
            read(lc_Select);
        }
        #endregion
    }
}
