using System.Runtime.Serialization;
using System.Collections.Generic;

namespace VelvoRia.Utils
{
    /// <summary>
    /// Clase para devolver un resultado con el tipo de error y parámetros asociados a éste.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ResultadoOperacion
    {
        #region ENUMS

        /// <summary>
        /// Enumerado para determina el tipo de error que se va a devolver.
        /// </summary>
        public enum TipoResultado
        {
            /// <summary>
            /// El tipo de cambio al que se intenta insertar es inválido.
            /// </summary>
            [EnumMember]
            TIPO_CAMBIO_INVALIDO,
            /// <summary>
            /// No se optiene ningún coste para insertar (nimp=0)
            /// </summary>
            [EnumMember]
            IMPORTE_CERO,
            /// <summary>
            /// El coste no tiene un cliente asociado, no se pueda facturar.
            /// </summary>
            [EnumMember]
            SIN_CLIENTE_ASOCIADO,
            /// <summary>
            /// Importa se calcula correctamente, pero no provisiona porque no hay fomra de pago asociada al coste
            /// </summary>
            [EnumMember]
            SIN_FORMA_PAGO_ASOCIADA,
            /// <summary>
            /// Error en el cálculo de las horas normales
            /// </summary>
            [EnumMember]
            ERROR_HORA_NORMAL,
            /// <summary>
            /// Error en el cálculo de las horas extras
            /// </summary>
            [EnumMember]
            ERROR_HORA_EXTRA,
            /// <summary>
            /// Error en el cálculo de las horas nocturnas
            /// </summary>
            [EnumMember]
            ERROR_HORA_NOCTURNA,
            /// <summary>
            /// Error en el cálculo de las horas festivas
            /// </summary>
            [EnumMember]
            ERROR_HORA_FESTIVA,
            /// <summary>
            /// Erro en el coste de km.
            /// </summary>
            [EnumMember]
            ERROR_COSTO_KM,
            /// <summary>
            /// Error en el cálculo de las dietas
            /// </summary>
            [EnumMember]
            ERROR_DIETA,
            /// <summary>
            /// Error en el cálculo de la media dieta.
            /// </summary>
            [EnumMember]
            ERROR_MEDIA_DIETA,
            /// <summary>
            /// Error en el cálculo de las dietas extranjeras.
            /// </summary>
            [EnumMember]
            ERROR_DIETA_EXT,
            /// <summary>
            /// Error en la suma de otros gastos.
            /// </summary>
            [EnumMember]
            ERROR_OTROS_GASTOS,
            /// <summary>
            /// Error general del cálculo del importe.
            /// </summary>
            [EnumMember]
            ERROR,
            /// <summary>
            /// Proceso realizado correctamente.
            /// </summary>
            [EnumMember]
            OK,

            // Other names the callers give the same results.
            CORRECTO = OK,
            /// <summary>
            /// The names below are aliases and add no values. OK is 14, and CORRECTO and
            /// FacturacionCrearFactura are the same 14. TIPO_CAMBIO_INVALIDO is 0, so
            /// default(TipoResultado) means an invalid exchange type, not OK.
            /// </summary>
            FacturacionCrearFactura = OK,
            ERRORTIPOCAMBIO = TIPO_CAMBIO_INVALIDO,
            NoExisteTipoCambio = TIPO_CAMBIO_INVALIDO,
            ExisteTipoCambioIncorrecto = TIPO_CAMBIO_INVALIDO,
            FacturacionDetalleDatos = IMPORTE_CERO,
            ExisteMedicionCertificacion = IMPORTE_CERO,
            CodigoClienteNoExiste = SIN_CLIENTE_ASOCIADO,
            NoTieneFormaPago = SIN_FORMA_PAGO_ASOCIADA,
            ERROREMPTYHN = ERROR_HORA_NORMAL,
            ERROREMPTYHE = ERROR_HORA_EXTRA,
            ERROREMPTYHO = ERROR_HORA_NOCTURNA,
            ERROREMPTYHF = ERROR_HORA_FESTIVA,
            ERROREMPTYKM = ERROR_COSTO_KM,
            ERROREMPTYD = ERROR_DIETA,
            ERROREMPTYMD = ERROR_MEDIA_DIETA,
            ERROREMPTYDE = ERROR_DIETA_EXT,
            ERROREMPTYOTRO = ERROR_OTROS_GASTOS,
            /// <summary>
            /// CrearFacturaConError shares value 13 with ERROR. ToString() on 13 may return either
            /// name.
            /// </summary>
            CrearFacturaConError = ERROR
        }

        #endregion ENUMS

        #region ATRIBUTOS

        /// <summary>
        /// The data contract serializer does not run the constructor. If Tipo is missing from the
        /// payload it deserializes as 0, which is TIPO_CAMBIO_INVALIDO.
        /// </summary>
        private TipoResultado _tipo;
        [DataMember]
        public TipoResultado Tipo { get { return _tipo; } set { _tipo = value; } }
        /// <summary>
        /// The constructor creates an empty list. A Resultado set to null, or missing from
        /// deserialized data, makes addResultado throw NullReferenceException.
        /// </summary>
        private List<string> _params;
        [DataMember]
        public List<string> Resultado { get { return _params; } set { _params = value; } }
        #endregion ATRIBUTOS

        #region CONSTRUCTOR

        /// <summary>
        ///  Constructor por defecto.
        /// </summary>
        /// <param name="tipo">Tipo de datos que devuelve.</param>
        public ResultadoOperacion(TipoResultado tipo)
        {
            _tipo = tipo;
            // Parameters are kept in insertion order, and duplicates are allowed.
            _params = new List<string>();
        }

        #endregion CONSTRUCTOR
        #region METODOS
        /// <summary>
        /// Añadir un elemento a la lista de resultados 
        /// </summary>
        /// <param name="value"></param>
        public void addResultado(string value) { _params.Add(value); }

        #endregion METODOS

    }

}
