using System;
using EvilAttributes;
using VelvoRia.Utils;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Gestion
{
    /// <summary>
    /// Clase <c>CentroCostoN3</c> Lista de los centro de Costos para un repetido centro de costos Nivel 2 para un repetido centro de costos Nivel 1.
    /// </summary>
    [DataContractAttribute(IsReference = true)]
    public class CentroCostosN3 : BusinessObject
    {
        /// <summary>
        /// The first three codes form the identity of this entity. Equals and GetHashCode read only
        /// these, so they must never be null when either method runs.
        /// </summary>
        private string codPrimerNivel;
        private string codNivel2;
        private string codNivel3;
        private int ultTxt;
        private string descripcion;
        private int codCliente;
        private string nombreCliente;
        private string codFormaPago;
        private string descFormaPago;
        private string codIva;

        /// <summary>
        /// The child level-4 entries are held here. Copy does not transfer this container, so after
        /// Copy the target keeps its own list.
        /// </summary>
        private BusinessContainer<CentroCostosN4> costosN4;

        /// <summary>
        /// Constructor de la clase <c>CentroCostoN3</c>.
        /// </summary>
        /// <remarks>
        /// Antes de ejecutar una inicialización, debe asegurarse de que los miembros estén configurados con instancias vacías.
        /// </remarks>
        public CentroCostosN3()
        {
            // Start from empty strings rather than null, so that Equals, GetHashCode and the !=
            // checks in the setters can run on a fresh instance.
            this.codPrimerNivel = string.Empty;
            this.codNivel2 = string.Empty;
            this.codNivel3 = string.Empty;
            this.ultTxt = 0;
            this.descripcion = string.Empty;
            this.codCliente = 0;
            this.nombreCliente = string.Empty;
            this.codFormaPago = string.Empty;
            this.descFormaPago = string.Empty;
            this.codIva = string.Empty;

            // Create the container here so that CostosN4 is never null on a new instance.
            this.costosN4 = new BusinessContainer<CentroCostosN4>();
        }

        /// <summary>
        /// Constructor de la clase  <c>CentroCostoN3</c>.
        /// </summary>
        /// <param name="codPrimerNivel">Primer nivel del centro de costos del centro de costos N3.</param>
        /// <param name="codNivel2">Segundo nivel del centro de costos del centro de costos N3.</param>
        /// <param name="codNivel3">Tercer nivel del centro de costos del centro de costos N3.</param>
        /// <param name="ultTxt">Ultimo n° de Texto utilizado para los textos libres de x centro de Costos.</param>
        /// <param name="descripcion">Nombre o descripción del centro de costos.</param>
        /// <param name="codCliente">Código relativo con el codigo del cliente relacionado con el Centro de costos</param>
        /// <param name="nombreCliente">Nombre relativo con el codigo del cliente relacionado con el Centro de costos</param>
        /// <param name="codFormaPago">Código relativo con la Forma de Pago</param>
        /// <param name="descFormaPago">Descripción relativa con la Forma de Pago</param>
        /// <param name="codIva">Código relativo con la Situación de Iva del Cliente relacionado</param>
        /// <remarks>
        /// Llama a la inicializacion de las variables de la clase <c>CentroCostoN3</c>.
        /// </remarks>
        public CentroCostosN3(string codPrimerNivel, string codNivel2, string codNivel3, int ultTxt, string descripcion, int codCliente, string nombreCliente, string codFormaPago, string descFormaPago, string codIva)
        {
            // Values are stored without going through the setters. Building an instance therefore
            // raises no change notification and leaves IsKeyChanged untouched. A null passed here
            // stays null.
            this.codPrimerNivel = codPrimerNivel;
            this.codNivel2 = codNivel2;
            this.codNivel3 = codNivel3;
            this.ultTxt = ultTxt;
            this.descripcion = descripcion;
            this.codCliente = codCliente;
            this.nombreCliente = nombreCliente;
            this.codFormaPago = codFormaPago;
            this.descFormaPago = descFormaPago;
            this.codIva = codIva;

            // Both constructors create an empty child container, so callers can add level-4
            // entries straight away.
            this.costosN4 = new BusinessContainer<CentroCostosN4>();
        }

        /// <summary>
        /// Get y Set de la propiedad <c>CodPrimerNivel</c> de la clase <c>CentroCostoN3</c>.
        /// </summary>
        /// <remarks>
        /// Primer nivel del centro de costos de la tabla de centro de costos N3.
        /// </remarks>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CodPrimerNivel
        {
            get { return codPrimerNivel; }
            set
            {
                // The comparison skips work when the value is the same. Assigning an identical
                // value leaves the entity's persistence state as it was.
                if (this.codPrimerNivel != value)
                {
                    this.codPrimerNivel = value;
                    // This is part of the key. A change here is flagged separately from an
                    // ordinary field edit, because the stored row must be found by its old key.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodPrimerNivel");
                }
            }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>CodNivel2</c> de la clase <c>CentroCostoN3</c>.
        /// </summary>
        /// <remarks>
        /// Segundo nivel del centro de costos de la tabla de centro de costos N3.
        /// </remarks>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodNivel2
        {
            get { return codNivel2; }
            set
            {
                // Like the first level, a real change to this code marks the key as changed as
                // well as the entity as modified.
                if (this.codNivel2 != value)
                {
                    this.codNivel2 = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodNivel2");
                }
            }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>CodNivel3</c> de la clase <c>CentroCostoN3</c>.
        /// </summary>
        /// <remarks>
        /// Tercer nivel del centro de costos de la tabla de centro de costos N3.
        /// </remarks>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodNivel3
        {
            get { return codNivel3; }
            set
            {
                // Like the first two codes, a real change marks the key as changed as well as the
                // entity as modified, since Equals and GetHashCode use this code.
                if (this.codNivel3 != value)
                {
                    this.codNivel3 = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodNivel3");
                }
            }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>UltTxt</c> de la clase <c>CentroCostoN3</c>.
        /// </summary>
        /// <remarks>
        /// Ultimo n° de Texto utilizado para los textos libres de x centro de Costos.
        /// </remarks>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int UltTxt
        {
            get { return ultTxt; }
            // The 9-digit limit keeps the value within int range, since int holds up to 10 digits.
            // The same rule applies to CodCliente.
            set { if (this.ultTxt != value) { this.ultTxt = value; ChangePersistenceState(PersistenceStateEnum.Modified, "UltTxt"); } }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>Descripcion</c> de la clase <c>CentroCostoN3</c>.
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
        /// Get y Set de la propiedad <c>CodCliente</c> de la clase <c>CentroCostoN3</c>.
        /// </summary>
        /// <remarks>
        /// Código relativo con el codigo del cliente relacionado con el Centro de costos.
        /// </remarks>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int CodCliente
        {
            get { return codCliente; }
            set { if (this.codCliente != value) { this.codCliente = value; ChangePersistenceState(PersistenceStateEnum.Modified, "CodCliente"); } }
        }

        /// <summary>
        /// Get y Set de la propiedad <c>NombreCliente</c> de la clase <c>CentroCostoN3</c>.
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
        /// Get y Set de la propiedad <c>CodFormaPago</c> de la clase <c>CentroCostoN3</c>.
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
        /// Get y Set de la propiedad <c>DescFormaPago</c> de la clase <c>CentroCostoN3</c>.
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
        /// Get y Set de la propiedad <c>CodIva</c> de la clase <c>CentroCostoN3</c>.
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
        /// Get y Set de la propiedad <c>CostosN4</c> de la clase <c>CentroCostoN3</c>.
        /// </summary>
        /// <remarks>
        /// Lista de los centro de Costos para un repetido centro de costos Nivel 3 y un repetido centro de costos Nivel 2 para un repetido centro de costos Nivel 1.
        /// </remarks>
        public BusinessContainer<CentroCostosN4> CostosN4
        {
            get { return this.costosN4; }
            set
            {
                // This setter has no equality check. Assigning a container, even the same one,
                // always marks the entity as modified under "CostosN4".
                this.costosN4 = value;
                ChangePersistenceState(PersistenceStateEnum.Modified, "CostosN4");
            }
        }

        /// <summary>
        /// Método <c>Equals</c>, reemplazo del propio equals de la clase.
        /// </summary>
        /// <param name="obj">Instancia a comparar.</param>
        /// <returns>Booleano verdadero en caso de que este iguales las instancias, falso en caso contrario.</returns>
        /// <remarks>
        /// Reemplaza el equals por defecto de la clase <c>CentroCostoN3</c> para que este sea más acorde a la aplicación.
        /// </remarks>
        public override bool Equals(object obj)
        {
            // Two entries are equal when all three level codes match exactly, using an ordinal,
            // case-sensitive comparison. Descriptive and client fields are ignored. A null code on
            // this instance throws NullReferenceException.
            return (obj is CentroCostosN3) && (this.CodPrimerNivel.Equals(((CentroCostosN3)obj).CodPrimerNivel) && this.CodNivel2.Equals(((CentroCostosN3)obj).CodNivel2) && this.CodNivel3.Equals(((CentroCostosN3)obj).CodNivel3));
        }

        /// <summary>
        /// Método <c>GetHashCode</c>, para compatibilidad con comportamientos generales del framework de .NET.
        /// </summary>
        /// <remarks>
        /// Reemplaza el GetHashCode por defecto de la clase <c>CentroCostoN3</c> para que este sea más acorde a la aplicación.
        /// </remarks>
        public override int GetHashCode()
        {
            // The three string hashes are added together, and the sum wraps on overflow in the
            // default unchecked context. Addition ignores order, so ("A","B","C") and
            // ("C","B","A") get the same hash yet are not Equal. This is allowed, because only
            // equal objects need equal hashes.
            return this.codPrimerNivel.GetHashCode() + this.codNivel2.GetHashCode() + this.codNivel3.GetHashCode();
        }

        /// <summary>
        /// Método <c>Clone</c>, Clonador del propio método GetClone.
        /// </summary>
        /// <returns>Objeto <c>CentroCostoN3</c> clonado.</returns>
        /// <remarks>
        /// Extiende el método clonar por defecto del framework asegurandose de retornar un objeto del mismo tipo a la clase.
        /// </remarks>
        public CentroCostosN3 Clone()
        {
            // This casts the result of the base cloning. It returns a new instance of this type
            // instead of an object that the caller has to cast.
            return (CentroCostosN3)this.GetClone();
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
            // The cast throws InvalidCastException when objBO is another BusinessObject type. A
            // null objBO fails on the first property read.
            CentroCostosN3 tmp = (CentroCostosN3)objBO;
            // Each value goes through its public setter, not the field. Fields that really change
            // mark the entity as modified, and key fields that change raise IsKeyChanged. Equal
            // values leave the state untouched.
            this.CodPrimerNivel = tmp.CodPrimerNivel;
            this.CodNivel2 = tmp.CodNivel2;
            this.CodNivel3 = tmp.CodNivel3;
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
