/*
 * Holds one account master entry made of a code and a description. Entries are compared and hashed
 * by the code alone.
 */
#region Using Directives

using System;
using System.ServiceModel;
using System.Runtime.Serialization;

#endregion

namespace VelvoRia.Core.Contabilidad
{
    [DataContract(IsReference = true)]
    public class MaestroCuentas : BusinessObject
    {
        #region Private fields

        private String codigo;
        private String descripcion;

        #endregion

        #region Constructors

        public MaestroCuentas()
		{
			this.codigo = "";
			this.descripcion = "";
		}

		public MaestroCuentas(String codigo, String descripcion)
		{
			this.codigo = codigo;
			this.descripcion = descripcion;
		}

		#endregion

		#region Public methods

		/// <summary>
		/// These accessors write the fields directly, so they record no persistence state change.
		/// </summary>
		public void setCodigo(String codigo)
		{
			this.codigo = codigo;
		}

		public void setDescripcion(String descripcion)
		{
			this.descripcion = descripcion;
		}

		public String getCodigo()
		{
			return this.codigo;
		}

		public String getDescripcion()
		{
			return this.descripcion;
		}

		// BusinessObject Overrides

		public override bool Equals(Object obj)
		{
            // Only codigo decides equality. It must be non-null here because Equals is called on
            // it, whereas GetHashCode returns 0 for a null code.
            return (obj is MaestroCuentas) && this.codigo.Equals(((MaestroCuentas)obj).getCodigo());
		}

		public override int GetHashCode()
		{
			// Hashing is derived from codigo, so it is consistent with Equals.
			return codigo == null ? 0 : codigo.GetHashCode();
		}

        public MaestroCuentas Clone()
        {
            return (MaestroCuentas)this.GetClone();
        }

		public override void Copy(BusinessObject objBO)
		{
		}

		#endregion
    }
}
