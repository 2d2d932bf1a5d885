/*
 * Extends Trabajador with a manual code, an access flag and a display name built from the surnames
 * and first name. Equality rests on orden alone. Helpers work on the inherited child collections:
 * one resets the persistence state of the worker and every phone, note, medical examination,
 * company period and course, and three compute the next free number for a new note, course or
 * examination. notifyChanges raises change events for five display-related properties.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Core.ImputacionCostos.Empleados.Observaciones;
using VelvoRia.Core.ImputacionCostos.Empleados.Telefonos;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    [DataContract(IsReference = true, Name = "Employee", Namespace = "Core")]
    public class TrabajadorBCtl : Trabajador
    {
        private string traOrdenM;
        /// <summary>
        /// Access is valid by default; its setter records no persistence change.
        /// </summary>
        private bool bAccesoValido = true;
        private string trabajadorToString = string.Empty;

        public TrabajadorBCtl()
        {
        }

        /// <summary>
        /// Assigns inherited fields directly, bypassing setters. traOrdenM is not set here, so it
        /// starts null and appears as empty brackets in TrabajadorToString.
        /// </summary>
        public TrabajadorBCtl(int orden, long codigo, string puesto, string nombre, string apellido1, string apellido2, string domicilio, long codigoPostal, string telefono, DateTime fechaNacimiento, string dNI, string nroSeguridadSocial, string email, string situacion, string codigoCat, string descCat, decimal costoDieta, decimal costoMediaDieta, decimal costoOtrosGastos, decimal costoKilometro, int ultLinea1, int ultLinea2, decimal dietaEx, int hijos, int traSitFa, int traFor)
        {
            this.orden = orden;
            this.codigo = codigo;
            this.puesto = puesto;
            this.nombre = nombre;
            this.apellido1 = apellido1;
            this.apellido2 = apellido2;
            this.domicilio = domicilio;
            this.codigoPostal = codigoPostal;
            this.telefono = telefono;
            this.fechaNacimiento = fechaNacimiento;
            dni = dNI;
            this.nroSeguridadSocial = nroSeguridadSocial;
            this.email = email;
            this.situacion = situacion;
            codCategoria = codigoCat;
            descCategoria = descCat;
            this.costoDieta = costoDieta;
            this.costoMediaDieta = costoMediaDieta;
            this.costoOtrosGastos = costoOtrosGastos;
            this.costoKilometro = costoKilometro;
            this.ultLinea1 = ultLinea1;
            this.ultLinea2 = ultLinea2;
            dietaExtranjero = dietaEx;
            this.hijos = hijos;
            situacionFamiliar = traSitFa;
            formacion = traFor;
        }
        public override bool Equals(object obj)
        {
            // Identity is orden alone; equal instances may differ in every other field.
            return obj is TrabajadorBCtl && orden.Equals(((TrabajadorBCtl)obj).Orden);
        }
        public override int GetHashCode()
        {
            return (orden.ToString()).GetHashCode();
        }

        [DataMember(Order = 10, Name = "ManualCode")]
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]

        public string TraOrdenM
        {
            get { return traOrdenM; }
            set
            {
                if (traOrdenM != value)
                {
                    traOrdenM = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TraOrdenM");
                }
            }
        }

        [DataMember(Order = 20, Name = "ValidAccess")]
        public bool AccesoValido
        {
            get { return bAccesoValido; }
            set { bAccesoValido = value; }
        }
        public override void Copy(BusinessObject objBO)
        {
            // Adds nothing to base.Copy; this override copies neither TraOrdenM nor AccesoValido.
            base.Copy(objBO);
        }

        public void notifyChanges()
        {
            OnPropertyChanged("TrabajadorToString");
            OnPropertyChanged("DNI");
            OnPropertyChanged("CategoriaToString");
            OnPropertyChanged("Telefono");
            OnPropertyChanged("PaisToString");
        }

        public void setAllUnchanged()
        {
            PersistenceState = PersistenceStateEnum.Unchanged;
            // Each loop casts its elements to the named type, so a collection holding another type
            // throws InvalidCastException.
            foreach (TelefonoTrabajador c in Telefonos)
            {
                c.PersistenceState = PersistenceStateEnum.Unchanged;
            }
            foreach (ObservacionTrabajador c in Observaciones)
            {
                c.PersistenceState = PersistenceStateEnum.Unchanged;
            }
            foreach (HistorialMedico c in ReconocimientosMedicos)
            {
                c.PersistenceState = PersistenceStateEnum.Unchanged;
            }
            foreach (HistorialEmpresa c in Empresas)
            {
                c.PersistenceState = PersistenceStateEnum.Unchanged;
            }
            foreach (CursoTrabajador c in Cursos)
            {
                c.PersistenceState = PersistenceStateEnum.Unchanged;
            }
        }

        public int getNextObservacionCod(){
            // Returns one more than the highest number present, or 1 when the collection is empty
            // or holds only numbers below 1. Notes numbered 1, 4 and 2 give 5; the gap at 3 is not
            // reused.
            int code = 1;
            foreach (ObservacionTrabajador c in Observaciones)
            {
                if (c.NroObservacion >= code)
                {
                    code = c.NroObservacion + 1;
                }
            }
            return code;
        }

        public int getNextCursoCod(){
            int code = 1;
            foreach (CursoTrabajador c in Cursos)
            {
                if (c.NroLinea >= code)
                {
                    code = c.NroLinea + 1;
                }
            }
            return code;
        }

        public int getNextReconocimientoCod(){
            // Same rule over examination line numbers, starting from 1 for an empty list.
            int code = 1;
            foreach (HistorialMedico c in ReconocimientosMedicos)
            {
                if (c.NroLinea >= code)
                {
                    code = c.NroLinea + 1;
                }
            }
            return code;
        }
        [DataMember(Order = 30, Name = "EmployeeAndCode")]
        public string TrabajadorToString
        {
            get
            {
                // Only the manual code tolerates null; nombre and both surnames must be non-null
                // or TrimEnd throws.
                string manual = (traOrdenM ?? string.Empty).TrimEnd();
                string nombre = this.nombre.TrimEnd();
                string apellido1 = this.apellido1.TrimEnd();
                string apellido2 = this.apellido2.TrimEnd();
                // Emptiness is tested on a fully trimmed copy, so a surname of only spaces is
                // skipped, while the output keeps leading spaces. With apellido1 "A", apellido2 "
                // ", nombre "N" and manual "7 ", the result is "A N [7]".
                if (!apellido1.Trim().Equals(string.Empty))
                {
                    if (!apellido2.Trim().Equals(string.Empty))
                    {
                        trabajadorToString = apellido1 + " " + apellido2 + " " + nombre + " [" + manual + "]";
                    }
                    else
                    {
                        trabajadorToString = apellido1 + " " + nombre + " [" + manual + "]";
                    }
                }
                else
                {
                    if (!apellido2.Trim().Equals(string.Empty))
                    {
                        trabajadorToString = apellido2 + " " + nombre + " [" + manual + "]";
                    }
                    else
                    {
                        trabajadorToString = nombre + " [" + manual + "]";
                    }
                }
                // The field is rebuilt on every read, so the value returned always follows the
                // current name fields.
                return trabajadorToString;
            }
            set
            {
                trabajadorToString = value;
            }
        }
    }
}
