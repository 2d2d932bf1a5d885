/*
 * Holds one warehouse row as a data-contract object that serializes under the contract name
 * WarehouseData: its type, codes, names, location, project, inventory, value and currency. The
 * parameterless constructor sets every string to empty text and the value to zero. The
 * ten-argument constructor stores its arguments as given and only forces the image field to empty.
 * Copy moves the ten serialized fields from another instance through their setters. The image
 * field is neither serialized nor copied, and it is the only property that calls
 * OnPropertyChanged.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;  

namespace VelvoRia.Core.Almacenes.Almacenes 

// AlmacenInfo
{
	/// <summary>
	/// IsReference = true makes DataContractSerializer write each instance once with an id and
	/// write later occurrences as references, so shared or cyclic object graphs survive a round
	/// trip.
	/// </summary>
	[DataContract(Name = "WarehouseData", IsReference = true)]
    public class AlmacenInfo : BusinessObject 
    {
        /// <summary>
        /// Paired code and description constants: each *_DESC string holds the display text for the
        /// code constant with the same stem, and none of them is read inside this class.
        /// </summary>
        public const string ALMACENES_CON_MOVIMIENTO = "almacenes_con_movimiento";
        public const string ALMACENES_CON_O_SIN_MOVIMIENTO = "almacenes_con_o_sin_movimiento";
        public const string ALMACENES_CON_MOVIMIENTO_DESC = "Almacenes con movimiento";
        public const string ALMACENES_CON_O_SIN_MOVIMIENTO_DESC = "Todos los almacenes";

        public const string ALMACEN_TODOS = "almacen_todos";
        /// <summary>
        /// Unlike the lower-case keys above, the company, location and project codes are short
        /// upper-case strings.
        /// </summary>
        public const string ALMACEN_EMPRESA = "EMP";
        public const string ALMACEN_DELEGACION = "DEL";
        public const string ALMACEN_PROYECTO = "PRO";
        public const string ALMACEN_TODOS_DESC = "Todos";
        public const string ALMACEN_EMPRESA_DESC = "Empresa";
        public const string ALMACEN_DELEGACION_DESC = "Delegación";
        public const string ALMACEN_PROYECTO_DESC = "Proyecto"; 
        
        // ----------------------------------------------------------------------------------
        // Variables de la Clase
        private string tipo;
        private string codAlmacen;
        private string codEmpresa;
        private string almacen;
        private string empresa;
        private string delegacion;
        private string proyecto;
        private string inventario;
        private decimal valor;
        private string moneda;
        private string tipoImagen;
        // ----------------------------------------------------------------------------------

		// ----------------------------------------------------------------------------------
		/// <summary>
		/// Constructor de la clase
		/// </summary>
        public AlmacenInfo()
        {
            // Every string starts as empty text rather than null, so a freshly built object has no
            // null fields.
            tipo = string.Empty;
            codAlmacen = string.Empty;
            codEmpresa = string.Empty;
            almacen = string.Empty;
            empresa = string.Empty;
            delegacion = string.Empty;
            proyecto = string.Empty;
            inventario = string.Empty;
            valor = 0;
            moneda = string.Empty;
            tipoImagen = string.Empty;
        } // AlmacenInfo
               
		// ----------------------------------------------------------------------------------

        public AlmacenInfo(string tipo, string codAlmacen, string codEmpresa, string almacen, string empresa, 
                           string delegacion, string proyecto, string inventario, decimal valor, string moneda)
        {
            // Arguments are stored unchanged, so a null passed in stays null; only tipoImagen is
            // reset to empty, because it has no parameter.
            this.tipo = tipo;
            this.codAlmacen = codAlmacen;
            this.codEmpresa = codEmpresa;
            this.almacen = almacen;
            this.empresa = empresa;
            this.delegacion = delegacion;
            this.proyecto = proyecto;
            this.inventario = inventario;
            this.valor = valor;
            this.moneda = moneda;
            this.tipoImagen = string.Empty;
        }

		// ----------------------------------------------------------------------------------
		// Propiedades

        #region Propiedades

        [DataMember(Name="Type", Order=10)]
        public string Tipo
        {
            get { return this.tipo; }
            set { this.tipo = value; }
		}

        /// <summary>
        /// Name sets the serialized element name, which can differ from the property name (Almacen
        /// becomes Warehouse, Delegacion becomes Location). Order values are spaced by ten, and the
        /// serializer writes members in that sequence.
        /// </summary>
        [DataMember(Name="WarehouseCode", Order=20)]
        public string CodAlmacen
        {
            get { return codAlmacen; }
            set { codAlmacen = value; }
        }

        [DataMember(Name = "CompanyCode", Order = 30)]
        public string CodEmpresa
        {
            get { return codEmpresa; }
            set { codEmpresa = value; }
        }

        [DataMember(Name="Warehouse", Order=40)]
        public string Almacen
        {
            get { return almacen; }
            set { almacen = value; }
        }

        [DataMember(Name="Company", Order=50)]
        public string Empresa
        {
            get { return empresa; }
            set { empresa = value; }
        }

        [DataMember(Name="Location", Order=60)]
        public string Delegacion
        {
            get { return delegacion; }
            set { delegacion = value; }
        }

        [DataMember(Name="Proyecto", Order=70)]
        public string Proyecto
        {
            get { return proyecto; }
            set { proyecto = value; }
        }

        [DataMember(Name="Inventory", Order=80)]
        public string Inventario
        {
            get { return this.inventario; }
            set { this.inventario = value; }
		}

        [DataMember(Name="Value", Order=90)]
        public decimal Valor
        {
            get { return valor; }
            set { valor = value; }
        }

        [DataMember(Name="Currency", Order=100)]
        public string Moneda
        {
            get { return moneda; }
            set { moneda = value; }
        }

        /// <summary>
        /// TipoImagen carries no DataMember attribute, so DataContractSerializer leaves it out, and
        /// Copy does not transfer it.
        /// </summary>
        public string TipoImagen
        {
            get { return tipoImagen; }
            set { 
                // The field is assigned before OnPropertyChanged is raised, so a listener that
                // reads TipoImagen in its handler sees the new value.
                tipoImagen = value;
                OnPropertyChanged("TipoImagen");
            }
        }
		#endregion Propiedades

		// ----------------------------------------------------------------------------------

        public override void Copy(BusinessObject objBO)
        {
            // The direct cast throws InvalidCastException when objBO is another BusinessObject
            // type. A null objBO passes the cast and then fails on the next line with
            // NullReferenceException. Assigning through the properties rather than the fields
            // keeps any setter logic in play.
            AlmacenInfo objectBO = (AlmacenInfo) objBO;
            Tipo = objectBO.Tipo;
            CodAlmacen = objectBO.CodAlmacen;
            CodEmpresa = objectBO.CodEmpresa;
            Almacen = objectBO.Almacen;
            Empresa = objectBO.Empresa;
            Delegacion = objectBO.Delegacion;
            Proyecto = objectBO.Proyecto;
            Inventario = objectBO.Inventario;
            Valor = objectBO.Valor;
            Moneda = objectBO.Moneda;
        }
                
        #region Propiedades para realizar el Binding con los componentes de las vistas
        #endregion Propiedades para realizar el Binding con los componentes de las vistas

    } // AlmacenInfo
}
