/*
 * A business object for one stock line of a works project, identified by the combination of a
 * project code of up to 5 characters, a date and an integer line number; article code,
 * description, units and price are the non-key data. Every setter updates its field only on a real
 * change and then calls ChangePersistenceState with the property name, and the three key setters
 * also set IsKeyChanged. Equals and GetHashCode both depend on the same three key fields. Copy
 * reuses the setters, so copying marks only the fields that differ.
 */
using System;
using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra
    {

    /// <summary>
    /// [Serializable] makes every instance field, the private ones included, eligible for
    /// field-based serialization.
    /// </summary>
    [Serializable]
    public class CostoExistencias : BusinessObject
        {
		#region Member Variables

		private string codObra;
		private DateTime fecha;
		private int codLinea;
		private string codArticulo;
		private string descripcion;
		private int unidades;
		private decimal precio;

		#endregion

		#region Constructors

        /// <summary>
        /// Key fields start at an empty string, DateUtil.MinValue and 0, so Equals and GetHashCode
        /// never begin from a null code.
        /// </summary>
        public CostoExistencias()
		{
		    codObra = string.Empty;
		    fecha = Utils.DateUtil.MinValue;
		    codLinea = 0;
		    codArticulo = string.Empty;
		    descripcion = string.Empty;
		    unidades = 0;
		    precio = 0;
		}

		/// <summary>
		/// Sets the fields directly, so construction produces no Modified state and no key-change
		/// flag.
		/// </summary>
		public CostoExistencias(string codObra, DateTime fecha, int codLinea, string codArticulo, string descripcion, int unidades, decimal precio)
		{
			this.codObra = codObra;
			this.fecha = fecha;
			this.codLinea = codLinea;
			this.codArticulo = codArticulo;
			this.descripcion = descripcion;
			this.unidades = unidades;
			this.precio = precio;
		}

		#endregion

		#region Properties

		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		[ValidateRequired("Campo obligatorio.")]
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
		            // Fecha is part of the key, so a changed date also sets IsKeyChanged.
		            this.fecha = value;
		            this.IsKeyChanged = true;
		            this.ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
		        }
		    }
		}

		[ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int CodLinea
		{
		    get { return this.codLinea; }
		    set
		    {
		        // Compared with != on int, so setting 3 when the value is already 3 records
		        // nothing.
		        if (this.codLinea != value)
		        {
		            this.codLinea = value;
		            this.IsKeyChanged = true;
		            this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodLinea");
		        }
		    }
		}

		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string CodArticulo
		{
		    get { return this.codArticulo; }
		    set
		    {
		        // Non-key fields record Modified but leave IsKeyChanged alone.
		        if (this.codArticulo != value)
		        {
		            this.codArticulo = value;
		            this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodArticulo");
		        }
		    }
		}

		[ValidateMaxLength(35, "El largo no puede superar 35 caracteres.")]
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
		/// Equality covers only CodObra, Fecha and CodLinea, so two lines with the same project,
		/// date and line number but different prices compare equal. DateTime.Equals compares ticks,
		/// so dates that differ in any time component are not equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is CostoExistencias
                && (this.codObra.Equals(((CostoExistencias)obj).codObra)
                  && this.fecha.Equals(((CostoExistencias)obj).Fecha)
                  && this.codLinea.Equals(((CostoExistencias)obj).codLinea));
		}

		/// <summary>
		/// Hashes the date and line number through their string forms; equal keys give equal
		/// strings, so the result stays consistent with Equals. For codLinea 7 the last term is the
		/// hash of "7". In the default unchecked context the sum wraps on overflow.
		/// </summary>
		public override int GetHashCode()
		{
			return this.codObra.GetHashCode()
				 + this.fecha.ToString().GetHashCode()
				 + this.codLinea.ToString().GetHashCode();
		}
		/// <summary>
		/// The cast expects GetClone to return a CostoExistencias and throws InvalidCastException
		/// otherwise.
		/// </summary>
		public CostoExistencias Clone()
		{
            return (CostoExistencias)this.GetClone();
		}

		#endregion

        #region Copy

        /// <summary>
        /// Throws InvalidCastException for another BusinessObject type; each key property that
        /// differs raises IsKeyChanged on this instance.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            CostoExistencias objSource = (CostoExistencias)objBO;
            this.CodObra = objSource.CodObra;
            this.Fecha = objSource.Fecha;
            this.CodLinea = objSource.CodLinea;
            this.CodArticulo = objSource.CodArticulo;
            this.Descripcion = objSource.Descripcion;
            this.Unidades = objSource.Unidades;
            this.Precio = objSource.Precio;
        }

        #endregion

    }
}
