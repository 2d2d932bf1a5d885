using ORATHOR.ModuloGestionComercial;
using System;
using ORATHOR.ModuloGestionComercial.GestionCantera;

namespace ORATHOR.Comunicacion.ModuloGestionComercial
{
    public class ProcesosDiarios
    {
	
	/// <summary>
	/// Cached sales-invoicing screen. It stays set until liberarReferencia receives
	/// "FormFacturacionDeVenta".
	/// </summary>
	private static FormFacturacionDeVenta objFormFacturacionDeVenta;
		
		/// <summary>
		/// Metodo para obtener el form de FormFacturacionDeVenta.
		/// </summary>
		/// <returns>Formulario de FormFacturacionDeVenta.</returns>
		public static FormFacturacionDeVenta getFormFacturacionDeVenta()
		{
			if (objFormFacturacionDeVenta == null)
			{
				objFormFacturacionDeVenta = new FormFacturacionDeVenta();
				objFormFacturacionDeVenta.MdiParent = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
			}
			return objFormFacturacionDeVenta;
		}
	
		/// <summary>
		/// Metodo para libera la referencia del FormFacturacionDeVenta.
		/// </summary>
		/// <param name="sNombreForm">Nombre del formulario.</param>
		public static void liberarReferencia(string sNombreForm)
		{
			// A null name throws here because Equals is called on it.
			if (sNombreForm.Equals("FormFacturacionDeVenta"))
			{
				objFormFacturacionDeVenta = null;
			}
		}
	}

    /// <summary>
    /// Each quarry screen is cached on first request and parented to the main window. The cache
    /// field is cleared by passing the form's class name to liberarReferencia.
    /// </summary>
    public class GestionCantera
    {
       private static FormEmisionAlbaranes objFormEmisionAlbaranes;


        /// <summary>
        /// Metodo para obtener el form de FormEmisionAlbaranes.
        /// </summary>
        /// <returns>Formulario de FormEmisionAlbaranes</returns>
        public static FormEmisionAlbaranes getFormEmisionAlbaranes()
        {

            if (objFormEmisionAlbaranes == null)
            {
                objFormEmisionAlbaranes = new FormEmisionAlbaranes();
                objFormEmisionAlbaranes.MdiParent = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormEmisionAlbaranes;
        }

        


        private static FormMatriculas objFormMatriculas;

 
        /// <summary>
        /// Metodo para obtener el form de FormMatriculas.
        /// </summary>
        /// <returns>Formulario de FormMatriculas</returns>
        public static FormMatriculas getFormMatriculas()
        {
			
            if (objFormMatriculas == null)
            {
                objFormMatriculas = new FormMatriculas();
                objFormMatriculas.MdiParent = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormMatriculas;
        }


   
        private static FormConductores objFormConductores;

        /// <summary>
        /// Metodo para obtener el form de FormConductores.
        /// </summary>
        /// <returns>Formulario de FormConductores</returns>
        public static FormConductores getFormConductores()
        {
			
            if (objFormConductores == null)
            {
                objFormConductores = new FormConductores();
                objFormConductores.MdiParent = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormConductores;
        }


        /// <summary>
        /// Metodo para libera la referencia del FormEmisionAlbaranes.
        /// </summary>
        /// <param name="sNombreForm">Nombre del formulario.</param>
        public static void liberarReferencia(string sNombreForm)
        {
            // These are independent checks rather than else-if, so each name is compared against
            // all three. At most one field is cleared, because the literals differ. A null name
            // throws on the first Equals call.
            if(sNombreForm.Equals("FormEmisionAlbaranes"))
            {
                objFormEmisionAlbaranes = null;
            }

            if (sNombreForm.Equals("FormMatriculas"))
            {
                objFormMatriculas = null;
            }

            if (sNombreForm.Equals("FormConductores"))
            {
                objFormConductores = null;
            }
        }
    }


}
