/*
 * Gates each menu launch on a check that the session user is still connected, reading the session
 * name, machine name and main connection. When connected and the tree node is not null, the node
 * is passed to LanzadorEjecutables and its key picks which form to build and return; otherwise
 * null is returned. When the check fails, IniciarProcesoCierre starts a shared timer and warns the
 * user once, and the tick handler exits the application on the fifth tick. The flag, timer and
 * tick counter are static and shared by every caller.
 */
using Infragistics.Win.UltraWinTree;
using ORATHOR.Comunicacion;
using BrariTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.SQLOrathor.Tablas;
using System;
using System.Windows.Forms;
using Ficheros = OpcionesDelMenu.ModuloComunes.Ficheros;

namespace ORATHOR.MenuPrincipal
{
    /// <summary>
    /// Esta clase, es para añadir realizar algún control antes de pasar el llamado a la clase LanzadorEjecutables.
    /// 
    /// </summary>
    public static class PreLanzadorEjecutables
    {
        /// <summary>
        /// Set after the first closure start and never reset, so later disconnected launches
        /// neither show the warning again nor attach another tick handler.
        /// </summary>
        private static bool bProcesoCierreIniciado = false;
        private static Timer objTimerFinalizacion = new Timer();
        /// <summary>
        /// Counts ticks since the timer started; it is never reset.
        /// </summary>
        private static int iCantidadTicksTimerCierre = 0;

        /// <summary>
        /// Inicia el proceso de Cierre del BackOffice y el FrontOffice, para que cierren
        /// ordenadamente, mostrando un mensaje avisando.
        /// </summary>
        public static void IniciarProcesoCierre()
        {
            if (!bProcesoCierreIniciado)
            {
                // 60000 ms per tick with exit on the fifth tick gives about five minutes, matching
                // the warning text.
                objTimerFinalizacion.Interval = 60000;//1 minuto por tick, se cierra al quinto
                // Attached only inside the guard; attaching twice would make each tick count twice
                // and shorten the countdown.
                objTimerFinalizacion.Tick += new EventHandler(objTimerFinalizacion_Tick);
                if (!objTimerFinalizacion.Enabled)
                {
                    objTimerFinalizacion.Start();
                }
                // The countdown is already running when this warning is shown.
                ZalvovexMessageBox.Show("El usuario " + DatosUserGeneral.NombreSesion + " ha sido desconectado de la aplicación\nen forma incorrecta. Por favor, salga del sistema e ingrese nuevamente, de lo\ncontrario la aplicación finalizará en 5 minutos", "Usuario desconectado", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                bProcesoCierreIniciado = true;
            }
        }

        static void objTimerFinalizacion_Tick(object sender, EventArgs e)
        {
            iCantidadTicksTimerCierre++;
            // Ticks arrive at about 1, 2, 3, 4 and 5 minutes; the fifth makes the count equal 5,
            // so the timer stops and the application exits.
            if (iCantidadTicksTimerCierre == 5)
            {
                objTimerFinalizacion.Stop();
                Application.Exit();
            }
        }

        #region Ejecutables Modulo de Negocio
        /// <summary>
        /// Los ejecutables del modulo de seguridad llaman a la comunicación
        /// </summary>
        public static ZalvovexFormPersonalizable EjecutablesModSeg(UltraTreeNode objUltraTreeNode, String sGrupo)
        {
            // Runs on every launch, so a disconnection is caught at the next menu click.
            if (Net01UsuariosActivos.UsuarioEstaConectado(DatosUserGeneral.NombreSesion,DatosUserGeneral.NombreMaquina,BBDDOrathor.GetConexionPrincipal())==true)
            {
                if (objUltraTreeNode != null)
                {
                    //caso especial de pruebas->bancos con las terceros
                    LanzadorEjecutables.EjecutablesModSeg(objUltraTreeNode);
                    // Only the key "Pruebas" yields a form from this module.
                    if (objUltraTreeNode.Key.Equals("Pruebas"))
                    {
                        String sKeyNode = objUltraTreeNode.Key.Trim();
                        return Comunicacion.ModuloSeguridad.getPruebaFormBancosTerceros(sKeyNode, sGrupo);
                    }
                }
            }
            else
            {
                // No form is opened for a disconnected user; only the closure countdown starts,
                // once.
                IniciarProcesoCierre();
            }
            // Reached when the user is disconnected, the node is null or the key has no form.
            return null;
        }
        #endregion

        #region Ejecutables Modulo de Comunes(Ficheros, Utilidades) 
        /// <summary>
        /// Los ejecutables del modulo de comunes llaman a la comunicación
        /// </summary>
        public static ZalvovexFormPersonalizable EjecutablesModComunes(UltraTreeNode objUltraTreeNode, String sGrupo)
        {
            if (Net01UsuariosActivos.UsuarioEstaConectado(DatosUserGeneral.NombreSesion, DatosUserGeneral.NombreMaquina, BBDDOrathor.GetConexionPrincipal()) == true)
            {
                if (objUltraTreeNode != null)
                {
                    // Trimmed once and tested against each Ficheros constant in turn; the first
                    // equal one decides the form.
                    String sKeyNode = objUltraTreeNode.Key.Trim();
                    LanzadorEjecutables.EjecutablesModComunes(objUltraTreeNode, sGrupo); //Sólo escribe en la traza
                    if (sKeyNode.Equals(Ficheros.Paises))
                    {
                        return Comunicacion.ModuloComunes.getFormPaises(sKeyNode, sGrupo);
                    }
                    else if (sKeyNode.Equals(Ficheros.Provincias))
                    {
                        return Comunicacion.ModuloComunes.getFormProvincias(sKeyNode, sGrupo);
                    }
                    else if (sKeyNode.Equals(Ficheros.CPostales))
                    {
                        return Comunicacion.ModuloComunes.getFormCodigoPostales(sKeyNode, sGrupo);
                    }
                    else if (sKeyNode.Equals(Ficheros.TiposIVA))
                    {
                        return Comunicacion.ModuloComunes.getFormTiposDeIva(sKeyNode, sGrupo);
                    }
                    else if (sKeyNode.Equals(Ficheros.Delegaciones))
                    {
                        return Comunicacion.ModuloComunes.getFormDelegaciones(sKeyNode, sGrupo);
                    }
                    else if (sKeyNode.Equals(Ficheros.AgenciasBancarias))
                    {
                        return Comunicacion.ModuloComunes.getFormAgenciasBancarias(sKeyNode, sGrupo);
                    }
                    else if (sKeyNode.Equals(Ficheros.ACMSubvencionesAlquileres))
                    {
                        return Comunicacion.ModuloComunes.getFormACMSubvencionesAlquileres(sKeyNode, sGrupo);
                    }
                }
            }
            else
            {
                // Same path as in the security module: no form, closure countdown.
                IniciarProcesoCierre();
            }
            // A key matching none of the Ficheros constants also ends here with null.
            return null;
        }
        #endregion
    }
}
