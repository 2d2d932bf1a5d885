/*
 * Describes one node of a tree with a level number, texts and flags; each node holds its children
 * in Hijos as further nodes of the same type. It is a data contract with IsReference = true, so a
 * node reached twice in a graph is written once and referenced after that. The constructor gives
 * empty strings, false flags, zero counts and an empty child container. Copy takes over the scalar
 * values but starts the copy with no children, and hash codes come from Tag alone.
 */
using System.Runtime.Serialization;
using VelvoRia.Core;

namespace VelvoRia.Utils.WCF
{
    [DataContractAttribute(IsReference=true)]
    public class NodoInfoBCtl : BusinessObject
    {
        #region Members................................................................................

        private int nivel;
        private string descripcion;
        private string tag;
        private string extra;
        private bool isDisponible;
        private bool isActivo;
        private bool isMultiple;
        private int count;
        private BusinessContainer<NodoInfoBCtl> hijos;

        #endregion Members//............................................................................

        #region Public Properties.......................................................................

        [DataMemberAttribute]
        public int Nivel
        {
            get { return this.nivel; }
            set { this.nivel = value; }
        }

        [DataMemberAttribute]
        public string Descripcion
        {
            get { return this.descripcion; }
            set { this.descripcion = value; }
        }

        [DataMemberAttribute]
        public string Extra
        {
            get { return this.extra; }
            set { this.extra = value; }
        }

        [DataMemberAttribute]
        public string Tag
        {
            get { return this.tag; }
            set { this.tag = value; }
        }

        [DataMemberAttribute]
        public bool IsDisponible
        {
            get { return this.isDisponible; }
            set { this.isDisponible = value; }
        }

        [DataMemberAttribute]
        public bool IsActivo
        {
            get { return this.isActivo; }
            set { this.isActivo = value; }
        }

        [DataMemberAttribute]
        public bool IsMultiple
        {
            get { return this.isMultiple; }
            set { this.isMultiple = value; }
        }

        [DataMemberAttribute]
        public int Count
        {
            get { return this.count; }
            set { this.count = value; }
        }

        [DataMemberAttribute]
        public BusinessContainer<NodoInfoBCtl> Hijos
        {
            get { return this.hijos; }
            set { this.hijos = value; }
        }

        #endregion Public Properties//..................................................................

        #region Constructors............................................................................
        
        /// <summary>
        /// Sets every field, so a new node starts with a non-null child container; deserialized
        /// nodes skip this constructor and take whatever the payload holds.
        /// </summary>
        public NodoInfoBCtl() : base()
        {
            nivel = 0;
            this.descripcion = string.Empty;
            this.tag = string.Empty;
            this.extra = string.Empty;
            this.isActivo = false;
            this.isDisponible = false;
            this.isMultiple = false;
            this.count = 0;
            this.hijos = new BusinessContainer<NodoInfoBCtl>();
        }
        #endregion Constructors//........................................................................

        #region Public Methods..........................................................................

        /// <summary>
        /// Throws InvalidCastException when objBO is another BusinessObject type, and a null objBO
        /// fails at the first property read. Only fields declared in this class are copied, and
        /// Hijos becomes a new empty container rather than the source's children, so the copy is a
        /// single detached node.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            NodoInfoBCtl objBCtlToCopy;
            objBCtlToCopy = (NodoInfoBCtl)objBO;
            this.nivel = objBCtlToCopy.Nivel;
            this.descripcion = objBCtlToCopy.Descripcion;
            this.tag = objBCtlToCopy.Tag;
            this.extra = objBCtlToCopy.Extra;
            this.isActivo = objBCtlToCopy.IsActivo;
            this.isDisponible = objBCtlToCopy.IsDisponible;
            this.isMultiple = objBCtlToCopy.IsMultiple;
            this.count = objBCtlToCopy.Count;
            this.hijos = new BusinessContainer<NodoInfoBCtl>();
        }

        /// <summary>
        /// Hashes Tag only: nodes with equal tags hash alike, and a null Tag throws. Changing Tag
        /// after a node is stored in a hash-based collection leaves it filed under the old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.tag.GetHashCode();
        }
        #endregion Public Methods//......................................................................
    }
}
