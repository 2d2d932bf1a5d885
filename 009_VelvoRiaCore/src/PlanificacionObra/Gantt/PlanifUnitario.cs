/*
 * Holds one unit line under a planning breakdown. It has the same six key values as PlanifDescomp
 * plus IdUnitario, along with code, description, units, work and cost. Each setter stores a
 * changed value and marks the object Modified by property name, and unlike PlanifDescomp no setter
 * here sets IsKeyChanged. Equals and GetHashCode use the seven key fields, and the typed Copy
 * overload writes fields directly, carrying values over without recording any change.
 */
#region Using Directives

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Runtime.Serialization;
using EvilAttributes ;
using VelvoRia.Utils;

#endregion

//###### CLASE GENERADA A PARTIR DE LA TABLA PLANIF_UNITARIO
namespace VelvoRia.Core.PlanificacionObra.Gantt
{
    #region Class PlanifUnitario
    /// <summary>
    /// Serialized with reference preservation, as in PlanifDescomp.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PlanifUnitario:BusinessObject
    {
        #region Constructores
        /// <summary>
        /// Every string starts empty and every number zero, so Equals and GetHashCode work on a
        /// fresh instance; nothing here marks the persistence state.
        /// </summary>
        public PlanifUnitario()
        {
            codObra=string.Empty;
            codPresupuesto=string.Empty;
            idVersion=0;
            codCapitulo=string.Empty;
            codDescomp=string.Empty;
            codContrato=0;
            idUnitario=0;
            codUnitario=string.Empty;
            descUnitario=string.Empty;
            unidades=0;
            trabajo=0;
            costo=0;
        }

        /// <summary>
        /// Stores the arguments straight into fields, bypassing the setters and change tracking;
        /// null strings are kept as given.
        /// </summary>
        public PlanifUnitario(string codObra, string codPresupuesto, int idVersion, string codCapitulo, string codDescomp, int codContrato, int idUnitario, string codUnitario, string descUnitario, decimal unidades, decimal trabajo, decimal costo)
        {
            this.codObra=codObra;
            this.codPresupuesto=codPresupuesto;
            this.idVersion=idVersion;
            this.codCapitulo=codCapitulo;
            this.codDescomp=codDescomp;
            this.codContrato=codContrato;
            this.idUnitario=idUnitario;
            this.codUnitario=codUnitario;
            this.descUnitario=descUnitario;
            this.unidades=unidades;
            this.trabajo=trabajo;
            this.costo=costo;
        }
        #endregion
        #region Atributos
        private string codObra;
        private string codPresupuesto;
        private int idVersion;
        private string codCapitulo;
        private string codDescomp;
        private int codContrato;
        private int idUnitario;
        private string codUnitario;
        private string descUnitario;
        private decimal unidades;
        private decimal trabajo;
        private decimal costo;
        #endregion

        #region Propiedades
        /// <summary>
        /// Key property with the same validation declarations as in PlanifDescomp. A change only
        /// marks the object Modified and IsKeyChanged stays as it was, so a key edit is tracked
        /// like any other field.
        /// </summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string CodObra
		{
			get { return codObra; }
			set
			{
				if (this.codObra != value)
				{
					this.codObra = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodObra");
				}
			}
		}
        [ValidateNotBlankString("El Código no puede quedar en blanco")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
		public string CodPresupuesto
		{
			get { return codPresupuesto; }
			set
			{
				if (this.codPresupuesto != value)
				{
					this.codPresupuesto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPresupuesto");
				}
			}
		}
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
		public int IdVersion
		{
			get { return idVersion; }
			set
			{
				if (this.idVersion != value)
				{
					this.idVersion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdVersion");
				}
			}
		}
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco")]
        [ValidateRequired("Campo obligatorio.")]
		public string CodCapitulo
		{
			get { return codCapitulo; }
			set
			{
				if (this.codCapitulo != value)
				{
					this.codCapitulo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodCapitulo");
				}
			}
		}
        [ValidateNotBlankString("El Código no puede quedar en blanco")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string CodDescomp
		{
			get { return codDescomp; }
			set
			{
				if (this.codDescomp != value)
				{
					this.codDescomp = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodDescomp");
				}
			}
		}
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
		public int CodContrato
		{
			get { return codContrato; }
			set
			{
				if (this.codContrato != value)
				{
					this.codContrato = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodContrato");
				}
			}
		}
        /// <summary>
        /// The seventh key, which in Equals and GetHashCode tells apart lines that share the other
        /// six keys. It is also declared required and carries the 9-digit rule.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int IdUnitario
		{
			get { return idUnitario; }
			set
			{
				if (this.idUnitario != value)
				{
					this.idUnitario = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdUnitario");
				}
			}
		}
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string CodUnitario
		{
			get { return codUnitario; }
			set
			{
				if (this.codUnitario != value)
				{
					this.codUnitario = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodUnitario");
				}
			}
		}
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
		public string DescUnitario
		{
			get { return descUnitario; }
			set
			{
				if (this.descUnitario != value)
				{
					this.descUnitario = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescUnitario");
				}
			}
		}
        /// <summary>
        /// Decimal comparison is by value, so setting 10 over 10.00 changes nothing and the old
        /// scale is kept.
        /// </summary>
        [ValidateMaxLength(12, "El largo no puede superar 12 dígitos.")]
		public decimal Unidades
		{
			get { return unidades; }
			set
			{
				if (this.unidades != value)
				{
					this.unidades = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Unidades");
				}
			}
		}
        [ValidateMaxLength(12, "El largo no puede superar 12 dígitos.")]
		public decimal Trabajo
		{
			get { return trabajo; }
			set
			{
				if (this.trabajo != value)
				{
					this.trabajo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Trabajo");
				}
			}
		}
        [ValidateMaxLength(12, "El largo no puede superar 12 dígitos.")]
		public decimal Costo
		{
			get { return costo; }
			set
			{
				if (this.costo != value)
				{
					this.costo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Costo");
				}
			}
		}
        #endregion

        #region Metodos
        /// <summary>
        /// Null or non-PlanifUnitario objects give false. The seven key fields are compared with
        /// ordinal string equality. CodUnitario, the description and the amounts are ignored, so
        /// two lines with equal keys but a different Costo compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Si es null, no puede ser igual
            if (!(obj is PlanifUnitario)) return false;
            // Comparar tablas claves
            return (this.codObra.Equals(((PlanifUnitario)obj).CodObra) && this.codPresupuesto.Equals(((PlanifUnitario)obj).CodPresupuesto) && this.idVersion.Equals(((PlanifUnitario)obj).IdVersion) && this.codCapitulo.Equals(((PlanifUnitario)obj).CodCapitulo) && this.codDescomp.Equals(((PlanifUnitario)obj).CodDescomp) && this.codContrato.Equals(((PlanifUnitario)obj).CodContrato) && this.idUnitario.Equals(((PlanifUnitario)obj).IdUnitario));
        }
        /// <summary>
        /// Sums the hash codes of the same seven keys that Equals compares, with the ints hashed
        /// through their text. Keep this in step with Equals whenever the set of keys changes.
        /// </summary>
        public override int GetHashCode()
        {
            return this.codObra.GetHashCode() + this.codPresupuesto.GetHashCode() + this.idVersion.ToString().GetHashCode() + this.codCapitulo.GetHashCode() + this.codDescomp.GetHashCode() + this.codContrato.ToString().GetHashCode() + this.idUnitario.ToString().GetHashCode();
        }
        /// <summary>
        /// Casts GetClone's result back to this type; the cast throws InvalidCastException if it is
        /// another type.
        /// </summary>
        public PlanifUnitario Clone()
        {
            return (PlanifUnitario)this.GetClone();
        }

        /// <summary>
        /// Writes every field directly, including the source's private trabajo and costo. No
        /// ChangePersistenceState call is made, so the persistence state is left as it was. A null
        /// argument throws NullReferenceException on the first read.
        /// </summary>
        public void Copy(PlanifUnitario planifUnitario)
        {
            this.codObra=planifUnitario.CodObra;
            this.codPresupuesto=planifUnitario.CodPresupuesto;
            this.idVersion=planifUnitario.IdVersion;
            this.codCapitulo=planifUnitario.CodCapitulo;
            this.codDescomp=planifUnitario.CodDescomp;
            this.codContrato=planifUnitario.CodContrato;
            this.idUnitario=planifUnitario.IdUnitario;
            this.codUnitario=planifUnitario.CodUnitario;
            this.descUnitario=planifUnitario.DescUnitario;
            this.unidades=planifUnitario.Unidades;
            this.trabajo=planifUnitario.trabajo;
            this.costo=planifUnitario.costo;
        }
        public override void Copy(BusinessObject objBO)
        {
        }
        #endregion
    }
    #endregion
}
