/*
 * Carries the outcome of a read: the matching objects, a count, a success flag, errors and an
 * extra payload. A new instance is unsuccessful, with an empty container and no errors; Count is
 * not derived from Objects.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using VelvoRia.Core;

#pragma warning disable 1591

namespace VelvoRia.Utils
{
    [DataContract(Namespace = "Core", IsReference = true, Name = "BusinessReadResult")]
    public class BusinessReadResult<T> where T : BusinessObject
    {
        [DataMember(Order = 10)]public int Count { get; set; }
        [DataMember(Order = 20)]public BusinessContainer<T> Objects { get; set; }
        [DataMember(Order = 30)]public bool IsSuccess { get; set; }
        [DataMember(Order = 40)]public List<BusinessError> BusinessErrors { get; set; }
        [DataMember(Order = 40)]public object Other { get; set; }
        
        public BusinessReadResult()
        {
            Count = 0;
            Objects = new BusinessContainer<T>();
            IsSuccess = false;
            BusinessErrors = new List<BusinessError>();
        }

        /// <summary>
        /// Appends each UIMessage followed by a newline: two errors "A" and "B" give "A\nB\n", and
        /// no errors give an empty string.
        /// </summary>
        public string getMessageErrors()
        {
            string resultado = string.Empty; 
            foreach (BusinessError error in BusinessErrors)
            {
                resultado += error.UIMessage + "\n";
            }
            return resultado;
        }
    }
}
