/*
 * Holds one row of a Gantt planning breakdown as a business object. Six values (work, budget,
 * version, chapter, breakdown code, contract) form its key, and the rest carry dates, dependency,
 * quantity and cost data. Each setter stores only a value that differs and then reports it through
 * ChangePersistenceState. The six key setters also raise IsKeyChanged, so key edits are flagged
 * apart from ordinary ones. Equals and GetHashCode read only those six key fields, while Copy
 * routes every value through the setters and the constructors write fields directly without
 * marking anything.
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

//###### CLASE GENERADA A PARTIR DE LA TABLA PLANIF_DESCOMP
namespace VelvoRia.Core.PlanificacionObra.Gantt
{
    #region Class PlanifDescomp
    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so an instance
    /// reached twice in a graph is written once and referenced after that.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PlanifDescomp : BusinessObject
    {
        #region Constructores
        /// <summary>
        /// Starts with every string empty, every number zero and all four dates set to
        /// DateUtil.MinValue, so Equals and GetHashCode can run on a fresh instance without meeting
        /// a null string. Fields are assigned directly, so creating the object does not touch
        /// persistence state.
        /// </summary>
        public PlanifDescomp()
        {
            codObra=string.Empty;
            codPresupuesto=string.Empty;
            idVersion=0;
            codCapitulo=string.Empty;
            codDescomp=string.Empty;
            codContrato=0;
            descDescomp=string.Empty;
            fechaIni=DateUtil.MinValue;
            fechaFin=DateUtil.MinValue;
            duracion=0;
            predecesora=string.Empty;
            tipoRelPred=0;
            lag=string.Empty;
            unidades=0;
            medida=string.Empty;
            porcentaje=0;
            costo=0;
            trabajo=0;
            fechaDelimitacion=DateUtil.MinValue;
            fechaLimite=DateUtil.MinValue;
            tipoDelimitacion=0;
            tipoFechas=0;
        }

        /// <summary>
        /// Assigns every argument to its field without going through the setters, so neither
        /// ChangePersistenceState nor IsKeyChanged is triggered. String arguments are stored as
        /// given, including null.
        /// </summary>
        public PlanifDescomp(string codObra, string codPresupuesto, int idVersion, string codCapitulo, string codDescomp, int codContrato, string descDescomp, DateTime fechaIni,DateTime fechaFin,int duracion,string predecesora,int tipoRelPred,string lag,decimal unidades,string medida,decimal porcentaje,decimal costo,decimal trabajo,DateTime fechaDelimitacion,DateTime fechaLimite,int tipoDelimitacion,int tipoFechas)
        {
            this.codObra=codObra;
            this.codPresupuesto=codPresupuesto;
            this.idVersion=idVersion;
            this.codCapitulo=codCapitulo;
            this.codDescomp=codDescomp;
            this.codContrato=codContrato;
            this.descDescomp=descDescomp;
            this.fechaIni=fechaIni;
            this.fechaFin=fechaFin;
            this.duracion=duracion;
            this.predecesora=predecesora;
            this.tipoRelPred=tipoRelPred;
            this.lag=lag;
            this.unidades=unidades;
            this.medida=medida;
            this.porcentaje=porcentaje;
            this.costo=costo;
            this.trabajo=trabajo;
            this.fechaDelimitacion=fechaDelimitacion;
            this.fechaLimite=fechaLimite;
            this.tipoDelimitacion=tipoDelimitacion;
            this.tipoFechas=tipoFechas;
    }
        #endregion

        #region Atributos
        /// <summary>
        /// Backing fields for the properties below; change tracking happens only in the setters, so
        /// code in this class that writes a field directly records no change.
        /// </summary>
        private string codObra;
        private string codPresupuesto;
        private int idVersion;
        private string codCapitulo;
        private string codDescomp;
        private int codContrato;
        private string descDescomp;
        private DateTime fechaIni;
        private DateTime fechaFin;
        private int duracion;
        private string predecesora;
        private int tipoRelPred;
        private string lag;
        private decimal unidades;
        private string medida;
        private decimal porcentaje;
        private decimal costo;
        private decimal trabajo;
        private DateTime fechaDelimitacion;
        private DateTime fechaLimite;
        private int tipoDelimitacion;
        private int tipoFechas;
        #endregion
        #region Propiedades
        /// <summary>
        /// Key property. The validation attributes only declare rules and messages, and the setter
        /// stores any value, even a blank one or one longer than 5 characters. A different value
        /// sets IsKeyChanged and marks the object Modified under the property name. Assigning an
        /// equal string again does nothing, since string != compares contents.
        /// </summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
	    [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
		public string CodObra
		{
			get { return codObra; }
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
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
		public string CodPresupuesto
		{
			get { return codPresupuesto; }
			set
			{
				if (this.codPresupuesto != value)
				{
					this.codPresupuesto = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPresupuesto");
				}
			}
		}
        /// <summary>
        /// An int key that still carries a 9-digit MaxLength rule, like the other numeric fields.
        /// Its setter follows the same key pattern as CodObra.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int IdVersion
		{
			get { return idVersion; }
			set
			{
				if (this.idVersion != value)
				{
					this.idVersion = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdVersion");
				}
			}
		}
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string CodCapitulo
		{
			get { return codCapitulo; }
			set
			{
				if (this.codCapitulo != value)
				{
					this.codCapitulo = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodCapitulo");
				}
			}
		}
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
		public string CodDescomp
		{
			get { return codDescomp; }
			set
			{
				if (this.codDescomp != value)
				{
					this.codDescomp = value;
                    this.IsKeyChanged = true;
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
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodContrato");
				}
			}
		}
        /// <summary>
        /// First non-key property: a change marks the object Modified but leaves IsKeyChanged
        /// untouched, and Equals ignores this field.
        /// </summary>
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
		public string DescDescomp
		{
			get { return descDescomp; }
			set
			{
				if (this.descDescomp != value)
				{
					this.descDescomp = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescDescomp");
				}
			}
		}
		/// <summary>
		/// DateTime != compares ticks only. Assigning the same instant with a different
		/// DateTimeKind therefore counts as no change, and the stored Kind stays the old one.
		/// </summary>
		public DateTime FechaIni
		{
			get { return fechaIni; }
			set
			{
				if (this.fechaIni != value)
				{
					this.fechaIni = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaIni");
				}
			}
		}
		public DateTime FechaFin
		{
			get { return fechaFin; }
			set
			{
				if (this.fechaFin != value)
				{
					this.fechaFin = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFin");
				}
			}
		}
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int Duracion
		{
			get { return duracion; }
			set
			{
				if (this.duracion != value)
				{
					this.duracion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Duracion");
				}
			}
		}
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string Predecesora
		{
			get { return predecesora; }
			set
			{
				if (this.predecesora != value)
				{
					this.predecesora = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Predecesora");
				}
			}
		}
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int TipoRelPred
		{
			get { return tipoRelPred; }
			set
			{
				if (this.tipoRelPred != value)
				{
					this.tipoRelPred = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoRelPred");
				}
			}
		}
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string Lag
		{
			get { return lag; }
			set
			{
				if (this.lag != value)
				{
					this.lag = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Lag");
				}
			}
		}
        /// <summary>
        /// Decimal != compares numeric value, so replacing 2.5 with 2.50 counts as no change and
        /// the stored scale stays at one decimal place.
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
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string Medida
		{
			get { return medida; }
			set
			{
				if (this.medida != value)
				{
					this.medida = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Medida");
				}
			}
		}
        [ValidateMaxLength(12, "El largo no puede superar 12 dígitos.")]
		public decimal Porcentaje
		{
			get { return porcentaje; }
			set
			{
				if (this.porcentaje != value)
				{
					this.porcentaje = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Porcentaje");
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
		public DateTime FechaDelimitacion
		{
			get { return fechaDelimitacion; }
			set
			{
				if (this.fechaDelimitacion != value)
				{
					this.fechaDelimitacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaDelimitacion");
				}
			}
		}
		public DateTime FechaLimite
		{
			get { return fechaLimite; }
			set
			{
				if (this.fechaLimite != value)
				{
					this.fechaLimite = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaLimite");
				}
			}
		}
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int TipoDelimitacion
		{
			get { return tipoDelimitacion; }
			set
			{
				if (this.tipoDelimitacion != value)
				{
					this.tipoDelimitacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoDelimitacion");
				}
			}
		}
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int TipoFechas
		{
			get { return tipoFechas; }
			set
			{
				if (this.tipoFechas != value)
				{
					this.tipoFechas = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoFechas");
				}
			}
		}
        #endregion

        #region Metodos
        /// <summary>
        /// obj is PlanifDescomp is false for null and for other types, so both return false without
        /// throwing. The six key fields are compared with string or int Equals, which means
        /// case-sensitive ordinal matching for the codes. Descriptive, date and amount fields play
        /// no part, so two rows that differ only in Costo are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Si es null, no puede ser igual
            if (!(obj is PlanifDescomp)) return false;
            // Comparar tablas claves
            return (   this.codObra.Equals(((PlanifDescomp)obj).CodObra) && this.codPresupuesto.Equals(((PlanifDescomp)obj).CodPresupuesto) && this.idVersion.Equals(((PlanifDescomp)obj).IdVersion) && this.codCapitulo.Equals(((PlanifDescomp)obj).CodCapitulo) && this.codDescomp.Equals(((PlanifDescomp)obj).CodDescomp) && this.codContrato.Equals(((PlanifDescomp)obj).CodContrato) );
        }
        /// <summary>
        /// Sums the hash codes of the same six key fields that Equals compares, so equal objects
        /// get equal hashes. Any key field added to one method must be added to the other. The two
        /// ints are hashed through their decimal text, so an IdVersion of 3 contributes the hash of
        /// "3" rather than 3. Because addition ignores order, swapping values between two string
        /// keys gives the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.codObra.GetHashCode() + this.codPresupuesto.GetHashCode() + this.idVersion.ToString().GetHashCode() + this.codCapitulo.GetHashCode() + this.codDescomp.GetHashCode() + this.codContrato.ToString().GetHashCode();
        }
        /// <summary>
        /// Casts whatever GetClone returns back to this type; the cast throws InvalidCastException
        /// if it returns anything else.
        /// </summary>
        public PlanifDescomp Clone()
        {
            return (PlanifDescomp)this.GetClone();
        }

        /// <summary>
        /// The cast throws InvalidCastException when objBO is another BusinessObject type. Each
        /// value goes through its public setter, so only values that differ mark the object
        /// Modified, and copying a different key sets IsKeyChanged. Copying from an instance with
        /// identical values leaves the state untouched. Keys are copied before the other fields.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            PlanifDescomp tmpObjAux = (PlanifDescomp)objBO;
            
            this.CodObra=tmpObjAux.CodObra;
            this.CodPresupuesto=tmpObjAux.CodPresupuesto;
            this.IdVersion=tmpObjAux.IdVersion;
            this.CodCapitulo=tmpObjAux.CodCapitulo;
            this.CodDescomp=tmpObjAux.CodDescomp;
            this.CodContrato=tmpObjAux.CodContrato;
            this.DescDescomp=tmpObjAux.DescDescomp;
            this.FechaIni=tmpObjAux.FechaIni;
            this.FechaFin=tmpObjAux.FechaFin;
            this.Duracion=tmpObjAux.Duracion;
            this.Predecesora=tmpObjAux.Predecesora;
            this.TipoRelPred=tmpObjAux.TipoRelPred;
            this.Lag=tmpObjAux.Lag;
            this.Unidades=tmpObjAux.Unidades;
            this.Medida=tmpObjAux.Medida;
            this.Porcentaje=tmpObjAux.Porcentaje;
            this.Costo=tmpObjAux.Costo;
            this.Trabajo=tmpObjAux.Trabajo;
            this.FechaDelimitacion=tmpObjAux.FechaDelimitacion;
            this.FechaLimite=tmpObjAux.FechaLimite;
            this.TipoDelimitacion=tmpObjAux.TipoDelimitacion;
            this.TipoFechas=tmpObjAux.TipoFechas;
        }
        #endregion
    }
    #endregion
}
