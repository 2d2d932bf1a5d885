/*
 * Holds one dated exception for a planning calendar: a decimal calendar id, a DateTime and a
 * Motivo text. The constructors write fields without reporting changes. Each setter stores a value
 * and calls ChangePersistenceState only when the value differs, and the id setter also sets
 * IsKeyChanged. Equals and GetHashCode look only at the id, and Copy reuses the setters.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.PlanificacionObra.Gantt
{
    /// <summary>
    /// Business object perteneciente a la tabla PlanningCalendariosExcepciones.
    /// </summary>
    [DataContract(IsReference = true, Name = "PlanningCalendarsExceptions", Namespace = "Core")]
    public class PlanningCalendariosExcepciones : BusinessObject
    {
        #region Constructores.
		public PlanningCalendariosExcepciones()
		{
			this.idCalendario = 0;
			this.fechaExcepcion = DateUtil.MinValue;
			this.motivo = string.Empty;
		}
        /// <summary>
        /// Stores the arguments as given, with no check and no ChangePersistenceState call, so a
        /// null motivo stays null.
        /// </summary>
        public PlanningCalendariosExcepciones(decimal idCalendario, DateTime fechaExcepcion, string motivo)
		{			
			this.idCalendario = idCalendario; 
			this.fechaExcepcion = fechaExcepcion; 
			this.motivo = motivo; 
		}
        #endregion

        #region Atributos.
        private decimal idCalendario;
        private DateTime fechaExcepcion;
        private string motivo;
        #endregion

        #region Propiedades.
		 /// <summary>
		 /// This is the only setter that raises IsKeyChanged. An identical value leaves both that
		 /// flag and the persistence state untouched.
		 /// </summary>
		 [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		 [EvilAttributes.ValidateRequired("Campo obligatorio.")]
		 public decimal IdCalendario
		 {
			 get { return this.idCalendario; }
			 set
			 {
				if(this.idCalendario != value)
				{
					this.idCalendario = value;
					this.IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "IdCalendario"); 
				}
			}
		}
         
		public DateTime FechaExcepcion
		{
			 get { return this.fechaExcepcion; }
			 set
			 {
				if(this.fechaExcepcion != value)
				{
					this.fechaExcepcion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "FechaExcepcion"); 
				}
			}
		}
         
		 [EvilAttributes.ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		 public string Motivo
		 {
			 get { return this.motivo; }
			 set
			 {
				if(this.motivo != value)
				{
					this.motivo = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Motivo"); 
				}
			}
		}
        #endregion

        #region Metodos.
		/// <summary>
		/// FechaExcepcion and Motivo are ignored, so two exceptions for the same calendar on
		/// different dates compare equal.
		/// </summary>
		public override bool Equals(object obj)
	    {
			if(obj is PlanningCalendariosExcepciones)
			{
			    return this.idCalendario.Equals(((PlanningCalendariosExcepciones)obj).IdCalendario);
			}
			return false;
	    }

	    public override int GetHashCode()
	    {
			return this.idCalendario.ToString().GetHashCode();
	    }

        private PlanningCalendariosExcepciones Clone()
	    {
	         return (PlanningCalendariosExcepciones)this.GetClone();
	    }
	    #endregion
        
        #region BusinessObject Members

        /// <summary>
        /// Copia un objeto de negocio.
        /// </summary>
        /// <param name="objBO">Objeto a copiar.</param>
        public override void Copy(BusinessObject objBO)
        {
            // Uses the same cast and setter-driven marking as PlanningCalendarios.Copy: only
            // differing fields are reported, and a differing id also sets IsKeyChanged.
            PlanningCalendariosExcepciones plancalendariosexcepcionesCopy = (PlanningCalendariosExcepciones)objBO;
            this.IdCalendario = plancalendariosexcepcionesCopy.IdCalendario;
            this.FechaExcepcion = plancalendariosexcepcionesCopy.FechaExcepcion;
            this.Motivo = plancalendariosexcepcionesCopy.Motivo;
        }

        #endregion       
    }
}
