/*
 * Defines role permissions in three classes. RolPermiso pairs a Rol code with a CodVentana, Rol
 * holds a code, a Denominacion and a BusinessContainer of RolPermiso entries, and RolBCtl extends
 * Rol with a Predeterminado value. Rol.tienePermisos checks whether the role's own Codigo appears
 * with a given CodVentana among its entries, using a linear scan in getByKey. Setters report real
 * changes to ChangePersistenceState, and key properties also set IsKeyChanged; all three classes
 * are data contracts with IsReference.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.Seguridad
{
    [DataContract(IsReference = true)]
    public class RolPermiso : BusinessObject
    {
        #region Constructores
        public RolPermiso()
		{
			
			rol = string.Empty;
			
			codVentana = string.Empty;

        }

        /// <summary>
        /// Direct field assignment means a new RolPermiso is not marked Modified or key-changed.
        /// </summary>
        public RolPermiso(String rol, String codVentana)
        {
    			this.rol = rol;
    			
    			this.codVentana = codVentana;
        }
        #endregion

		#region Members
		private String rol;
		private String codVentana;
		#endregion

		#region Miembros publicos
		/// <summary>
		/// Rol and CodVentana together form the key, so a change to either one sets IsKeyChanged.
		/// </summary>
		[ValidateRequired("Campo obligatorio."), 
		ValidateMaxLength(10, "El largo no puede superar 10 caracteres."),
		ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [DataMember]
        public string Rol
		{
			get { return rol; }
			set 
			{ 
				if (rol != value)
				{
					rol = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Rol");
				}
			}
		}
		
		[ValidateRequired("Campo obligatorio."), 
		ValidateMaxLength(60, "El largo no puede superar 60 caracteres."),
		ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [DataMember]
        public string CodVentana
		{
			get { return codVentana; }
			set 
			{ 
				if (codVentana != value)
				{
					codVentana = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodVentana");
				}
			}
		}

		/// <summary>
		/// Both parts must match: ("ADM", "W1") equals ("ADM", "W1") but not ("ADM", "W2"). String
		/// Equals is case-sensitive, so "adm" differs from "ADM".
		/// </summary>
		public override bool Equals(Object obj)
		{
			return (obj is RolPermiso && this.rol.Equals(((RolPermiso)obj).Rol) 
			           && this.codVentana.Equals(((RolPermiso)obj).CodVentana));
		}

		public override int GetHashCode()
		{	
			// Sums the two hashes so that equal pairs get equal hashes. Swapped pairs such as
			// ("A", "B") and ("B", "A") get the same sum and are told apart only by Equals.
			return this.rol.GetHashCode()+this.codVentana.GetHashCode();
		}

		public RolPermiso Clone()
		{
			return (RolPermiso) GetClone(); 
		}

		public override void Copy(BusinessObject objBO)
		{
            RolPermiso source = (RolPermiso)objBO;
			
			this.Rol = source.Rol;
			this.CodVentana = source.CodVentana;
		}
		#endregion

    }
    [DataContract(IsReference = true)]
    public class Rol : BusinessObject
    {
        /// <summary>
        /// Default value given to Predeterminado by both RolBCtl constructors.
        /// </summary>
        public const string CTE_PREDETERMINADO = "N";

        protected string codigo;
        protected string denominacion;
        protected BusinessContainer<RolPermiso> rolPermiso;

        /// <summary>
        /// Backing value for NombreCompuesto, which the getter overwrites on every read.
        /// </summary>
        string _NombreCompuesto = String.Empty;
        #region Constructores
        public Rol()
        {
            codigo = string.Empty;
            denominacion = string.Empty;
            rolPermiso = new BusinessContainer<RolPermiso>();
        }

        public Rol(String codigo, String denominacion, BusinessContainer<RolPermiso> rolPermiso)
        {
            this.codigo = codigo;
            this.denominacion = denominacion;
            // A null container is replaced with an empty one, so getByKey can call getSize without
            // a null check.
            this.rolPermiso = rolPermiso ?? new BusinessContainer<RolPermiso>();
        }
        #endregion

        #region Miembros publicos
        [DataMember]
        [ValidateRequired("Campo obligatorio."), 
		ValidateMaxLength(10, "El largo no puede superar 10 caracteres."),
		ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Codigo
        {
            get { return codigo; }
            set
            {
                if (codigo != value)
                {
                    codigo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }
        [DataMember]
        [ValidateNotBlankString("La Descripción no puede quedar en blanco.")]
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string Denominacion
        {
            get { return denominacion; }
            set
            {
                if (denominacion != value)
                {
                    denominacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Denominacion");
                }
            }
        }
        /// <summary>
        /// The setter stores the container as given and does not call ChangePersistenceState, so
        /// replacing the list is not recorded as a modification.
        /// </summary>
        [DataMember]
        public BusinessContainer<RolPermiso> RolPermisos
        {
            get { return rolPermiso; }
            set { rolPermiso = value; }
        }

        /// <summary>
        /// Looks for an entry whose Rol equals this role's Codigo and whose CodVentana equals
        /// scrId. For Codigo "ADM" with entries ("ADM", "W1") and ("ADM", "W2"), "W2" gives true
        /// and "W3" gives false, and an entry under another role code never counts.
        /// </summary>
        public bool tienePermisos(string scrId)
        {
            Boolean control;
            RolPermiso rp;

            control = false;

            rp = getByKey(codigo, scrId);
            if (rp != null)
            {
                control = true;
            }
            return control;
        }

        private RolPermiso getByKey(string rol, string codVentana)
        {
            RolPermiso rp = null;


            // Scans from index 0 and stops at the first match, so with duplicate entries the
            // earliest one is returned; an empty container yields null.
            for (int i = 0; (i < this.RolPermisos.getSize() && rp == null); i++)
            {
                if (rol.Equals(this.RolPermisos.getAt(i).Rol) && codVentana.Equals(this.RolPermisos.getAt(i).CodVentana))
                {
                    rp = this.RolPermisos.getAt(i);
                    break;
                }
            }

            return rp;
        }
        #endregion
        [DataMember]
        public string NombreCompuesto
        {
            get
            {
                // Rebuilt from the current values on each read, e.g. Denominacion "Administrador"
                // and Codigo "ADM" give "Administrador [ADM]". A value assigned through the setter
                // is replaced on the next read.
                _NombreCompuesto = this.Denominacion + " [" + this.Codigo + "]";
                return _NombreCompuesto;
            }
            set
            {
                _NombreCompuesto = value;
            }
        }

        /// <summary>
        /// Copies only Codigo and Denominacion through their setters and leaves this object's
        /// RolPermisos container as it is. The cast throws InvalidCastException unless objBO is a
        /// Rol.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            Rol source = (Rol)objBO;

            this.Codigo = source.Codigo;
            this.Denominacion = source.Denominacion;
        }

    }

    [DataContract(IsReference = true)]
    public class RolBCtl : Rol
    {
        #region Constructores

        public RolBCtl()
            : base()
        {
            // predeterminado is set directly, so a new RolBCtl starts with "N" without being
            // marked Modified.
            predeterminado = RolBCtl.CTE_PREDETERMINADO;
        }

        public RolBCtl(String codigo, String denominacion, BusinessContainer<RolPermiso> rolPermiso)
            : base(codigo, denominacion, rolPermiso)
        {
            predeterminado = RolBCtl.CTE_PREDETERMINADO;
        }
        #endregion
        #region Members
        private String predeterminado;

        #endregion

        #region Miembros publicos
        [DataMember]
        [ValidateNotBlankString("El estado no puede quedar en blanco.")]
        public string Predeterminado
        {
            get { return predeterminado; }
            set
            {
                if (predeterminado != value)
                {
                    predeterminado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Predeterminado");
                }
            }
        }

        /// <summary>
        /// Only RolBCtl instances can be equal, matched by codigo, so a plain Rol with the same
        /// code is not equal to a RolBCtl.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return (obj is RolBCtl && this.codigo.Equals(((RolBCtl)obj).Codigo));
        }

        public override int GetHashCode()
        {
            // The hash is taken from what getSHA1 returns for codigo, while Equals compares codigo
            // itself.
            return this.getSHA1(this.codigo).GetHashCode();
        }

        public RolBCtl Clone()
        {
            return (RolBCtl)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Delegates to Rol.Copy, so Predeterminado is not carried over from objBO.
            base.Copy(objBO);
        }
        #endregion
    }
}
