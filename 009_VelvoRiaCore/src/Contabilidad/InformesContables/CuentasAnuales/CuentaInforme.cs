/*
 * Represents one ledger account assigned to a report node, identified by the report id, node id
 * and account code together. The three key setters flag IsKeyChanged as well as marking the object
 * Modified. Equals, GetHashCode and GetKey all use those same three values. Copy replays another
 * instance through the setters, so the same change tracking applies. The account description and
 * subtotal are display values kept outside persistence tracking.
 */
#region Using directives

using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using EvilAttributes;

#endregion

namespace VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales
{
    [DataContract(IsReference = true)]
    public class CuentaInforme : BusinessObject
    {
        #region Private fields

        private Int64 idInforme;
        private Int64 idNodo;
        private String cuentaContable;
        private Boolean ctaResultado;
        /// <summary>
        /// Starts as an empty string, so the description is never null until a caller assigns one.
        /// </summary>
        private String descripcionCuenta = String.Empty;
        private Decimal dSubTotal;
        #endregion

        #region Constructors

        public CuentaInforme()
        {
            idInforme = 0;
            idNodo = 0;
            cuentaContable = String.Empty;
            ctaResultado = false;
        }

        public CuentaInforme(Int64 idInforme,
                             Int64 idNodo,
                             String cuentaContable,
                             Boolean ctaResultado)
        {
            this.idInforme = idInforme;
            this.idNodo = idNodo;
            this.cuentaContable = cuentaContable;
            this.ctaResultado = ctaResultado;
        }

        #endregion

        #region Public properties

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public Int64 IdInforme
        {
            get { return idInforme; }
            set
            {
                // Changing any key part sets IsKeyChanged in addition to the Modified state.
                // Assigning the same value again does neither; IdNodo and CuentaContable behave
                // the same way.
                if (this.idInforme != value)
                {
                    this.idInforme = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdInforme");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public Int64 IdNodo
        {
            get { return idNodo; }
            set
            {
                if (this.idNodo != value)
                {
                    this.idNodo = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdNodo");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public String CuentaContable
        {
            get { return cuentaContable; }
            set
            {
                if (this.cuentaContable != value)
                {
                    this.cuentaContable = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CuentaContable");
                }
            }
        }

        /// <summary>
        /// Not part of the key, so this setter records only the Modified state.
        /// </summary>
        public Boolean CtaResultado
        {
            get { return ctaResultado; }
            set
            {
                if (this.ctaResultado != value)
                {
                    this.ctaResultado = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaResultado");
                }
            }
        }

        public override bool Equals(Object obj)
        {
            // Equality needs all three key parts to match. cuentaContable must not be null here,
            // because Equals is called on it.
            return (obj is CuentaInforme && idInforme.Equals(((CuentaInforme)obj).IdInforme)
                                         && idNodo.Equals(((CuentaInforme)obj).IdNodo)
                                         && cuentaContable.Equals(((CuentaInforme)obj).CuentaContable));
        }

        public override int GetHashCode()
        {
            // Adds the hashes of the string forms of the three key parts, so objects that Equals
            // treats as equal hash alike.
            return idInforme.ToString().GetHashCode() + idNodo.ToString().GetHashCode() + cuentaContable.GetHashCode();
        }

        public CuentaInforme Clone()
        {
            return (CuentaInforme)this.GetClone();
        }

        public string GetKey()
        {
            // Joins the key parts with '|'. For example, report 7, node 3 and account "4300" give
            // "7|3|4300". The separator keeps node 1 with account "23" distinct from node 12 with
            // account "3".
            return this.idInforme.ToString() + "|" + this.idNodo.ToString() + "|" + this.cuentaContable;
        }

        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException if objBO is not a CuentaInforme. Values go through the
            // properties, so only fields that differ mark the object Modified, and only changed
            // key parts set IsKeyChanged. DescripcionCuenta and SubTotal are not copied.
            CuentaInforme objInv = (CuentaInforme)objBO;
            this.IdInforme = objInv.IdInforme;
            this.IdNodo = objInv.IdNodo;
            this.CuentaContable = objInv.CuentaContable;
            this.CtaResultado = objInv.CtaResultado;
        }


        //Harcodeo por reporte necesito mostrar también la descripcion de la cta.
        // Por reporte rep_cuentasAnuales
        public String DescripcionCuenta
        {
            get
            {
                return this.descripcionCuenta;
            }
            set
            {
                // Neither this setter nor the SubTotal setter records a persistence state change.
                if (this.descripcionCuenta != value)
                {
                    this.descripcionCuenta = value;
                }
            }
        }

        //Valor del subtotal para mostrar en modo textoxtextbox
        public Decimal SubTotal
        {
            get
            {
                return this.dSubTotal;
            }
            set
            {
                this.dSubTotal = value;
            }
        }
        #endregion
    }
}
