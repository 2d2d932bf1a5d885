/*
 * Links one UsuarioBCtl to exactly one target object, a RolBCtl, an EmpresaBCtl or an ObraBCtl,
 * and TipoNodo decides which target and which stored code are live. Each typed constructor runs
 * inicializar so every field starts as a fresh empty value, then stores the user and target and
 * copies the target's code into the node's own code field. GetHashCode and Equals key the node on
 * the user code plus that live code, which is why the code setters raise IsKeyChanged.
 * CodAsociado, Descripcion and CodigoYDescripcion send reads and writes to the live target by
 * switching on TipoNodo, and Copy deep-copies only that target.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.PresupuestosObra.Obras;

namespace VelvoRia.Core.Seguridad
{
    /// <summary>
    /// A node whose TipoNodo is NoAsignado links to nothing. Its hash is 0, and CodAsociado,
    /// Descripcion and CodigoYDescripcion all return empty strings.
    /// </summary>
    [DataContract(IsReference = true)]
    public class NodoAsociacionUsuarioBCtl : BusinessObject
    {
        #region "Constantes"
        public const String CTE_SEPARADOR = "&";
        #endregion
        #region "Variables de instancia"
        /// <summary>
        /// Holds the text "TRUE" or "FALSE" when the node is built from a role, and is empty
        /// otherwise. It is reachable only through Predeterminado.
        /// </summary>
        private String rolPredeterminado;
        private UsuarioBCtl usuario;
        private ObraBCtl obra;
        private RolBCtl rol;
        private EmpresaBCtl empresa;
        /// <summary>
        /// Selects which of rol, empresa or obra is the live target. Every switch in the class
        /// reads it, and a value other than Rol, Empresa or Obra falls through each of those
        /// switches.
        /// </summary>
        private TipoAsociacionUser eTipoAsociacion;

        /// <summary>
        /// Cache for the CodigoYDescripcion getter, which overwrites it on every read.
        /// </summary>
        private String codigoYDescripcion;

        /// <summary>
        /// Replaces every linked object with a new empty instance and every string with
        /// String.Empty, so no reference starts out null. The typed constructors call it first and
        /// then overwrite only the user, the one target and that target's code.
        /// </summary>
        public void inicializar()
        {
            usuario = new UsuarioBCtl();
            empresa = new EmpresaBCtl();
            obra = new ObraBCtl();
            rol = new RolBCtl();
            codigoUsuario = String.Empty;
            codigoEmpresa = String.Empty;
            codigoObra = String.Empty;
            codigoRol = String.Empty;
            rolPredeterminado = String.Empty;
            descripcionEmpresa = String.Empty;
            descripcionObra = String.Empty;
            descripcionRol = String.Empty;
            eTipoAsociacion = TipoAsociacionUser.NoAsignado;
            codigoYDescripcion = String.Empty;
        }
        #endregion
        #region "Variables de instancia parcheadas"
        /// <summary>
        /// These fields have initializers and are reset again by inicializar. The CodUsuario setter
        /// keeps codigoUsuario in step, but the CodUsuario getter reads usuario.Codigo instead.
        /// </summary>
        private String codigoUsuario = String.Empty;
        private String codigoEmpresa = String.Empty;
        private String codigoObra = String.Empty;
        private String codigoRol = String.Empty;
        private String descripcionEmpresa = String.Empty;
        private String descripcionObra = String.Empty;
        private String descripcionRol = String.Empty;
        #endregion
        #region "Constructores"
        public NodoAsociacionUsuarioBCtl() : base()
        {
            inicializar();
        }

        public NodoAsociacionUsuarioBCtl(UsuarioBCtl usuario, RolBCtl rol) : base()
        {
            inicializar();
            this.usuario = usuario;
            this.rol = rol;
            // rol is dereferenced here, so a null role throws NullReferenceException. Its code is
            // copied into codigoRol because GetHashCode and CodAsociado read the node's own field,
            // not the role object.
            this.codigoRol = rol.Codigo;
            // Only the exact text "S" maps to "TRUE". For example "N", a lowercase "s" or null all
            // give "FALSE".
            this.rolPredeterminado = (rol.Predeterminado=="S") ? "TRUE":"FALSE";
            this.eTipoAsociacion = TipoAsociacionUser.Rol;
        }

        public NodoAsociacionUsuarioBCtl(UsuarioBCtl usuario, EmpresaBCtl empresa)
            : base()
        {
            inicializar();
            this.usuario = usuario;
            this.empresa = empresa;
            // empresa must not be null. Only the code is copied: the description fields stay
            // empty, and Descripcion reads the company object directly.
            this.codigoEmpresa = empresa.CodEmpresa;
            this.eTipoAsociacion = TipoAsociacionUser.Empresa;
        }

        public NodoAsociacionUsuarioBCtl(UsuarioBCtl usuario, ObraBCtl obra)
            : base()
        {
            inicializar();
            this.usuario = usuario;
            this.obra = obra;
            // obra must not be null here either. Its Codigo becomes the node's key code, while the
            // user part of the key comes from whatever code the user object holds.
            this.codigoObra = obra.Codigo;
            this.eTipoAsociacion = TipoAsociacionUser.Obra;
        }
        #endregion
        #region "Metodos"
        #region "Metodos Setter y Getter"
        #region "Metodos Miembros"
        public override bool Equals(object obj)
        {
            // The is test rejects null and foreign types before the cast. After that, both the
            // node types and the GetHashCode values must match. For example, two Rol nodes for
            // user "u1" and role "ADM" compare equal even when they hold different RolBCtl
            // instances.
            return ( (obj is NodoAsociacionUsuarioBCtl) && (this.TipoNodo == (((NodoAsociacionUsuarioBCtl) obj).TipoNodo)) && (GetHashCode() == obj.GetHashCode()));
        }

        /// <summary>
        /// The sum is the user code hash plus the stored code hash for the node's type. For
        /// NoAsignado the result is 0. CodigoRol, CodigoEmpresa and CodigoObra are this node's own
        /// fields, which the object constructors fill from the linked object's code.
        /// </summary>
        public override Int32 GetHashCode()
        {
            int hCode;
            hCode = 0;
            // The user part is read through CodUsuario, which comes from usuario.Codigo and not
            // from codigoUsuario. With a null usuario that part is the hash of an empty string.
            switch (eTipoAsociacion)
            {
                case TipoAsociacionUser.Rol:
                    hCode = CodUsuario.GetHashCode() + CodigoRol.GetHashCode();
                    break;
                case TipoAsociacionUser.Empresa:
                    hCode = CodUsuario.GetHashCode() + CodigoEmpresa.GetHashCode();
                    break;
                case TipoAsociacionUser.Obra:
                    hCode = CodUsuario.GetHashCode() + CodigoObra.GetHashCode();
                    break;
            }
            return hCode;
        }

        /// <summary>Metodo que realiza un clon de este objeto.</summary>
        public new NodoAsociacionUsuarioBCtl Clone()
        {
            // new hides the base Clone so that callers receive the typed node without casting it
            // themselves.
            return (NodoAsociacionUsuarioBCtl)GetClone();
        }

        /// <summary>Metodo que realiza una copia de otro objeto.</summary>
        /// <param name="objBO">Objeto del que copiar.</param>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException when objBO is some other BusinessObject type.
            NodoAsociacionUsuarioBCtl tmpBaseAyudas = ((NodoAsociacionUsuarioBCtl)objBO);
            // The type is copied first because the switch below uses it to pick which target to
            // copy. All values here go straight to fields, so no ChangePersistenceState call is
            // made for them.
            eTipoAsociacion = tmpBaseAyudas.TipoNodo;
            // A new user object receives the source user's values, so afterwards the two nodes do
            // not share one UsuarioBCtl instance.
            usuario = new UsuarioBCtl();
            usuario.Copy(tmpBaseAyudas.UsuarioBCtl);
            codigoUsuario = tmpBaseAyudas.codigoUsuario;
            codigoEmpresa = tmpBaseAyudas.codigoEmpresa;
            codigoObra = tmpBaseAyudas.codigoObra;
            codigoRol = tmpBaseAyudas.codigoRol;
            descripcionEmpresa = tmpBaseAyudas.descripcionEmpresa;
            descripcionObra = tmpBaseAyudas.descripcionObra;
            descripcionRol = tmpBaseAyudas.descripcionRol;
            rolPredeterminado = tmpBaseAyudas.rolPredeterminado;
            // Only the live target is replaced by a fresh copy. The other two linked objects on
            // this instance keep whatever they held before.
            switch (eTipoAsociacion)
            {
                case TipoAsociacionUser.Rol:
                    rol = new RolBCtl();
                    rol.Copy(tmpBaseAyudas.RolBCtl);
                    break;
                case TipoAsociacionUser.Empresa:
                    empresa = new EmpresaBCtl();
                    empresa.Copy(tmpBaseAyudas.EmpresaBCtl);
                    break;
                case TipoAsociacionUser.Obra:
                    obra = new ObraBCtl();
                    obra.Copy(tmpBaseAyudas.ObraBCtl);
                    break;
            }
        }
        #endregion

        #region "Accesores"
        [DataMember]
        public TipoAsociacionUser TipoNodo
        {
            set
            {
                // Changing the type touches neither the linked objects nor the stored codes. It
                // only changes which of them CodAsociado, Descripcion and the hash use.
                if (this.eTipoAsociacion != value)
                {
                    this.eTipoAsociacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoNodo");
                }
            }
            get { return (this.eTipoAsociacion); }
        }

        [DataMember]
        public ObraBCtl ObraBCtl
        {
            set
            {
                // Replacing the object does not refresh codigoObra. The key code used by
                // GetHashCode stays the old one until CodigoObra or CodAsociado is set.
                if (this.obra != value)
                {
                    this.obra = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ObraBCtl");
                }
            }
            get { return (this.obra); }
        }

        [DataMember]
        public RolBCtl RolBCtl
        {
            set
            {
                // As with ObraBCtl, a new role object leaves codigoRol and rolPredeterminado as
                // they were.
                if (this.rol != value)
                {
                    this.rol = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "RolBCtl");
                }
            }
            get { return (this.rol); }
        }

        [DataMember]
        public UsuarioBCtl UsuarioBCtl
        {
            set
            {
                // A new user changes the CodUsuario result at once, because that getter reads this
                // object. However, codigoUsuario is not updated and IsKeyChanged is not raised.
                if (this.usuario != value)
                {
                    this.usuario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UsuarioBCtl");
                }
            }
            get { return (this.usuario); }
        }

        [DataMember]
        public EmpresaBCtl EmpresaBCtl
        {
            set
            {
                if (this.empresa != value)
                {
                    this.empresa = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaBCtl");
                }
            }
            get { return (this.empresa); }
        }

        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public String CodUsuario
        {
            set
            {
                // The comparison uses codigoUsuario, not the getter's usuario.Codigo. With a null
                // usuario the set does nothing; otherwise the code goes to both the field and the
                // user object, and IsKeyChanged is raised because the user code is part of the
                // hash.
                if ((this.codigoUsuario != value) && (usuario != null))
                {
                    this.codigoUsuario = value;
                    usuario.Codigo = this.codigoUsuario;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodUsuario");
                }
            }
            get
            {
                if ( usuario != null )
                    return usuario.Codigo;
                return String.Empty;
            }
        }

        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public String CodAsociado
        {
            set
            {
                // Writing through CodigoEmpresa, CodigoObra or CodigoRol already raises
                // IsKeyChanged and records a Modified change under that name. This setter then
                // pushes the code into the target object and records a second change under
                // CodAsociado. With NoAsignado the value is dropped.
                switch (TipoNodo)
                {
                    case TipoAsociacionUser.Empresa:
                        if ((this.CodigoEmpresa != value) && (empresa != null))
                        {
                            this.CodigoEmpresa = value;
                            empresa.CodEmpresa = this.CodigoEmpresa;
                            IsKeyChanged = true;
                            ChangePersistenceState(PersistenceStateEnum.Modified, "CodAsociado");
                        }
                        break;
                    case TipoAsociacionUser.Obra:
                        if ((this.CodigoObra != value) && (obra != null))
                        {
                            this.CodigoObra = value;
                            obra.Codigo = this.CodigoObra;
                            IsKeyChanged = true;
                            ChangePersistenceState(PersistenceStateEnum.Modified, "CodAsociado");
                        }
                        break;
                    case TipoAsociacionUser.Rol:
                        if ((this.CodigoRol != value) && (rol != null))
                        {
                            this.CodigoRol = value;
                            rol.Codigo = this.CodigoRol;
                            IsKeyChanged = true;
                            ChangePersistenceState(PersistenceStateEnum.Modified, "CodAsociado");
                        }
                        break;
                }
            }
            get
            {
                // Returns the node's stored code for the live type rather than the target object's
                // code, and an empty string for NoAsignado.
                String tmpCod = String.Empty;
                switch (TipoNodo)
                {
                    case TipoAsociacionUser.Empresa:
                        tmpCod = CodigoEmpresa;
                        break;
                    case TipoAsociacionUser.Obra:
                        tmpCod = CodigoObra;
                        break;
                    case TipoAsociacionUser.Rol:
                        tmpCod = CodigoRol;
                        break;
                }
                return tmpCod;
            }
        }

        [DataMember]
        public String CodigoObra
        {
            set
            {
                // Unlike CodAsociado, this setter does not write obra.Codigo, so the stored key
                // and the object's code can differ afterwards. CodigoEmpresa and CodigoRol behave
                // the same way.
                if ((this.codigoObra != value) )
                {
                    this.codigoObra = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoObra");
                }
            }
            get { return (this.codigoObra); }
        }


        [DataMember]
        public String CodigoEmpresa
        {
            set
            {
                if ((this.codigoEmpresa != value) )
                {
                    this.codigoEmpresa = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoEmpresa");
                }
            }
            get { return (this.codigoEmpresa); }
        }

        [DataMember()]
        public String CodigoRol
        {
            set
            {
                if ((this.codigoRol != value) )
                {
                    this.codigoRol = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoRol");
                }
            }
            get { return (this.codigoRol); }
        }

        /// <summary>
        /// Has no DataMember, so rolPredeterminado is left out of data-contract serialization.
        /// Nodes built for a company or a work leave it empty.
        /// </summary>
        public String Predeterminado
        {
            set
            {
                if (this.rolPredeterminado != value)
                {
                    this.rolPredeterminado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Predeterminado");
                }
            }
            get { return (this.rolPredeterminado); }
        }

        [DataMember]
        public String Descripcion
        {
            set
            {
                // The setter compares against the node's cached description, but the getter reads
                // the target object. A changed description also raises IsKeyChanged, even though
                // the hash does not use it.
                switch (TipoNodo)
                {
                    case TipoAsociacionUser.Empresa:
                        if ((this.descripcionEmpresa != value) && (empresa != null))
                        {
                            this.descripcionEmpresa = value;
                            empresa.Denominacion = this.descripcionEmpresa;
                            IsKeyChanged = true;
                            ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                        }
                        break;
                    case TipoAsociacionUser.Obra:
                        if ((this.descripcionObra != value) && (obra != null))
                        {
                            this.descripcionObra = value;
                            obra.Descripcion = this.descripcionObra;
                            IsKeyChanged = true;
                            ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                        }
                        break;
                    case TipoAsociacionUser.Rol:
                        if ((this.descripcionRol != value) && (rol != null))
                        {
                            this.descripcionRol = value;
                            rol.Denominacion = this.descripcionRol;
                            IsKeyChanged = true;
                            ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                        }
                        break;
                }
            }
            get
            {
                // A null target or a NoAsignado node yields an empty string rather than null.
                String tmpDesc = String.Empty;
                switch (TipoNodo)
                {
                    case TipoAsociacionUser.Empresa:
                        if (empresa != null)
                            tmpDesc = empresa.Denominacion;
                        else
                            tmpDesc = String.Empty;
                        break;
                    case TipoAsociacionUser.Obra:
                        if (obra != null)
                            tmpDesc = obra.Descripcion;
                        else
                            tmpDesc = String.Empty;
                        break;
                    case TipoAsociacionUser.Rol:
                        if (rol != null)
                            tmpDesc = rol.Denominacion;
                        else
                            tmpDesc = String.Empty;
                        break;
                }
                return tmpDesc;
            }
        }

        [DataMember]
        public String CodigoYDescripcion
        {
            set
            {
                // The value kept here is replaced by the getter on the next read. The Modified
                // change is recorded even when the value is unchanged.
                codigoYDescripcion = value;
                ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoYDescripcion");
            }
            get
            {
                // Builds the description followed by the code in brackets from the live target.
                // For example, Denominacion "Ventas" and CodEmpresa "E01" give "Ventas [E01]".
                string tmpDesc = String.Empty;
                switch (TipoNodo)
                {
                    case TipoAsociacionUser.Empresa:
                        if (empresa != null)
                            tmpDesc = empresa.Denominacion + " [" + empresa.CodEmpresa + "]";
                        else
                            tmpDesc = String.Empty;
                        break;
                    case TipoAsociacionUser.Obra:
                        if (obra != null)
                            tmpDesc = obra.Descripcion + " [" + obra.Codigo + "]";
                        else
                            tmpDesc = String.Empty;
                        break;
                    case TipoAsociacionUser.Rol:
                        if (rol != null)
                            tmpDesc = rol.Denominacion + " [" + rol.Codigo + "]";
                        else
                            tmpDesc = String.Empty;
                        break;
                }
                codigoYDescripcion = tmpDesc;
                return codigoYDescripcion;
            }
        }
        #endregion
        #endregion
        #endregion
    }

}
