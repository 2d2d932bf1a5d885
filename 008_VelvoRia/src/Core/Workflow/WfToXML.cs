/*
 * Groups public string constants that name tables, spread over two Constants regions. The class
 * holds no state and its constructor does nothing.
 */
namespace VelvoRia.Core.WorkFlow
{
    public class WfToXML
    {
        /// <summary>
        /// As const fields, these values are compiled into calling code, so changing one requires
        /// rebuilding its callers.
        /// </summary>
        public WfToXML()
        {
        }

        #region Constants

        /// <summary>
        /// TABLE_WFDESIGNER
        /// </summary>
        public const string TABLE_WFDESIGNER = "WfDesigner";

        #endregion Constants

        #region Constants

        /// <summary>
        /// TABLE_WORKFLOWCUSTOMACT
        /// </summary>
        public const string TABLE_WORKFLOWCUSTOMACT = "WorkflowCustomAct";


        /// <summary>
        /// TABLE_WFTAREASADMINCAB
        /// </summary>
        public const string TABLE_WFTAREASADMINCAB = "WfTareasAdminCab";

        /// <summary>
        /// TABLE_WFTAREASADMINLIN
        /// </summary>
        public const string TABLE_WFTAREASADMINLIN = "WfTareasAdminLin";
        #endregion Constants

    }
}
