/*
 * Keeps two shared database connections, a main one and a web-incidents one, in static fields that
 * start null. Each setter stores whatever it receives. Each getter throws until its matching
 * setter has run with a non-null value, so startup must call that setter before the getter is
 * used.
 */
using Zalvovex.BasesDatos;
using GarlaVan;
using Zalvovex.WinForms.Util;

namespace ORATHOR.Comunicacion
{
    public class BBDDOrathor
    {
        private static BBDD objBBDDPrincipal;
        private static BBDD objBBDDWebIncidencias;
        #region Métodos

        static BBDDOrathor()
        {
            
            
            objBBDDPrincipal = null;
            objBBDDWebIncidencias = null;
            
            
        }
        
        public static BBDD GetConexionPrincipal()
        {
            // A missing connection throws BrariTorException with code 8 instead of returning
            // null, so callers never receive a null connection from this getter.
            if (objBBDDPrincipal == null) {                
                throw new BrariTorException(8);
            }
            return objBBDDPrincipal;
        }

        public static void SetConexionPrincipal(BBDD objBBDD)
        {
            // Passing null clears the connection, so later GetConexionPrincipal calls throw again.
            objBBDDPrincipal = objBBDD;
        }

        public static BBDD GetConexionWebIncidencias()
        {
            // Uses the same code 8 as the main getter, so the exception alone does not say which
            // connection was missing.
            if (objBBDDWebIncidencias == null) {                
                throw new BrariTorException(8);
            }
            return objBBDDWebIncidencias;
        }

        public static void SetConexionWebIncidencias(BBDD objBBDD)
        {
            objBBDDWebIncidencias = objBBDD;
        }

        #endregion
        
    }
}
