using System;
using System.Data;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Descripción breve de FPagoVto.
    /// </summary>
    public class FPagoVto
    {
        #region Construcción e Inicialización

        /// <summary>
        /// Constructor de la clase FPagoVto.
        /// </summary>
        public FPagoVto()
        {
        }

        #endregion

        /// <summary>
        /// Percentage of the total due on instalment line iLinea of the payment method.
        /// </summary>
        public static Decimal PorcentajePago(String sFPCod, Int32 iLinea, BBDD objBBDD)
        {
            String sQuery = "SELECT FPPor FROM FpagoVto WHERE" + objBBDD.SQL.TratarCadena("FPCod", sFPCod) + "AND" +
                            objBBDD.SQL.TratarNumero("FPNlin", iLinea);

            return objBBDD.ExecuteDecimal(sQuery);
        }

        /// <summary>
        /// Metodo que retorna datatable con codigo, linea y porcentaje de la tabla FPagoVto 
        /// </summary>
        /// <returns></returns>
        public static DataTable getFPagoVto(String sCodigo, BBDD objBBDD)
        {
            DataTable oDataTable = new DataTable();
            // The query reads the rows of FPagoVto for the payment method sCodigo.
            String sInstruccion = "SELECT FPCOD,FPNLIN,FPPOR " +
                                  "FROM FPagoVto " +
                                  "WHERE" + objBBDD.SQL.TratarCadena("FPCod", sCodigo);

            objBBDD.CargarDataTable(oDataTable, sInstruccion);

            return oDataTable;
        }
    }
}
