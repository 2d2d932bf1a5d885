/*
 * Builds the DataSet for the exchange delivery note report of one note number. It has a single-row
 * Cabecera table and a Lineas table. The first origin centre type among the note's IntArt1 lines
 * decides several things: which tables supply the header's origin codes, descriptions and
 * captions, which destination codes are copied onto every line, and which company is used for
 * article names. The provider comes from the first origin descompuesto, which must be a numeric
 * code of at most five characters. Each validation failure throws a ZalvovexException of
 * ValidationException type, and Lineas is padded with blank rows to a multiple of 21.
 */
using System;
using System.Data;
using Zalvovex.BaseDatos;
using Zalvovex.FuncionesOrathor;
using BrariTor;
using Tablas = Zalvovex.FuncionesOrathor.Tablas;
using ZalvovexException = GarlaVan.ZalvovexExceptionOld;

namespace BrineVan
{
	public class Intercambios
	{
		/// <summary>
		/// Método que devuelve el data set para el listado del Albaran de Intercambio (BbdIntercambioLI)
		/// </summary>
		public static System.Data.DataSet dsAlbaranDeIntercambios(long iNumeroAlbaran, string sEncargado, string sSuPedido, string sFase, string sZona, string sParcela)
		{
			// Cabecera receives exactly one row. Lineas is filled from IntArt1 by the query
			// further down, so its columns come from the SELECT aliases rather than being declared
			// here.
			System.Data.DataSet dsListado = new System.Data.DataSet();
			System.Data.DataTable dtCabecera = new System.Data.DataTable("Cabecera");
			System.Data.DataTable dtLineas = new System.Data.DataTable("Lineas");

			dsListado.Tables.Add(dtCabecera);
			dsListado.Tables.Add(dtLineas);
			#region Columnas del DataTable de Cabecera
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
			#endregion

			// The origin centre type is read from the first line of the note only. It selects one
			// of the branches below, and any value other than OB, PR, AL, GI, CC, GE or GP ends in
			// an exception.
			string sTipoProgramaOrigen = Tablas.IntArt1.PrimerCentroOrigen(iNumeroAlbaran);
			// The provider code is taken from the first origin descompuesto and checked in three
			// steps: not empty, at most five characters, then numeric. For example "00123" passes
			// and becomes 123, "123456" fails the length check, and "12A" fails the conversion.
			string sProveedor = Tablas.IntArt1.PrimerDescompuestoOrigen(iNumeroAlbaran);
			if (sProveedor.Equals(""))
				throw new ZalvovexException("No existe descompuesto origen.\nDebido a esto no se puede enlazar con el proveedor.\nNo se puede generar el albaran de intercambios", ZalvovexException.TypeException.ValidationException);
			if (sProveedor.Length > 5)
				throw new ZalvovexException("El descompuesto origen tiene una longitud superior a 5 dígitos.\nDebido a esto no se puede enlazar con el proveedor.\nNo se puede generar el albaran de intercambios", ZalvovexException.TypeException.ValidationException);
			long lProveedor;
			try
			{
				lProveedor = System.Convert.ToInt64(sProveedor);
			}
			catch(System.FormatException)
			{
				throw new ZalvovexException("El descompuesto origen no es numérico.\nDebido a esto no se puede enlazar con el proveedor.\nNo se puede generar el albaran de intercambios", ZalvovexException.TypeException.ValidationException);
			}
			catch(Exception ex)
			{
				throw ex;
			}

			#region Datos del proveedor
			// The header row is filled field by field but added to Cabecera only after the centre
			// branch has completed, so a rejected note never leaves a partial header in the table.
			System.Data.DataRow drRow = dtCabecera.NewRow();
			drRow["NombreProveedor"] = Tablas.RePro.NombreCompleto(lProveedor);
			drRow["Direccion"] = Tablas.RePro.Direccion(lProveedor);
			drRow["Poblacion"] = Tablas.RePro.Ciudad(lProveedor);
			drRow["Provincia"] = Tablas.RePro.Provincia(lProveedor);
			drRow["CodigoProveedor"] = lProveedor;
			drRow["NIF"] = Tablas.RePro.DNI(lProveedor);
			#endregion

			drRow["FechaIntercambio"] = Tablas.IntArt1.PrimeraFechaIntercambio(iNumeroAlbaran);
			drRow["SuPedido"] = sSuPedido;
			drRow["NumeroAlbaran"] = iNumeroAlbaran;
			drRow["Encargado"] = sEncargado;

			// Every branch that does not throw assigns all of these. The two Codigo values and D1
			// hold the destination centre copied onto each line, and the three Descripcion values
			// become the captions of the line centre columns.
			string sEmpresa;
			string sCentroCabeceraCodigo1;
			string sCentroCabeceraCodigo2;
			string sCentroCabeceraD1;
			string sDescripcionCentroCabeceraD1;
			string sDescripcionCentroCabeceraD2;
			string sDescripcionCentroCabeceraD3;
			// For OB, the header shows the origin obra and capítulo with their descriptions, and
			// the company is that of the obra. The lines receive the first destination obra,
			// capítulo and descompuesto.
			if(sTipoProgramaOrigen.Equals("OB"))
			{
				string sObra = Tablas.IntArt1.PrimeraObraOrigen(iNumeroAlbaran);
				string sCapitulo = Tablas.IntArt1.PrimerCapituloOrigen(iNumeroAlbaran);

				drRow["CentroCabeceraCodigo1"] = sObra;
				drRow["CentroCabeceraCodigo2"] = sCapitulo;
				drRow["CentroCabeceraDescripcion1"] = Tablas.Obra.Descripcion(sObra);
				drRow["CentroCabeceraDescripcion2"] = Tablas.Capitulo.Descripcion(sObra, sCapitulo);
				// These captions are set on the header column objects themselves, so each centre
				// type relabels the same two columns differently.
				dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "Obra";
				dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "Capítulo";

				sEmpresa = Tablas.Obra.Empresa(sObra);

				#region Tratamiento del centro y las líneas destino
				sCentroCabeceraCodigo1 = Tablas.IntArt1.PrimeraObraDestino(iNumeroAlbaran);
				sCentroCabeceraCodigo2 = Tablas.IntArt1.PrimerCapituloDestino(iNumeroAlbaran);
				sCentroCabeceraD1 = Tablas.IntArt1.PrimerDescompuestoDestino(iNumeroAlbaran);
				#endregion

				#region Títulos de las columnas de líneas
				sDescripcionCentroCabeceraD1 = "Obra";
				sDescripcionCentroCabeceraD2 = "Capítulo";
				sDescripcionCentroCabeceraD3 = "Desc";
				#endregion

			}
			else if(sTipoProgramaOrigen.Equals("PR") || sTipoProgramaOrigen.Equals("AL"))
			{
				string sPromocion = Tablas.IntArt1.PrimeraPromocionOrigen(iNumeroAlbaran);
				string sPresupuesto = Tablas.IntArt1.PrimerPresupuestoOrigen(iNumeroAlbaran);
				drRow["CentroCabeceraCodigo1"] = sPromocion;
				drRow["CentroCabeceraCodigo2"] = sPresupuesto;
				drRow["CentroCabeceraDescripcion1"] = Tablas.Promocio.Descripcion(sPromocion);
				drRow["CentroCabeceraDescripcion2"] = Tablas.Presu.Descripcion(sPromocion, sPresupuesto);
				dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "Promoción";
				dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "Presupuesto";

				sEmpresa = Tablas.Promocio.Empresa(sPromocion);

				#region Tratamiento del centro y las líneas destino

				sCentroCabeceraCodigo1 = Tablas.IntArt1.PrimeraPromocionDestino(iNumeroAlbaran);
				sCentroCabeceraCodigo2 = Tablas.IntArt1.PrimerPresupuestoDestino(iNumeroAlbaran);
				sCentroCabeceraD1 = Tablas.IntArt1.PrimeraPartidaDestino(iNumeroAlbaran);
				#endregion

				#region Títulos de las columnas de líneas
				sDescripcionCentroCabeceraD1 = "Promoción";
				sDescripcionCentroCabeceraD2 = "Presupuesto";
				sDescripcionCentroCabeceraD3 = "Partida";
				#endregion

			}
			else if(sTipoProgramaOrigen.Equals("GI"))
			{
				// GI uses a single code. The second header code, its description and caption, and
				// the second and third line centres are all set to empty strings.
				string sCodInmovilizado = Tablas.IntArt1.PrimerInmovilizadoOrigen(iNumeroAlbaran);
				drRow["CentroCabeceraCodigo1"] = sCodInmovilizado;
				drRow["CentroCabeceraCodigo2"] = "";
				drRow["CentroCabeceraDescripcion1"] = Tablas.Inmovili.Descripcion(sCodInmovilizado);
				drRow["CentroCabeceraDescripcion2"] = "";
				dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "Inmovilizado";
				dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "";

				sEmpresa = Tablas.Inmovili.Empresa(sCodInmovilizado);

				#region Tratamiento del centro y las líneas destino

				sCentroCabeceraCodigo1 = Tablas.IntArt1.PrimerInmovilizadoDestino(iNumeroAlbaran);
				sCentroCabeceraCodigo2 = "";
				sCentroCabeceraD1 = "";
				#endregion

				#region Títulos de las columnas de líneas
				sDescripcionCentroCabeceraD1 = "Inmovilizado";
				sDescripcionCentroCabeceraD2 = "";
				sDescripcionCentroCabeceraD3 = "";
				#endregion

			}
			else if(sTipoProgramaOrigen.Equals("CC"))
			{
				// CC puts two origin cost centre levels in the header, takes the company from
				// level 1, and puts three destination levels on the lines.
				string sCodGCC1 = Tablas.IntArt1.PrimerCentroCostosNivel1Origen(iNumeroAlbaran);
				string sCodGCC2 = Tablas.IntArt1.PrimerCentroCostosNivel2Origen(iNumeroAlbaran);
				drRow["CentroCabeceraCodigo1"] = sCodGCC1;
				drRow["CentroCabeceraCodigo2"] = sCodGCC2;
				drRow["CentroCabeceraDescripcion1"] = Tablas.Admon1.Descripcion(sCodGCC1);
				drRow["CentroCabeceraDescripcion2"] = Tablas.Admon2.Descripcion(sCodGCC1, sCodGCC2);
				dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "CC Nivel1";
				dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "CC Nivel2";

				sEmpresa = Tablas.Admon1.Empresa(sCodGCC1);

				#region Tratamiento del centro y las líneas destino

				sCentroCabeceraCodigo1 = Tablas.IntArt1.PrimerCentroCostosNivel1Destino(iNumeroAlbaran);
				sCentroCabeceraCodigo2 = Tablas.IntArt1.PrimerCentroCostosNivel2Destino(iNumeroAlbaran);
				sCentroCabeceraD1 = Tablas.IntArt1.PrimerCentroCostosNivel3Destino(iNumeroAlbaran);
				#endregion

				#region Títulos de las columnas de líneas
				sDescripcionCentroCabeceraD1 = "CC Nivel1";
				sDescripcionCentroCabeceraD2 = "CC Nivel2";
				sDescripcionCentroCabeceraD3 = "CC Nivel3";
				#endregion

			}
			else if(sTipoProgramaOrigen.Equals("GE"))
			{
				string sCodGE1 = Tablas.IntArt1.PrimerGastoEstructuraNivel1Origen(iNumeroAlbaran);
				// Only the GE branch limits its level 1 origin code to five characters; no other
				// centre code is length checked here.
				if (sCodGE1.Length > 5)
					throw new ZalvovexException("El código del Nivel 1 de Gastos de Estructura Origen supera los 5 caracteres.\nNo se puede generar el albaran de intercambios", ZalvovexException.TypeException.ValidationException);
				string sCodGE2 = Tablas.IntArt1.PrimerGastoEstructuraNivel2Origen(iNumeroAlbaran);
				drRow["CentroCabeceraCodigo1"] = sCodGE1;
				drRow["CentroCabeceraCodigo2"] = sCodGE2;
				drRow["CentroCabeceraDescripcion1"] = Tablas.Gestru1.Descripcion(sCodGE1);
				drRow["CentroCabeceraDescripcion2"] = Tablas.Gestru2.Descripcion(sCodGE1, sCodGE2);
				dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "GE Nivel1";
				dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "GE Nivel2";

				sEmpresa = Tablas.Gestru1.Empresa(sCodGE1);

				#region Tratamiento del centro y las líneas destino

				sCentroCabeceraCodigo1 = Tablas.IntArt1.PrimerGastoEstructuraNivel1Destino(iNumeroAlbaran);
				sCentroCabeceraCodigo2 = Tablas.IntArt1.PrimerGastoEstructuraNivel2Destino(iNumeroAlbaran);
				sCentroCabeceraD1 = Tablas.IntArt1.PrimerGastoEstructuraNivel3Destino(iNumeroAlbaran);
				#endregion

				#region Títulos de las columnas de líneas
				sDescripcionCentroCabeceraD1 = "GE Nivel1";
				sDescripcionCentroCabeceraD2 = "GE Nivel2";
				sDescripcionCentroCabeceraD3 = "GE Nivel3";
				#endregion

			}
			else if(sTipoProgramaOrigen.Equals("GP"))
			{
				// GP works with a numeric worker code, which is converted to text for the string
				// columns. The company is the first one Trabaja1 returns for that worker.
				long sCodTrabajador = Tablas.IntArt1.PrimerGPTrabajadorOrigen(iNumeroAlbaran);
				drRow["CentroCabeceraCodigo1"] = System.Convert.ToString(sCodTrabajador);
				drRow["CentroCabeceraCodigo2"] = "";
				drRow["CentroCabeceraDescripcion1"] = Tablas.Trabajad.NombreCompleto(sCodTrabajador);
				drRow["CentroCabeceraDescripcion2"] = "";
				dtCabecera.Columns["CentroCabeceraCodigo1"].Caption = "GP Trabajador";
				dtCabecera.Columns["CentroCabeceraCodigo2"].Caption = "";

				sEmpresa = Tablas.Trabaja1.PrimeraEmpresa(sCodTrabajador);

				#region Tratamiento del centro y las líneas destino
				sCentroCabeceraCodigo1 = System.Convert.ToString(Tablas.IntArt1.PrimerGPTrabajadorDestino(iNumeroAlbaran));
				sCentroCabeceraCodigo2 = "";
				sCentroCabeceraD1 = "";
				#endregion

				#region Títulos de las columnas de líneas
				sDescripcionCentroCabeceraD1 = "GP Trabajador";
				sDescripcionCentroCabeceraD2 = "";
				sDescripcionCentroCabeceraD3 = "";
				#endregion

			}
			else if(sTipoProgramaOrigen.Equals("CI"))
			{
				// CI is refused by name. Every unlisted value, including an empty one, falls to
				// the last branch with the empty-centre message.
				throw new ZalvovexException("El código del centro origen se corresponde con compra de inmovilizado.\nUn inmovilizado no puede ser transferido a ningún centro de costos.\nNo se puede generar el albaran de intercambios", ZalvovexException.TypeException.ValidationException);
			}
			else
			{
				throw new ZalvovexException("El código del centro origen esta vacio.\nNo se puede generar el albaran de intercambios", ZalvovexException.TypeException.ValidationException);
			}


			// Fase, Zona and Parcela are copied from the caller unchanged, without any check
			// against the note.
			drRow["Fase"] = sFase;
			drRow["Zona"] = sZona;
			drRow["Parcela"] = sParcela;
			
			dtCabecera.Rows.Add(drRow);
			// Denominacion and the three CentroLineas columns are selected as empty literals only
			// so that they exist in Lineas under these names; they are overwritten row by row
			// below. The note number is compared as quoted text against IntCod.
			string sSelect = "SELECT LIArtCod AS CodigoArticulo, '' AS Denominacion, LIArtUni AS Cantidad, '' AS CentroLineas1, '' AS CentroLineas2, '' AS CentroLineas3 " +
				"FROM IntArt1 WHERE IntCod = '" + System.Convert.ToString(iNumeroAlbaran) + "'";

			BBDD.CargarDataTable(dtLineas, sSelect);
			// The line centre captions follow the branch chosen above, for example Obra, Capítulo
			// and Desc for OB. For GI and GP the last two captions are empty.
			dtLineas.Columns["CentroLineas1"].Caption = sDescripcionCentroCabeceraD1;
			dtLineas.Columns["CentroLineas2"].Caption = sDescripcionCentroCabeceraD2;
			dtLineas.Columns["CentroLineas3"].Caption = sDescripcionCentroCabeceraD3;

			// A non-empty company returned by IntArt for the note takes precedence over the one
			// derived from the origin centre. An empty result keeps the centre's company.
			string sEmpresaLineas = Tablas.IntArt.Empresa(iNumeroAlbaran);
			if (!sEmpresaLineas.Equals(""))
				sEmpresa = sEmpresaLineas;

			// Each line's article description is looked up in the chosen company. All lines get
			// the same destination codes, taken from the note's first destination rather than from
			// the line itself.
			foreach (System.Data.DataRow drFila in dtLineas.Rows)
			{
				drFila["Denominacion"] = Tablas.GArticul.DescripcionArticulo(System.Convert.ToString(drFila["CodigoArticulo"]), sEmpresa);
				drFila["CentroLineas1"] = sCentroCabeceraCodigo1;
				drFila["CentroLineas2"] = sCentroCabeceraCodigo2;
				drFila["CentroLineas3"] = sCentroCabeceraD1;
			}

			// The filler row holds six DBNull values, one per column of the SELECT above. Rows.Add
			// copies the values into a new row, so the same array can be reused for every blank
			// row.
			object [] oFilaVacia = new object[6];
			for (int x = 0; x < 6; x++)
				oFilaVacia[x] = System.DBNull.Value;
			// Pads Lineas up to the next multiple of 21 rows, adding a full 21 blanks when the
			// count is already a multiple. For example, 5 lines add 16 (total 21), 21 lines add 21
			// (total 42), and no lines add 21.
			int LineasNull = 21 - (dtLineas.Rows.Count % 21);
			for (int y = 0; y < LineasNull; y++)
			{
				dtLineas.Rows.Add(oFilaVacia);
			}

			return dsListado;
		}

	}
}
