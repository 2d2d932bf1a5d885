/*
 * Supplies four security-module forms, each held in a static field and created lazily as an MDI
 * child of the main menu form. A getter builds its form only while the field is null and otherwise
 * returns the same instance. LiberarReferencias must be called with the form's exact name when it
 * closes so that the next call creates a new form.
 */
using System;
using static VelvoRia.LogicaNegocio.Enumerados;
using ORATHOR.ModuloSeguridad.Ficheros;
using ORATHOR.ModuloSeguridad.Ficheros.Usuarios;
using System.Windows.Forms;
using ORATHOR.Pruebas;

namespace ORATHOR.Comunicacion
{
    public class ModuloSeguridad
    {
        private static FormUsuarios objFormUsuarios;
        private static FormUsuarios_Nuevo objFormUsuarios_Nuevo;
        private static FormEcharUsuarios objFormEcharUsuarios;
        private static PruebaFormPermisosControles objFormPermisosControles;
        private static PruebaFormBancosTerceros objFormPruebaBancosTerceros;

        // form USUARIOS
        public static FormUsuarios getFormUsuarios()
        {
            if (objFormUsuarios == null)
            {
                objFormUsuarios = new FormUsuarios();
                objFormUsuarios.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormUsuarios;
        }

        // form USUARIOS
        public static FormUsuarios_Nuevo getFormUsuariosNuevo()
        {
            if (objFormUsuarios_Nuevo == null)
            {
                objFormUsuarios_Nuevo = new FormUsuarios_Nuevo();
                objFormUsuarios_Nuevo.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormUsuarios_Nuevo;
        }

        // form EchadaUsuario
        public static FormEcharUsuarios getFormEcharUsuario()
        {
            if (objFormEcharUsuarios == null)
            {
                objFormEcharUsuarios = new FormEcharUsuarios();
                objFormEcharUsuarios.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormEcharUsuarios;
        }


         /// <summary>
        /// Prueba FormPersonalizable PruebaFormBancosTerceros
        /// </summary>
        /// <returns></returns>
        public static PruebaFormBancosTerceros getPruebaFormBancosTerceros(string sCodPant, string sGrupo)
        {
            // The screen code and group, together with the main database connection, reach
            // InicializarFormPersonalizable only when the form is first built. A later call with a
            // different sGrupo still returns the form set up for the first group.
            if (objFormPruebaBancosTerceros == null)
            {
                objFormPruebaBancosTerceros = new PruebaFormBancosTerceros();
                objFormPruebaBancosTerceros.InicializarFormPersonalizable(sCodPant, sGrupo, BBDDOrathor.GetConexionPrincipal());
                objFormPruebaBancosTerceros.MdiParent = MenuPrincipal.getFormMenuPrincipal();
            }
            return objFormPruebaBancosTerceros;
        }


        public static void LiberarReferencias(string sNombreForm)
        {
            // Each check is an exact, case-sensitive match, so a name such as "formusuarios"
            // clears nothing, and a null name throws NullReferenceException.
            if (sNombreForm.Equals("FormUsuarios"))
            {
                objFormUsuarios = null;
            }
            if (sNombreForm.Equals("FormUsuarios_Nuevo"))
            {
                objFormUsuarios_Nuevo = null;
            }
            if (sNombreForm.Equals("FormEcharUsuarios"))
            {
                objFormEcharUsuarios = null;
            }

            if (sNombreForm.Equals("PruebaFormBancosTerceros"))
            {
                objFormPruebaBancosTerceros = null;
            }
        }
    }
}
