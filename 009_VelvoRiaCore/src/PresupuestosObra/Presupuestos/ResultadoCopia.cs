/*
 * ResultadoCopia is a plain serializable result for a copy operation, holding an error text and
 * the list of copied NodoPresupuesto nodes. Both start empty, and neither property has validation
 * or change tracking.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    [DataContract(IsReference = true)]
    public class ResultadoCopia
    {
        #region Variables de Instancia

        private string sError;
        private List<NodoPresupuesto> listaNodos;

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Starting with an empty error string and an empty list lets callers read both without
        /// null checks, unless a setter later assigns null.
        /// </summary>
        public ResultadoCopia()
        {
            this.sError = string.Empty;
            this.listaNodos = new List<NodoPresupuesto>();
        }

        #endregion

        #region Propiedades

        [DataMember]
        public string Error
        {
            get { return this.sError; }
            set { this.sError = value; }
        }

        [DataMember]
        public List<NodoPresupuesto> NodosCopiados
        {
            get { return listaNodos; }
            set { listaNodos = value; }
        }

        #endregion
    }
}
