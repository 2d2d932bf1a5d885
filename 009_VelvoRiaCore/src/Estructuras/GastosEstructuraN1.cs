/*
 * Holds one row of the first level of an expense structure: a code, a description, the last
 * description line, a number of levels, and a company code and name. Each setter compares the new
 * value with the stored one. Only when they differ does it store the value, raise IsKeyChanged and
 * report the property name to ChangePersistenceState as Modified, so assigning the same value
 * leaves the object's state untouched. Identity in Equals and GetHashCode rests on the first-level
 * code alone, and Clone delegates to the inherited GetClone.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Estructuras
{
	/// <summary>
    /// Esta clase representa la tabla ESTRUCTURA_GASTOS_N1
    /// </summary>
	[DataContract(IsReference=true)]
	public class GastosEstructuraN1 : BusinessObject
	{
	    #region Propiedades
	    /// <summary>
		/// Código del primer nivel del gasto
        /// Tabla origen:ESTRUCTURA_GASTOS_N1
        /// Columna origen:PRIM_NIV_GASTO
	    /// </summary>
	    private string codPrimerNivel;
	    [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
	    public string CodPrimerNivel
	    {
	        get { return codPrimerNivel; }
            set
            {
                // The comparison uses string value equality, so reassigning an equal string, even
                // a different instance, records no change, while a change from an empty string to
                // null does count.
                if (codPrimerNivel != value)
                {
                    codPrimerNivel = value;
                    // Every setter in this class raises IsKeyChanged, so a change to any column,
                    // not just the code, flags the key as changed.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodPrimerNivel");
                }
            }
	    }
        /// <summary>
        /// Ultima línea de descripción
        /// Tabla origen:ESTRUCTURA_GASTOS_N1
        /// Columna origen:ULT_LINEA_DESC
        /// </summary>
        private int ultLineaDescr;
        /// <summary>
        /// The attribute declares an upper bound of 999, but the setter itself accepts any int and
        /// stores 1000 without complaint.
        /// </summary>
        [ValidateMaxValue(999, " El valor no puede ser mayor a 999")]
        public int UltLineaDescr
        {
            get { return ultLineaDescr; }
            set
            {
                if (ultLineaDescr != value)
                {
                    ultLineaDescr = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UltLineaDescr");
                }
            }
        }
		/// <summary>
        /// Descripción del primer nivel
        /// Tabla origen:ESTRUCTURA_GASTOS_N1
        /// Columna origen:DESC_PRIM_NIV
		/// </summary>
	    private string descrPrimerNivel;
	    [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
	    public string DescrPrimerNivel
	    {
	        get { return descrPrimerNivel; }
            set
            {
                if (descrPrimerNivel != value)
                {
                    descrPrimerNivel = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescrPrimerNivel");
                }
            }
	    }
		/// <summary>
        /// Número de niveles
        /// Tabla origen:ESTRUCTURA_GASTOS_N1
        /// Columna origen:NRO_NIVELES
		/// </summary>
	    private int nroNiveles;
        /// <summary>
        /// As with UltLineaDescr, the limit of 9 is only declared by the attribute and is not
        /// checked in the setter.
        /// </summary>
        [ValidateMaxValue(9, " El valor no puede ser mayor a 9")]
	    public int NroNiveles
	    {
	        get { return nroNiveles; }
            set
            {
                if (nroNiveles != value)
                {
                    nroNiveles = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroNiveles");
                }
            }
	    }

        /// <summary>
        /// Código de la empresa
        /// Tabla origen:ESTRUCTURA_GASTOS_N1
        /// Columna origen: EMPRESA
        /// </summary>
        private string empresa;
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodEmpresa
        {
            get { return empresa; }
            set
            {
                if (empresa != value)
                {
                    empresa = value;
                    IsKeyChanged = true;
                    // The change is reported under the property name CodEmpresa, not under the
                    // field name empresa.
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
        }

        /// <summary>
        /// Denominación de la empresa
        /// Tabla origen:ESTRUCTURA_GASTOS_N1
        /// Columna origen:DENOMINACION
        /// </summary>
        private string denEmpresa;
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string DenEmpresa
        {
            get { return denEmpresa; }
            set
            {
                if (denEmpresa != value)
                {
                    denEmpresa = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DenEmpresa");
                }
            }
        }

        #endregion

        #region Constructors

        public GastosEstructuraN1() : base()
		{
			// Strings start empty rather than null, so Equals and GetHashCode can call methods on
			// codPrimerNivel, and both ints start at zero.
			this.codPrimerNivel = "";
			this.ultLineaDescr= default(int);
			this.descrPrimerNivel = "";
			this.nroNiveles = default(int);
		    this.empresa = "";
            this.denEmpresa = "";

		}
		/// <summary>
		/// Fields are assigned directly, bypassing the setters, so neither IsKeyChanged nor
		/// ChangePersistenceState is touched. codPrimerNivel must be non-null here for Equals to
		/// work on the result.
		/// </summary>
		public GastosEstructuraN1(string codPrimerNivel, int ultLineaDescr, string descrPrimerNivel, int nroNiveles, string empresa, string denEmpresa)
		{
            this.codPrimerNivel = codPrimerNivel;
            this.ultLineaDescr = ultLineaDescr;
            this.descrPrimerNivel = descrPrimerNivel;
		    this.nroNiveles = nroNiveles;
		    this.empresa = empresa;
		    this.denEmpresa = denEmpresa;
		}

        #endregion

		public override bool Equals(object obj)
		{
			// Equality needs both objects to be GastosEstructuraN1 with ordinal, case-sensitive
			// equal codes; the description, levels and company are ignored. For example, two rows
			// with code "A1" but different companies compare equal, while "a1" and "A1" do not.
			return obj is GastosEstructuraN1 && codPrimerNivel.Equals(((GastosEstructuraN1)obj).CodPrimerNivel);
		}

        public override int GetHashCode()
        {
            // Hashes only the code, consistent with Equals, and a null code maps to 0.
            return codPrimerNivel != null ? codPrimerNivel.GetHashCode() : 0;
        }
        
        public GastosEstructuraN1 Clone()
        {
            // The cast assumes the inherited GetClone returns an instance of this same type.
            return (GastosEstructuraN1)GetClone();
        }
        
		public override void Copy(BusinessObject objBO)
		{
		}
	}
}
