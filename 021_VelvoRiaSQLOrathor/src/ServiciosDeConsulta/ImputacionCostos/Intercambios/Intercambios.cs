/*
 * Assembles the data set that prints one interchange delivery note: a Cabecera table with one row
 * and a Lineas table of articles. The origin cost-centre type, read from IntArt1 for the note
 * number, selects which lookups fill the header's two centre codes, their descriptions and
 * captions. That type also selects the origin company and the three destination values that every
 * line carries. Article descriptions are resolved against the origin company, or against the
 * note's own IntArt company when that is not empty. Lineas is padded with blank rows to a multiple
 * of 21. Type CI, and type GE with a level-one code longer than five characters, stop with an
 * exception.
 */
using System;
using System.Data;

using BrariTor;
using Zalvovex.BasesDatos;
using GarlaVan;
using VelvoRia;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.ImputacionCostos.Intercambios
{
    public class Intercambios
    {
        /// <summary>
        /// sEncargado, sSuPedido, sFase, sZona and sParcela are copied unchanged into the header
        /// row. Callers reach the two result tables by their names, Cabecera and Lineas.
        /// </summary>
        public static DataSet dsAlbaranDeIntercambios(Int64 iNumeroAlbaran, string sEncargado, string sSuPedido, string sFase, string sZona, string sParcela, BBDD objBBDD)
        {
			DataSet dsRetorno = new DataSet();
			DataTable dtCabecera = new DataTable("Cabecera");
			DataTable dtLineas = new DataTable("Lineas");
			dsRetorno.Tables.Add(dtCabecera);
			dsRetorno.Tables.Add(dtLineas);
			dtCabecera.Columns.Add("ExisteProveedor", typeof(Boolean));
			dtCabecera.Columns.Add("NombreProveedor", typeof(String));
			dtCabecera.Columns.Add("Direccion", typeof(String));
			dtCabecera.Columns.Add("Poblacion", typeof(String));
			dtCabecera.Columns.Add("Provincia", typeof(String));
			dtCabecera.Columns.Add("CodigoProveedor", typeof(Int64));
			dtCabecera.Columns.Add("NIF", typeof(String));
			dtCabecera.Columns.Add ( "FechaIntercambio", typeof(DateTime));
			dtCabecera.Columns.Add ("SuPedido", typeof(String));
			dtCabecera.Columns.Add ("NumeroAlbaran", typeof(Int64));
			dtCabecera.Columns.Add ("Encargado", typeof(String));
			dtCabecera.Columns.Add("CentroCabeceraCodigo1",typeof(String));
			dtCabecera.Columns.Add("CentroCabeceraCodigo2",typeof(String));
			dtCabecera.Columns.Add("CentroCabeceraDescripcion1",typeof(String));
			dtCabecera.Columns.Add("CentroCabeceraDescripcion2",typeof(String));
			dtCabecera.Columns.Add("Fase",typeof(String));
			dtCabecera.Columns.Add("Zona",typeof(String));
			dtCabecera.Columns.Add("Parcela",typeof(String));


            // This origin type code picks the branch of the chain below, and so which IntArt1
            // lookups run.
            String sTipoCentroOrigen = IntArt1.PrimerCentroDeNegocioOrigen(iNumeroAlbaran, objBBDD);
            String sCodigoEmpresaProveedor = IntArt1.PrimerDescompuestoOrigen(iNumeroAlbaran, objBBDD);

			Int64 iCodProveedor = 0;
			bool bExisteProveedor=true;
			// A supplier exists only when the code is non-empty, at most five characters long and
			// numeric. For example "00123" gives provider 123, while "AB1" or "123456" mark no
			// supplier.
			if (sCodigoEmpresaProveedor.Equals("")||sCodigoEmpresaProveedor.Length>5)
			{
				bExisteProveedor=false;
			}
			if (bExisteProveedor)
			{
				try
				{
					// At most five characters cannot overflow Int64, so only FormatException needs
					// handling here.
					iCodProveedor = Convert.ToInt64(sCodigoEmpresaProveedor);
				}
				catch(FormatException)
				{
					bExisteProveedor=false;
				}
			}
			DataRow rowCab = dtCabecera.NewRow();
			rowCab["ExisteProveedor"] = bExisteProveedor;
			// Without a supplier, the name, address and NIF columns stay DBNull and
			// ExisteProveedor is false.
			if (bExisteProveedor)
			{
				rowCab["NombreProveedor"] = RePro.NombreCompleto(iCodProveedor, objBBDD);
				rowCab["Direccion"] = RePro.Direccion(iCodProveedor, objBBDD);
				rowCab["Poblacion"] = RePro.Ciudad(iCodProveedor, objBBDD);
				rowCab["Provincia"] = RePro.Provincia(iCodProveedor, objBBDD);
				rowCab["CodigoProveedor"] = iCodProveedor;
				rowCab["NIF"] = RePro.DNI(iCodProveedor, objBBDD);
			}
			// This must be set before the GP branch, which reads FechaIntercambio back to resolve
			// the worker's company.
			rowCab["FechaIntercambio"] = IntArt1.PrimeraFechaIntercambio(iNumeroAlbaran, objBBDD);
			rowCab["SuPedido"] = sSuPedido;
			rowCab["NumeroAlbaran"] = iNumeroAlbaran;
			rowCab["Encargado"] = sEncargado;

            // Each branch below either assigns every one of these variables or throws, which keeps
            // them definitely assigned after the chain.
            String sEmpresaOrigen,sOBra,sCapituloOrigen,sObraDestino,sCapituloDestino,sDescompuestoDestino;
            String sOcTitle1, sOcTitle2, sColumnBD;
            if (sTipoCentroOrigen.Equals("OB"))
            {
                sOBra = IntArt1.PrimeraObraOrigen(iNumeroAlbaran, objBBDD);
                sCapituloOrigen = IntArt1.PrimerCapituloOrigen(iNumeroAlbaran, objBBDD);
                rowCab["CentroCabeceraCodigo1"] = sOBra;
                rowCab["CentroCabeceraCodigo2"] = sCapituloOrigen;
                rowCab["CentroCabeceraDescripcion1"] = Tablas.Obra.Descripcion(sOBra, objBBDD);
                rowCab["CentroCabeceraDescripcion2"] = Tablas.Capitulo.Descripcion(sOBra, sCapituloOrigen, objBBDD);
                // Captions are set on the Cabecera columns, so they describe what the codes mean
                // in the single header row.
                dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "Obra";
                dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "Cap"+System.Convert.ToChar(237)+"tulo";

                sEmpresaOrigen = Tablas.Obra.Empresa(sOBra, objBBDD);
                sObraDestino = IntArt1.PrimeraObraDestino(iNumeroAlbaran, objBBDD);
                sCapituloDestino = IntArt1.PrimerCapituloDestino(iNumeroAlbaran, objBBDD);
                sDescompuestoDestino = IntArt1.PrimerDescompuestoDestino(iNumeroAlbaran, objBBDD);

                sOcTitle1 = "Obra";
                sOcTitle2 = "Cap"+System.Convert.ToChar(237)+"tulo";
                sColumnBD = "Desc";
            }
            else if (sTipoCentroOrigen.Equals("PR") || sTipoCentroOrigen.Equals("AL"))
            {
                String sPromocionOrigen=IntArt1.PrimeraPromocionOrigen(iNumeroAlbaran, objBBDD);
                String sPresupuestoOrigen=IntArt1.PrimerPresupuestoOrigen(iNumeroAlbaran, objBBDD);
                rowCab["CentroCabeceraCodigo1"] = sPromocionOrigen;
                rowCab["CentroCabeceraCodigo2"] = sPresupuestoOrigen;
                rowCab["CentroCabeceraDescripcion1"] = Tablas.Promocio.Descripcion(sPromocionOrigen, objBBDD);
                rowCab["CentroCabeceraDescripcion2"] = Tablas.Presu.Descripcion(sPromocionOrigen, sPresupuestoOrigen, objBBDD);
                dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "Promoci"+System.Convert.ToChar(243)+"n";
                dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "Presupuesto";

                sEmpresaOrigen = Tablas.Promocio.Empresa(sPromocionOrigen, objBBDD);
                sObraDestino = IntArt1.PrimeraPromocionDestino(iNumeroAlbaran, objBBDD);
                sCapituloDestino = IntArt1.PrimerPresupuestoDestino(iNumeroAlbaran, objBBDD);
                sDescompuestoDestino = IntArt1.PrimeraPartidaDestino(iNumeroAlbaran, objBBDD);

                sOcTitle1 = "Promoción";
                sOcTitle2 = "Presupuesto";
                sColumnBD = "Partida";
            }
            else if (sTipoCentroOrigen.Equals("GI"))
            {
                String sInmovilizadoOrigen = IntArt1.PrimerInmovilizadoOrigen(iNumeroAlbaran, objBBDD);
                rowCab["CentroCabeceraCodigo1"] = sInmovilizadoOrigen;
                rowCab["CentroCabeceraCodigo2"] = "";
                rowCab["CentroCabeceraDescripcion1"] = Tablas.Inmovili.Descripcion(sInmovilizadoOrigen, objBBDD);
                rowCab["CentroCabeceraDescripcion2"] = "";
                dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "Inmovilizado";
                dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "";

                sEmpresaOrigen = Tablas.Inmovili.Empresa(sInmovilizadoOrigen, objBBDD);
                sObraDestino = IntArt1.PrimerInmovilizadoDestino(iNumeroAlbaran, objBBDD);
                sCapituloDestino = "";
                sDescompuestoDestino = "";

                sOcTitle1 = "Inmovilizado";
                sOcTitle2 = "";
                sColumnBD = "";
            }
            else if (sTipoCentroOrigen.Equals("CC"))
            {
                String CCNivel1Origen,CCNivel2Origen;
                CCNivel1Origen = IntArt1.PrimerCentroCostosNivel1Origen(iNumeroAlbaran, objBBDD);
                CCNivel2Origen = IntArt1.PrimerCentroCostosNivel2Origen(iNumeroAlbaran, objBBDD);
                rowCab["CentroCabeceraCodigo1"] = CCNivel1Origen;
                rowCab["CentroCabeceraCodigo2"] = CCNivel2Origen;
                rowCab["CentroCabeceraDescripcion1"] = Tablas.Admon1.Descripcion(CCNivel1Origen, objBBDD);
                rowCab["CentroCabeceraDescripcion2"] = Tablas.Admon2.Descripcion(CCNivel1Origen, CCNivel2Origen, objBBDD);
                dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "CC Nivel1";
                dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "CC Nivel2";

                sEmpresaOrigen = Tablas.Admon1.Empresa(CCNivel1Origen, objBBDD);
                sObraDestino = IntArt1.PrimerCentroCostosNivel1Destino(iNumeroAlbaran, objBBDD);
                sCapituloDestino = IntArt1.PrimerCentroCostosNivel2Destino(iNumeroAlbaran, objBBDD);
                sDescompuestoDestino = IntArt1.PrimerCentroCostosNivel3Destino(iNumeroAlbaran, objBBDD);

                sOcTitle1 = "CC Nivel1";
                sOcTitle2 = "CC Nivel2";
                sColumnBD = "CC Nivel3";

            }
            else if (sTipoCentroOrigen.Equals("GE"))
            {
                String sGENivel1Origen,sGENivel2Origen;
                sGENivel1Origen = IntArt1.PrimerGastoEstructuraNivel1Origen(iNumeroAlbaran, objBBDD);
                // A level-one code longer than five characters aborts the whole note with a
                // manual-type exception, before the header row is added.
                if (sGENivel1Origen.Length>5)
                {
                    throw new ZalvovexExceptionOld("El código del Nivel 1 de Gastos de Estructura Origen supera los 5 caracteres.\nNo se puede generar el albaran de intercambios", ZalvovexExceptionOld.TypeException.Manual);
                }
                sGENivel2Origen = IntArt1.PrimerGastoEstructuraNivel2Origen(iNumeroAlbaran, objBBDD);
                rowCab["CentroCabeceraCodigo1"] = sGENivel1Origen;
                rowCab["CentroCabeceraCodigo2"] = sGENivel2Origen;
                rowCab["CentroCabeceraDescripcion1"] = Tablas.GEstru1.Descripcion(sGENivel1Origen, objBBDD);
                rowCab["CentroCabeceraDescripcion2"] = Tablas.GEstru2.Descripcion(sGENivel1Origen, sGENivel2Origen, objBBDD);
                dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "GE Nivel1";
                dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "GE Nivel2";

                sEmpresaOrigen = Tablas.GEstru1.Empresa(sGENivel1Origen, objBBDD);
                sObraDestino = IntArt1.PrimerGastoEstructuraNivel1Destino(iNumeroAlbaran, objBBDD);
                sCapituloDestino = IntArt1.PrimerGastoEstructuraNivel2Destino(iNumeroAlbaran, objBBDD);
                sDescompuestoDestino = IntArt1.PrimerGastoEstructuraNivel3Destino(iNumeroAlbaran, objBBDD);

                sOcTitle1 = "GE Nivel1";
                sOcTitle2 = "GE Nivel2";
                sColumnBD = "GE Nivel3";
            }
            else if (sTipoCentroOrigen.Equals("GP"))
            {
                // The worker code is numeric. It is converted to text for the header, and the
                // destination is converted the same way.
                Int64 sGPOrigen;
                sGPOrigen = IntArt1.PrimerGPTrabajadorOrigen(iNumeroAlbaran, objBBDD);
                rowCab["CentroCabeceraCodigo1"] = Convert.ToString(sGPOrigen);
                rowCab["CentroCabeceraCodigo2"] = "";
                rowCab["CentroCabeceraDescripcion1"] = Tablas.Trabajad.NombreCompleto(sGPOrigen,objBBDD);
                rowCab["CentroCabeceraDescripcion2"] = "";
                dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "GP Trabajador";
                dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "";

                sEmpresaOrigen = Tablas.Trabaja1.Empresa(sGPOrigen, Convert.ToDateTime(rowCab["FechaIntercambio"]), objBBDD);
                sObraDestino = Convert.ToString(IntArt1.PrimerGPTrabajadorDestino(iNumeroAlbaran, objBBDD));
                sCapituloDestino = "";
                sDescompuestoDestino = "";

                sOcTitle1 = "GP Trabajador";
                sOcTitle2 = "";
                sColumnBD = "";
            }
            else if (sTipoCentroOrigen.Equals("CI"))
            {
                // The header row is never added and no data set is returned. The exception
                // propagates to the caller.
                throw new ZalvovexExceptionOld("El código del centro origen se corresponde con compra de inmovilizado.\nUn inmovilizado no puede ser transferido a ningún centro de costos.\nNo se puede generar el albaran de intercambios", ZalvovexExceptionOld.TypeException.Manual);

            }
            else
            {
                // Every other type code, including an empty one, is treated as a warehouse. The
                // destination is then the origin company itself.
                sEmpresaOrigen= IntArt1.PrimeraEmpresaOrigen(iNumeroAlbaran, objBBDD);
                rowCab["CentroCabeceraCodigo1"] = sEmpresaOrigen;
                rowCab["CentroCabeceraCodigo2"] = "";
                rowCab["CentroCabeceraDescripcion1"] = Tablas.Empresa.Descripcion(sEmpresaOrigen, objBBDD);
                rowCab["CentroCabeceraDescripcion2"] = "";
                dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "Almacén";
                dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "";

                sObraDestino = sEmpresaOrigen;
                sCapituloDestino = "";
                sDescompuestoDestino = "";

                sOcTitle1 = "Almacén";
                sOcTitle2 = "";
                sColumnBD = "";
            }

			rowCab["Fase"] = sFase;			
			rowCab["Zona"] = sZona;			
			rowCab["Parcela"] = sParcela;			

			dtCabecera.Rows.Add(rowCab);

			// The blank placeholder columns create string columns that the loop below fills for
			// each line.
			string sSql = "SELECT LIArtCod AS CodigoArticulo, '' AS Denominacion, LIArtUni AS Cantidad, '' AS CentroLineas1, '' AS CentroLineas2, '' AS CentroLineas3 FROM IntArt1 WHERE"
						  + objBBDD.SQL.TratarNumero("IntCod",iNumeroAlbaran);

			objBBDD.CargarDataTable(dtLineas, sSql);

			// Line column captions follow the origin type chosen above, for example Obra, Capítulo
			// and Desc.
			dtLineas.Columns["CentroLineas1"].Caption = sOcTitle1;
			dtLineas.Columns["CentroLineas2"].Caption = sOcTitle2;
			dtLineas.Columns["CentroLineas3"].Caption = sColumnBD;

			// A non-empty company recorded on the note replaces the origin company, but only for
			// the article description lookups below.
			String sEmpresa = Tablas.IntArt.Empresa(iNumeroAlbaran, objBBDD);
			if (!sEmpresa.Equals(""))
			{
				sEmpresaOrigen = sEmpresa;
			}

			foreach (DataRow row in dtLineas.Rows)
			{
				// Every line gets the same destination values, taken from the note's first
				// destination lookups.
				row["Denominacion"] = GArticul.DescripcionArticulo(Convert.ToString(row["CodigoArticulo"]), sEmpresaOrigen, objBBDD);
				row["CentroLineas1"] = sObraDestino;
				row["CentroLineas2"] = sCapituloDestino;
				row["CentroLineas3"] = sDescompuestoDestino;
			}
			// A single all-DBNull array is reused for every padding row, because
			// Rows.Add(object[]) copies the values into each new row.
			Object[] itemArray = new Object[6];
			for (int i = 0; i < 6; i++)
			{
				itemArray[i] = DBNull.Value;
			}
			// The remainder 0 still adds a full block: 5 lines get 16 blank rows to reach 21, 21
			// lines get 21 more to reach 42, and 0 lines get 21.
			int iMudoDe21 = 21 - (dtLineas.Rows.Count % 21);
			for(int i=0; i < iMudoDe21; i++)
			{
				dtLineas.Rows.Add(itemArray);
			}
            return dsRetorno;
        }
    }
}
