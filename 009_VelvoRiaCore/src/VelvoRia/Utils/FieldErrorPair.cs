/*
 * Pairs a field name with its error text; InvalidObjectException fills Error with all of one
 * field's messages, each followed by "##".
 */
using System.Runtime.Serialization;

namespace VelvoRia.Utils
{
    [DataContract]
    public class FieldErrorPair
    {
        [DataMember(Order = 10)]public string Name{ get; set; }
        [DataMember(Order = 20)]public string Error{ get; set; }
    }
}
