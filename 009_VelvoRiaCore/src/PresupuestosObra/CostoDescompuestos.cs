/*
 * A BusinessObject that pairs three string codes with one decimal cost. The three codes form its
 * identity: Equals and GetHashCode use only them, and changing any of them through its setter also
 * sets IsKeyChanged. Every setter first compares with the current value and calls
 * ChangePersistenceState with the property name only on a real change. Copy goes through those
 * setters, so copying from another instance records just the fields that differ.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;


namespace VelvoRia.Core.PresupuestosObra
    {

    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so one instance
    /// referenced twice is written once and restored as a single object.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CostoDescompuestos : BusinessObject
        {
		#region Member Variables

		private string obra;
		private string presupuesto;
		private string descompuesto;
		private decimal costo;

		#endregion

		#region Constructors

        /// <summary>
        /// Starts with empty codes instead of null, so Equals and GetHashCode can call methods on
        /// the fields of a default-built instance.
        /// </summary>
        public CostoDescompuestos()
		{
		    obra = string.Empty;
		    presupuesto = string.Empty;
		    descompuesto = string.Empty;
		    costo = 0;
		}

		/// <summary>
		/// Assigns the fields directly, so construction records no Modified state and no key
		/// change.
		/// </summary>
		public CostoDescompuestos(string obra, string presupuesto, string descompuesto, decimal costo)
		{
			this.obra = obra;
			this.presupuesto = presupuesto;
			this.descompuesto = descompuesto;
			this.costo = costo;
		}

		#endregion

		#region Properties

		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[ValidateRequired("Campo obligatorio.")]
		public string Obra
		{
		    get { return this.obra; }
		    set
		    {
		        // String != compares by value, so assigning the same text again leaves the
		        // persistence state untouched.
		        if (this.obra != value)
		        {
		            this.obra = value;
		            // Obra is one of the fields Equals compares, hence the key-change flag on top
		            // of the Modified state.
		            this.IsKeyChanged = true;
		            this.ChangePersistenceState(PersistenceStateEnum.Modified, "Obra");
		        }
		    }
		}

		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string Presupuesto
		{
		    get { return this.presupuesto; }
		    set
		    {
		        if (this.presupuesto != value)
		        {
		            this.presupuesto = value;
		            this.IsKeyChanged = true;
		            this.ChangePersistenceState(PersistenceStateEnum.Modified, "Presupuesto");
		        }
		    }
		}

		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string Descompuesto
		{
		    get { return this.descompuesto; }
		    set
		    {
		        if (this.descompuesto != value)
		        {
		            this.descompuesto = value;
		            this.IsKeyChanged = true;
		            this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descompuesto");
		        }
		    }
		}

        [ValidateMaxLength(13, "El largo no puede superar 13 dígitos.")]
		public decimal Costo
		{
		    get { return this.costo; }
		    set
		    {
		        if (this.costo != value)
		        {
		            this.costo = value;
		            // No IsKeyChanged here, because the cost is not among the fields Equals
		            // compares.
		            this.ChangePersistenceState(PersistenceStateEnum.Modified, "Costo");
		        }
		    }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Equal when all three codes match by ordinal, case-sensitive comparison; Costo is
		/// ignored, so the same item with costs 10 and 12 compares equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is CostoDescompuestos
                && (this.obra.Equals(((CostoDescompuestos)obj).Obra)
                  && this.presupuesto.Equals(((CostoDescompuestos)obj).Presupuesto)
                  && this.descompuesto.Equals(((CostoDescompuestos)obj).Descompuesto));            
		}

		/// <summary>
		/// Sums the three string hashes, which keeps it consistent with Equals; in the default
		/// unchecked context the sum wraps on overflow.
		/// </summary>
		public override int GetHashCode()
		{
            return this.obra.GetHashCode()
                + this.presupuesto.GetHashCode()
                + this.descompuesto.GetHashCode();            
		}
		/// <summary>
		/// The cast expects GetClone to return a CostoDescompuestos and throws InvalidCastException
		/// otherwise.
		/// </summary>
		public CostoDescompuestos Clone()
		{
            return (CostoDescompuestos)this.GetClone();
		}

		#endregion

        #region Copy

        /// <summary>
        /// Throws InvalidCastException if objBO is another BusinessObject type; going through the
        /// properties means each differing key sets IsKeyChanged on this instance.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            CostoDescompuestos objSource = (CostoDescompuestos)objBO;
            this.Obra = objSource.Obra;
            this.Presupuesto = objSource.Presupuesto;
            this.Descompuesto = objSource.Descompuesto;
            this.Costo = objSource.Costo;
        }

        #endregion

    }
}
