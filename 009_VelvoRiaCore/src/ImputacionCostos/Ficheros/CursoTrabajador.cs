/*
 * Holds one training-course line for an employee, keyed by employee code and line number, and
 * tracks edits for persistence. Each public setter writes its field only when the value differs
 * and then calls ChangePersistenceState with the property name; the two key setters also set
 * IsKeyChanged. The next-course code has an int view and a string view whose setters call each
 * other to stay in step. Copy replays another instance's values through those setters, so the
 * target is marked Modified for each field that differed.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    [DataContract(IsReference = true, Name = "Course", Namespace = "Core")]
    public class CursoTrabajador : BusinessObject
    {
        private int codTrabajador;
        private int nroLinea;
        private DateTime fechaEntrega;
        private int codCurso;
        private string observaciones;
        private DateTime fechaProxCurso;
        private int proxCursoRealizar;
        private string descripcionProxCurso;

        /// <summary>
        /// Starts null from both constructors and is filled only when ProxCursoRealizar is assigned
        /// through its property or this property is set, so a freshly built object can hold a
        /// course code with a null text view.
        /// </summary>
        private string _AuxiliarProxCursoRealizar;

        public CursoTrabajador()
        {
            codTrabajador = 0;
            nroLinea = 0;
            // The delivery date defaults to the current UTC moment, time included, while the
            // next-course date starts at DateTime.MinValue.
            fechaEntrega = DateTime.UtcNow;
            codCurso = 0;
            observaciones = string.Empty;
            fechaProxCurso = DateTime.MinValue;
            proxCursoRealizar = 0;
            descripcionProxCurso = string.Empty;
        }

        /// <summary>
        /// Assigns fields directly, bypassing the setters, so no persistence state changes and the
        /// text view of the next course stays null.
        /// </summary>
        public CursoTrabajador(int codTrabajador, int linea, DateTime fechaEntrega, int codCurso, string observaciones, DateTime fechaProxCurso, int proxCursoRealizar, string descripcionProxCurso)
        {
            this.codTrabajador = codTrabajador;
            nroLinea = linea;
            this.fechaEntrega = fechaEntrega;
            this.codCurso = codCurso;
            this.observaciones = observaciones;
            this.fechaProxCurso = fechaProxCurso;
            this.proxCursoRealizar = proxCursoRealizar;
            this.descripcionProxCurso = descripcionProxCurso;
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        [DataMember(Order = 10, Name = "EmployeeId")]
        public int CodTrabajador
        {
            get { return codTrabajador; }
            set
            {
                // Besides marking Modified, key setters set IsKeyChanged. Equals and GetHashCode
                // read these same two fields, so editing either changes the hash of an instance
                // already held in a hash-based collection.
                if (codTrabajador != value)
                {
                    codTrabajador = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodTrabajador");
                }
            }
        }

        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        [DataMember(Order = 20, Name = "LineId")]

        public int NroLinea
        {
            get { return nroLinea; }
            set
            {
                if (nroLinea != value)
                {
                    nroLinea = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroLinea");
                }
            }
        }

        [ValidateDateTimeNullValue("Date", "Debe ingresar una fecha de entrega válida")]
        [DataMember(Order = 30, Name = "Date")]
        public DateTime FechaEntrega
        {
            get { return fechaEntrega; }
            set
            {
                // Compares against the full new value, including its time, which is what gets
                // stored.
                if (fechaEntrega != value)
                {
                    fechaEntrega = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaEntrega");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")] 
        [ValidatePositiveNumber(false, "Debe ingresar un curso")]
        [DataMember(Order = 40, Name = "CourseId")]
        public int CodCurso
        {
            get { return codCurso; }
            set
            {
                if (codCurso != value)
                {
                    codCurso = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodCurso");
                }
            }
        }

        [ValidateMaxLength(250, "El largo no puede superar 250 caracteres.")]
        [DataMember(Order = 50, Name = "Comments")]
        public string Observaciones
        {
            get { return observaciones; }
            set
            {
                if (observaciones != value)
                {
                    observaciones = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Observaciones");
                }
            }
        }

        [DataMember(Order = 60, Name = "NextTrainingDate")]
        public DateTime FechaProxCurso
        {
            get { return fechaProxCurso; }
            set
            {
                if (fechaProxCurso != value)
                {
                    fechaProxCurso = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaProxCurso");
                }
            }
        }
        [DataMember(Order = 70, Name = "NextCourseId")]
        public int ProxCursoRealizar
        {
            get { return proxCursoRealizar; }
            set
            {
                if (proxCursoRealizar != value)
                {
                    proxCursoRealizar = value;
                    // Mirrors the new code into the text view. For 7 the auxiliary setter receives
                    // "7", parses it back to 7 and writes the field directly, so it does not
                    // re-enter this setter; it also records a change under
                    // "AuxiliarProxCursoRealizar". Any exception from that path is swallowed, and
                    // the "ProxCursoRealizar" change below is still recorded.
                    try
                    {
                        AuxiliarProxCursoRealizar = value.ToString();
                    }
                    catch
                    {
                    }
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProxCursoRealizar");
                }
            }
        }

        /// <summary>
        /// Text-editable view of ProxCursoRealizar. An empty or null value resets the course to 0
        /// through the property. Any other value must parse as an int, or int.Parse throws before
        /// the string is stored.
        /// </summary>
        public string AuxiliarProxCursoRealizar
        {
            get
            {
                return _AuxiliarProxCursoRealizar;
            }
            set
            {
                if (_AuxiliarProxCursoRealizar != value)
                {

                    // Parsing happens before anything is stored, so a non-numeric or out-of-range
                    // string throws and leaves both views as they were.
                    int parsed = string.IsNullOrEmpty(value) ? 0 : int.Parse(value);
                    _AuxiliarProxCursoRealizar = value;
                    // Empty input goes through the property rather than the field. If the course
                    // was 7, that setter sets 0 and pushes "0" back here, so the stored string
                    // ends as "0" instead of empty; if it was already 0, nothing is pushed and the
                    // empty string stays.
                    if (string.IsNullOrEmpty(value))
                    {
                        ProxCursoRealizar = 0;
                    }
                    else
                    {
                        // Writes the field, not the property, so there is no recursion and no
                        // "ProxCursoRealizar" change is recorded on this path.
                        proxCursoRealizar = parsed;
                    }
                    ChangePersistenceState(PersistenceStateEnum.Modified, "AuxiliarProxCursoRealizar");
                }
            }

        }


        [DataMember(Order = 80, Name = "NextCourseDescription")]
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string DescripcionProxCurso
        {
            get { return descripcionProxCurso; }
            set
            {
                if (descripcionProxCurso != value)
                {
                    descripcionProxCurso = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescripcionProxCurso");
                }
            }
        }

        /// <summary>
        /// Only the employee code and line number decide equality; course, dates and texts may
        /// differ between equal instances.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is CursoTrabajador && codTrabajador.Equals(((CursoTrabajador)obj).CodTrabajador)
                                          && nroLinea.Equals(((CursoTrabajador)obj).NroLinea);
        }

        public override int GetHashCode()
        {
            // Adds the hashes of both keys' decimal strings; equal keys give equal strings, so
            // this agrees with Equals.
            return (codTrabajador.ToString()).GetHashCode() + (nroLinea.ToString()).GetHashCode();
        }

        public CursoTrabajador Clone()
        {
            return (CursoTrabajador)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for any other BusinessObject type; a null
            // argument fails at the first property read.
            var copy = (CursoTrabajador)objBO;
            CodTrabajador = copy.CodTrabajador;
            NroLinea = copy.NroLinea;
            FechaEntrega = copy.FechaEntrega;
            CodCurso = copy.CodCurso;
            Observaciones = copy.Observaciones;
            FechaProxCurso = copy.FechaProxCurso;
            // Going through this setter also refreshes AuxiliarProxCursoRealizar, so the text view
            // is not copied separately.
            ProxCursoRealizar = copy.ProxCursoRealizar;
            DescripcionProxCurso = copy.DescripcionProxCurso;
        }
    }
}
