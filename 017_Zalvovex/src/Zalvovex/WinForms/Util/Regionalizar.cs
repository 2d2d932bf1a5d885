using System;
using System.Collections;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinChart;

using VelvoRia.Core;
using GarlaVan;
using DataDynamics.ActiveReports;

namespace Zalvovex.WinForms.Util
{
	public static partial class Regionalizar
	{
		private static ICore coreFactory = null;
        private static Hashtable diccionario = new Hashtable();
		private static bool bDiccionarioCargado = false;
        private static string idioma = "ESP";
		private static string screenId = String.Empty;
    
		/// <summary>
		/// Replaces the whole dictionary for the given language and disposes the core after this
		/// single load.
		/// </summary>
		public static void cargarDiccionario(string idioma)
		{
			Regionalizar.idioma = idioma;
			diccionario.Clear();
			coreFactory = CoreFactory.createCore();

			diccionario = coreFactory.getRegionalizacionPorLenguaje(idioma);
			((IDisposable)coreFactory).Dispose();
			coreFactory = null;
			bDiccionarioCargado = diccionario != null;

		}
	    private static void regionalizarControl(Control objControl)
        {
			string objTexto = objControl.Text;			
			objControl.Text = traducirTexto(objTexto);
        }
		private static void regionalizarControl(UltraTab objControl)
		{
			string objTexto = objControl.Text;			
			objControl.Text = traducirTexto(objTexto);
		}
		/// <summary>
		/// Returns false for a null report and stops at the first control whose translation comes
		/// back null. A report with no sections returns true.
		/// </summary>
		public static bool regionalizarControl(ActiveReport3 report)
		{
		
			bool bRetorno = false;
			if (report != null)
			{
				SectionCollection objSections = report.Sections;
				bRetorno = true;
				if (objSections != null)
				{
					for (int i = 0; bRetorno&&i < objSections.Count; i++)
					{
						Section objSection = objSections[i];
						if (objSection != null)
						{
							for (int j = 0; bRetorno&&j < objSection.Controls.Count; j++)							
								bRetorno = setTextRegionAR(objSection.Controls[j]);														
						}
					}
				}				
			}
			return bRetorno;
		}
        /// <summary>
        /// Only labels are translated; any other control type counts as success, so false means the
        /// label's translation was null.
        /// </summary>
        private static bool setTextRegionAR(ARControl control)
        {
            bool bReturn = false;

            if (control is DataDynamics.ActiveReports.Label)
            {
                DataDynamics.ActiveReports.Label control1 = (DataDynamics.ActiveReports.Label)control;
                string text = traducirTexto((control1).Text);
                if (text != null)
                {
                    control1.Text = text;
                    bReturn = true;
                }
            }
            else
                bReturn = true;

            return bReturn;
        }
		public static string traducirTexto(this string clave)
		{
			return Regionalizar.traducirTexto(clave, screenId);
		}
        /// <summary>
        /// Lookup order is the screen's USR entry, the shared ("todas") USR entry, the screen's
        /// ZALVOVEX entry, then the shared ZALVOVEX entry; keys look like "X;USR;Aceptar" for screen
        /// "X". If none matches, the key itself is returned, so the result is null only when clave
        /// is null.
        /// </summary>
        public static string traducirTexto(string clave, string screenId)
        {
            string texto = (string)diccionario[screenId + ";" + "USR" + ";" + clave];
            if (texto == null) {
                texto = (string)diccionario["todas" + ";" + "USR" + ";" + clave];
            }
            if (texto == null)
            {
                texto = (string)diccionario[screenId + ";" + "ZALVOVEX" + ";" + clave];
            }
            if (texto == null)
            {
                texto = (string)diccionario["todas" + ";" + "ZALVOVEX" + ";" + clave];
            }
            if (texto == null)
            {
                texto = clave;
            }
            return texto;
        }
		/// <summary>
		/// Descripions: Recorre todo el arbol de controles del control que llega como parametro, 
		/// esto depende del tipo de control aplica diferentes metodos de regionalizacion
		/// </summary>
        public static void recorrerControles(Control objParControl)
        {
            // With "todas" as the screen id, only shared entries can match.
            Regionalizar.recorrerControles(objParControl, "todas", idioma);
        }
        /// <summary>
        /// The dictionary is fetched only until one non-null result is loaded. Later calls with
        /// another idioma reuse it, and idioma is set back to "ESP" after each walk.
        /// </summary>
        public static void recorrerControles(Control objParControl, string screenid, string idioma)
        {
			try
			{
				if(coreFactory==null)
					coreFactory = CoreFactory.createCore();
				Regionalizar.idioma = idioma;
				if(!bDiccionarioCargado)
					diccionario = coreFactory.getRegionalizacionPorLenguaje(Regionalizar.idioma);
				if(diccionario!=null)
					bDiccionarioCargado=true;
				else
					diccionario = new Hashtable();
				
				Regionalizar.screenId = screenid;
				Regionalizar.recorrerControlesInternal(objParControl);
				Regionalizar.idioma = "ESP";

				if(coreFactory!=null)
				{
					((IDisposable)coreFactory).Dispose();
					// Nulled so the next call creates a fresh core.
					coreFactory=null;
				}

			}catch(Exception ex)
			{
				// After a failure the flag is set, so later calls skip the reload and keep
				// whatever dictionary is held.
				bDiccionarioCargado=true;
				throw new OrathorException(ex.Message,ex.InnerException);
			}
              
        }
		/// <summary>
		/// Translates the control's text and, by type, its tabs, tree nodes, status bar panels and
		/// grid column captions, then walks its child controls. Called by recorrerControles and for
		/// the control inside a status bar panel; it was in no file.
		/// </summary>
		private static void recorrerControlesInternal(Control objControl)
		{
			regionalizarControl(objControl);
			if (objControl is UltraTabControl)
			{
				foreach (UltraTab objTab in ((UltraTabControl)objControl).Tabs)
					regionalizarControl(objTab);
			}
			else if (objControl is UltraTree)
			{
				foreach (UltraTreeNode objNode in ((UltraTree)objControl).Nodes)
				{
					objNode.Text = traducirTexto(objNode.Text);
					recorrerControlesInternal(objNode);
				}
			}
			else if (objControl is UltraStatusBar)
			{
				recorrerPaneles(((UltraStatusBar)objControl).Panels);
			}
			else if (objControl is UltraGrid)
			{
				foreach (UltraGridBand objBand in ((UltraGrid)objControl).DisplayLayout.Bands)
					foreach (UltraGridColumn objColumn in objBand.Columns)
						objColumn.Header.Caption = traducirTexto(objColumn.Header.Caption);
			}
			foreach (Control objHijo in objControl.Controls)
				recorrerControlesInternal(objHijo);
		}
        /// <summary>
		/// Recorre el arbol de TreeView de forma recursiva.
		/// </summary>
		private static void recorrerControlesInternal(UltraTreeNode objNode)
		{
			// Depth-first: each node is translated before its children.
			foreach(UltraTreeNode treeNode in objNode.Nodes)
			{
				treeNode.Text = traducirTexto(treeNode.Text);				
				recorrerControlesInternal(treeNode);
			}
			return;
		}
		/// <summary>
		/// Recorre el arbol de StatusBar de forma recursiva, depende del tipo de paneles que contenga
		/// </summary>
		private static void recorrerPaneles(UltraStatusPanelsCollection objUltraStatusPanelsCollection)
		{
			foreach(UltraStatusPanel pan in objUltraStatusPanelsCollection)
			{
                    // Only control-container panels are walked; panels of other styles keep their
                    // text.
                    if (pan.Style.Equals(PanelStyle.ControlContainer))
                    {
                        //Recorre el control que contiene el panel.....
                        if(pan.Control!=null)
                            Regionalizar.recorrerControlesInternal(pan.Control);
                    }
			}
			return;
		}
	}
}
