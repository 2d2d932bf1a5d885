/*
 * Carries the outcome of an operation: the primary key as field name/value pairs, a success flag,
 * errors and an extra payload, with CrmCuentas declared a known type for Other. A new instance
 * starts unsuccessful with empty lists.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using VelvoRia.Core;

#pragma warning disable 1591

namespace VelvoRia.Utils
{
    [DataContract(Namespace="Core", IsReference = true, Name="BusinessResult")]
    [KnownType(typeof(VelvoRia.Core.CRM.CrmCuentas))]
    public class BusinessResult
    {
        [DataMember(Order = 10)]public List<FieldValuePair> PrimaryKey { get; set; }
        [DataMember(Order = 20)]public bool IsSuccess { get; set; }
        [DataMember(Order = 30)]public List<BusinessError> BusinessErrors { get; set; }
        [DataMember(Order = 40)]public object Other { get; set; }
        
        public BusinessResult()
        {
            PrimaryKey = new List<FieldValuePair>();
            IsSuccess = false;
            BusinessErrors = new List<BusinessError>();
        }

        /// <summary>
        /// Same joining as in BusinessReadResult: each UIMessage plus a newline, so a null
        /// UIMessage adds a bare newline.
        /// </summary>
        public string getMessageErrors()
        {
            string resultado = string.Empty;
            foreach (BusinessError error in BusinessErrors)
                resultado += error.UIMessage + "\n";
               
            return resultado;
        }
    }
}
