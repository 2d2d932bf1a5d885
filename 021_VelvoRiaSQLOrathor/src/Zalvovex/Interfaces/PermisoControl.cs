using System.Collections;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using WelriTor;
using Infragistics.Win.UltraWinTabControl;
using VelvoRia.SQLOrathor.Tablas;


namespace Zalvovex.Interfaces
{
	/// <summary>
	/// Holds the security and layout data of a single form control, together with its child control
	/// permissions.
	/// </summary>
	public class PermisoControl
	{
        /// <summary>
        /// Estado de = ejecución del control a nivel de parametrización (datos obtenidos de la BD)
        /// </summary>
        public class PermisosEstadoEjecucion
        {
            /// <summary>
            /// Indica si estará habilitado o no en tiempo de ejecución. 
            /// </summary>
            private bool bHabilitado;
            /// <summary>
            /// Indica si estará visible o no en tiempo de ejecución. 
            /// </summary>
            private bool bVisible;
            /// <summary>
            /// Indica si estará en modo solo lectura o no en tiempo de ejecución.
            /// </summary>
            private bool bReadOnly;
            public PermisosEstadoEjecucion()
            {
 
            }
            /// <summary>
            /// Propiedad para acceder al estado de habilitado de un control
            /// </summary>
            public bool Habilitado
            {
                set
                {
                    bHabilitado = value;
                }
                get
                {
                    return bHabilitado;
                }
            }
            /// <summary>
            /// Propiedad para acceder al estado de visible de un control
            /// </summary>
            public bool Visible
            {
                set
                {
                    bVisible = value;
                }
                get
                {
                    return bVisible;
                }
            }
            /// <summary>
            /// Propiedad para acceder al estado de solo lectura de un control
            /// </summary>
            public bool SoloLectura
            {
                set
                {
                    bReadOnly = value;
                }
                get
                {
                    return bReadOnly;
                }
            }

        }
		/*
		Descripción: Representa al campo "LngCodigoOpcionMenu" del objeto TablaPermisosControlDesarrollo.cls
		*/
		private long lCodigoOpcionMenu;
		/*
		Descripción: Representa al campo "VCCodigoPadre" del objeto TablaPermisosControlDesarrollo.cls
		*/
		private string sCodigoPadre;
		/*
		Descripción: Representa al campo "VCCodigoPadre" del objeto TablaPermisosControlDesarrollo.cls
		*/
		private string sNombreControl;
		/*
		Descripción: Representa al campo "BnVisible" del objeto TablaPermisosControlDesarrollo.cls
		*/
		private bool bVisible;
		/*
		Descripción: Representa al campo "BnHabilitado" del objeto TablaPermisosControlDesarrollo.cls
		*/
		private bool	bHabilitado;
		/*
		Descripción: Representa al campo "LngTop" del objeto TablaPermisosControlDesarrollo.cls
		*/
		private int		iTop;
		/*
		Descripción: Representa al campo "LngLeft" del objeto TablaPermisosControlDesarrollo.cls
		*/
		private int		iLeft;
		/*
		Descripción: Representa al campo "LngHeight" del objeto TablaPermisosControlDesarrollo.cls
		*/
		private int		iHeight;
		/*
		Descripción: Representa al campo "LngWidth" del objeto TablaPermisosControlDesarrollo.cls
		*/
		private int		iWidth;
		/*
		Descripción: Representa al campo "VCXMLGrid" del objeto TablaPermisosControlDesarrollo.cls
		*/
		private string	sXmlGrid;
		/*
		Descripción: Si ha cambiado del estado de la BD
		*/
		private bool	bCambiado;
		/*
		Descripción: Para almacenar el los controles Hijos(Control-de-Permisos) del control actual
		*/
		private Hashtable		objHashTableHijos;
        /// <summary>
        /// Indica si el control puede ser redimensionado por parte del usuario en la aplicación.
        /// </summary>
        private bool bCambiandoTamaño;
        /// <summary>
        /// Contiene una instancia del estado de ejecución del control, a nivel de parametrización. 
        /// </summary>
        private PermisosEstadoEjecucion objEstadoEjecucion;
        /// <summary>
        /// Control del que se toman los datos de diseño al guardar (el que se inicializó o cuyo
        /// estado de ejecución se estableció). Null en un permiso leído de la BD y aún no usado.
        /// </summary>
        private Control objControl;
        /// <summary>
        /// Propiedad para acceder al estado de redimensionar un control.
        /// </summary>
        public bool HabilitadoCambiarTamaño
        {
            set
            {
                bCambiandoTamaño = value;
            }
            get
            {
                return bCambiandoTamaño;
            }
        }

		public long CodigoOpcionMenu
		{
			get
			{
				return lCodigoOpcionMenu;
			}
			set
			{
				lCodigoOpcionMenu = value;
			}
		}

		public string CodigoPadre 
		{
			get
			{
				return sCodigoPadre;
			}
			set
			{
				sCodigoPadre=value;
			}
		}
		public string NombreControl
		{
			get
			{
				return sNombreControl;
			}	
			set
			{
				sNombreControl=value;
			}
		}
		public bool EsVisible 
		{
			get
			{
				return bVisible;
			}
			set
			{
				bVisible=value;
			}
		}
		public bool EstaHabilitado
		{
			get
			{
				return bHabilitado;
			}
			set
			{
				bHabilitado=value;
			}
		}
		public int  Top
		{
			get	
			{
				return iTop;
			}
			set
			{
				iTop=value;
			}
		}
		public int  Left
		{
			get	
			{
				return iLeft;
			}
			set
			{
				iLeft=value;
			}
		}
		public int  Height
		{
			get	
			{
				return iHeight;
			}
			set
			{
				iHeight=value;
			}
		}
		public int  Width
		{
			get	
			{
				return iWidth;
			}
			set
			{
				iWidth=value;
			}
		}
		public string XmlGrid
		{
			get
			{
				return sXmlGrid;
			}
			set
			{
				this.sXmlGrid=value;
			}
		}
		public bool PermisoCambiado
		{
			get
			{
				return bCambiado;
			}
			set
			{
				bCambiado=value;
			}
		}
		/// <summary>
		/// Has no setter, so callers fill the table the constructor creates instead of swapping it
		/// out.
		/// </summary>
		public Hashtable PermisosControlesHijos
		{
            get
            {
                return objHashTableHijos;
            }
		}
        /// <summary>
        ///  Constructor
        /// </summary>
        public PermisoControl()
        {
            objHashTableHijos = new Hashtable();
            HabilitadoCambiarTamaño = false;
            this.objEstadoEjecucion = new PermisosEstadoEjecucion();
        }
        /// <summary>
        /// Constructor con los datos iniciales de un control de la pantalla.
        /// </summary>
        /// <param name="objControl">el control</param>
        /// <param name="sCodigoPadre">nombre del control que lo contiene</param>
        public PermisoControl(Control objControl, string sCodigoPadre) : this()
        {
            InicializarPermisoControl(objControl, sCodigoPadre);
        }
        public PermisosEstadoEjecucion EstadoEjecucion
        {
            get
            {
                return objEstadoEjecucion;
            }
        }
        /// <summary>
        /// Guardar datos
        /// </summary>
        /// <param name="objBBDD"></param>
		public void GuardarDatosSeguridadYDiseño(BBDD objBBDD)
		{
			// The layout is the control's as it stands (moved or resized in edit mode); the
			// enabled and visible flags are the permission's own, since edit mode shows and
			// enables every control.
			if (objControl != null)
			{
				iTop = objControl.Top;
				iLeft = objControl.Left;
				iHeight = objControl.Height;
				iWidth = objControl.Width;
			}
			NetSeguridadPermisosControles.GuardarDatosSeguridadYDiseño(this, objBBDD);
			bCambiado = false;
		}
        /// <summary>
        /// Establece el estado de ejecución del control.
        /// </summary>
        /// <param name="objControl">el control</param>
        public void EstablecerEstadoEjecucion(object objControl)
        {
            Control objControlEstado = objControl as Control;
            if (objControlEstado == null) return;
            this.objControl = objControlEstado;
            objEstadoEjecucion.Habilitado = objControlEstado.Enabled;
            if (objControlEstado is UltraTabPageControl)
            {
                // A tab page is shown and enabled through its Tab.
                objEstadoEjecucion.Habilitado = ((UltraTabPageControl)objControlEstado).Tab.Enabled;
                objEstadoEjecucion.Visible = ((UltraTabPageControl)objControlEstado).Tab.Visible;
            }
            else if (objControlEstado is ISHMControlPersonalizable)
            {
                objEstadoEjecucion.Visible = ((ISHMControlPersonalizable)objControlEstado).ZalvovexVisible;
                objEstadoEjecucion.SoloLectura = ((ISHMControlPersonalizable)objControlEstado).SoloLectura;
            }
            else
            {
                objEstadoEjecucion.Visible = objControlEstado.Visible;
            }
        }
        /// <summary>
        /// Carga datos iniciales
        /// </summary>
        /// <param name="objControl"></param>
        /// <param name="sCodigoPadre"></param>
		private void InicializarPermisoControl(Control  objControl,string sCodigoPadre)
		{
			this.objControl = objControl;
			sNombreControl = objControl.Name;
			this.sCodigoPadre = sCodigoPadre;
			iTop = objControl.Top;
			iLeft = objControl.Left;
			iHeight = objControl.Height;
			iWidth = objControl.Width;
			EstablecerEstadoEjecucion(objControl);
			// The permission starts as the screen shows the control.
			bVisible = objEstadoEjecucion.Visible;
			bHabilitado = objEstadoEjecucion.Habilitado;
		}
	}
}
