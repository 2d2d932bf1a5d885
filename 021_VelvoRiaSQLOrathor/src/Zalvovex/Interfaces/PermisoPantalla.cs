namespace Zalvovex.Interfaces
{
	/// <summary>
	/// Permission and standard-design flags for one screen and one user group.
	/// </summary>
	public class PermisoPantalla
	{
		/*
			Descripción:		Representa al campo "LngCodigoOpcionMenu" del objeto TablaPermisosPantallaDesarrollo.cls
			*/
		private long		lCodigoOpcionMenu;
		/*
			Descripción:		Representa al campo "VCCodigoPantalla" del objeto TablaPermisosPantallaDesarrollo.cls
			*/
		private string	sCodigoPantalla;
		/*
			Descripción:		Representa al campo "VCGrupoUsuarios" del objeto TablaPermisosPantallaDesarrollo.cls
			*/
		private string	sGrupoUsuarios;
		/*
			Descripción:		Representa al campo "BnPermisosTotales" del objeto TablaPermisosPantallaDesarrollo.cls
			*/
		private bool		bPermisosTotales;
		/*
			Descripción:		Representa al campo "BnDisenioEstandar" del objeto TablaPermisosPantallaDesarrollo.cls
			*/
		private bool		bDiseñoEstandar;
		/*
			Descripción:		Representa al campo "MediaLngHeight" del objeto TablaPermisosPantallaDesarrollo.cls
			*/
		private int		iHeight;
		/*
			Descripción:		Representa al campo "MediaLngWidth" del objeto TablaPermisosPantallaDesarrollo.cls
			*/
		private int		iWidth;
		
		public PermisoPantalla()
		{
		}
		/// <summary>
		/// The other fields keep their defaults: null codes, and zero for the menu option and the
		/// size.
		/// </summary>
		public PermisoPantalla(bool bPermTotales,bool bDisEstandar)
		{
			this.PermisosTotales=bPermTotales;
			this.DiseñoEstandar = bDisEstandar;
		}

        public PermisoPantalla(string sCodPant, string sGrupo, bool bPermTotales, bool bDisEstandar)
		{
			this.CodigoPantalla=sCodPant;
			this.GrupoUsuarios=sGrupo;
			this.PermisosTotales=bPermTotales;
			this.DiseñoEstandar=bDisEstandar;
		}

        public PermisoPantalla(long lCodigoOpcionMenu, string sCodPant, string sGrupo, bool bPermTotales, bool bDisEstandar)
        {
            this.CodigoOpcionMenu = lCodigoOpcionMenu;
            this.CodigoPantalla = sCodPant;
            this.GrupoUsuarios = sGrupo;
            this.PermisosTotales = bPermTotales;
            this.DiseñoEstandar = bDisEstandar;
        }

		public long CodigoOpcionMenu
		{
			get
			{
				return lCodigoOpcionMenu;
			}
			set
			{
				lCodigoOpcionMenu=value;
			}
		}

		public string CodigoPantalla
		{
			get
			{
				return sCodigoPantalla;
			}
			set
			{
				sCodigoPantalla=value;
			}

		}

		public string GrupoUsuarios
		{
			get
			{
				return sGrupoUsuarios;
			}
			set
			{
				sGrupoUsuarios=value;
			}
		}

		public bool PermisosTotales
		{
			get
			{
				return bPermisosTotales;
			}
			set
			{
				bPermisosTotales=value;
			}
		}

		public bool DiseñoEstandar
		{
			get
			{
				return bDiseñoEstandar;
			}
			set
			{
				bDiseñoEstandar=value;
			}
			
		}

		public int Height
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
		public int Width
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
		/// <summary>
		/// Turns the flag into "1" or "0" for use in database values.
		/// </summary>
		public string PermisosTotalesBD
		{
			get 
			{
				if (PermisosTotales) 
					return "1";
				else 
					return "0";

			}
		}
		public string DiseñoEstandarBD
		{
			get 
			{
				if (DiseñoEstandar) 
					return "1";
				else 
					return "0";
		
			}
		}
		/// <summary>
		/// Always returns true, whatever the flags hold.
		/// </summary>
		public bool PuedeEjecutar()
		{
			return true;
		}
	}
}
