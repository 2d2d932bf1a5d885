using System;
using EvilAttributes;
using VelvoRia.Utils;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Gestion
{
    /// <summary>
    /// Clase <c>CentroCostosN4</c> Lista de los centro de Costos para un repetido centro de costos Nivel 3, para un repetido centro de costos Nivel 2 y para un repetido centro de costos Nivel 1.
    /// </summary>
    [DataContractAttribute(IsReference = true)]
    public class CentroCostosN4 : BusinessObject
    {
        /// <summary>
        /// The four level codes together are the identity of this entity. Equals and GetHashCode
        /// read only these, so none may be null when they run.
        /// </summary>
        private string codPrimerNivel;
        private string codNivel2;
        private string codNivel3;
        /// <summary>
        /// The fourth level is the part that sets this entry apart within its level-3 parent. It is
        /// limited to 6 characters.
        /// </summary>
        private string codNivel4;
        private int ultTxt;
        private string descripcion;
        private int codCliente;
        private string nombreCliente;
        private string codFormaPago;
        private string descFormaPago;
        private string codIva;

        /// <summary>
        /// Constructor de la clase <c>CentroCostosN4</c>.
        /// </summary>
        /// <remarks>
        /// Antes de ejecutar una inicialización, debe asegurarse de que los miembros estén configurados con instancias vacías.
        /// </remarks>
        public CentroCostosN4()
        {
            // Start from empty strings, not null. This lets comparisons, Equals and GetHashCode
            // work on an instance that has just been built.
            this.codPrimerNivel = string.Empty;
            this.codNivel2 = string.Empty;
            this.codNivel3 = string.Empty;
            this.codNivel4 = string.Empty;
            this.ultTxt = 0;
            this.descripcion = string.Empty;
            this.codCliente = 0;
            this.nombreCliente = string.Empty;
            this.codFormaPago = string.Empty;
            this.descFormaPago = string.Empty;
            this.codIva = string.Empty;
        }

        /// <summary>
        /// Constructor de la clase  <c>CentroCostosN4</c>.
        /// </summary>
        /// <param name="codPrimerNivel">Primer nivel del centro de costos del centro de costos N4.</param>
        /// <param name="codNivel2">Segundo nivel del centro de costos del centro de costos N4.</param>
        /// <param name="codNivel3">Tercer nivel del centro de costos del centro de costos N4.</param>
        /// <param name="codNivel4">Cuarto nivel del centro de costos del centro de costos N4.</param>
        /// <param name="ultTxt">Ultimo n° de Texto utilizado para los textos libres de x centro de Costos.</param>
        /// <param name="descripcion">Nombre o descripción del centro de costos.</param>
        /// <param name="codCliente">Código relativo con el codigo del cliente relacionado con el Centro de costos</param>
        /// <param name="nombreCliente">Nombre relativo con el codigo del cliente relacionado con el Centro de costos</param>
        /// <param name="codFormaPago">Código relativo con la Forma de Pago</param>
        /// <param name="descFormaPago">Descripción relativa con la Forma de Pago</param>
        /// <param name="codIva">Código relativo con la Situación de Iva del Cliente relacionado</param>
        /// <remarks>
        /// Llama a la inicializacion de las variables de la clase <c>CentroCostosN4</c>.
        /// </remarks>
        public CentroCostosN4(string codPrimerNivel, string codNivel2, string codNivel3, string codNivel4, int ultTxt, string descripcion, int codCliente, string nombreCliente, string codFormaPago, string descFormaPago, string codIva)
        {
            // Fields are assigned directly, so construction raises no change notification and does
            // not set IsKeyChanged. Null arguments are kept as given.
            this.codPrimerNivel = codPrimerNivel;
            this.codNivel2 = codNivel2;
            this.codNivel3 = codNivel3;
            this.codNivel4 = codNivel4;
            this.ultTxt = ultTxt;
            this.descripcion = descripcion;
            this.codCliente = codCliente;
            this.nombreCliente = nombreCliente;
            this.codFormaPago = codFormaPago;
            this.descFormaPago = descFormaPago;
            this.codIva = codIva;
        }

        /// <summary>
        /// Get y Set de la propiedad <c>CodPrimerNivel</c> de la clase <c>CentroCostosN4</c>.
        /// </summary>
        /// <remarks>
        /// Primer nivel del centro de costos de la tabla de centro de costos N4.
        /// </remarks>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CodPrimerNivel
        {
            get { return codPrimerNivel; }
            set
            {
                // The equality guard means repeated assignment of the same code leaves the entity
                // in its current persistence state.
                if (this.codPrimerNivel != value)
                {
                    this.codPrimerNivel = value;
                    // This is a key field. A change is flagged with IsKeyChanged in addition to
                    // the Modified state, so the stored row can still be located by its former
                    // key.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodPrimerNivel");
                }
            }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>CodNivel2</c> de la clase <c>CentroCostosN4</c>.
        /// </summary>
        /// <remarks>
        /// Segundo nivel del centro de costos de la tabla de centro de costos N4.
        /// </remarks>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodNivel2
        {
            get { return codNivel2; }
            set
            {
                if (this.codNivel2 != value)
                {
                    this.codNivel2 = value;
                    // The second level is part of the key and raises IsKeyChanged when it really
                    // changes.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodNivel2");
                }
            }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>CodNivel3</c> de la clase <c>CentroCostosN4</c>.
        /// </summary>
        /// <remarks>
        /// Tercer nivel del centro de costos de la tabla de centro de costos N4.
        /// </remarks>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodNivel3
        {
            get { return codNivel3; }
            set
            {
                if (this.codNivel3 != value)
                {
                    this.codNivel3 = value;
                    // Here, as in CentroCostosN3, the third level also raises IsKeyChanged,
                    // because it is part of this entity's key.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodNivel3");
                }
            }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>CodNivel4</c> de la clase <c>CentroCostosN4</c>.
        /// </summary>
        /// <remarks>
        /// Cuarto nivel del centro de costos de la tabla de centro de costos.
        /// </remarks>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string CodNivel4
        {
            get { return codNivel4; }
            set
            {
                if (this.codNivel4 != value)
                {
                    this.codNivel4 = value;
                    // The fourth level completes the key. Changing it marks the key as changed
                    // together with the Modified state.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodNivel4");
                }
            }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>UltTxt</c> de la clase <c>CentroCostosN4</c>.
        /// </summary>
        /// <remarks>
        /// Ultimo n° de Texto utilizado para los textos libres de x centro de Costos.
        /// </remarks>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int UltTxt
        {
            get { return ultTxt; }
            // The 9-digit limit stays inside int range. The value is only marked modified when it
            // actually changes.
            set { if (this.ultTxt != value) { this.ultTxt = value; ChangePersistenceState(PersistenceStateEnum.Modified, "UltTxt"); } }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>Descripcion</c> de la clase <c>CentroCostosN4</c>.
        /// </summary>
        /// <remarks>
        /// Nombre o descripción del centro de costos.
        /// </remarks>
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string Descripcion
        {
            get { return descripcion; }
            set { if (this.descripcion != value) { this.descripcion = value; ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion"); } }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>CodCliente</c> de la clase <c>CentroCostosN4</c>.
        /// </summary>
        /// <remarks>
        /// Código relativo con el codigo del cliente relacionado con el Centro de costos.
        /// </remarks>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int CodCliente
        {
            get { return codCliente; }
            // The client code is a plain int of up to 9 digits. It is a non-key field, so a change
            // marks the entity as modified only.
            set { if (this.codCliente != value) { this.codCliente = value; ChangePersistenceState(PersistenceStateEnum.Modified, "CodCliente"); } }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>NombreCliente</c> de la clase <c>CentroCostosN4</c>.
        /// </summary>
        /// <remarks>
        /// Nombre relativo con el codigo del cliente relacionado con el Centro de costos.
        /// </remarks>
        [ValidateMaxLength(72, "El largo no puede superar 72 caracteres.")]
        public string NombreCliente
        {
            get { return nombreCliente; }
            set { if (this.nombreCliente != value) { this.nombreCliente = value; ChangePersistenceState(PersistenceStateEnum.Modified, "NombreCliente"); } }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>CodFormaPago</c> de la clase <c>CentroCostosN4</c>.
        /// </summary>
        /// <remarks>
        /// Código relativo con la Forma de Pago.
        /// </remarks>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CodFormaPago
        {
            get { return codFormaPago; }
            set { if (this.codFormaPago != value) { this.codFormaPago = value; ChangePersistenceState(PersistenceStateEnum.Modified, "CodFormaPago"); } }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>DescFormaPago</c> de la clase <c>CentroCostosN4</c>.
        /// </summary>
        /// <remarks>
        /// Descripción relativa con la Forma de Pago.
        /// </remarks>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string DescFormaPago
        {
            get { return descFormaPago; }
            set { if (this.descFormaPago != value) { this.descFormaPago = value; ChangePersistenceState(PersistenceStateEnum.Modified, "DescFormaPago"); } }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>CodIva</c> de la clase <c>CentroCostosN4</c>.
        /// </summary>
        /// <remarks>
        /// Código relativo con la Situación de Iva del Cliente relacionado.
        /// </remarks>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string CodIva
        {
            get { return codIva; }
            set { if (this.codIva != value) { this.codIva = value; ChangePersistenceState(PersistenceStateEnum.Modified, "CodIva"); } }
        }

        /// <summary>
        /// Método <c>Equals</c>, reemplazo del propio equals de la clase.
        /// </summary>
        /// <param name="obj">Instancia a comparar.</param>
        /// <returns>Booleano verdadero en caso de que este iguales las instancias, falso en caso contrario.</returns>
        /// <remarks>
        /// Reemplaza el equals por defecto de la clase <c>CentroCostosN4</c> para que este sea más acorde a la aplicación.
        /// </remarks>
        public override bool Equals(object obj)
        {
            // Equality requires all four level codes to match with an ordinal, case-sensitive
            // comparison. The remaining fields are ignored. A null code on this instance throws
            // NullReferenceException.
            return (obj is CentroCostosN4) && (this.CodPrimerNivel.Equals(((CentroCostosN4)obj).CodPrimerNivel) && this.CodNivel2.Equals(((CentroCostosN4)obj).CodNivel2) && this.CodNivel3.Equals(((CentroCostosN4)obj).CodNivel3) && this.CodNivel4.Equals(((CentroCostosN4)obj).CodNivel4));
        }

        /// <summary>
        /// Método <c>GetHashCode</c>, para compatibilidad con comportamientos generales del framework de .NET.
        /// </summary>
        /// <remarks>
        /// Reemplaza el GetHashCode por defecto de la clase <c>CentroCostosN4</c> para que este sea más acorde a la aplicación.
        /// </remarks>
        public override int GetHashCode()
        {
            // The four string hashes are summed, and the sum wraps on overflow in an unchecked
            // context. Because the sum ignores order, permuted codes collide without being Equal,
            // which is acceptable for a hash.
            return  this.codPrimerNivel.GetHashCode() + this.codNivel2.GetHashCode() + this.codNivel3.GetHashCode() + this.codNivel4.GetHashCode();
        }

        /// <summary>
        /// Método <c>Clone</c>, Clonador del propio método GetClone.
        /// </summary>
        /// <returns>Objeto <c>CentroCostosN4</c> clonado.</returns>
        /// <remarks>
        /// Extiende el método clonar por defecto del framework asegurandose de retornar un objeto del mismo tipo a la clase.
        /// </remarks>
        public CentroCostosN4 Clone()
        {
            // The result of the base cloning is returned typed as CentroCostosN4.
            return (CentroCostosN4)this.GetClone();
        }

/// <summary>
/// Método <c>Copy</c>, utilizado para hacer la copia en profundidad de una instancia a otra trasladando todos sus valores por miembros.
/// </summary>
/// <param name="objBO">Objeto BussinesObject a copiar los datos propios.</param>
/// <remarks>
/// Método de implementación obligatoria que permite la integración los miembros de una instacia a otra instancia.
/// </remarks>
        public override void Copy(BusinessObject objBO)
        {
            // An object of any other type throws InvalidCastException here. A null argument fails
            // when its first property is read.
            CentroCostosN4 tmp = (CentroCostosN4)objBO;
            // Copying through the setters keeps change tracking consistent. Only values that
            // differ mark the entity as modified, and only key codes that differ set IsKeyChanged.
            this.CodPrimerNivel = tmp.CodPrimerNivel;
            this.CodNivel2 = tmp.CodNivel2;
            this.CodNivel3 = tmp.CodNivel3;
            this.CodNivel4 = tmp.CodNivel4;
            this.UltTxt = tmp.UltTxt;
            this.Descripcion = tmp.Descripcion;
            this.CodCliente = tmp.CodCliente;
            this.NombreCliente = tmp.NombreCliente;
            this.CodFormaPago = tmp.CodFormaPago;
            this.DescFormaPago = tmp.DescFormaPago;
            this.CodIva = tmp.CodIva;
        }
    }
}
