/*
 * Holds a list of WfTareasAsignadasDataBase elements filled from queries on WfTareasAsignadas.
 * Each read variant builds a select and passes it to the inherited read. load turns every row of a
 * reader into an element that shares the container's dataBaseAccess. The filtering variants add a
 * condition only for non-empty arguments, so an empty string means no filter on that column. The
 * delete methods and truncate run plain deletes and load nothing.
 */
using System.Collections;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Workflow.Tareas
{
    public class WfTareasAsignadasDataBaseContainer : GenericDataBaseContainer
    {
        public WfTareasAsignadasDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Read is called before each element's load, because the element reads only the current
        /// row. Elements are appended in reader order, which keeps any order by from the query.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                WfTareasAsignadasDataBase WfTareasAsignadasDataBase = new WfTareasAsignadasDataBase(dataBaseAccess);
                WfTareasAsignadasDataBase.load(reader);
                this.Add(WfTareasAsignadasDataBase);
            }
        }

        public override void read()
        {
            string readSentence = "select * from WfTareasAsignadas";
            read(readSentence);
        }

        /// <summary>
        /// Empties the table with an unconditional delete statement, run through the inherited
        /// truncate.
        /// </summary>
        public override void truncate()
        {
            string sentence = "delete from WfTareasAsignadas";
            truncate(sentence);
        }

        public void readByUsuario(string usuario)
        {
            string readSentence = "select * from WfTareasAsignadas where WFT_IdPersona = '" + Converter.fixString(usuario) + "'";
            read(readSentence);
        }

        /// <summary>
        /// Removes every task assigned to the given person id, whatever its workflow or state.
        /// </summary>
        public void deleteByUsuario(string usuario)
        {
            string deleteAllSentence = "delete from WfTareasAsignadas where WFT_IdPersona = '" + Converter.fixString(usuario) + "'";
            delete(deleteAllSentence);
        }

        /// <summary>
        /// Lists tasks whose workflow instance has no CustomSequentialWorkflow tracking row in
        /// Faulting or Closed status. When roles is non-empty, it joins WorkflowCustomAct on code
        /// and task number and keeps tasks whose custom activity has a role in the list. An empty
        /// workflow or estado, or a MinValue date, skips that filter. roles must not be null, and
        /// every entry is cast to string.
        /// </summary>
        public void readTareasAsignadas(string workflow, ArrayList roles, string estado, System.DateTime dateIni, System.DateTime dateFin)
        {
            string select = "select * from WfTareasAsignadas ";
            
            if (roles.Count > 0) // solo tiene acceso a las workflow de las actividades a las cuales tiene acceso
                select += "inner join WorkflowCustomAct on (WfTareasAsignadas.WFT_WCode = WorkflowCustomAct.WCA_CodigoWF and WfTareasAsignadas.WFT_NumeroTarea = WorkflowCustomAct.WCA_OrdenEjecucion) ";
                
            select += "where not exists (select * from WorkflowTracking where WorkflowTracking.WT_WFGuid = WfTareasAsignadas.WFT_Guid and WorkflowTracking.WT_ActivityQualifiedName = 'CustomSequentialWorkflow' and WT_ActivityExecutionStatus in ('Faulting','Closed'))";

            if (!workflow.Equals(string.Empty))
                select += " and WfTareasAsignadas.WFT_WCode = '" + Converter.fixString(workflow) + "'";

            if (roles.Count > 0)
            {
                // For roles A and B, this builds text of the shape ('A','B'), with each value
                // passed through Converter.fixString, for use in the in clause below.
                string rolesString = "(";
                for (int i = 0; i < roles.Count; i++)
                {
                    if (i > 0)
                        rolesString += ",";

                    rolesString += "'" + Converter.fixString((string)roles[i]) + "'";
                }

                rolesString += ")";
                
                if (!rolesString.Equals(string.Empty))
                    select += " and WfTareasAsignadas.WFT_WCode = WorkflowCustomAct.WCA_CodigoWF and WfTareasAsignadas.WFT_NumeroTarea = WorkflowCustomAct.WCA_OrdenEjecucion and exists(select * from WorkflowCustomActRol where WorkflowCustomAct.WCA_CodigoWF = WorkflowCustomActRol.WCR_CodigoWF and WorkflowCustomAct.WCA_CustomActNom = WorkflowCustomActRol.WCR_CustomActNom and WorkflowCustomActRol.WCR_IdRol in " + rolesString + ")";
            
            }
            if (!estado.Equals(string.Empty))
                select += " and WFT_Estado = '" + Converter.fixString(estado) + "'";

            // DateTime.MinValue means no lower bound. Both bounds are inclusive.
            if (dateIni > System.DateTime.MinValue)
                select += " and WFT_FechaAsig >= " + DateUtil.getDateRepresentation(dateIni);

            if (dateFin > System.DateTime.MinValue)
                select += " and WFT_FechaAsig <= " + DateUtil.getDateRepresentation(dateFin);

            select += "order by WFT_NroProceso";

            read(select);
        }

        /// <summary>
        /// Loads every row whose WFT_WCode is not null, with no other filter and no order.
        /// </summary>
        public void readTareasAsignadas()
        {
            string readSentence = "select WfTareasAsignadas.* from WfTareasAsignadas where not (WFT_WCode is null)";
            read(readSentence);
        }

        /// <summary>
        /// Each non-empty argument adds one equality test. The first test is preceded by where, and
        /// later ones by and, chosen by searching the built text for "where". Example: persona "",
        /// tarea "T", rol "R" gives tests on WFT_WCode and WFT_IdRol joined by and. All four empty
        /// returns every row, ordered by assignment date.
        /// </summary>
        public void readByFilters(string persona, string tarea, string rol, string estado)
        {
            string select = "select * from WfTareasAsignadas ";
            if (!persona.Equals(string.Empty))
            {
                select += "where WFT_IdPersona = '" + Converter.fixString(persona) + "' ";
            }
            if (!tarea.Equals(string.Empty))
            {
                if (select.IndexOf("where") < 0)
                    select += "where ";
                else
                    select += "and ";

                select += "WFT_WCode = '" + Converter.fixString(tarea) + "' ";
            }
            if (!rol.Equals(string.Empty))
            {
                if (select.IndexOf("where") < 0)
                    select += "where ";
                else
                    select += "and ";
                
                select += "WFT_IdRol = '" + Converter.fixString(rol) + "' ";
            }
            if (!estado.Equals(string.Empty))
            {
                if (select.IndexOf("where") < 0)
                    select += "where ";
                else
                    select += "and ";
                
                select += "WFT_Estado = '" + Converter.fixString(estado) + "' ";
            }

            select += " order by WFT_FechaAsig";

            read(select);
        }

        /// <summary>
        /// Loads all tasks of one workflow instance that sit at the given level.
        /// </summary>
        public void readByNivel(string guid, int nivel)
        {
            string readSentence = "select * from wftareasasignadas where WFT_Guid = '" + Converter.fixString(guid) + "' and WFT_Nivel = " + NumberUtil.toString(nivel);
            read(readSentence);
        }
    }
}
