/*
 * Serves the application's images, icons and two screen colors through parameterless static
 * getters, so callers never handle resource names. The getters take one of two routes: some read a
 * static member of RecursosImagenes directly, while the rest pass a fixed name to getImageResource
 * or getIconResource, which look the object up through one shared ResourceManager. That manager is
 * created on the first by-name lookup and reused afterwards, so no setup call is needed and the
 * getters can be called in any order. Icon-based getters that return Image convert with ToBitmap,
 * two getters build a 1x1 bitmap, and the color getters build fixed Color values.
 */
using System.Resources;
using System.Reflection;
using System.Drawing;
using System.Runtime.InteropServices;

namespace IxraRex
{
	public class Imagenes
	{
		/// <summary>
		/// Shared by getImageResource and getIconResource. It is null until the first by-name
		/// lookup, and this class never resets it, so the assembly's resources are opened only
		/// once.
		/// </summary>
		private static ResourceManager objResourceManager;

		#region Interfaz publica
	
		/// <summary>
		/// Returns the object stored under strNameResource, cast to Image.
		/// ResourceManager.GetObject returns null when no resource has that name, so an unknown
		/// name yields null here rather than an exception. An object of another type makes the cast
		/// throw InvalidCastException.
		/// </summary>
		private static Image getImageResource(string strNameResource)
		{
			// Lazy creation: whichever lookup method runs first builds the manager, and every
			// later call from either method reuses it.
			if (objResourceManager == null)
			{
				// The base name must match the embedded resources in the executing assembly, the
				// one containing this class. If it does not, GetObject throws
				// MissingManifestResourceException at lookup time, not here.
				objResourceManager = new ResourceManager("IxraRex.RecursosImagenes",Assembly.GetExecutingAssembly());
			}
			return (Image)objResourceManager.GetObject(strNameResource);
		}
	

		/// <summary>
		/// Works like getImageResource but casts to Icon. Callers that need an Image call ToBitmap
		/// on the result, which throws NullReferenceException when the name was not found.
		/// </summary>
		private static Icon getIconResource(string strNameResource)
		{
			if (objResourceManager == null)
			{
				objResourceManager = new ResourceManager("IxraRex.RecursosImagenes",Assembly.GetExecutingAssembly());
			}
			return (Icon)objResourceManager.GetObject(strNameResource);
		}		

		/// <summary>
		/// These Icon getters read static members of RecursosImagenes instead of going through the
		/// ResourceManager, so a wrong member name fails at compile time rather than at run time.
		/// </summary>
		public static Icon GetIconoModernSearch()
		{
			return IxraRex.RecursosImagenes.modernSearch;
		}		

		public static Icon GetIconoSearch()
		{
			return IxraRex.RecursosImagenes.searchIcon;
		}		

		public static Icon GetIconoMenuSuperior()
		{
			return IxraRex.RecursosImagenes.MenuUp;
		}		

		public static Icon GetIconoMenuIzquierdo()
		{
			return IxraRex.RecursosImagenes.MenuLeft;
		}		

		/// <summary>
		/// ToBitmap builds a new Bitmap from the icon on each call, so every caller gets its own
		/// Image to dispose without affecting later calls.
		/// </summary>
		public static Image GetIconoCarpeta()
		{
			return getIconResource("G2_Folder_Blue").ToBitmap();
		}		

		public static Image GetDefaultFormIcon()
		{
			return IxraRex.RecursosImagenes.defaultFormIcon;
		}		

		public static Image GetEditIcon()
		{
			return IxraRex.RecursosImagenes.page_edit;
		}		

		public static Image GetCopyIcon()
		{
			return IxraRex.RecursosImagenes.copyImage;
		}		

		public static Icon GetIconoEjecutable()
		{
			return getIconResource("IconoEjecutable");
		}

		/// <summary>
		/// The only getter that takes the resource name from the caller. Any stored Icon key works,
		/// an unknown key returns null, and a non-Icon object under that key makes the cast throw.
		/// </summary>
		public static Icon  getIcono(string icono)
		{
			return getIconResource(icono);
		}

		public static Image GetIconoReport()
		{		
			return getIconResource("Report").ToBitmap();
		}

		public static Image GetIconoChart()
		{			
			return getIconResource("Chart_5").ToBitmap();			
		}

		public static Image GetBotonOfertas()
		{
			return getIconResource("Ofertas").ToBitmap();
		}
	
		public static Image GetBotonClientes()
		{
			return getIconResource("Clientes").ToBitmap();
		}

		public static Image GetImagenPDF()
		{
			return getIconResource("IconoPdf").ToBitmap();
		}

		public static Image GetImagenWord()
		{
			return getIconResource("IconoWord").ToBitmap();
		}

		public static Image GetImagenClip()
		{
			return getIconResource("clip").ToBitmap();
		}

		public static Image GetImagenMenuDelete()
		{
			return getIconResource("menudelete").ToBitmap();
		}
        
		/// <summary>
		/// From here on, most getters use getImageResource, so each named object must be an Image
		/// such as a Bitmap. Storing an icon under one of these names would make the cast throw.
		/// </summary>
		public static Image GetBotonConfirmar()
		{					
			return getImageResource("Confirmar");
		}

		public static Image GetBotonEliminar()
		{			
			return getImageResource("Eliminar");			
		}

		public static Image GetBotonUsuario()
		{					
			return getImageResource("Usuario");			
		}

		public static Image GetBotonExcel()
		{					
			return getImageResource("Excel");			
		}
		
		public static Image GetBotonInsertarRegistro()
		{			
			return getImageResource("InsertarRegistro");			
		}

		public static Image GetBotonInsertarLinea()
		{			
			return getImageResource("InsertarLinea");			
		}

		public static Image GetBotonRefrescar()
		{			
			return getImageResource("Refrescar");			
		}

		public static Image GetBotonBuscarGenerico()
		{			
			return getImageResource("BuscarGenerico");			
		}

		public static Image GetBotonBuscarConcreto()
		{			
			return getImageResource("BuscarConcreto");			
		}

		public static Image GetBotonImprimir()
		{			
			return getImageResource("Imprimir");			
		}

		public static Image GetBotonInformes()
		{			
			return getImageResource("Informes");			
		}

		public static Image GetBotonSalir()
		{			
			return getImageResource("salir");			
		}

		public static Image GetBotonAyuda()
		{			
			return getImageResource("ayuda");			
		}

		public static Image GetImagenMailImprimir()
		{			
			return getImageResource("Mail_e_impresora");			
		}

		public static Image GetBotonPendientes()
		{			
			return getImageResource("Pendientes");			
		}

		public static Image GetBotonTipoestudio()
		{			
			return getImageResource("Tipoestudio");			
		}

		public static Image GetBotonTiposOfertas()
		{			
			return getImageResource("TiposOfertas");			
		}

		public static Image GetBotonOfertasUsuarioActivo()
		{			
			return getImageResource("OfertasUsuarioActivo");			
		}

		public static Image GetBotonConstrucciones()
		{			
			return getImageResource("Construcciones");			
		}

		/// <summary>
		/// The FondoModulo getters and the Modulo icon getters below pair up by module.
		/// GetIconoModuloObras does not follow the pattern: it looks up the key Obras rather than
		/// ModuloObras.
		/// </summary>
		public static Image GetFondoModuloCartera()
		{			
			return getImageResource("FondoModuloCartera");			
		}

		public static Image GetFondoModuloImputacionCostos()
		{			
			return getImageResource("FondoModuloImputacionCostos");			
		}

		public static Image GetFondoModuloInformes()
		{			
			return getImageResource("FondoModuloInformes");			
		}

		public static Image GetFondoModuloObras()
		{			
			return getImageResource("FondoModuloObras");			
		}

		public static Image GetFondoModuloGestion()
		{			
			return getImageResource("FondoModuloGestion");			
		}

		public static Image GetFondoModuloContabilidad()
		{			
			return getImageResource("FondoModuloContabilidad");			
		}

		public static Image GetFondoModuloFacturacion()
		{			
			return getImageResource("FondoModuloFacturacion");			
		}

		public static Image GetFondoModuloComunes()
		{			
			return getImageResource("FondoModuloComunes");			
		}
        
		public static Image GetFondoModuloGestionComercial()
		{			
			return getImageResource("FondoModuloGestionComercial");			
		}

		public static Image GetFondoModuloPresupuestos()
		{			
			return getImageResource("FondoModuloPresupuestos");			
		}

		public static Image GetFondoModuloPromotora()
		{			
			return getImageResource("FondoModuloPromotora");			
		}

		public static Image GetFondoModuloSeguridad()
		{			
			return getImageResource("FondoModuloSeguridad");			
		}

		public static Image GetFondoModuloTerceros()
		{			
			return getImageResource("FondoModuloTerceros");			
		}

		public static Image GetFondoPrincipal()
		{			
			return getImageResource("FondoPrincipal");			
		}

		public static Image GetImagenFondoPantalla1()
		{			
			return getImageResource("FondoPantalla1");			
		}

		public static Image GetImagenFondoPantalla2()
		{			
			return getImageResource("FondoPantalla2");			
		}

		public static Image GetIconoModuloCartera()
		{			
			return getImageResource("ModuloCartera");			
		}

		public static Image GetIconoModuloImputacionCostos()
		{			
			return getImageResource("ModuloImputacionCostos");			
		}

		public static Image GetIconoModuloObras()
		{			
			return getImageResource("Obras");			
		}

		public static Image GetIconoModuloGestion()
		{			
			return getImageResource("ModuloGestion");			
		}

		public static Image GetIconoModuloContabilidad()
		{			
			return getImageResource("ModuloContabilidad");			
		}

		public static Image GetIconoModuloFacturacion()
		{			
			return getImageResource("ModuloFacturacion");			
		}

		public static Image GetIconoModuloComunes()
		{			
			return getImageResource("ModuloComunes");			
		}   
     
		public static Image GetIconoModuloGestionComercial()
		{			
			return getImageResource("ModuloGestionComercial");			
		}

		public static Image GetIconoModuloPresupuestos()
		{			
			return getImageResource("ModuloPresupuestos");			
		}

		public static Image GetIconoModuloPromotora()
		{			
			return getImageResource("ModuloPromotora");			
		}

		public static Image GetIconoModuloSeguridad()
		{			
			return getImageResource("ModuloSeguridad");			
		}

		public static Image GetIconoModuloTerceros()
		{			
			return getImageResource("ModuloTerceros");			
		}
        
		public static Image GetIconoModuloCRM()
		{			
			return getImageResource("ModuloCRM");			
		}

		public static Image GetIconoModuloWorkFlow()
		{			
			return getImageResource("ModuloWorkFlow");			
		}

		/// <summary>
		/// The keys here do not follow the method names, so renaming a resource means changing the
		/// string in the getter; it cannot be inferred from the getter's name.
		/// </summary>
		public static Image GetImagenNodoNoExpandidoArbol()
		{			
			return getImageResource("_1");			
		}

		public static Image GetImagenNodoExpandidoArbol()
		{			
			return getImageResource("_");			
		}

		public static Image GetImagenHojaArbol()
		{			
			return getImageResource("indica_fle");			
		}

		public static Image GetImagenFondoArbol()
		{			
			return getImageResource("arbol_fondo");			
		}
	
		public static Image GetLogoIntroducirUsuario()
		{			
			return getImageResource("LogoIntroducirUsuario");			
		}
	
		public static Image GetLargeLogoIntroducirUsuario()
		{			
			return getImageResource("LargeLogoIntroducirUsuario");			
		}
	
		public static Image GetImagenLogoZALVOVEX()
		{			
			return getImageResource("zalvovex2");			
		}

		/// <summary>
		/// The four arrow getters map to flecha1 through flecha4 in the order right, left, up,
		/// down. That order is kept only in these strings.
		/// </summary>
		public static Image GetImagenFlechaDerecha()
		{			
			return getImageResource("flecha1");			
		}

		public static Image GetImagenFlechaIzquierda()
		{			
			return getImageResource("flecha2");			
		}
	
		public static Image GetImagenFlechaArriba()
		{			
			return getImageResource("flecha3");			
		}
	
		public static Image GetImagenFlechaAbajo()
		{		
			return getImageResource("flecha4");			
		}

		public static Image GetImagenDolar()
		{			
			return getImageResource("Dolar");		
		}
	
		public static Image GetImagenFicheros()
		{			
			return getImageResource("Ficheros");			
		}
	
		public static Image GetImagenReloj()
		{			
			return getImageResource("Reloj");			
		}
		
		public static Image GetImagenCarpeta()
		{			
			return getImageResource("Carpeta");			
		}
	
		public static Image GetImagenFichero()
		{			
			return getImageResource("Fichero");			
		}
	
		public static Image GetImagenNumero()
		{			
			return getImageResource("Numero");			
		}

		/// <summary>
		/// Builds a new 1x1 Bitmap on every call without touching the resources, so each caller
		/// receives its own Image.
		/// </summary>
		public static Image GetIconoPropiedadesReport()
		{			
			return new Bitmap(1,1);			
		}
	
		public static Image GetImagenSalidaDeAlmacen()
		{		
			return new Bitmap(1,1);			
		}

		public static Image GetImagenDerecha()
		{			
			return getImageResource("rightImage");			
		}

		public static Image GetImagenDerechaTop()
		{			
			return getImageResource("topRightImage");			
		}

		public static Image GetImagenIzquierda()
		{			
			return getImageResource("leftImage");			
		}

		public static Image GetImagenIzquierdaTop()
		{			
			return getImageResource("topLeftImage");			
		}


		public static Image GetImagenAgregar()
		{			
			return getImageResource("addImage");			
		}

		public static Image GetImagenBuscar()
		{			
			return getImageResource("searchImage");			
		}

		/// <summary>
		/// Back to reading static members of RecursosImagenes directly. These getters return
		/// whatever that member yields, with no cast or conversion here.
		/// </summary>
		public static Image GetComentario() 
		{
			return IxraRex.RecursosImagenes.comentario;
		}
		
		public static Image GetImagenFolder() 
		{
			return IxraRex.RecursosImagenes.Folder;
		}
		
		public static Image GetSplashScreen()
		{
			return IxraRex.RecursosImagenes.SplashScreen;
		}
		
		public static Image GetSumatoria() 
		{
			return IxraRex.RecursosImagenes.Sumatoria;
		}

		public static Image GetClipBoard()
		{
			return IxraRex.RecursosImagenes.ClipBoard;
		}

		public static Image GetFolderOpen()
		{
			return IxraRex.RecursosImagenes.FolderOpen;
		}

		public static Image GetFolderClosed()
		{
			return IxraRex.RecursosImagenes.FolderClosed;
		}

		public static Image GetFolderClosedDisabled()
		{
			return IxraRex.RecursosImagenes.FolderClosedDisabled;
		}

		public static Image GetPapelCuenta()
		{
			return IxraRex.RecursosImagenes.Papel;
		}

		public static Image GetPaste()
		{
			return IxraRex.RecursosImagenes.Paste;
		}

		public static Image GetEjecutar()
		{
			return IxraRex.RecursosImagenes.Ejecutar;
		}

		public static Image GetSiguiente()
		{
			return IxraRex.RecursosImagenes.Siguiente;
		}
		public static Image GetAnterior()
		{
			return IxraRex.RecursosImagenes.Anterior;
		}
		public static Image GetNuevoArchivo()
		{
			return IxraRex.RecursosImagenes.NuevoArchivo;
		}

		/// <summary>
		/// These differ from GetImagenFlechaArriba and GetImagenFlechaAbajo: they read the UpArrow
		/// and DownArrow members, while those look up flecha3 and flecha4 by name.
		/// </summary>
		public static Image GetFlechaArriba()
		{
			return IxraRex.RecursosImagenes.UpArrow;
		}

		public static Image GetFlechaAbajo()
		{
			return IxraRex.RecursosImagenes.DownArrow;
		}

		public static Image GetPrinter()
		{
			return IxraRex.RecursosImagenes.Printer1;
		}

        public static Image GetSearch()
		{
			return IxraRex.RecursosImagenes.Search;
		}

		/// <summary>
		/// The two calculator getters read different members, calculadora and Calculadora2. C#
		/// member names are case-sensitive, so each spelling must match its RecursosImagenes member
		/// exactly.
		/// </summary>
		public static Image GetCalculadora()
		{
			return IxraRex.RecursosImagenes.calculadora;
		}
        
		public static Image GetCalculadora2()
		{
			return IxraRex.RecursosImagenes.Calculadora2;
		}

		public static Image GetImpresora()
		{
			return IxraRex.RecursosImagenes.Impresora2;
		}
        
		public static Image GetImportar()
		{
			return IxraRex.RecursosImagenes.Importar;
		}

		public static Image GetExportar()
		{
			return IxraRex.RecursosImagenes.Exportar;
		}

		/// <summary>
		/// The getters below look up keys that differ in case and spelling from their method names.
		/// For example, GetImagenDescompuesto uses descomposicion while GetImagenSubDescompuesto
		/// uses Descompuesto. ResourceManager matches keys case-sensitively by default, so the
		/// strings must match exactly.
		/// </summary>
		public static Image GetImagenCapitulo()
		{
			return getImageResource("capitulos");
		}
	
		public static Image GetImagenDescompuesto()
		{
			return getImageResource("descomposicion");
		}
	
		public static Image GetImagenUnitarioMateriales()
		{
			return getImageResource("unitario_materiales");
		}
	
		public static Image GetImagenUnitarioManoObra()
		{
			return getImageResource("unitario_manoDeObra");
		}
	
		public static Image GetImagenUnitarioMaquinaria()
		{
			return getImageResource("unitario_maquinaria");
		}
	
		public static Image GetImagenUnitarioGastos()
		{
			return getImageResource("unitario_gastos");
		}
	
		public static Image GetImagenSubDescompuesto()
		{
			return getImageResource("Descompuesto");
		}
	
		public static Image GetImagenUnitarioMao()
		{
			return getImageResource("Mao");
		}
	
		public static Image GetImagenUnitarioMaq()
		{
			return getImageResource("Maq");
		}
	
		public static Image GetImagenSubcontrataTotal()
		{
			return getImageResource("SubcontrataTotal");
		}

		public static Image GetImagenSubcontrataParcial()
		{
			return getImageResource("SubcontrataParcial");
		}
	
		public static Image GetFondoLogoGrafico()
		{
			return getImageResource("FondoLogoGrafico");
		}
	
		public static Image GetFondoGrafico()
		{
			return getImageResource("FondoGrafico");
		}
	
		/// <summary>
		/// Color.FromArgb with three arguments makes an opaque color (alpha 255) from red 216,
		/// green 228 and blue 248. Color is a value type, so each call returns an independent
		/// value.
		/// </summary>
		public static Color GetColorFondoPantalla()
		{
			return Color.FromArgb(216,228,248);
		}
	
		/// <summary>
		/// Same form as GetColorFondoPantalla, here with red 205, green 254 and blue 237. Neither
		/// color is cached or read from settings, so editing these numbers changes the color for
		/// every caller.
		/// </summary>
		public static Color GetColorFondoPantallaEdicion()
		{
			return Color.FromArgb(205,254,237);
		}

		#endregion

	}
}
