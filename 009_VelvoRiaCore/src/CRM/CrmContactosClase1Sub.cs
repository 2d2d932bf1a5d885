/*
 * Represents an entry identified by the pair of a class code and its own code, with a name and an
 * active flag. Both code setters raise IsKeyChanged alongside the tracked change, while Nombre and
 * Activo are only tracked. Equality and hashing depend only on the two codes. Copy passes all four
 * values through the tracked setters, and IsValid clears external errors before deferring to the
 * base validation.
 */
using System;
using System.Runtime.Serialization;

using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
	[DataContract(IsReference = true)]
	public class CrmContactosClase1Sub : BusinessObject
    {
        #region "Control Collections"
        #endregion
        #region "Campos Privados"
        private long codigoClase;
        private long codigo;
        private string nombre;
        private bool activo;
        #endregion
        #region "Constructores"
        /// <summary>
        /// Constructor del objeto de negocio vacío.
        /// </summary>
        public CrmContactosClase1Sub()
		{
			this.codigoClase = 0;
			this.codigo = 0;
			this.nombre = string.Empty;
			// New entries start active, and no constructor takes an initial state, so callers set
			// values through the tracked properties.
			this.activo = true;
        }
        #endregion
        #region "Propiedades"
        /// <summary>
        /// Part of the composite key. A real change sets IsKeyChanged and reports "CodigoClase",
        /// while reassigning the same value does nothing.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		[ValidateRequired( "Campo obligatorio.")]
		public long CodigoClase
        {
            get
            { return this.codigoClase; }
            set
            {
                if (this.codigoClase != value)
                {
                    this.codigoClase = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoClase");
                }
            }
        }
        [DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		[ValidateRequired( "Campo obligatorio.")]
		public long Codigo
        {
            get
            { return this.codigo; }
            set
            {
                if (this.codigo != value)
                {
                    this.codigo = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }
        [DataMember]
		[ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
		public string Nombre
        {
            get
            { return this.nombre; }
            set
            {
                if (this.nombre != value)
                {
                    this.nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }
        /// <summary>
        /// Toggling the flag is tracked like any other field but leaves IsKeyChanged alone.
        /// </summary>
        [DataMember]
        public bool Activo
        {
            get
            { return this.activo; }
            set
            {
                if (this.activo != value)
                {
                    this.activo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
                }
            }
        }
        #endregion
        #region "Métodos"
        /// <summary>
        /// Sobrecarga del objeto Equals.
        /// </summary>
        public override bool Equals(object obj)
		{
            // Compares Codigo and CodigoClase only, so entries that share both codes are equal
            // whatever their name or flag. Null gives false.
            if (obj is CrmContactosClase1Sub)
                return (codigo.Equals(((CrmContactosClase1Sub)obj).Codigo) && 
						codigoClase.Equals(((CrmContactosClase1Sub)obj).CodigoClase));

			return false;
		}

		/// <summary>
		/// Método para obtener el hash code.
		/// </summary>
		/// <returns>int con el hash code del objeto de negocio.</returns>
		public override int GetHashCode()
		{
			// Sums the text hashes of both codes. Code 2 in class 9 and code 9 in class 2 share a
			// hash, while Equals still separates them.
			return codigo.ToString().GetHashCode() + codigoClase.ToString().GetHashCode();
		}

        /// <summary>
        /// Clona el objeto y devuelve una copia del mismo
        /// </summary>
		public CrmContactosClase1Sub Clone()
		{
			return (CrmContactosClase1Sub)GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// A different BusinessObject type throws InvalidCastException here, and null fails on
			// the first property read.
			CrmContactosClase1Sub objOrigen = (CrmContactosClase1Sub)objBO;

			// Both codes go through their setters, so either one differing sets IsKeyChanged and
			// marks this object Modified.
			this.CodigoClase = objOrigen.CodigoClase;
			this.Codigo = objOrigen.Codigo;
			this.Nombre = objOrigen.Nombre;
			this.Activo = objOrigen.Activo;
		}

        /// <summary>
        /// Controla que el objeto cumpla con todas las validaciones antes de persistirlo a la BD
        /// </summary>
        public override bool IsValid()
        {
            // External errors are cleared before the base validation runs, never after, so every
            // call starts without them and the result comes from base.IsValid.
            CleanExternalErrors();

            return base.IsValid();
        }
		#endregion
    }
}
