/*
 * Serializable style resource holding a tag, a name, a random flag and nested palettes of the same
 * type. Copy takes another instance's values, and GetHashCode depends on Tag alone.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using VelvoRia.Core;

namespace VelvoRia.Utils.WCF
{
    [DataContract(IsReference = true)]
    public class RecursoEstiloBCtl : BusinessObject
    {
        private string tag;
        [DataMember]
        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }
        private string name;
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private bool isRandom;
        [DataMember]
        public bool IsRandom
        {
            get { return this.isRandom; }
            set { this.isRandom = value; }
        }

        private List<RecursoEstiloBCtl> paletas;
        [DataMember]
        public List<RecursoEstiloBCtl> Paletas
        {
            get { return this.paletas; }
            set { this.paletas = value; }
        }

        #region CONSTRUCTORES
        /// <summary>
        /// Starts every member non-null, so GetHashCode and Paletas can be used right after
        /// construction.
        /// </summary>
        public RecursoEstiloBCtl()
        {
            Tag = string.Empty;
            Name = string.Empty;
            IsRandom = false;
            Paletas = new List<RecursoEstiloBCtl>();
        }
        #endregion CONSTRUCTORES

        /// <summary>
        /// Copia los datos del objeto dado en este objeto.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for any other BusinessObject subtype. Paletas
            // is assigned by reference, so both objects then share one list.
            RecursoEstiloBCtl rec = (RecursoEstiloBCtl)objBO;
            this.Tag = rec.Tag;
            this.Name = rec.Name;
            this.IsRandom = rec.IsRandom;
            this.Paletas = rec.Paletas;
        }

        /// <summary>
        /// Resources with equal Tag hash alike whatever their Name or palettes. A null Tag makes
        /// this throw NullReferenceException.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Tag.GetHashCode();
        }
    }
}
