/*
 * Carries a generated report as raw bytes, together with its file format and what to do with it on
 * return.
 */
using System.Runtime.Serialization;

namespace VelvoRia.Core.Comunes
{
    [DataContract]
    public class PlantillaWordReportDTO
    {
        [DataMember]
        public byte[] ReportArray { get; set; }

        [DataMember]
        public ConvertFileFormat DocumentFormat { get; set; }

        [DataMember]
        public ActionOnReturnReport ActionOnReturn { get; set; }
    }
}
