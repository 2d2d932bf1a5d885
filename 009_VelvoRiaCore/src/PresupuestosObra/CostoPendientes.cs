/*
 * Represents a pending cost line of a works project, keyed like the stock-cost record by project
 * code, date and line number, with description, units and price as non-key data. Setters change a
 * field only when the new value differs, then report the property name to ChangePersistenceState;
 * the three key setters also set IsKeyChanged. Equals and GetHashCode use exactly those three key
 * fields, and Copy routes through the setters so that change tracking runs.
 */
using System;
using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra
    {

    /// <summary>
    /// [Serializable] lets field-based serializers write all instance fields, the private ones
    /// included.
    /// </summary>
    [Serializable]
    public class CostoPendientes : BusinessObject
        {
		#region Member Variables

		private string codObra;
		private DateTime fecha;
		private int codLinea;
		private string descripcion;
		private int unidades;
		private decimal precio;

		#endregion

		#region Constructors

        /// <summary>
        /// Empty code, DateUtil.MinValue and zero give a key that is never null, which Equals and
        /// GetHashCode rely on when they call methods on the fields.
        /// </summary>
        public CostoPendientes()
		{
		    codObra = string.Empty;
		    fecha = Utils.DateUtil.MinValue;
		    codLinea = 0;
		    descripcion = string.Empty;
		    unidades = 0;
		    precio = 0;
		}

		/// <summary>
		/// Direct field assignment: a freshly built instance carries no Modified state from these
		/// values.
		/// </summary>
		public CostoPendientes(string codObra, DateTime fecha, int codLinea, string descripcion, int unidades, decimal precio)
		{
			this.codObra = codObra;
			this.fecha = fecha;
			this.codLinea = codLinea;
			this.descripcion = descripcion;
			this.unidades = unidades;
			this.precio = precio;
		}

		#endregion

		#region Properties

		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string CodObra
		{
		    get { return this.codObra; }
		    set
		    {
		        if (this.codObra != value)
		        {
		            this.codObra = value;
		            this.IsKeyChanged = true;
		            this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodObra");
		        }
		    }
		}

		[ValidateRequired("Campo obligatorio.")]
		public DateTime Fecha
		{
		    get { return this.fecha; }
		    set
		    {
		        if (this.fecha != value)
		        {
		            // A date change alters the identity used by Equals, so IsKeyChanged is raised
		            // alongside Modified.
		            this.fecha = value;
		            this.IsKeyChanged = true;
		            this.ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
		        }
		    }
		}

		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		[ValidateRequired("Campo obligatorio.")]
		public int CodLinea
		{
		    get { return this.codLinea; }
		    set
		    {
		        if (this.codLinea != value)
		        {
		            this.codLinea = value;
		            this.IsKeyChanged = true;
		            this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodLinea");
		        }
		    }
		}

		/// <summary>
		/// Up to 30 characters are allowed here; not part of the key, so changing it never sets
		/// IsKeyChanged.
		/// </summary>
		[ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
		public string Descripcion
		{
		    get { return this.descripcion; }
		    set
		    {
		        if (this.descripcion != value)
		        {
		            this.descripcion = value;
		            this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
		        }
		    }
		}

		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int Unidades
		{
		    get { return this.unidades; }
		    set
		    {
		        if (this.unidades != value)
		        {
		            // Units and price mark the record Modified only when the value actually
		            // differs.
		            this.unidades = value;
		            this.ChangePersistenceState(PersistenceStateEnum.Modified, "Unidades");
		        }
		    }
		}

		[ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal Precio
		{
		    get { return this.precio; }
		    set
		    {
		        if (this.precio != value)
		        {
		            this.precio = value;
		            this.ChangePersistenceState(PersistenceStateEnum.Modified, "Precio");
		        }
		    }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Equal when project code (ordinal, case-sensitive), date (by ticks) and line number all
		/// match; description, units and price are ignored.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is CostoPendientes
                && (this.codObra.Equals(((CostoPendientes)obj).codObra)
                  && this.fecha.Equals(((CostoPendientes)obj).fecha)
                  && this.codLinea.Equals(((CostoPendientes)obj).codLinea));
		}

		public override int GetHashCode()
		{
			return this.codObra.GetHashCode()
				 + this.fecha.ToString().GetHashCode()
				 + this.codLinea.ToString().GetHashCode();
		}
		/// <summary>
		/// The cast expects GetClone to return a CostoPendientes; any other type throws
		/// InvalidCastException.
		/// </summary>
		public CostoPendientes Clone()
		{
            return (CostoPendientes)this.GetClone();
		}

		#endregion

        #region Copy

        /// <summary>
        /// Throws InvalidCastException for another BusinessObject type; going through the setters
        /// marks this instance Modified, and key-changed where a key differs.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            CostoPendientes objSource = (CostoPendientes)objBO;
            this.CodObra = objSource.CodObra;
            this.Fecha = objSource.Fecha;
            this.CodLinea = objSource.CodLinea;
            this.Descripcion = objSource.Descripcion;
            this.Unidades = objSource.Unidades;
            this.Precio = objSource.Precio;
        }

        #endregion

    }
}
