/*
 * Holds the current operator's session data in static fields: group, language, screen mode,
 * application in use and an RGB colour. Because every field is static, there is one set of values
 * for the whole process. Inicializar fills the company, group, mode and language from the
 * database. It looks up the group and language by the inherited Nombre, so Nombre must be set
 * before it is called. AplicacionEnUso and the colour parts are never set here and keep their
 * default values until assigned.
 */
using Zalvovex.BasesDatos;
using BrariTor;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.LogicaNegocio
{
    public class DatosUser : BrariTor.DatosUserGeneral
    {
        #region Datos Operador

        /// <summary>
        /// Backing fields for the static properties and accessors below; writing through any of
        /// them changes the value for all callers.
        /// </summary>
        private static string sCodigoGrupo;
        private static string sAplicacionEnUso;
        private static Enumerados.ModoEjecucionPantalla eModoEjec;
        private static string sIdioma;
        /// <summary>
        /// Colour parts are stored exactly as given, with no range check, and stay 0 until their
        /// setter is called.
        /// </summary>
        private static int iRed, iGreen, iBlue;

        /// <summary>
        /// Metodo para inicializar el usuario.
        /// </summary>
        public static void Inicializar(BBDD objBBDD)
        {
            DatosUserGeneral.Empresa = EmpSG.EmpresaInmobiliaria(objBBDD);
            sCodigoGrupo = UserSG.ObtenerCodigoGrupo(Nombre, objBBDD);
            // Each call resets the mode to Estandar and overwrites any value set earlier.
            ModoEjecucion = Enumerados.ModoEjecucionPantalla.Estandar;
            sIdioma = UserSG.ObtenerIdioma(Nombre, objBBDD );
        }

        /// <summary>        
        /// Estructura en que pantalla se ejecuto que este user        
        /// </summary>
        public static Enumerados.ModoEjecucionPantalla ModoEjecucion
        {

            get { return DatosUser.eModoEjec; }
            set { DatosUser.eModoEjec = value; }
        }
                             

        #endregion

        #region propiedades

        /// <summary>
        /// Obtiene o asigna el código de grupo de este operador
        /// </summary>
        public static string Grupo
        {
            get { return DatosUser.sCodigoGrupo; }
            set { DatosUser.sCodigoGrupo = value; }
        }

        /// <summary>
        /// Only read and written through this property; Inicializar leaves it unchanged.
        /// </summary>
        public static string AplicacionEnUso
        {
            get { return DatosUser.sAplicacionEnUso; }
            set { DatosUser.sAplicacionEnUso = value; }
        }

        /// <summary>
        /// Obtiene o asigna el idioma que utiliza este operador
        /// </summary>
        public static string Idioma
        {
            get { return DatosUser.sIdioma; }
            set { DatosUser.sIdioma = value; }
        }

        public static int GetRed()
        {
            return DatosUser.iRed;
        }

        public static void SetRed(int iParRed)
        {
            DatosUser.iRed = iParRed;
        }

        public static int GetGreen()
        {
            return DatosUser.iGreen;
        }

        public static void SetGreen(int iParGreen)
        {
            DatosUser.iGreen = iParGreen;
        }

        public static int GetBlue()
        {
            return DatosUser.iBlue;
        }

        public static void SetBlue(int iParBlue)
        {
            DatosUser.iBlue = iParBlue;
        }
        #endregion
    }
}
