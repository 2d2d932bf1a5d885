/*
 * A named string value; BusinessResult lists these to give a primary key.
 */
using System.Runtime.Serialization;

namespace VelvoRia.Utils
{
    [DataContract(Namespace = "Core", IsReference = true, Name = "FieldValuePair")]
    public class FieldValuePair
    {
        [DataMember(Order = 10)]public string Name{ get; set; }
        [DataMember(Order = 20)]public string Value{ get; set; }
    }
}
