/*
 * Loads WfDesigner rows into the container as WfDesignerDataBase elements, either all rows or a
 * filtered subset that can be capped. It can also empty the table. Each query goes to the
 * inherited read, and load walks the resulting reader, creating one element per row bound to the
 * same database access.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WorkFlow.Designer {
    public class WfDesignerDataBaseContainer : GenericDataBaseContainer {

        #region Constructors/Destructors
        public WfDesignerDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess) { }
        #endregion

        #region Methods
        internal override void load(NotNullDataReader reader) {
            while (reader.Read()) {
                WfDesignerDataBase oBj = new WfDesignerDataBase(this.dataBaseAccess);
                oBj.load(reader);
                Add(oBj);
            }
        }

        public override void read() {
            string lc_Select = "select * from WfDesigner";
            read(lc_Select);
        }
        
        /// <summary>
        /// With rolesAsignados set, only workflows that have no custom activity with any role
        /// assigned are kept. The text condition is a parenthesised "a or b", so the appended
        /// "and" applies to both the code and the description tests.
        /// </summary>
        public void readByFilter(string searchText, bool rolesAsignados, int rows) {
            string lc_Select = "select * from WfDesigner";
            // searchText must not be null. The accent-insensitive substring test is the same one
            // the zonasimpuestos container uses, applied here to code and description.
            if (searchText.Length > 0) {
                lc_Select += " where (translate(upper(WFD_Code),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                lc_Select += " or translate(upper(WFD_Description),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }
            if (rolesAsignados) {
                // When no text filter was added, the roles condition opens the where clause
                // itself; for example, rolesAsignados with empty text yields "select * from
                // WfDesigner where not exists(...)".
                if (searchText.Length > 0) {
                    lc_Select += " and ";
                } else {
                    lc_Select += " where ";
                }
                lc_Select += "not exists(select * from WorkflowCustomAct where WCA_CodigoWF = WFD_Code and exists(select * from WorkflowCustomActRol "
                            + "where WCR_CodigoWF = WCA_CodigoWF and WCA_CustomActNom = WCR_CustomActNom))";
            }
            // The cap wraps the fully built statement, so it counts rows after both conditions
            // apply; zero or less means no cap.
            if (rows > 0) {
                lc_Select = DBFormatter.selectTopRows(lc_Select, rows);
            }
            read(lc_Select);
        }
       

        public override void truncate() {
            // Clears the table with a delete statement rather than truncate table, passed through
            // the inherited truncate.
            string lc_Delete = "delete from WfDesigner";
            truncate(lc_Delete);
        }
        #endregion
    }
}
