#region Using directives

using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using EvilAttributes;

#endregion

namespace VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales
{
    [DataContract(IsReference = true)]
    public class NodoInforme : BusinessObject
    {
        #region Constants

        /// <summary>
        /// Nodo de jerarquía en la estructura del informe
        /// </summary>
        public const String NODO_NIVEL = "NIV";

        /// <summary>
        /// Nodo de detalle del informe, contiene las líneas o bien cuentas contables
        /// </summary>
        public const String NODO_DETALLE = "DET";

        /// <summary>
        /// Nodo de Total del informe
        /// </summary>
        public const String NODO_TOTAL = "TOT";

        /// <summary>
        /// Nodo_id de la raiz de la estructura de informe
        /// </summary>
        public const Int64 ID_RAIZ = 1;

        #endregion


        #region Private fields

        /// <summary>
        /// The child list is created with the node and always exists, even for detail and total
        /// nodes.
        /// </summary>
        private BusinessContainer<NodoInforme> coleccionHijos = new BusinessContainer<NodoInforme>();

        private Int64 idInforme;
        private Int64 idNodo;
        private Int64 idNodoPadre;
        private String tipoNodo;
        private Int32 orden;
        private String codigo;
        private String descripcion;
        private String descripcionCuenta="";
        private Boolean negrita;
        private Boolean cursiva;
        private Boolean subrayado;
        private Int32 tamañoLetra;
        private Int32 saltoLineas;
        private Boolean saltoPagina;
        private Boolean totales;
        private BusinessContainer<CuentaInforme> coleccionCuentas;
        private BusinessContainer<TotalInforme> coleccionTotales;
        private Decimal dSubTotal;
        private Decimal[] subTotales;
        private Decimal[] subTotalesEspeciales;
        #endregion

        #region Constructors

        public NodoInforme()
        {
            idInforme = 0;
            idNodo = 0;
            idNodoPadre = 0;
            tipoNodo = String.Empty;
            orden = 0;
            codigo = String.Empty;
            descripcion = String.Empty;
            negrita = false;
            cursiva = false;
            subrayado = false;
            // The default constructor uses the same formatting defaults as the root built by
            // ConfigInforme, except for saltoLineas, which is 1 here and 0 there.
            tamañoLetra = 9;
            saltoLineas = 1;
            saltoPagina = false;
            totales = true;
        }

        public NodoInforme(Int64 idInforme,
                             Int64 idNodo,
                             Int64 idNodoPadre,
                             String tipoNodo,
                             Int32 orden,
                             String codigo,
                             String descripcion,
                             Boolean negrita,
                             Boolean cursiva,
                             Boolean subrayado,
                             Int32 tamañoLetra,
                             Int32 saltoLineas,
                             Boolean saltoPaginas,
                             Boolean totales)
        {
            this.idInforme = idInforme;
            this.idNodo = idNodo;
            this.idNodoPadre = idNodoPadre;
            this.tipoNodo = tipoNodo;
            this.orden = orden;
            this.codigo = codigo;
            this.descripcion = descripcion;
            this.negrita = negrita;
            this.cursiva = cursiva;
            this.subrayado = subrayado;
            this.tamañoLetra = tamañoLetra;
            this.saltoLineas = saltoLineas;
            this.saltoPagina = saltoPaginas;
            this.totales = totales;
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
                if (this.idInforme != value)
                {
                    this.idInforme = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdInforme");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public Int64 IdNodo
        {
            get { return idNodo; }
            set
            {
                if (this.idNodo != value)
                {
                    this.idNodo = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdNodo");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public Int64 IdNodoPadre
        {
            get { return idNodoPadre; }
            set
            {
                if (this.idNodoPadre != value)
                {
                    this.idNodoPadre = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdNodoPadre");
                }
            }
        }

        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public String TipoNodo
        {
            get { return tipoNodo; }
            set
            {
                if (this.tipoNodo != value)
                {
                    this.tipoNodo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoNodo");
                }
            }
        }

        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public Int32 Orden
        {
            get { return orden; }
            set
            {
                if (this.orden != value)
                {
                    this.orden = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Orden");
                }
            }
        }

        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public String Codigo
        {
            get { return codigo; }
            set
            {
                if (this.codigo != value)
                {
                    this.codigo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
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

        public Boolean Negrita
        {
            get { return negrita; }
            set
            {
                if (this.negrita != value)
                {
                    this.negrita = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Negrita");
                }
            }
        }

        public Boolean Cursiva
        {
            get { return cursiva; }
            set
            {
                if (this.cursiva != value)
                {
                    this.cursiva = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Cursiva");
                }
            }
        }

        public Boolean Subrayado
        {
            get { return subrayado; }
            set
            {
                if (this.subrayado != value)
                {
                    this.subrayado = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Subrayado");
                }
            }
        }

        [ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        public Int32 TamañoLetra
        {
            get { return tamañoLetra; }
            set
            {
                if (this.tamañoLetra != value)
                {
                    this.tamañoLetra = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TamañoLetra");
                }
            }
        }

        [ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        public Int32 SaltoLineas
        {
            get { return saltoLineas; }
            set
            {
                if (this.saltoLineas != value)
                {
                    this.saltoLineas = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SaltoLineas");
                }
            }
        }

        public Boolean SaltoPagina
        {
            get { return saltoPagina; }
            set
            {
                if (this.saltoPagina != value)
                {
                    this.saltoPagina = value;
                    // This reports the property name "SaltoPaginas", which does not match the name
                    // of the property.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SaltoPaginas");
                }
            }
        }

        public Boolean Totales
        {
            get { return totales; }
            set
            {
                if (this.totales != value)
                {
                    this.totales = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Totales");
                }
            }
        }

        public override bool Equals(Object obj)
        {
            // Node identity is the pair of report id and node id. Two nodes with the same pair
            // count as equal regardless of their content or children.
            return (obj is NodoInforme && idInforme.Equals(((NodoInforme)obj).IdInforme)
                                         && idNodo.Equals(((NodoInforme)obj).IdNodo));
        }

        public override int GetHashCode()
        {
            // Example: report 5 and node 12 hash as "5".GetHashCode() + "12".GetHashCode(). The
            // sum is unchecked, so it may wrap around.
            return idInforme.ToString().GetHashCode() + idNodo.ToString().GetHashCode();
        }

        public NodoInforme Clone()
        {
            return (NodoInforme)this.GetClone();
        }

        /// <summary>
        /// Copy moves only the scalar fields. The children, the accounts, the totals and the
        /// subtotal arrays of the target stay as they were.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            NodoInforme objInv = (NodoInforme)objBO;
            this.IdInforme = objInv.IdInforme;
            this.IdNodo = objInv.IdNodo;
            this.IdNodoPadre = objInv.IdNodoPadre;
            this.TipoNodo = objInv.TipoNodo;
            this.Orden = objInv.Orden;
            this.Codigo = objInv.Codigo;
            this.Descripcion = objInv.Descripcion;
            this.Negrita = objInv.Negrita;
            this.Cursiva = objInv.Cursiva;
            this.Subrayado = objInv.Subrayado;
            this.TamañoLetra = objInv.TamañoLetra;
            this.SaltoLineas = objInv.SaltoLineas;
            this.SaltoPagina = objInv.SaltoPagina;
            this.Totales = objInv.Totales;
        }

        /// <summary>
        /// Propiedad de acceso a la colección de CuentaInforme, sólo disponible si Tipo de Nodo == NODO_DETALLE
        /// </summary>
        public BusinessContainer<CuentaInforme> CuentasInforme
        {
            get
            {
                // This returns null for any node whose type is not DET. The collection is created
                // on first access, and only while the node type is DET.
                if ((coleccionCuentas == null) && (this.tipoNodo == NodoInforme.NODO_DETALLE))
                    coleccionCuentas = new BusinessContainer<CuentaInforme>();
                return coleccionCuentas;
            }
        }

        /// <summary>
        /// Propiedad de acceso a la colección de TotalInforme, sólo disponible si Tipo de Nodo == NODO_TOTAL
        /// </summary>
        public BusinessContainer<TotalInforme> TotalesInforme
        {
            get
            {
                // This returns null for any node whose type is not TOT. It is created lazily, in
                // the same way as the account collection.
                if ((coleccionTotales == null) && this.tipoNodo == NodoInforme.NODO_TOTAL)
                    coleccionTotales = new BusinessContainer<TotalInforme>();
                return coleccionTotales;
            }
        }


        /// <summary>
        /// Propiedad de acceso a la sumatoria de las cuentas-nodo hijo que están detalladas en la colección
        /// </summary>
        public Decimal SubTotal
        {
            get
            {
                return this.dSubTotal;
            }
            set
            {
                this.dSubTotal = value;
            }
        }

        /// <summary>
        /// Propiedad de acceso al vector que contendrá los subtotales de cada una de las columnas del informe.
        /// Sólo disponible para trabajar con NODO_TIPO_TOTAL, para generar sumatorias de los subtotales o nodos de detalle
        /// seleccionados.
        /// Si el nodo es de tipo DETALLE se supone que sus subtotales están seteados en la grilla, o bien en los subtotales
        /// de su nodo padre (para el caso de CtasEspeciales).
        /// </summary>
        public Decimal[] SubTotales
        {
            get
            {
                // These arrays are never allocated here. They stay null until a caller assigns
                // them, and their length is up to that caller.
                return this.subTotales;
            }
            set
            {
                this.subTotales = value;
            }
        }

        /// <summary>
        /// Propiedad de acceso al vector que contendrá los subtotales de cálculos especiales de cada una de las columnas del informe.
        /// Disponible únicamente para nodos de tipo de DETALLE, el vector es el resultado de realizar
        /// cálculos específicos para el nodo, por ejemplo, para el caso de los informes de CtasCtesAnuales gnera los calculos para 
        /// el cálculo de las cuentas de ingresos/perdidas
        /// </summary>
        public Decimal[] SubTotalesEspeciales
        {
            get
            {
                return this.subTotalesEspeciales;
            }
            set
            {
                this.subTotalesEspeciales = value;
            }
        }

        // Colección de nodosinforme que son los hijos de un nodo (gestión del árbol de nodos)
        public BusinessContainer<NodoInforme> Nodos
        {
            get
            {
                return this.coleccionHijos;
            }
        }

        /// <summary>
        /// Obtiene clave de búsqueda de nodo
        /// </summary>
        /// <returns>Retorna la clave IdInforme + IdNodo como tipo string</returns>
        public String GetKey()
        {
            // Example: report 5 and node 12 give the key "5|12".
            return this.idInforme.ToString() + "|" + this.idNodo.ToString();
        }

        /// <summary>
        /// Agrega un Nodo hijo en la colección de hijos
        /// </summary>
        /// <param name="objNodo">Nodo a incorporar en la colección de hijos del nodo</param>
        public void Add(NodoInforme objNodo)
        {
            // This does not check that the child's IdNodoPadre points to this node, and it does
            // not prevent adding the same child twice.
            this.coleccionHijos.Add(objNodo);
        }

        public String DescripcionCuenta
        {
            get
            {
                // The getter ignores the stored descripcionCuenta and always builds the text from
                // the code and the description. Example: code "A1" with description "Activo" gives
                // "A1 Activo".
                return Codigo + " " + Descripcion;
            }
            set
            {
                if (this.descripcionCuenta != value)
                {
                    this.descripcionCuenta = value;
                }
            }
        }
        #endregion
    }
}
