/*
 * Records a pairing of two node ids, IdNodo and IdNodoTotal, within one report, and all three ids
 * together form its key. Each key setter marks the object Modified and flags IsKeyChanged on a
 * real change. Equals, GetHashCode and GetKey use the same three ids. Copy replays another
 * instance through the setters so the same tracking applies. The node description is a display
 * value that stays outside persistence tracking.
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
    public class TotalInforme : BusinessObject
    {
        #region Private fields

        private Int64 idInforme;
        private Int64 idNodo;
        private Int64 idNodoTotal;
        private String descripcionNodo = String.Empty;
        #endregion

        #region Constructors

        public TotalInforme()
        {
            idInforme = 0;
            idNodo = 0;
            idNodoTotal = 0;
        }

        public TotalInforme(Int64 idInforme,
                            Int64 idNodo,
                            Int64 idNodoTotal)
        {
            this.idInforme = idInforme;
            this.idNodo = idNodo;
            this.idNodoTotal = idNodoTotal;
        }

        #endregion

        #region Public properties

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        public Int64 IdInforme
        {
            get { return idInforme; }
            set
            {
                // A real change to any of the three ids sets IsKeyChanged as well as the Modified
                // state. Assigning an unchanged value does neither.
                if (this.idInforme != value)
                {
                    this.idInforme = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdInforme");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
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

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        public Int64 IdNodoTotal
        {
            get { return idNodoTotal; }
            set
            {
                if (this.idNodoTotal != value)
                {
                    this.idNodoTotal = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdNodoTotal");
                }
            }
        }

        public override bool Equals(Object obj)
        {
            // All three ids must match. They are value types, so no null check is needed.
            return (obj is TotalInforme && idInforme.Equals(((TotalInforme)obj).IdInforme)
                                         && idNodo.Equals(((TotalInforme)obj).IdNodo)
                                         && idNodoTotal.Equals(((TotalInforme)obj).IdNodoTotal));
        }

        public override int GetHashCode()
        {
            // Adds the hashes of the string forms of the three ids, which keeps it consistent with
            // Equals.
            return idInforme.ToString().GetHashCode() + idNodo.ToString().GetHashCode() + idNodoTotal.ToString().GetHashCode();
        }

        public TotalInforme Clone()
        {
            return (TotalInforme)this.GetClone();
        }

        public string GetKey()
        {
            // For example, report 7, node 3 and total node 12 give "7|3|12".
            return this.idInforme.ToString() + "|" + this.idNodo.ToString() + "|" + this.idNodoTotal.ToString();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException for any other type, and DescripcionNodo is not copied.
            TotalInforme objInv = (TotalInforme)objBO;
            this.IdInforme = objInv.IdInforme;
            this.IdNodo = objInv.IdNodo;
            this.IdNodoTotal = objInv.IdNodoTotal;
        }

        //Harcodeo por reporte necesito mostrar también la descripcion del nodo.
        // Por reporte rep_cuentasAnuales
        public String DescripcionNodo
        {
            get
            {
                return this.descripcionNodo;
            }
            set
            {
                // Setting the description records no persistence state change.
                if (this.descripcionNodo != value)
                {
                    this.descripcionNodo = value;
                }
            }
        }


        #endregion
    }
}
