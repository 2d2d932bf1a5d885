/*
 * Holds one numbered observation about an employee, made of free text and a date, as a
 * data-contract business object. Each property setter writes only when the value differs, then
 * reports a Modified state with the property name to the base class. The two code properties also
 * raise IsKeyChanged, because they form the identity that Equals and GetHashCode use. Copy replays
 * another instance through those setters, so copying records changes the same way edits do.
 */
using System;
using System.Runtime.Serialization;
using System.Windows;
using EvilAttributes;

namespace VelvoRia.Core.ImputacionCostos.Empleados.Observaciones
{
	[Serializable()]
    [DataContract (IsReference=true, Name="Comment", Namespace="Core")]
    public class ObservacionTrabajador : BusinessObject
	{
        #region Fields
        /// <summary>
        /// Together with nroObservacion this forms the identity; Texto and Fecha never affect
        /// equality.
        /// </summary>
        private int codTrabajador;
        private int nroObservacion;
        private string texto;
        private DateTime fecha;
        #endregion
        #region Constructors
		
		/// <summary>
		/// Defaults give zero codes, an empty non-null text and the UTC time of construction as the
		/// date.
		/// </summary>
		public ObservacionTrabajador()
		{
            this.codTrabajador = 0;
            this.nroObservacion = 0;
            this.texto = string.Empty;
            this.fecha = DateTime.UtcNow;
        }
		
        /// <summary>
        /// Assigns fields directly and skips the setters, so building an instance this way reports
        /// no change state and leaves IsKeyChanged untouched.
        /// </summary>
        public ObservacionTrabajador(int codTrabajador, int nroObservacion, string texto, DateTime fecha)
        {
            this.codTrabajador = codTrabajador;
            this.nroObservacion = nroObservacion;
            this.texto = texto;
            this.fecha = fecha;
        }
        #endregion //Constructors
        #region Propiedades

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [DataMember(Name="EmployeeId",Order=10)]
        public int CodTrabajador
        {
            get
            {
                return codTrabajador;
            }
            set
            {
                // Assigning the current value does nothing: no state change is reported and the
                // key flag is not raised.
                if (codTrabajador != value)
                {
                    codTrabajador = value;

                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodTrabajador");
                }
            }
        }


        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        [DataMember(Name="LineId",Order=20)]
        [ValidateRequired("Campo obligatorio.")]
        public int NroObservacion
        {
            get
            {
                return nroObservacion;
            }
            set
            {
                if (nroObservacion != value)
                {
                    nroObservacion = value;

                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroObservacion");
                }
            }
        }


        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(1000, "El largo no puede superar 1000 caracteres.")]
        [DataMember(Name="Text",Order=30)]
        public string Texto
        {
            get
            {
                return texto;
            }
            set
            {
                if (texto != value)
                {
                    texto = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "Texto");
                }
            }
        }


        [DataMember(Name="Date",Order=40)]
        public DateTime Fecha
        {
            get
            {
                return fecha;
            }
            set
            {
                // DateTime inequality compares ticks only, so a value that differs from the stored
                // one only in Kind (UTC versus local) counts as equal and is not recorded.
                if (fecha != value)
                {
                    fecha = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
        }
        #endregion //Propiedades
        #region Metodos

        public override bool Equals(object obj)
        {
            // Also returns false for null, because the is test fails on null.
            if (!(obj is ObservacionTrabajador))
                return false;

            // Example: employee 12 with observation 3 equals any other employee 12 with
            // observation 3, even when their texts and dates differ.
            return (this.codTrabajador.Equals(((ObservacionTrabajador)obj).codTrabajador)
                    && this.nroObservacion.Equals(((ObservacionTrabajador)obj).nroObservacion));
        }

        public override int GetHashCode()
        {
            // Built from the same two fields as Equals, so equal objects hash alike; each int is
            // hashed through its decimal string form.
            return this.codTrabajador.ToString().GetHashCode()
                 + this.nroObservacion.ToString().GetHashCode();
        }

        /// <summary>
        /// Devuelve una copia del BusinessObject que llama al método.
        /// </summary>
        public ObservacionTrabajador Clone()
        {
            // The cast throws InvalidCastException if GetClone returns an object of another type.
            return (ObservacionTrabajador)this.GetClone();
        }


        public override void Copy(BusinessObject objBO)
        {
            // Another BusinessObject type throws InvalidCastException; a null argument passes the
            // cast and fails at the first property read.
            ObservacionTrabajador instanciaBO = (ObservacionTrabajador)objBO;

            // Key fields go first through their setters, so a differing source raises IsKeyChanged
            // before the text and date are copied.
            this.CodTrabajador = instanciaBO.CodTrabajador;

            this.NroObservacion = instanciaBO.NroObservacion;

            this.Texto = instanciaBO.Texto;

            this.Fecha = instanciaBO.Fecha;
        }

        #endregion //Metodos
    }
}
