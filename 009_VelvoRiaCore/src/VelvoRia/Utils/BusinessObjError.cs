using System.Collections.Generic;
using System.Runtime.Serialization;
using Zalvovex.EvilAttributes;

#pragma warning disable 1591

namespace VelvoRia.Utils
{
    /// <summary>
    /// Objeto que guarda los errores de un BusinessObject
    /// </summary>
    [DataContract]
    public class BusinessObjError
    {
        /// <summary>
        /// Codigo de hash del objeto que emitio los errores
        /// </summary>
        [DataMember]
        public int HashCode { get; set; }

        /// <summary>
        /// Objeto a crear o cambiar esta duplicado? 
        /// </summary>
        [DataMember]
        public bool IsDuplicated { get; set; }

        /// <summary>
        /// Errores encontrados durante la validacion interna de la regla
        /// </summary>
        [DataMember]
        public List<ZalvovexValidationError> InternalErrors { get; set; }

        /// <summary>
        /// Errores encontrados durante la validacion externa de la regla
        /// </summary>
        [DataMember]
        public List<ZalvovexValidationError> ExternalErrors { get; set; }

        /// <summary>
        /// Both lists start empty so callers can add or count without a null check. HashCode stays
        /// 0 and IsDuplicated stays false until set.
        /// </summary>
        public BusinessObjError()
        {
            InternalErrors = new List<ZalvovexValidationError>();
            ExternalErrors = new List<ZalvovexValidationError>();
        }
    }
}
