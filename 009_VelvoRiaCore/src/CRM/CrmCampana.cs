/*
 * Holds one campaign record: a numeric code, a description, start and end dates and a status.
 * Every setter writes only when the value differs, then sets IsKeyChanged and calls
 * ChangePersistenceState with Modified and the property name. Identity rests on the numeric code
 * alone, because Equals and GetHashCode both use only codCampana. Two instances with different
 * descriptions or dates therefore still count as the same campaign. Clone returns the GetClone
 * result cast to CrmCampana.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.CRM
{
    [DataContract(IsReference = true)]
    public class CrmCampana : BusinessObject
    {
        #region Declaraciones

        private decimal codCampana;
        private String descripcion;
        private DateTime fechaInicio;
        private DateTime fechaFin;
        private String estado;
        #endregion

        #region Constructor

        /// <summary>
        /// The parameterless constructor writes the fields directly rather than through the
        /// setters, so an empty instance is built without any Modified change. Both dates start at
        /// DateUtil.MinValue.
        /// </summary>
        public CrmCampana()
        {
            this.codCampana = 0;
            this.descripcion = String.Empty;
            this.fechaInicio = DateUtil.MinValue;
            this.fechaFin = DateUtil.MinValue;
            this.estado = String.Empty;
        }

        /// <summary>
        /// Arguments are stored directly, bypassing the change checks in the setters, and strings
        /// are kept exactly as given, null included.
        /// </summary>
        public CrmCampana(decimal codCampana, String descripcion, DateTime fechaInicio, DateTime fechaFin, String estado)
        {
            this.codCampana = codCampana;
            this.descripcion = descripcion;
            this.fechaInicio = fechaInicio;
            this.fechaFin = fechaFin;
            this.estado = estado;
        }
        #endregion

        [EvilAttributes.ValidateRequired("El campo Código es obligatorio.")]
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public decimal CodCampana
        {
            get { return codCampana; }
            // Because of the inequality check, assigning the current value again does nothing.
            // Only a real change sets the flag and records Modified under "CodCampana".
            set
            {
                if (codCampana != value)
                {
                    codCampana = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodCampana");
                }
            }
        }

        public String Descripcion
        {
            get { return descripcion; }
            set
            {
                if (descripcion != value)
                {
                    descripcion = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        public DateTime FechaInicio
        {
            get { return fechaInicio; }
            set
            {
                if (fechaInicio != value)
                {
                    fechaInicio = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaInicio");
                }
            }
        }

        public DateTime FechaFin
        {
            get { return fechaFin; }
            set
            {
                if (fechaFin != value)
                {
                    fechaFin = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFin");
                }
            }
        }

        public String Estado
        {
            get { return estado; }
            set
            {
                if (estado != value)
                {
                    estado = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Estado");
                }
            }
        }

        /// <summary>
        /// Decimal equality ignores scale, so the codes 5m and 5.00m compare equal. GetHashCode
        /// below gives them the same hash, so the pair still behaves as one key in a dictionary.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((obj is CrmCampana) && (codCampana.Equals(((CrmCampana)obj).CodCampana)));
        }

        public override int GetHashCode()
        {
            return codCampana.GetHashCode();
        }

        public CrmCampana Clone()
        {
            return (CrmCampana)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {

        }

    }
}
