/*
 * A Trabajador variant that adds no data of its own: a constructor that fills the inherited
 * fields, equality by orden, and typed Clone and Copy wrappers. Its DataContract gives no Name or
 * Namespace, so the serializer uses defaults derived from the class name and its CLR namespace.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    [DataContract(IsReference = true)]
    public class TrabajadorOrathor : Trabajador
    {
        public TrabajadorOrathor()
        {
        }

        /// <summary>
        /// Takes no email argument, unlike TrabajadorBCtl; fields are assigned directly, so no
        /// persistence changes are recorded.
        /// </summary>
        public TrabajadorOrathor(int orden, long codigo, string puesto, string nombre, string apellido1, string apellido2, string domicilio, long codigoPostal, string telefono, DateTime fechaNacimiento, string dNI, string nroSeguridadSocial, string situacion, string codigoCat, string descCat, decimal costoDieta, decimal costoMediaDieta, decimal costoOtrosGastos, decimal costoKilometro, int ultLinea1, int ultLinea2, decimal dietaEx, int hijos, int traSitFa, int traFor)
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
            // Equality and hash both depend on orden only, so they stay consistent with each
            // other.
            return obj is TrabajadorOrathor && orden.Equals(((TrabajadorOrathor)obj).Orden);
        }
        public override int GetHashCode()
        {
            return (orden.ToString()).GetHashCode();
        }

        /// <summary>
        /// Typed wrapper around GetClone, so callers get a TrabajadorOrathor without casting.
        /// </summary>
        public TrabajadorOrathor Clone()
        {
            return (TrabajadorOrathor)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Passes straight to base.Copy; no type check on the argument happens here.
            base.Copy(objBO);
        }
    }
}
