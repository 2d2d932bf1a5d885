/*
 * A serializable message naming a target Object and Method, with Other carrying any payload;
 * CrmCuentas is declared a known type so it can travel there. Object and Method start empty, and
 * Other starts null.
 */
using System.Runtime.Serialization;
using VelvoRia.Core;

#pragma warning disable 1591

namespace VelvoRia.Utils
{
    [KnownType(typeof(VelvoRia.Core.CRM.CrmCuentas))]
    [DataContract(Namespace="Core", IsReference = true, Name="BusinessCall")]
    public class BusinessCall
    {
        [DataMember(Order=10)]public string Object { get; set; }
        [DataMember(Order=20)]public string Method { get; set; }
        [DataMember(Order=30)]public object Other { get; set; }
        
        public BusinessCall()
        {
            Object = "";
            Method = "";
        }
    }
}
