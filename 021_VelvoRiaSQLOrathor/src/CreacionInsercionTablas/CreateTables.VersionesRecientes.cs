/*
 * Holds the steps that upgrade the database schema through versions 59 to 74, plus the loading of
 * RTF document templates into the database. Each ActualizacionBaseDatosNN method runs a fixed list
 * of Construir-style calls on table and view classes against one BBDD connection, in the order
 * written. If a call throws, the rest of that method's list is skipped, and the exception is
 * logged and thrown again to the caller. CrearPlantillasRTF walks fixed subfolders under a
 * PlantillasWord folder. For each template it calls InsertarPlantilla, which first creates a
 * NetPlantillasWord row and then stores the file's bytes in that row, keyed by the returned code.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;

using GarlaVan;
using BrariTor;
using Zalvovex.BasesDatos;
using Zalvovex.TiposDatos;
using static VelvoRia.LogicaNegocio.Enumerados;

using VelvoRia.SQLOrathor.Vistas;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.CreacionInsercionTablas
{
	/// <summary>
	/// Para modificar la estructura de la base de datos.
	/// </summary>
	public partial class CreateTables
	{
		#region Métodos privados.
		/// <summary>Para añadir todas las plantillas de documentos.</summary>
		/// <param name="objBBDD">Conexión a la base de datos.</param>
		/// <exception cref="BrariTorException">Si no existe algún directorio de plantillas.</exception>
		private static void CrearPlantillasRTF(BBDD objBBDD)
		{
			// The root folder comes from the application's startup folder joined with a backslash,
			// so the templates have to sit in a PlantillasWord folder next to the executable.
			String sRutaTemp = System.Windows.Forms.Application.StartupPath + @"\PlantillasWord";

			// The root is checked before any template is inserted, so a missing root fails with
			// code 22 and leaves no rows behind.
			if (!Directory.Exists(sRutaTemp))
			{
				throw new BrariTorException(22, "No existe el directorio " + sRutaTemp);
			}

			// Each block sets the folder, file name, title and type, then inserts. The variables
			// are reused between blocks, so any value a block does not set carries over from the
			// block before it.
			string rutaTemporalEspecifica = sRutaTemp + @"\Contrato subcontratas";
			String sNomArchivo = "GeneracionDeSubcontratas.rtf";
			string sTituloPlantilla = "contrato de subcontratas";
            TipoPlantilla eTipoPlantilla = TipoPlantilla.GeneracionSubcontratas;
			InsertarPlantilla(rutaTemporalEspecifica, sNomArchivo, eTipoPlantilla, sTituloPlantilla, objBBDD);

            rutaTemporalEspecifica = sRutaTemp + @"\Contrato suministro articulos";
			sNomArchivo = "ContratoDeSuministroDeArticulos.rtf";
			sTituloPlantilla = "contrato de suministro de artículos";
            eTipoPlantilla = TipoPlantilla.SuministroArticulos;
			InsertarPlantilla(rutaTemporalEspecifica, sNomArchivo, eTipoPlantilla, sTituloPlantilla, objBBDD);

            rutaTemporalEspecifica = sRutaTemp + @"\Facturas de Venta";
			sNomArchivo = "FacturasDeVenta(Facturas).rtf";
			sTituloPlantilla = "facturas de venta (Facturas)";
            eTipoPlantilla = TipoPlantilla.FacturasDeVentaFacturas;
			InsertarPlantilla(rutaTemporalEspecifica, sNomArchivo, eTipoPlantilla, sTituloPlantilla, objBBDD);

			// There is no new folder here, so this second invoice template is read from the same
			// "Facturas de Venta" folder as the one above.
			sNomArchivo = "FacturasDeVenta(Albaranes).rtf";
			sTituloPlantilla = "facturas de venta (Albaranes)";
            eTipoPlantilla = TipoPlantilla.FacturasDeVentaAlbaranes;
			InsertarPlantilla(rutaTemporalEspecifica, sNomArchivo, eTipoPlantilla, sTituloPlantilla, objBBDD);

			rutaTemporalEspecifica = sRutaTemp + @"\Pagares";
			// All three promissory-note templates share TipoPlantilla.Pagares and the Pagares
			// folder; only the file name and title change between them.
			eTipoPlantilla = TipoPlantilla.Pagares;
			sNomArchivo = "Pagare(CartaConPagare).rtf";
			sTituloPlantilla = "carta con pagaré";
			InsertarPlantilla(rutaTemporalEspecifica, sNomArchivo, eTipoPlantilla, sTituloPlantilla, objBBDD);

			sNomArchivo = "Pagare(CartaSinPagare).rtf";
			sTituloPlantilla = "carta sin pagaré";
			InsertarPlantilla(rutaTemporalEspecifica, sNomArchivo, eTipoPlantilla, sTituloPlantilla, objBBDD);

			sNomArchivo = "Pagare(PagareSinCarta).rtf";
			sTituloPlantilla = "pagaré sin carta";
			InsertarPlantilla(rutaTemporalEspecifica, sNomArchivo, eTipoPlantilla, sTituloPlantilla, objBBDD);

            rutaTemporalEspecifica = sRutaTemp + @"\Pedido articulos";
            sNomArchivo = "PedidoDeArticulos.rtf";
			sTituloPlantilla = "pedido de artículos";
            eTipoPlantilla = TipoPlantilla.PedidoArticulos;
            InsertarPlantilla(rutaTemporalEspecifica, sNomArchivo, eTipoPlantilla, sTituloPlantilla, objBBDD);

            rutaTemporalEspecifica = sRutaTemp + @"\Peticiones precio";
            sNomArchivo = "PeticionDePrecioArticulos.rtf";
			sTituloPlantilla = "peticiones de precio";
            eTipoPlantilla = TipoPlantilla.PeticionPrecioArticulos; 
            InsertarPlantilla(rutaTemporalEspecifica, sNomArchivo, eTipoPlantilla, sTituloPlantilla, objBBDD);

			// This reuses the "Peticiones precio" folder from the previous block, but with its own
			// type value.
			sNomArchivo = "PeticionDePreciosDescompuestos.rtf";
			sTituloPlantilla = "peticiones de precio descompuestos";
			eTipoPlantilla = TipoPlantilla.PeticionPrecioDescompuestos; 
			InsertarPlantilla(rutaTemporalEspecifica, sNomArchivo, eTipoPlantilla, sTituloPlantilla, objBBDD);

			rutaTemporalEspecifica = sRutaTemp + @"\Promotora";
            sNomArchivo = "DocumentoDeReserva.rtf";
			sTituloPlantilla = "documento de reserva";
            eTipoPlantilla = TipoPlantilla.DocumentoDeReserva;
            InsertarPlantilla(rutaTemporalEspecifica, sNomArchivo, eTipoPlantilla, sTituloPlantilla, objBBDD);

			rutaTemporalEspecifica = sRutaTemp + @"\Retencion IVA";
			sNomArchivo = "ComprobanteDeRetencionIVA.rtf";
			sTituloPlantilla = "comprobante de retención de IVA";
			eTipoPlantilla = TipoPlantilla.RetencionDeIVA;
			// If any insert in the sequence throws, the rest are skipped, and templates already
			// inserted above are not removed by this method.
			InsertarPlantilla(rutaTemporalEspecifica, sNomArchivo, eTipoPlantilla, sTituloPlantilla, objBBDD);

        }

		/// <summary>
		/// Stores one template in two steps: it creates the row with InsertaNuevaPlantilla, then
		/// writes the file contents into that row's Documento column. The subfolder has to exist,
		/// and the file is read from the subfolder joined with the file name.
		/// </summary>
		private static void InsertarPlantilla(string sRutaTemp, string sNomArchivo, TipoPlantilla eTipoPlantilla, string sTituloPlantilla, BBDD objBBDD)
		{
			// This check runs again for each template, so a missing subfolder raises code 22
			// naming that subfolder even when the root check in CrearPlantillasRTF passed.
			if (!Directory.Exists(sRutaTemp))
			{
				throw new BrariTorException(22, "No existe el directorio " + sRutaTemp);
			}

			// arCampos and arValCamposClave are parallel lists of key column names and their
			// values. Here they hold the single pair Codigo = lCodigo, which tells InsertarFichero
			// which row gets the bytes.
			ArrayList arCampos = new ArrayList(1);

			arCampos.Add("Codigo");
			ArrayList arValCamposClave = new ArrayList(1);

			byte[] documento;

			// The new row is created before the file is read, and the code it returns becomes the
			// key value used below.
			long lCodigo = NetPlantillasWord.InsertaNuevaPlantilla(eTipoPlantilla, sTituloPlantilla, sNomArchivo, objBBDD);

			// The full path is joined with a backslash, as in CrearPlantillasRTF.
			Ficheros fich = new Ficheros(sRutaTemp + @"\" + sNomArchivo);
			documento = fich.LeerContenidoFichero();

			arValCamposClave.Add(lCodigo);
			// Writes the byte array into column Documento of table NetPlantillasWord, on the row
			// whose Codigo equals lCodigo.
			objBBDD.InsertarFichero("NetPlantillasWord", "Documento", documento, arCampos, arValCamposClave);
		}
		#endregion

		#region Métodos públicos.
		#region ACTUALIZAR TABLAS
		#region 59
		/// <summary>
		/// Modifica las tablas necesarias para actualizar a la versión 59 del sistema
		/// </summary>
		private static void ActualizacionBaseDatos59(BBDD objBBDD)
		{
			// Runs the version 59 steps in order. Any failure is logged by the catch below and
			// thrown again, so the caller sees it.
			try
			{
				Trabajad.Construir1(objBBDD);
				Obra.Construir2(objBBDD);
				ContTer.Construir1(objBBDD);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al actualizar las Tablas");
				// The same exception object is thrown again once it has been logged.
				throw ex;
			}
		}
		#endregion
		#region 60
		/// <summary>
		/// Modifica las tablas necesarias para actualizar a la versión 60 del sistema
		/// </summary>
		private static void ActualizacionBaseDatos60(BBDD objBBDD)
		{
			try
			{
				Net14Acciones.Construir3(objBBDD);
				Res_F2.Construir(objBBDD);
				Trabaja1.Construir1(objBBDD);
				// After the structural calls, this version also runs a data step on the same
				// connection, ResolverNulosCambioContable.
				Inconsistencias.ResolverNulosCambioContable(objBBDD);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al actualizar las Tablas");
				throw ex;
			}
		}
		#endregion
		#region 61
		/// <summary>
		/// Modifica las tablas necesarias para actualizar a la versión 61 del sistema
		/// </summary>
		private static void ActualizacionBaseDatos61(BBDD objBBDD)
		{
			try
			{
				// Version 61 makes no structural change; its only step is the data step
				// ResolverFechas2001 on Trabaja1.
				Trabaja1.ResolverFechas2001(objBBDD);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al actualizar las Tablas");
				throw ex;
			}
		}
		#endregion
		#region 62
		/// <summary>
		/// Modifica las tablas necesarias para actualizar a la versión 62 del sistema
		/// </summary>
		private static void ActualizacionBaseDatos62(BBDD objBBDD)
		{
			try
			{
				// From this version on, views (vl_ classes) are built alongside tables, which is
				// why the log message reads "Tablas/Vistas".
				vl_Stock_Articulos.Construir(objBBDD);
				RetSop.Construir3(objBBDD);
				Net14OrigenContacto.Construir(objBBDD);
				Net14ClientesCab.Construir2(objBBDD);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region 63
		/// <summary>
		/// Modifica las tablas necesarias para actualizar a la versión 63 del sistema
		/// </summary>
		private static void ActualizacionBaseDatos63(BBDD objBBDD)
		{
			try
			{
				// Version 63 brings in several classes with a plain Construir call and moves
				// others to a numbered step. For example, RetSop goes to Construir4 here after
				// Construir3 in version 62.
				MDesCom.Construir(objBBDD);
				Pardesco.Construir(objBBDD);
				Presu1.Construir2(objBBDD);
				RetSop.Construir4(objBBDD);
				Obra.Construir3(objBBDD);
				CabCert.Construir2(objBBDD);
				FinalCer.Construir(objBBDD);
				SegRoles.Construir(objBBDD);
				SegRolesPermisos.Construir(objBBDD);
				SisIdioma.Construir(objBBDD);
				SisMenuConf.Construir(objBBDD);
				SisRegionalizacion.Construir(objBBDD);
				UserSgRol.Construir(objBBDD);
				UserSG.Construir4(objBBDD);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region 64
		/// <summary>
		/// Unlike the methods above it has no summary, but it follows the same pattern: ordered
		/// calls, then log and rethrow on failure.
		/// </summary>
		private static void ActualizacionBaseDatos64(BBDD objBBDD)
		{
			try
			{
				NetConfiguraciones.Construir2(objBBDD);
				Intwinla.Construir2(objBBDD);
				UserSgRol.Construir2(objBBDD);
				NetGraficos.Construir(objBBDD);
				Net12ObrasArchivos.Construir(objBBDD);
				vl_Alquileres_Ingresos_Detalle.Construir(objBBDD);
				Net14ClientesLin.Construir2(objBBDD);
				vl_Costo_Descompuestos.Construir(objBBDD);
				vl_Venta_Descompuestos.Construir(objBBDD);
				vl_Total_Presupuesto_Obra.Construir(objBBDD);
				Net13Informes.Construir2(objBBDD);
				SegRoles.Construir2(objBBDD);
				// For a given class the numeric suffix grows from version to version, so each
				// version method applies that class's next step. Producto.Construir6 is called
				// here and Construir7 in version 66.
				Producto.Construir6(objBBDD);
				Disponibilidad_Productos.Construir2(objBBDD);
				MaeCuSeL.Construir1(objBBDD);
				Net04Informes.Construir(objBBDD);
				Net04InformesEstructura.Construir(objBBDD);
				Net04InformesCuentas.Construir(objBBDD);
				Net04InformesTotales.Construir(objBBDD);
				Net08ProductosCoeficientes.Construir(objBBDD);
				vl_Obras_Series.Construir(objBBDD);
				vl_Facturas_Emitidas.Construir(objBBDD);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region 65
		private static void ActualizacionBaseDatos65(BBDD objBBDD)
		{
			try
			{
				// This version moves several existing views to a numbered step and adds new views
				// and tables with plain Construir calls.
				vl_Estado_Productos_Promotora.Construir1(objBBDD);
				vl_Albaranes.Construir1(objBBDD);
				vl_Pedidos_Compra.Construir1(objBBDD);
				vl_Reservas.Construir(objBBDD);
				vl_Alquileres_Ingresos_Detalle.Construir1(objBBDD);
				vl_Productos_Anexos.Construir(objBBDD);
				vl_Inmovilizados.Construir(objBBDD);
				Pardesco.Construir1(objBBDD);
				ParUnit.Construir(objBBDD);
				Pardesc3.Construir(objBBDD);
				Empresas.Construir3(objBBDD);
				PlanCabezal.Construir(objBBDD);
				PlanCapitulo.Construir(objBBDD);
				PlanDescomp.Construir(objBBDD);
				PlanUnitario.Construir(objBBDD);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region 66
		private static void ActualizacionBaseDatos66(BBDD objBBDD)
		{
			try
			{
				// Producto advances one step here, from Construir6 in version 64 to Construir7.
				ImFra1.Construir(objBBDD);
				Producto.Construir7(objBBDD);
				vl_Estado_Productos_Promotora.Construir2(objBBDD);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region 67
		private static void ActualizacionBaseDatos67(BBDD objBBDD)
		{
			try
			{
				GAVCab.Construir2(objBBDD);
				G7ContraAnulados.Construir(objBBDD);
				ObraPres.Construir(objBBDD);
				// vl_Facturas_Emitidas moves from the Construir called in version 64 to Construir1
				// here.
				vl_Facturas_Emitidas.Construir1(objBBDD);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region 68
		private static void ActualizacionBaseDatos68(BBDD objBBDD)
		{
			try
			{
				Net03ArticulosDelegacion.Construir1(objBBDD);
				Net07FacturasAlbaranesArchivos.Construir(objBBDD);
				Net07PedidosArchivos.Construir(objBBDD);

				// ParDesc4 starts here with Construir, then goes through Construir1 in version 69
				// and Construir2 in version 70.
				ParDesc4.Construir(objBBDD);

				RePro.Construir2(objBBDD);
				TeCli.Construir(objBBDD);

				vl_IVA_Facturas_Emitidas.Construir(objBBDD);
				vl_IVA_Facturas_Recibidas.Construir(objBBDD);

				// This run of calls sets up the classes whose names start with WF or WorkFlow, one
				// after another in the order listed.
				WFComentarios.Construir(objBBDD);
				WFDesigner.Construir(objBBDD);
				WFTareasAdminCab.Construir(objBBDD);
				WFTareasAsignadas.Construir(objBBDD);
				WFTareasAsignadasLog.Construir(objBBDD);
				WorkFlowCustomAct.Construir(objBBDD);
				WorkFlowInstances.Construir(objBBDD);
				WorkFlowInstancesData.Construir(objBBDD);
				WorkFlowInstancesLog.Construir(objBBDD);
				WorkFlowTracking.Construir(objBBDD);
				WorkFlowInstanceLogData.Construir(objBBDD);
				WFFicherosTareaAdmin.Construir(objBBDD);
				WFTareasAdminLin.Construir(objBBDD);
				WorkFlowCustomActRol.Construir(objBBDD);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region 69
		private static void ActualizacionBaseDatos69(BBDD objBBDD)
		{
			try
			{
				// Version 69 applies only the next numbered step to three classes already built in
				// versions 64, 67 and 68.
				ParDesc4.Construir1(objBBDD);
				MaeCuSeL.Construir2(objBBDD);
				ObraPres.Construir1(objBBDD);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region 70
		private static void ActualizacionBaseDatos70(BBDD objBBDD)
		{
			try
			{
				// Version 70 advances several existing tables and views and builds Unidades,
				// Movimien and FacRep with plain Construir calls.
				vl_Pedidos_Compra.Construir2(objBBDD);
				vl_Inmovilizados.Construir1(objBBDD);
				Descomp.Construir2(objBBDD);
				Unidades.Construir(objBBDD);
				Pardesco.Construir2(objBBDD);
				ParDesc4.Construir2(objBBDD);
				ParUnit.Construir1(objBBDD);
				Movimien.Construir(objBBDD);
				FacRep.Construir(objBBDD);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region 71
		private static void ActualizacionBaseDatos71(BBDD objBBDD)
		{
			try
			{
				// The BD-prefixed classes are built one after another in this order. BDMaestro is
				// later advanced with Construir1 in version 72.
				BDMaestro.Construir(objBBDD);
				BDNiveles.Construir(objBBDD);
				BDDescompuestos.Construir(objBBDD);
				BDUnitarios.Construir(objBBDD);
				BDNivelesDescompuestos.Construir(objBBDD);
				BDDescompuestosUnitarios.Construir(objBBDD);
				BDDescompuestosSubDescomp.Construir(objBBDD);
				UniMed.Construir(objBBDD);
				AcopNece.Construir2(objBBDD);
				EmIBCFli.Construir(objBBDD);
				Empresas.Construir4(objBBDD);
				NetConfiguraciones.Construir3(objBBDD);
				ParUnit.Construir2(objBBDD);
				// UserSG is an example of the step numbering: Construir4 in version 63, Construir5
				// here, Construir6 in version 72 and Construir7 in version 73.
				UserSG.Construir5(objBBDD);
				Net14ClientesLin.Construir3(objBBDD);

				// The view calls follow the table calls inside this method, so they run once those
				// tables steps have finished.
				Vl_Intercambios_Articulos.Construir(objBBDD);
				Vl_Movim_CentrosCostos.Construir(objBBDD);
				Vl_Stock_CentrosCostos.Construir(objBBDD);
				Vl_Articulos.Construir(objBBDD);
				vl_Inmovilizados.Construir2(objBBDD);
				vl_MAT_Empresa.Construir(objBBDD);
				Facturas_Compra.Construir3(objBBDD);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region 72
		private static void ActualizacionBaseDatos72(BBDD objBBDD)
		{
			try
			{
				// FPago starts here with Construir and moves to Construir1 in version 73.
				FPago.Construir(objBBDD);
				vl_Inmovilizado_Tarifas.Construir(objBBDD);
				EmIBCFli.Construir1(objBBDD);
				MedProdu.Construir(objBBDD);
				Capitulo.Construir2(objBBDD);
				Descomp.Construir3(objBBDD);
				RetIvarSRI.Construir(objBBDD);
				RetIvaSRI.Construir(objBBDD);
				RetSop.Construir5(objBBDD);
				Net04InformesCuentasEspeciales.Construir(objBBDD);
				UserSG.Construir6(objBBDD);
				BDMaestro.Construir1(objBBDD);
				vl_Estado_Productos_Promotora.Construir3(objBBDD);
				CosFaoC.Construir2(objBBDD);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region 73
		private static void ActualizacionBaseDatos73(BBDD objBBDD)
		{
			try
			{
				// The first group in version 73 builds the file-type and per-entity file classes,
				// plus TiposDocumentosCartera, before the numbered steps that follow.
				Net02TiposArchivos.Construir(objBBDD);
				Net03ClientesArchivos.Construir(objBBDD);
				Net03ProveedoresArchivos.Construir(objBBDD);
				Net04EmpresasArchivos.Construir(objBBDD);
				TiposDocumentosCartera.Construir(objBBDD);

				CabCert.Construir3(objBBDD);
				CliConta.Construir(objBBDD);
				CPostale.Construir(objBBDD);
				Empresas.Construir5(objBBDD);
				FinalCer.Construir1(objBBDD);
				FinalPre.Construir(objBBDD);
				FPago.Construir1(objBBDD);
				ImFra2.Construir(objBBDD);
				MedCerti.Construir(objBBDD);
				Net07FacturasAlbaranesArchivos.Construir1(objBBDD);
				Net07FacturasArchivos.Construir2(objBBDD);
				Net12ObrasArchivos.Construir1(objBBDD);
				NetConfiguraciones.Construir4(objBBDD);
				ObraPres.Construir2(objBBDD);
				Pais.Construir(objBBDD);
				// It is written with the Tablas prefix, which resolves to the type in
				// VelvoRia.SQLOrathor.Tablas from the enclosing namespace.
				Tablas.Partra.Construir1(objBBDD);
				ProConta.Construir(objBBDD);
				Provinci.Construir(objBBDD);
				PueTra.Construir1(objBBDD);
				RecFacG2.Construir(objBBDD);
				RePro.Construir3(objBBDD);
				RetSop.Construir6(objBBDD);
				TeCli.Construir1(objBBDD);
				Trabajad.Construir2(objBBDD);
				UserSG.Construir7(objBBDD);

				// This second group in the same method applies a further step to classes already
				// advanced above. For example, Empresas goes through Construir5 and then
				// Construir6 in one run, and Net02TiposArchivos goes through Construir and then
				// Construir1.
				Empresas.Construir6(objBBDD);
				Net02TiposArchivos.Construir1(objBBDD);
				Net07FacturasAlbaranesArchivos.Construir2(objBBDD);
				Net07FacturasArchivos.Construir3(objBBDD);
				Net12ObrasArchivos.Construir2(objBBDD);
				// This is the same vl_MAT_Empresa.Construir call made in version 71, run again
				// here after Empresas.Construir6.
				vl_MAT_Empresa.Construir(objBBDD);
				vl_Albaranes_Venta.Construir(objBBDD);
				vl_CC_Cobros_Pendientes.Construir(objBBDD);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region 74
		private static void ActualizacionBaseDatos74(BBDD objBBDD)
		{
			try
			{
				// Version 74 is the last in this part of the class. It builds GMonedas and
				// advances ContTer to Construir2, after Construir1 in version 59.
				GMonedas.Construir(objBBDD);
				ContTer.Construir2(objBBDD);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#endregion
		#endregion
	}
}
