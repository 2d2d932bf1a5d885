/*
 * Creates the promotora clients form: each call builds a new FormClientesPromotora, made an MDI
 * child of the main menu form except in the bModal overload. The latest instance is kept in a
 * static field, which liberarReferencia clears when passed the exact name.
 */
using System;
using ORATHOR.ModuloPromotora.ModuloReservas.Clientes;
using System.Windows.Forms;

namespace ORATHOR.Comunicacion.ModuloPromotora
{
    public class Clientes
    {
        private static FormClientesPromotora objFormClientesPromotora;

        public static FormClientesPromotora getFormClientesPromotora()
        {
            objFormClientesPromotora = new FormClientesPromotora();
            objFormClientesPromotora.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            return objFormClientesPromotora;
        }

        /// <summary>
        /// Sets no MdiParent, so this instance is not an MDI child.
        /// </summary>
        public static FormClientesPromotora getFormClientesPromotora(bool bModal)
        {
            objFormClientesPromotora = new FormClientesPromotora(bModal);
            return objFormClientesPromotora;
        }

        //liberamos la referencia del objeto creado del formulario
        //ESTO SIEMPRE DEBE IR EN EL OnFormClosed
        public static void liberarReferencia(string sNombreForm)
        {
            if (sNombreForm.Equals("FormClientesPromotora"))
            {
                objFormClientesPromotora = null;
            }
        }
    }
}
