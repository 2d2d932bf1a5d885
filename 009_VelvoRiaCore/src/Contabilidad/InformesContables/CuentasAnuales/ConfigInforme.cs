/*
 * Describes one annual-accounts report layout: its id, type, description, account master code and
 * column count, plus an in-memory tree of NodoInforme rows. The typed constructor builds the root
 * of that tree. The root, the Nodos dictionary, the MaxIdNodo counter, the header list and the
 * special-accounts list are exposed so outside code can build and walk the tree. The setters of
 * the persisted scalar fields mark the object Modified only when the value really changes. The
 * tree-related members are held without touching persistence state.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using EvilAttributes;

#endregion

namespace VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales
{
    [DataContract(IsReference = true)]
    public class ConfigInforme : BusinessObject
    {
        #region Private fields

        private Int64 idInforme;
        private String tipoInforme;
        private String descripcion;
        private String maestroCuentas;
        private Int32 columnas;
        private NodoInforme raizArbol; // nivel superior del árbol de informe
        /// <summary>
        /// Starts at 1, the node id that the typed constructor gives the root.
        /// </summary>
        private Int64 maxIdNodo = 1; // con esto verifico el id_nodo a generar
        private Int32 iColsSubTot; // columnas sumarizadoras de subtotales
        /// <summary>
        /// Created together with the object, so Nodos never returns null. The property hands out
        /// this same dictionary, so changes made through it act on this instance.
        /// </summary>
        private Dictionary<Int64, NodoInforme> diccNodos = new Dictionary<Int64, NodoInforme>();
        private List<String> encabezados = new List<string>();
        private BusinessContainer<CuentasEspecialesInforme> coleccionCuentasEspeciales;
        #endregion

        #region Constructors

        /// <summary>
        /// Leaves raizArbol null; only the typed constructor builds a root node.
        /// </summary>
        public ConfigInforme()
        {
            idInforme = 0;
            tipoInforme = String.Empty;
            descripcion = String.Empty;
            maestroCuentas = String.Empty;
            columnas = 0;
        }

        public ConfigInforme(Int64 idInforme,
                             String tipoInforme,
                             String descripcion,
                             String maestroCuentas,
                             Int32 columnas)
        {
            this.idInforme = idInforme;
            this.tipoInforme = tipoInforme;
            this.descripcion = descripcion;
            this.maestroCuentas = maestroCuentas;
            this.columnas = columnas;
            // The root is a level node ("NIV") with node id 1, parent id 0 and order 0. Its code
            // is the report id as text and its text is the report description. It has no bold,
            // italic or underline, uses size 9, has 0 line breaks and no page break, and has
            // totals on. For example, report 25 described as "Balance" gets a root whose code is
            // "25".
            this.raizArbol = new NodoInforme(idInforme, 1, 0, "NIV", 0, idInforme.ToString(), descripcion,
                                            false, false, false, 9, 0, false, true);
        }

        #endregion

        #region Public properties


        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public Int64 IdInforme
        {
            get { return idInforme; }
            set
            {
                // The comparison stops a re-assignment of the same value from marking the object
                // Modified. Each persisted setter in this class uses the same guard.
                if (this.idInforme != value)
                {
                    this.idInforme = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdInforme");
                }
            }
        }

        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public String TipoInforme
        {
            get { return tipoInforme; }
            set
            {
                if (this.tipoInforme != value)
                {
                    this.tipoInforme = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoInforme");
                }
            }
        }

        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public String Descripcion
        {
            get { return descripcion; }
            set
            {
                if (this.descripcion != value)
                {
                    this.descripcion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public String MaestroCuentas
        {
            get { return maestroCuentas; }
            set
            {
                if (this.maestroCuentas != value)
                {
                    this.maestroCuentas = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "MaestroCuentas");
                }
            }
        }

        [ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        public Int32 Columnas
        {
            get { return columnas; }
            set
            {
                if (this.columnas != value)
                {
                    this.columnas = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Columnas");
                }
            }
        }

        /// <summary>
        /// Plain accessors: replacing the root, the id counter or the subtotal column count records
        /// no persistence state change.
        /// </summary>
        public NodoInforme RaizArbol
        {
            get { return raizArbol; }
            set { raizArbol = value; }
        }

        public Int64 MaxIdNodo
        {
            get { return maxIdNodo; }
            set { maxIdNodo = value; }
        }

        public Int32 ColumnasSubTotales
        {
            get { return iColsSubTot; }
            set { iColsSubTot = value; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Two configurations are equal when their report ids match, whatever their other fields
        /// hold. GetHashCode hashes the string form of that same id, so equal objects give equal
        /// hashes.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return (obj is ConfigInforme && idInforme.Equals(((ConfigInforme)obj).IdInforme));
        }

        public override int GetHashCode()
        {
            return idInforme.ToString().GetHashCode();
        }

        public ConfigInforme Clone()
        {
            return (ConfigInforme)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
        }

        /// <summary>
        /// Propiedad de acceso a los Nodos del informe, incluyo la posibilidad de buscar por el Id del nodo.
        /// Se usa IdInforme concatenado IdNodo como Dictionary key
        /// </summary>
        public Dictionary<Int64, NodoInforme> Nodos
        {
            get { return diccNodos; }
        }

        public List<String> Encabezados
        {
            get { return encabezados; }
        }

        // Coleccion de cuentas especiales que es dependiente de la configuración del informe
        public BusinessContainer<CuentasEspecialesInforme> CuentasEspecialesInforme
        {
            get
            {
                // Created on first read, so this property never returns null and repeated reads
                // return the same container.
                if (coleccionCuentasEspeciales == null)
                    coleccionCuentasEspeciales = new BusinessContainer<CuentasEspecialesInforme>();
                return coleccionCuentasEspeciales;
            }
        }
        #endregion
    }
}
