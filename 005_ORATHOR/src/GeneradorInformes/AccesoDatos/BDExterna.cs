/*
 * Wraps one external database connection that reports are read from. The constructor either looks
 * up a row by code in Net13Conexiones through the BBDD passed in, or, for code -1, reuses that
 * BBDD's connection string and type. In the first case it copies the row's columns into fields
 * through a loader chosen by database type, then builds its own BBDD from the stored connection
 * string. AbrirConexion opens that BBDD and CargarDataSet runs a query through it. Failures
 * surface as ZalvovexBIRException or BrariTorException carrying numeric codes.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;
using Zalvovex.TiposDatos;
using TipoBD = Zalvovex.TiposDatos.GEnumerados.TipoBD;
using LogZALVOVEX = BrariTor.Log;
using GarlaVan;
using GeneradorInformes.LogicaNegocio;

namespace GeneradorInformes.AccesoDatos
{
    public class BDExterna
    {
		#region CAMPOS

		private BBDD objBBDD;
		private int iCodConexion;
		private string sNombre;
		private string sCadenaConexion;
		private TipoBD eTipoBD;
		private bool bUltimaActiva;
		private bool bEliminada;
		private string sUsuario;
		private string sPassword;
		private string sNombreServicioOracle;
		private string sRutaFicheroBDD;
		private string sIPServidor;
		private string sNombreBDD;

		#endregion

		/// <summary>
		/// Construction either succeeds with objBBDD set or throws. A missing row gives code 4;
		/// every other failure, including a blank connection string, gives code 2.
		/// </summary>
		public BDExterna( int iCod ,BBDD objBBDDConexion)
        {
			iCodConexion = iCod;
			try
			{
                if (iCodConexion != -1)
                {
                    //Cargar la conexion especificada
                    string sSelect = "SELECT * FROM Net13Conexiones WHERE CodConexion = " + objBBDDConexion.SQL.TratarNumero(iCodConexion);
                    DataTable objDataTable = new DataTable();
                    objBBDDConexion.CargarDataTable(objDataTable, sSelect);
                    if (objDataTable.Rows.Count == 0)
                        throw new ZalvovexBIRException(4);
                    // Only the first row is used; any further rows with the same code are ignored.
                    eTipoBD = GEnumerados.ToTipoBD(Convert.ToString(objDataTable.Rows[0]["TipoBD"]));
                    //Cargar la cadena de conexion en funcion del tipo de BD
                    if (eTipoBD == TipoBD.Access)
                        CargarConexionAccess(objDataTable.Rows[0]);
                    else if (eTipoBD == TipoBD.Oracle || eTipoBD == TipoBD.OracleMS || eTipoBD == TipoBD.OracleOleDB)
                        CargarConexionOracle(objDataTable.Rows[0]);
                    else if (eTipoBD == TipoBD.SQLServer)
                        CargarConexionSQLServer(objDataTable.Rows[0]);

                    // If the type is none of Access, the three Oracle variants or SQLServer, no
                    // loader runs and sCadenaConexion stays null, so this check raises code 2. A
                    // DBNull CadenaConexion column reaches here as an empty string through
                    // Convert.ToString, with the same result.
                    if (sCadenaConexion == null || sCadenaConexion.Equals(""))
                        throw new ZalvovexBIRException(2);
                    //Cargar en memorial a BBDD donde estan definidos los informes.
                    objBBDD = new BBDD(sCadenaConexion, eTipoBD);
                }
                else
                {//iCodConexion == -1. Usar La conexion de Oc02conexiones
                    // On this path only objBBDD is set; Nombre, CadenaConexion, TipoBD and the
                    // other fields keep their defaults.
                    objBBDD = new BBDD(objBBDDConexion.GetCadenaConexion(), objBBDDConexion.GetTipoBD());
                }

			}
			catch (ZalvovexBIRException objExc)
            {
                // This catch comes first so codes 4 and 2 thrown above pass through unchanged
                // instead of being remapped to 2 by the general catch below.
                throw objExc;
            }
			catch (BrariTorException)
			{
                throw new ZalvovexBIRException(2);
			}
			catch (System.Exception )
			{
                throw new ZalvovexBIRException(2);
			}
        }

        public void AbrirConexion()
        {
            try
            {
                // Any failure is logged with its original exception, then replaced by code 43.
                objBBDD.AbrirConexion();
            }
            catch (System.Exception excep)
            {
                LogZALVOVEX.LogException(excep);
                throw new ZalvovexBIRException(43);
            }

        }

        /// <summary>
        /// Returns the BBDD built in the constructor, the same instance AbrirConexion opens and
        /// CargarDataSet queries.
        /// </summary>
        public BBDD GetConexion()
        {
            return objBBDD;
        }

        //PROPIEDADES
        public int CodConexion
        {
            get { return iCodConexion; }
            set { iCodConexion = value; }
        }
        public string Nombre
        {
            get { return sNombre; }
            set { sNombre = value; }
        }
        /// <summary>
        /// Setting CadenaConexion or TipoBD changes only the stored value; objBBDD, built once in
        /// the constructor, is not rebuilt from it.
        /// </summary>
        public string CadenaConexion
        {
            get { return sCadenaConexion; }
            set { sCadenaConexion = value;}
        }
        public TipoBD TipoBD
        {
            get { return eTipoBD; }
            set { eTipoBD = value; }
        }
        public bool UltimaActiva
        {
            get { return bUltimaActiva; }
            set { bUltimaActiva = value; }

        }
        public string Usuario
        {
            get { return sUsuario; }
            set { sUsuario = value; }

        }
        public string Password
        {
            get { return sPassword; }
            set { sPassword = value; }
        }
        public string NombreServicioOracle
        {
            get
            {
                return sNombreServicioOracle;
            }
            set
            {
                sNombreServicioOracle = value;
            }
        }
        public string RutaFicheroBDD
        {
            get
            {
                return sRutaFicheroBDD;
            }
            set
            {
                sRutaFicheroBDD = value;
            }
        }
        public string IPServidor
        {
            get { return sIPServidor; }
            set { sIPServidor = value; }
        }
        public string NombreBDD
        {
            get { return sNombreBDD; }
            set { sNombreBDD = value; }
        }
        public bool Eliminada
        {
            get
            {
                return bEliminada;
            }
            set
            {
                bEliminada = value;
            }
        }

        //FUNCIONES PRIVADAS
        private void CargarConexionAccess(DataRow objDataRow)
        {
            // All three loaders read Nombre, CadenaConexion, UltimaActiva, Eliminada and Passwd.
            // The flag columns are read as strings and converted in two GEnumerados steps. This
            // Access loader also reads RutaFicheroBDD but, unlike the other two, no Usuario.
            sNombre = Convert.ToString(objDataRow["Nombre"]);
            sCadenaConexion = Convert.ToString(objDataRow["CadenaConexion"]);
            bUltimaActiva = GEnumerados.ToBool(GEnumerados.ToBooleano(Convert.ToString(objDataRow["UltimaActiva"])));
            bEliminada = GEnumerados.ToBool(GEnumerados.ToBooleano(Convert.ToString(objDataRow["Eliminada"])));
            sPassword = Convert.ToString(objDataRow["Passwd"]);
            sRutaFicheroBDD = Convert.ToString(objDataRow["RutaFicheroBDD"]);
        }

        private void CargarConexionOracle(DataRow objDataRow)
        {
            sNombre = Convert.ToString(objDataRow["Nombre"]);
            sCadenaConexion = Convert.ToString(objDataRow["CadenaConexion"]);
            bUltimaActiva = GEnumerados.ToBool(GEnumerados.ToBooleano(Convert.ToString(objDataRow["UltimaActiva"])));
            bEliminada = GEnumerados.ToBool(GEnumerados.ToBooleano(Convert.ToString(objDataRow["Eliminada"])));
            sUsuario = Convert.ToString(objDataRow["Usuario"]);
            sPassword = Convert.ToString(objDataRow["Passwd"]);
            // Oracle connections additionally keep the service name; this loader serves all three
            // Oracle variants.
            sNombreServicioOracle = Convert.ToString(objDataRow["NombreServicioOracle"]);
        }

        private void CargarConexionSQLServer(DataRow objDataRow)
        {
            sNombre = Convert.ToString(objDataRow["Nombre"]);
            sCadenaConexion = Convert.ToString(objDataRow["CadenaConexion"]);
            bUltimaActiva = GEnumerados.ToBool(GEnumerados.ToBooleano(Convert.ToString(objDataRow["UltimaActiva"])));
            bEliminada = GEnumerados.ToBool(GEnumerados.ToBooleano(Convert.ToString(objDataRow["Eliminada"])));
            sUsuario = Convert.ToString(objDataRow["Usuario"]);
            sPassword = Convert.ToString(objDataRow["Passwd"]);
            // SQL Server connections additionally keep the server address and database name.
            sIPServidor = Convert.ToString(objDataRow["IPServidor"]);
            sNombreBDD = Convert.ToString(objDataRow["NombreBDD"]);
        }

        /// <summary>
        /// The query's rows land in a table named "Informe" inside a new DataSet. Failures are
        /// logged and rethrown as BrariTorException code 10, not the ZalvovexBIRException used
        /// elsewhere in this class.
        /// </summary>
        public DataSet CargarDataSet(string sSelect)
        {
            try
            {
                DataSet dataSet = new DataSet();

                objBBDD.CargarDataSet(dataSet, sSelect, "Informe");

                return dataSet;
            }
            catch (System.Exception e)
            {
                LogZALVOVEX.LogException(e);
                throw new BrariTorException(10);
            }
        }

 
    }
}
