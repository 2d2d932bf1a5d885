/*
 * A resource identified by a string ID that can hold nested lists of further resources in Paletas
 * and Diccionarios. The only constructor takes the ID, uses it as the description as well, and
 * starts in debug mode with two empty lists. Copy and GetHashCode both build on the ID.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using VelvoRia.Core;

namespace VelvoRia.Utils.WCF
{
    [DataContractAttribute(IsReference=true)]
    public class RecursoBCtl : BusinessObject
    {
        #region Members................................................................................

        private string id;
        private string descripcion;
        private bool inDebugMode;
        private List<RecursoBCtl> paletas;
        private List<RecursoBCtl> diccionarios;
        #endregion Members//............................................................................

        #region Public Properties.......................................................................

        [DataMemberAttribute]
        public string ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        [DataMemberAttribute]
        public bool InDebugMode
        {
            get { return this.inDebugMode; }
            set { this.inDebugMode = value; }
        }

        [DataMemberAttribute]
        public string Descripcion
        {
            get { return this.descripcion; }
            set { this.descripcion = value; }
        }

        [DataMemberAttribute]
        public List<RecursoBCtl> Paletas
        {
            get { return this.paletas; }
            set { this.paletas = value; }
        }

        [DataMemberAttribute]
        public List<RecursoBCtl> Diccionarios
        {
            get { return this.diccionarios; }
            set { this.diccionarios = value; }
        }

        #endregion Public Properties//..................................................................

        #region Constructors............................................................................

        /// <summary>
        /// Example: new RecursoBCtl("x") gives ID "x", Descripcion "x" and InDebugMode true.
        /// DataContractSerializer does not call this constructor on deserialization, so that path
        /// does not get these defaults.
        /// </summary>
        public RecursoBCtl(string id) : base()
        {
            this.id = id;
            this.descripcion = id;
            this.inDebugMode = true;
            this.paletas = new List<RecursoBCtl>();
            this.diccionarios = new List<RecursoBCtl>();
        }
        #endregion Constructors//........................................................................

        #region Public Methods..........................................................................

        /// <summary>
        /// Copies the description and ID, and points Paletas at the source's own list, so adding to
        /// one object's palettes shows in the other. InDebugMode and Diccionarios keep this
        /// object's values. An argument that is not a RecursoBCtl throws InvalidCastException.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            RecursoBCtl objBCtlToCopy;
            objBCtlToCopy = (RecursoBCtl)objBO;
            this.descripcion = objBCtlToCopy.descripcion;
            this.id = objBCtlToCopy.id;
            this.paletas = objBCtlToCopy.paletas;
        }

        /// <summary>
        /// The hash comes from ID alone, so a null ID throws here.
        /// </summary>
        public override int GetHashCode()
        {
            return id.GetHashCode();
        }
        #endregion Public Methods//......................................................................
    }
}
