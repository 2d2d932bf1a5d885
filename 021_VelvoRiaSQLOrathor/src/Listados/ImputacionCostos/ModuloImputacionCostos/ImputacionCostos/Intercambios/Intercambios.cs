/*
 * Builds the data for printing one exchange delivery note, identified by its INTART1 code.
 * dsAlbaranDeIntercambios fills a one-row Cabecera table with the supplier, the exchange date, the
 * caller's text fields and the origin cost centre. It also fills a Lineas table with each article
 * of the note, its description and the destination centre codes. The type of the first origin
 * centre decides which lookups fill the centre fields and what Caption the centre code columns get
 * in both tables. Lineas is padded with blank rows to whole blocks of 21.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Listados.ImputacionCostos.ModuloImputacionCostos.ImputacionCostos.Intercambios
{
    /// <summary>
    /// Holds a single static builder and keeps no state.
    /// </summary>
    public class Intercambios
    {

        #region ALBARAN DE INTERCAMBIOS
        /// <summary>
        /// Returns a DataSet with the tables "Cabecera" and "Lineas". sEncargado, sSuPedido, sFase,
        /// sZona and sParcela are copied into the header as given. A ZalvovexExceptionOld is thrown
        /// when the origin is an inmovilizado purchase (CI) or when a GE level 1 code is longer
        /// than 5 characters.
        /// </summary>
        public static System.Data.DataSet dsAlbaranDeIntercambios(long iNumeroAlbaran, string sEncargado,
          string sSuPedido, string sFase, string sZona, string sParcela, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataSet dataSet = new DataSet();

            //generamos una cabecera y un albarán
            DataTable dtCabecera = new DataTable("Cabecera");
            DataTable dtLineas = new DataTable("Lineas");

            dataSet.Tables.Add(dtCabecera);
            dataSet.Tables.Add(dtLineas);

            // ################################################## CABECERA #################################################

            //definimos la cabecera
            dtCabecera.Columns.Add("ExisteProveedor", typeof(System.Boolean));
            dtCabecera.Columns.Add("NombreProveedor", typeof(System.String));
            dtCabecera.Columns.Add("Direccion", typeof(System.String));
            dtCabecera.Columns.Add("Poblacion", typeof(System.String));
            dtCabecera.Columns.Add("Provincia", typeof(System.String));
            dtCabecera.Columns.Add("CodigoProveedor", typeof(System.Int64));
            dtCabecera.Columns.Add("NIF", typeof(System.String));
            dtCabecera.Columns.Add("FechaIntercambio", typeof(System.DateTime));
            dtCabecera.Columns.Add("SuPedido", typeof(System.String));
            dtCabecera.Columns.Add("NumeroAlbaran", typeof(System.Int64));
            dtCabecera.Columns.Add("Encargado", typeof(System.String));
            dtCabecera.Columns.Add("CentroCabeceraCodigo1", typeof(System.String));
            dtCabecera.Columns.Add("CentroCabeceraCodigo2", typeof(System.String));
            dtCabecera.Columns.Add("CentroCabeceraDescripcion1", typeof(System.String));
            dtCabecera.Columns.Add("CentroCabeceraDescripcion2", typeof(System.String));
            dtCabecera.Columns.Add("Fase", typeof(System.String));
            dtCabecera.Columns.Add("Zona", typeof(System.String));
            dtCabecera.Columns.Add("Parcela", typeof(System.String));

            //Recogemos los centros de negocio principales y sus datos
            string sTipoCentroNegocio = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroDeNegocioOrigen(iNumeroAlbaran, objBBDD);

            // The supplier code arrives as text, taken from the first origin descompuesto.
            string sCodProveedor = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerDescompuestoOrigen(iNumeroAlbaran, objBBDD);
            long iCodProveedor = 0;
            bool bExisteProveedor = true;
            // Besides the range, the 5 character limit keeps Convert.ToInt64 from overflowing, so
            // FormatException is the only failure caught. Examples: "00123" becomes 123, "AB1"
            // fails to parse, and "123456" is rejected by length.
            if (sCodProveedor.Equals("") || sCodProveedor.Length > 5) bExisteProveedor = false; //innecesaria la probabilidad de que existan más de 99999 proveedores pero indicamos la posibilidad
            if (bExisteProveedor)
            {
                try
                {
                    iCodProveedor = System.Convert.ToInt64(sCodProveedor);
                }
                catch (FormatException)
                {
                    bExisteProveedor = false;
                }
            }

            //rellenamos la cabecera
            System.Data.DataRow objRow = dtCabecera.NewRow();

            // ExisteProveedor records whether the supplier columns were filled; when it is false
            // they stay DBNull.
            objRow["ExisteProveedor"] = bExisteProveedor;
            if (bExisteProveedor)
            {
                objRow["NombreProveedor"] = VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(iCodProveedor, objBBDD);
                objRow["Direccion"] = VelvoRia.SQLOrathor.Tablas.RePro.Direccion(iCodProveedor, objBBDD);
                objRow["Poblacion"] = VelvoRia.SQLOrathor.Tablas.RePro.Ciudad(iCodProveedor, objBBDD);
                objRow["Provincia"] = VelvoRia.SQLOrathor.Tablas.RePro.Provincia(iCodProveedor, objBBDD);
                objRow["CodigoProveedor"] = iCodProveedor;
                objRow["NIF"] = VelvoRia.SQLOrathor.Tablas.RePro.DNI(iCodProveedor,  objBBDD);
            }

            // The date is set before the branches because the GP branch reads it back from this
            // row to find the worker's company at that date.
            objRow["FechaIntercambio"] = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraFechaIntercambio(iNumeroAlbaran,objBBDD);
            objRow["SuPedido"] = sSuPedido;
            objRow["NumeroAlbaran"] = iNumeroAlbaran;
            objRow["Encargado"] = sEncargado;

            // Every branch except CI, which throws, assigns sEmpresa, the destination code, both
            // line centre codes and all three captions. This is why they can be used after the
            // chain without default values.
            string sEmpresa, sCentroDestinoCodigo, sCentroLineasCodigo1, sCentroLineasCodigo2, sMascaraTitulo1, sMascaraTitulo2, sMascaraTitulo3;
            long iCodTrabajadorOrigen;

            //dependiendo del centro de negocio estableceremos las columnas de la cabecera diferentes
            if (sTipoCentroNegocio.Equals("OB"))
            {
                string sObra = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraObraOrigen(iNumeroAlbaran, objBBDD);
                string sCapitulo = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCapituloOrigen(iNumeroAlbaran, objBBDD);

                objRow["CentroCabeceraCodigo1"] = sObra;
                objRow["CentroCabeceraCodigo2"] = sCapitulo;
                objRow["CentroCabeceraDescripcion1"] = VelvoRia.SQLOrathor.Tablas.Obra.Descripcion(sObra, objBBDD);
                objRow["CentroCabeceraDescripcion2"] = VelvoRia.SQLOrathor.Tablas.Capitulo.Descripcion(sObra, sCapitulo, objBBDD);
                dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "Obra";
                dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "Capítulo";

                sEmpresa = VelvoRia.SQLOrathor.Tablas.Obra.Empresa(sObra, objBBDD);
                sCentroDestinoCodigo = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraObraDestino(iNumeroAlbaran, objBBDD);
                sCentroLineasCodigo1 = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCapituloDestino(iNumeroAlbaran, objBBDD);
                sCentroLineasCodigo2 = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerDescompuestoDestino(iNumeroAlbaran, objBBDD);
                sMascaraTitulo1 = "Obra";
                sMascaraTitulo2 = "Capítulo";
                sMascaraTitulo3 = "Desc";
            }
            else if (sTipoCentroNegocio.Equals("PR") || sTipoCentroNegocio.Equals("AL"))
            {
                string sPromocion = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraPromocionOrigen(iNumeroAlbaran, objBBDD);
                string sPresupuesto = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerPresupuestoOrigen(iNumeroAlbaran, objBBDD);

                objRow["CentroCabeceraCodigo1"] = sPromocion;
                objRow["CentroCabeceraCodigo2"] = sPresupuesto;
                objRow["CentroCabeceraDescripcion1"] = VelvoRia.SQLOrathor.Tablas.Promocio.Descripcion(sPromocion , objBBDD);
                objRow["CentroCabeceraDescripcion2"] = VelvoRia.SQLOrathor.Tablas.Presu.Descripcion(sPromocion, sPresupuesto, objBBDD);
                dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "Promoción";
                dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "Presupuesto";

                sEmpresa = VelvoRia.SQLOrathor.Tablas.Promocio.Empresa(sPromocion, objBBDD);
                sCentroDestinoCodigo = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraPromocionDestino(iNumeroAlbaran, objBBDD);
                sCentroLineasCodigo1 = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerPresupuestoDestino(iNumeroAlbaran, objBBDD);
                sCentroLineasCodigo2 = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraPartidaDestino(iNumeroAlbaran, objBBDD);
                sMascaraTitulo1 = "Promoción";
                sMascaraTitulo2 = "Presupuesto";
                sMascaraTitulo3 = "Partida";
            }
            else if (sTipoCentroNegocio.Equals("GI"))
            {
                string sInmovilizado = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerInmovilizadoOrigen(iNumeroAlbaran, objBBDD);

                objRow["CentroCabeceraCodigo1"] = sInmovilizado;
                objRow["CentroCabeceraCodigo2"] = "";
                objRow["CentroCabeceraDescripcion1"] = VelvoRia.SQLOrathor.Tablas.Inmovili.Descripcion(sInmovilizado, objBBDD);
                objRow["CentroCabeceraDescripcion2"] = "";
                dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "Inmovilizado";
                dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "";

                sEmpresa = VelvoRia.SQLOrathor.Tablas.Inmovili.Empresa(sInmovilizado, objBBDD);
                sCentroDestinoCodigo = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerInmovilizadoDestino(iNumeroAlbaran, objBBDD);
                sCentroLineasCodigo1 = "";
                sCentroLineasCodigo2 = "";
                sMascaraTitulo1 = "Inmovilizado";
                sMascaraTitulo2 = "";
                sMascaraTitulo3 = "";
            }
            else if (sTipoCentroNegocio.Equals("CC"))
            {
                string sCCOrigen1 = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel1Origen(iNumeroAlbaran, objBBDD);
                string sCCOrigen2 = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel2Origen(iNumeroAlbaran, objBBDD);

                objRow["CentroCabeceraCodigo1"] = sCCOrigen1;
                objRow["CentroCabeceraCodigo2"] = sCCOrigen2;
                objRow["CentroCabeceraDescripcion1"] = VelvoRia.SQLOrathor.Tablas.Admon1.Descripcion(sCCOrigen1, objBBDD);
                objRow["CentroCabeceraDescripcion2"] = VelvoRia.SQLOrathor.Tablas.Admon2.Descripcion(sCCOrigen1, sCCOrigen2, objBBDD);
                dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "CC Nivel1";
                dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "CC Nivel2";

                sEmpresa = VelvoRia.SQLOrathor.Tablas.Admon1.Empresa(sCCOrigen1, objBBDD);
                sCentroDestinoCodigo = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel1Destino(iNumeroAlbaran, objBBDD);
                sCentroLineasCodigo1 = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel2Destino(iNumeroAlbaran, objBBDD);
                sCentroLineasCodigo2 = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerCentroCostosNivel3Destino(iNumeroAlbaran, objBBDD);
                sMascaraTitulo1 = "CC Nivel1";
                sMascaraTitulo2 = "CC Nivel2";
                sMascaraTitulo3 = "CC Nivel3";
            }
            else if (sTipoCentroNegocio.Equals("GE"))
            {
                string sGEOrigen1 = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGastoEstructuraNivel1Origen(iNumeroAlbaran, objBBDD);
                // A level 1 code longer than 5 characters stops the note here, before any
                // description or company lookup.
                if(sGEOrigen1.Length > 5) throw new GarlaVan.ZalvovexExceptionOld("El código del Nivel 1 de Gastos de Estructura Origen supera los 5 caracteres." + 
                    "\nNo se puede generar el albaran de intercambios", GarlaVan.ZalvovexExceptionOld.TypeException.Exception);
                string sGEOrigen2 = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGastoEstructuraNivel2Origen(iNumeroAlbaran, objBBDD);

                objRow["CentroCabeceraCodigo1"] = sGEOrigen1;
                objRow["CentroCabeceraCodigo2"] = sGEOrigen2;
                objRow["CentroCabeceraDescripcion1"] = VelvoRia.SQLOrathor.Tablas.GEstru1.Descripcion(sGEOrigen1, objBBDD);
                objRow["CentroCabeceraDescripcion2"] = VelvoRia.SQLOrathor.Tablas.GEstru2.Descripcion(sGEOrigen1, sGEOrigen2, objBBDD);
                dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "GE Nivel1";
                dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "GE Nivel2";

                sEmpresa = VelvoRia.SQLOrathor.Tablas.GEstru1.Empresa(sGEOrigen1, objBBDD);
                sCentroDestinoCodigo = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGastoEstructuraNivel1Destino(iNumeroAlbaran, objBBDD);
                sCentroLineasCodigo1 = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGastoEstructuraNivel2Destino(iNumeroAlbaran, objBBDD);
                sCentroLineasCodigo2 = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGastoEstructuraNivel3Destino(iNumeroAlbaran, objBBDD);
                sMascaraTitulo1 = "GE Nivel1";
                sMascaraTitulo2 = "GE Nivel2";
                sMascaraTitulo3 = "GE Nivel3";
            }
            else if (sTipoCentroNegocio.Equals("GP"))
            {
                // The worker code is numeric and is shown as text. The company depends on the
                // worker and on the exchange date written to the row earlier.
                iCodTrabajadorOrigen = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGPTrabajadorOrigen(iNumeroAlbaran, objBBDD);

                objRow["CentroCabeceraCodigo1"] = System.Convert.ToString(iCodTrabajadorOrigen);
                objRow["CentroCabeceraCodigo2"] = "";
                objRow["CentroCabeceraDescripcion1"] = VelvoRia.SQLOrathor.Tablas.Trabajad.NombreCompleto(iCodTrabajadorOrigen, objBBDD);
                objRow["CentroCabeceraDescripcion2"] = "";
                dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "GP Trabajador";
                dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "";

                sEmpresa = VelvoRia.SQLOrathor.Tablas.Trabaja1.Empresa(iCodTrabajadorOrigen, System.Convert.ToDateTime(objRow["FechaIntercambio"]), objBBDD);
                sCentroDestinoCodigo = System.Convert.ToString(VelvoRia.SQLOrathor.Tablas.IntArt1.PrimerGPTrabajadorDestino(iNumeroAlbaran,objBBDD));
                sCentroLineasCodigo1 = "";
                sCentroLineasCodigo2 = "";
                sMascaraTitulo1 = "GP Trabajador";
                sMascaraTitulo2 = "";
                sMascaraTitulo3 = "";
            }
            else if (sTipoCentroNegocio.Equals("CI"))
            { //compras de inmovilizados a proveedores
                // A CI origin always throws, so no DataSet is returned for it.
                throw new GarlaVan.ZalvovexExceptionOld("El código del centro origen se corresponde con compra de inmovilizado." +
                    "\nUn inmovilizado no puede ser transferido a ningún centro de costos.\nNo se puede generar el albaran de intercambios", 
                    GarlaVan.ZalvovexExceptionOld.TypeException.Exception);

            }
            else
            { //FACECO -> almacén
                // Any other type code, including an empty one, is treated as a warehouse. The
                // origin company code is used both as the header code and as the destination code
                // for every line.
                sEmpresa = VelvoRia.SQLOrathor.Tablas.IntArt1.PrimeraEmpresaOrigen(iNumeroAlbaran, objBBDD);

                objRow["CentroCabeceraCodigo1"] = sEmpresa;
                objRow["CentroCabeceraCodigo2"] = "";
                objRow["CentroCabeceraDescripcion1"] = VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(sEmpresa, objBBDD);
                objRow["CentroCabeceraDescripcion2"] = "";
                dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "Almacén";
                dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "";

                sCentroDestinoCodigo = sEmpresa;
                sCentroLineasCodigo1 = "";
                sCentroLineasCodigo2 = "";
                sMascaraTitulo1 = "Almacén";
                sMascaraTitulo2 = "";
                sMascaraTitulo3 = "";
            }

            //posiciones (Fase, Zona y Parcela)
            objRow["Fase"] = sFase;
            objRow["Zona"] = sZona;
            objRow["Parcela"] = sParcela;

            dtCabecera.Rows.Add(objRow);

            // ###############################################################################################################

            // ################################################## ALBARAN ####################################################

            //cargamos el grid de los artículos
            string strSQL = "SELECT LIArtCod AS CodigoArticulo, '' AS Denominacion, LIArtUni AS Cantidad, '' AS " +
                "CentroLineas1, '' AS CentroLineas2, '' AS CentroLineas3 FROM IntArt1 WHERE" +
                objBBDD.SQL.TratarNumero("IntCod", iNumeroAlbaran);
            objBBDD.CargarDataTable(dtLineas, strSQL);

            // The line captions follow the centre type chosen in the header branches.
            dtLineas.Columns["CentroLineas1"].Caption = sMascaraTitulo1;
            dtLineas.Columns["CentroLineas2"].Caption = sMascaraTitulo2;
            dtLineas.Columns["CentroLineas3"].Caption = sMascaraTitulo3;

            //forzamos la empresa
            string sEmpresaForzada = VelvoRia.SQLOrathor.Tablas.IntArt.Empresa(iNumeroAlbaran, objBBDD);
            if (!sEmpresaForzada.Equals("")) sEmpresa = sEmpresaForzada;

            //recogemos la descripción del artículo de la base de datos y los centros de negocio principales
            foreach (DataRow objRowLineas in dtLineas.Rows)
            {
                objRowLineas["Denominacion"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(System.Convert.ToString(objRowLineas["CodigoArticulo"]), sEmpresa, objBBDD);
                // Every line gets the same codes, taken from the first destination of the note,
                // not values of its own.
                objRowLineas["CentroLineas1"] = sCentroDestinoCodigo;
                objRowLineas["CentroLineas2"] = sCentroLineasCodigo1;
                objRowLineas["CentroLineas3"] = sCentroLineasCodigo2;

            }

            //llenamos el resto de espacios vacíos hasta el final de página
            object[] objArr = new object[6];
            for (int i = 0; i < 6; i++) objArr[i] = DBNull.Value;

            // Pads the table to a multiple of 21 rows. 5 lines add 16 blank rows for 21 in all,
            // and 0 lines add 21. 21 lines add another 21, giving 42, because 21 % 21 is 0 and 21
            // - 0 is 21.
            int iLineasQueFaltan = 21 - (dtLineas.Rows.Count % 21);
            for (int i = 0; i < iLineasQueFaltan; i++)
                dtLineas.Rows.Add(objArr);
            // ###############################################################################################################

            return dataSet;

        }

        #endregion
    }
}
