namespace VelvoRia.Utils {
    /// <summary>
    /// Clase con enums.
    /// </summary>
    public class Enums {
        /// <summary>
        /// Centros de negocio.
        /// </summary>
        public enum CentroDeNegocio {
            PR,
            OB,
            GI,
            CC,
            AL,
            GE,
            GP
        }

        /// <summary>
        /// Tipos de estados obras.
        /// </summary>
        public enum EstadoDeObra {
            Abiertas,
            Activas,
            Cerradas
        }

        /// <summary>
        /// Resultado del lock de una clave.
        /// </summary>
        public enum LockingResult {
            /// <summary>
            /// Exito al realizar el lock.
            /// </summary>
            Success,
            /// <summary>
            /// Fallo porque ya está en lock.
            /// </summary>
            Fail_Already_Blocked,
            /// <summary>
            /// Fallo porque no existe el lock.
            /// </summary>
            Fail_Non_Existing,
            /// <summary>
            /// Fallo porque se desconune el problema.
            /// </summary>
            Fail_Unknown_Reason
        }

        /// <summary>
        /// Enumerado para utilizar en la apertura de ventanas modales
        /// </summary>
        public enum MessageResult {
            YES,
            NO,
            CANCEL
        }

        /// <summary>
        /// Tipos de costes.
        /// </summary>
        public enum TiposCosto {
            MAO,
            MAQ,
            MAT,
            SUB,
            GGE
        }
    }
}
