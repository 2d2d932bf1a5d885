/*
 * Adds to ParteTrabajador a display string for the date, and equality and hashing based only on
 * date and line number, the two fields that raise IsKeyChanged in the base class.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.PresupuestosObra
{
    [DataContract(IsReference = true, Name = "Timesheet", Namespace = "Core")]
    public class ParteTrabajadorBCtl : ParteTrabajador
    {
        public ParteTrabajadorBCtl()
            : base()
        {

        }

        [DataMember(Name = "readonly_TimesheetDate", Order = 10)]
        public string FechaToString
        {
            get
            {
                if (this.fecha.Equals(DateUtil.MinValue))
                    return string.Empty;
                else
                    return fecha.ToShortDateString();
            }
            set { }
        }

        public override bool Equals(object obj)
        {
            return ((obj is ParteTrabajadorBCtl) && (this.fecha.Equals(((ParteTrabajadorBCtl)obj).fecha) &&  
                 this.codLinea.Equals(((ParteTrabajadorBCtl)obj).codLinea)));


        }

        public override int GetHashCode()
        {
            // Instances that are Equal share fecha and codLinea and so give the same sum, provided
            // the current culture used by ToString does not change between hashing and lookup.
            return fecha.ToString().GetHashCode() + this.codLinea.ToString().GetHashCode();
        }

        public override void Copy(BusinessObject objBO)
        {
            ParteTrabajadorBCtl parteACopiar = (ParteTrabajadorBCtl)objBO;
            base.Copy(objBO);
        }

    }
}
