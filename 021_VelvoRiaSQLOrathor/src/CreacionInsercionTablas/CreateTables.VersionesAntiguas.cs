using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

using BrariTor;
using GarlaVan;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.SQLOrathor.Vistas;
using static VelvoRia.LogicaNegocio.Enumerados;

namespace VelvoRia.SQLOrathor.CreacionInsercionTablas
{
	/// <summary>
	/// Summary description for CreateTables.
	/// </summary>
	public partial class CreateTables
	{
		/// <summary>
		/// Shared connection for the helpers that take no BBDD parameter. Those helpers assume the
		/// field has been set; several other methods take their own objBBDD, which hides this field
		/// inside them.
		/// </summary>
		static BBDD objBBDD;

		/// <summary>
		/// Calcula la versión más antigua soportada por los usuarios del sistema
		/// </summary>
		/// <returns>Versión más antigua que se está usando en el sistema</returns>
		public static int CalcularVersionAntigua(BBDD objBBDD)
		{
			int result;
			int iVersion;
			string strCadena="x", strSQL;
			
			// iVersion counts the characters stored so far and starts at 1 for the single "x".
			// After the loop it equals the longest string the column accepted, so a CHAR(7) column
			// returns 7.
			iVersion = strCadena.Length;
			// The probe row and every widening update run inside one transaction so the rollback
			// in the catch removes them. No test row is left in UserSg, whatever the outcome.
			objBBDD.beginTransaction();
			// 'XWGXHJYTUR' is the key of the temporary probe row. The UPDATE below targets the
			// same key, so the two must stay equal.
			strSQL = "INSERT INTO UserSg (UserCod,Version) VALUES ('XWGXHJYTUR'," + objBBDD.SQL.TratarCadena(strCadena) +
				")";
			// This insert happens outside the try. If it fails, the transaction opened above is
			// never rolled back here, and the exception reaches the caller.
			objBBDD.ExecuteNonQuery(strSQL);
			try
			{
				// Probes the current width of UserSg.Version by lengthening the stored value one
				// character per pass until the database rejects it. The loop has no exit of its
				// own; only an exception from the UPDATE ends it.
				while (true)
				{
					strCadena+="x";
					strSQL = "UPDATE UserSg SET Version = " + objBBDD.SQL.TratarCadena(strCadena) +
							" WHERE UserCod = 'XWGXHJYTUR'";
					objBBDD.ExecuteNonQuery(strSQL);
					iVersion++;
				}
			}
			catch (Exception)
			{
				// Any exception ends the probe, not only the overflow one. A failure for another
				// reason would still roll back and return the count reached so far as if it were
				// the column width.
				objBBDD.rollbackTransaction();
				result = iVersion;
			}
			return result;
		}

		/// <summary>
		/// Actualiza la nueva versión más antigua soportada
		/// </summary>
		/// <param name="iNuevaVersion">Nueva versión más antigua</param>
		private static void NuevaVersionAntigua(int iNuevaVersion, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			try
			{
				string strSQL;
				
				// Access and the other engines use different ALTER syntax. Access takes ALTER
				// COLUMN, the rest take MODIFY.
				if (objBBDD.IsAccess())
				{
					// The version is stored as the width of the Version column, so setting a new
					// oldest version means resizing the column to iNuevaVersion characters.
					// CalcularVersionAntigua reads it back by probing.
					strSQL = "ALTER TABLE UserSg ALTER COLUMN Version CHAR(" + iNuevaVersion + ")";
				}
				else
				{
					strSQL = "ALTER TABLE UserSg MODIFY Version CHAR(" + iNuevaVersion + ")";
				}
				objBBDD.ExecuteNonQuery(strSQL);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al actualizar la nueva versión");
				throw e;
			}
		}

		/// <summary>
		/// Calcula la versión actual de la base de datos
		/// </summary>
		/// <returns>Versión actual</returns>
		public static int CalcularVersionBDD(BBDD objBBDD)
		{
			int result;

			result = NetConfiguraciones.GetVersionBDD(objBBDD);
			return result;
		}

		/// <summary>
		/// Actualiza la versión actual de la base de datos
		/// </summary>
		/// <param name="iNueva">Nueva versión</param>
		public static void NuevaVersionBDD(int iNueva)
		{
			// This uses the static objBBDD field, not a parameter, so the field must hold the open
			// connection before this is called.
			NetConfiguraciones.SetVersionBDD(iNueva, objBBDD);
		}

		/// <summary>
		/// Creación de la tabla NetRangosDocumentos
		/// </summary>
		private static void CrearNetRangosDocumentos()
		{
			NetRangosDocumentos.Construir(objBBDD);
		}

		/// <summary>
		/// Creación de la tabla NetSeguridadOpciones
		/// </summary>
		private static void CrearNetSeguridadOpcionesMenu()
		{
			NetSeguridadOpcionesMenu.Construir(objBBDD);
		}

		/// <summary>
		/// Actualiza la tabla NetSeguridadOpcionesMenu
		/// </summary>
		private static void ActualizarNetSeguridadOpcionesMenu()
		{
			NetSeguridadOpcionesMenu.Construir2(objBBDD);
		}

		/// <summary>
		/// Eliminar las tablas NetRangosDocumentos y NetSeguridadOpcionesMenu creadas por la versión 11
		/// </summary>
		private static void DeshacerCambiosVersion11(BBDD objBBDD)
		{			
			try
			{
				// Each drop is guarded by ExisteTabla so the undo can run again after a partial
				// run without failing on a missing table.
				if (objBBDD.ExisteTabla("NetRangosDocumentos"))
				{
					objBBDD.ExecuteNonQuery("DROP TABLE NetRangosDocumentos");
				}
				// This message is logged even when the table did not exist and nothing was
				// dropped.
				Log.LogFormateado("Borrada tabla NetRangosDocumentos");
				if (objBBDD.ExisteTabla("NetSeguridadOpcionesMenu"))
				{
					objBBDD.ExecuteNonQuery("DROP TABLE NetSeguridadOpcionesMenu");
				}
				Log.LogFormateado("Borrada tabla NetSeguridadOpcionesMenu");
			}
			catch (Exception e)
			{
				// Errors are logged and swallowed here, so callers cannot tell whether the undo
				// completed.
				Log.LogException(e, "Error al deshacer los cambios de la versión 11");
			}
		}

		/// <summary>
		/// Poner los nuevos grupos (GrupSG1) a los existentes según los datos de la BBDD
		/// </summary>
		private static void IntroducirGruposActuales()
		{
			GrupSG1.IntroducirGruposActuales(objBBDD);
		}

		/// <summary>
		/// Convertir los códigos de grupo de la tabla GrupSG a mayúsculas, así como los de GrupSG1 y UserSG
		/// y la tabla NetSeguridadOpcionesMenu
		/// </summary>
		private static void ConvertirAMayusculas()
		{
			try
			{
				// Group codes are uppercased in the group tables first, then in UserSG and the
				// menu security table that refer to them.
				GrupSG.ConvertirGrupoAMayusculas(objBBDD);
				GrupSG1.ConvertirGrupoAMayusculas(objBBDD);
				UserSG.ConvertirGrupoAMayusculas(objBBDD);
				NetSeguridadOpcionesMenu.ConvertirAMayusculas(objBBDD);
			}
			catch (Exception e)
			{
				// The likely cause is two group codes that differ only in case; uppercasing would
				// make them collide.
				Log.LogException(e, "Esta excepción posiblemente se produce porque existen códigos de grupo" +
					" en mayúsculas y minúsculas con igual nombre");
				throw e;
			}
		}

		/// <summary>
		/// Crear la vista CabeceraDevengo
		/// </summary>
		private static void CrearVistaCabeceraDevengo(BBDD objBBDD)
		{
			try
			{
				CabeceraDevengo.Construir(objBBDD);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al crear CabeceraDevengo");
				throw e;
			}
		}

		/// <summary>
		/// Creación de la tabla NetConfiguraciones
		/// </summary>
		private static void CrearTablaConfiguraciones()
		{
			NetConfiguraciones.Construir(objBBDD);
		}

		/// <summary>
		/// Crear la vista de Cabecera de Contabilización
		/// </summary>
		private static void CrearVistaCabeceraContabilizacion(BBDD objBBDD)
		{
			try
			{
				CabeceraContabilizacion.Construir(objBBDD);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al construir la vista de Cabecera de Contabilización");
				throw e;
			}
		}

		/// <summary>
		/// Creación de la tabla NetLog
		/// </summary>
		private static void CrearTablaNetLog()
		{
			NetLog.Construir(objBBDD);
		}

		/// <summary>
		/// Crear la vista de Facturas Emitidas
		/// </summary>
		private static void CrearVistaFacturasEmitidas(BBDD objBBDD)
		{
			try
			{
				FactEmit.Construir(objBBDD);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al crear la vista de Facturas Emitidas");
				throw e;
			}
		}

		/// <summary>
		/// Reconstruir la vista de Facturas Emitidas
		/// </summary>
		private static void CrearVistaFacturasEmitidas2(BBDD objBBDD)
		{
			try
			{
				FactEmit.Construir1(objBBDD);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al construir la vista de Facturas Emitidas");
				throw e;
			}
		}

		/// <summary>
		/// Modificar la longitud de los siguientes campos:
		/// CABMEDPR.MedProNumL de NUMBER (3) a NUMBER (5)
		/// MEDPRODU.MedProlNum de NUMBER (3) a NUMBER (5)
		/// UNIMEDPR.MedProlNum de NUMBER (3) a NUMBER (5)
		/// CABCERTI.MedCerNumL de NUMBER (3) a NUMBER (5)
		/// FINALCER.FinCerlNum de NUMBER (3) a NUMBER (5)
		/// MEDCERTI.MedCerlNum de NUMBER (3) a NUMBER (5)
		/// UNIMEDCE.MedCerlNum de NUMBER (3) a NUMBER (5)
		/// </summary>
		private static void ModificacionAtributosMediciones()
		{
			// strSQL keeps the last statement tried so the log records which ALTER failed. "No
			// ejecutado" is logged only if the failure happens before any statement is built.
			string strSQL="No ejecutado";

			try
			{
				if (objBBDD.IsAccess())
				{
					// On Access the columns become LONG rather than a five-digit number, because
					// that engine has no NUMBER(5).
					strSQL = "ALTER TABLE CABMEDPR ALTER COLUMN MedProNumL LONG";
					objBBDD.ExecuteNonQuery(strSQL);
					strSQL = "ALTER TABLE MEDPRODU ALTER COLUMN MedProlNum LONG";
					objBBDD.ExecuteNonQuery(strSQL);
					strSQL = "ALTER TABLE UNIMEDPR ALTER COLUMN MedProlNum LONG";
					objBBDD.ExecuteNonQuery(strSQL);
					strSQL = "ALTER TABLE CABCERTI ALTER COLUMN MedCerNumL LONG";
					objBBDD.ExecuteNonQuery(strSQL);
					strSQL = "ALTER TABLE FINALCER ALTER COLUMN FinCerlNum LONG";
					objBBDD.ExecuteNonQuery(strSQL);
					strSQL = "ALTER TABLE MEDCERTI ALTER COLUMN MedCerlNum LONG";
					objBBDD.ExecuteNonQuery(strSQL);
					strSQL = "ALTER TABLE UNIMEDCE ALTER COLUMN MedCerlNum LONG";
					objBBDD.ExecuteNonQuery(strSQL);
				}
				else 
				{
					// Each ALTER runs on its own. A failure midway leaves the earlier columns
					// already widened and the later ones unchanged.
					strSQL = "ALTER TABLE CABMEDPR MODIFY (MEDPRONUML NUMBER(5))";
					objBBDD.ExecuteNonQuery(strSQL);
					strSQL = "ALTER TABLE MEDPRODU MODIFY (MEDPROLNUM NUMBER(5))";
					objBBDD.ExecuteNonQuery(strSQL);
					strSQL = "ALTER TABLE UNIMEDPR MODIFY (MEDPROLNUM NUMBER(5))";
					objBBDD.ExecuteNonQuery(strSQL);
					strSQL = "ALTER TABLE CABCERTI MODIFY (MEDCERNUML NUMBER(5))";
					objBBDD.ExecuteNonQuery(strSQL);
					strSQL = "ALTER TABLE FINALCER MODIFY (FINCERLNUM NUMBER(5))";
					objBBDD.ExecuteNonQuery(strSQL);
					strSQL = "ALTER TABLE MEDCERTI MODIFY (MEDCERLNUM NUMBER(5))";
					objBBDD.ExecuteNonQuery(strSQL);
					strSQL = "ALTER TABLE UNIMEDCE MODIFY (MEDCERLNUM NUMBER(5))";
					objBBDD.ExecuteNonQuery(strSQL);
				}
			}
			catch (Exception e)
			{
				Log.LogException(e, "Parámetros extra: Query = " + strSQL);
				throw e;
			}
		}

		/// <summary>
		/// Rellenar campo Descripcion de la tabla NetSeguridadOpcionesMenu
		/// </summary>
		private static Int64 ActualizarDescripcionesOpciones(BBDD objBBDD)
		{
			return NetSeguridadOpcionesMenu.ActualizarDescripcionesOpciones(objBBDD);
		}

        /// <summary>
		/// Crear las tablas para la Gestión de Cantera
		/// </summary>
		private static void CrearTablasGestionCantera(BBDD objBBDD)
		{
			// The tables are created in order and nothing undoes the earlier ones on failure.
			// EliminarTablasGestionCantera can remove the created Net11 tables; it does not drop
			// Net03ArticulosDelegacion or revert GAVCab.
			Net03ArticulosDelegacion.Construir(objBBDD);
            Net11Matriculas.Construir(objBBDD);
            Net11Conductores.Construir(objBBDD);
			Net11MatriculasConductores.Construir(objBBDD);
			Net11MatriculaAlbaranes.Construir(objBBDD);
			Net11MatriculaIntercambios.Construir(objBBDD);
			// Asignamos los cobros y pagos a las delegaciones que ya existen
			GAVCab.Construir1(objBBDD);
			
		}
		
		/// <summary>
		/// Eliminar las tablas recién creadas para el módulo de Gestión de Cantera
		/// </summary>
		private static void EliminarTablasGestionCantera(BBDD objBBDD)
		{			
			try
			{
                if (objBBDD.ExisteTabla("Net11Matriculas"))
                {
                    objBBDD.ExecuteNonQuery("DROP TABLE Net11Matriculas");
                }
                if (objBBDD.ExisteTabla("Net11Conductores"))
                {
                    objBBDD.ExecuteNonQuery("DROP TABLE Net11Conductores");
                }
				if (objBBDD.ExisteTabla("Net11MatriculasConductores"))
				{
					objBBDD.ExecuteNonQuery("DROP TABLE Net11MatriculasConductores");
				}
				if (objBBDD.ExisteTabla("Net11MatriculaAlbaranes"))
				{
					objBBDD.ExecuteNonQuery("DROP TABLE Net11MatriculaAlbaranes");
				}
				if (objBBDD.ExisteTabla("Net11MatriculaIntercambios"))
				{
					objBBDD.ExecuteNonQuery("DROP TABLE Net11MatriculaIntercambios");
				}
				
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al deshacer los cambios de las tablas de GestionCantera");
			}
		}

		/// <summary>
		/// Creación de las tablas para el generador de informes
		/// </summary>
		/// <param name="objBBDD"></param>
		private static void CrearTablasGeneradorInformes(BBDD objBBDD)
		{
			// All four tables are created before any default rows are loaded, so the defaults can
			// refer to tables that already exist.
			Net13Conexiones.Construir(objBBDD);
			Net13Plantillas.Construir(objBBDD);
			Net13Culturas.Construir(objBBDD);
			Net13Informes.Construir(objBBDD);

			// Default data is loaded for three of the four tables; Net13Culturas gets none here.
			Net13Conexiones.RellenarPorDefecto(objBBDD);
			Net13Plantillas.RellenarPorDefecto(objBBDD);
			Net13Informes.RellenarPorDefecto(objBBDD);
		}

		/// <summary>
		/// Eliminar las tablas recién creadas para el generador de informes
		/// </summary>
		private static void EliminarTablasGeneradorInformes(BBDD objBBDD)
		{
			try
			{
				if (objBBDD.ExisteTabla("Net13Conexiones"))
				{
					objBBDD.ExecuteNonQuery("DROP TABLE Net13Conexiones");
					Log.LogFormateado("Borrada la tabla Net13Conexiones");
				}
                if (objBBDD.ExisteTabla("Net13Plantillas"))
				{
					objBBDD.ExecuteNonQuery("DROP TABLE Net13Plantillas");
					Log.LogFormateado("Borrada la tabla Net13Plantillas");
				}
				if (objBBDD.ExisteTabla("Net13Culturas"))
				{
					objBBDD.ExecuteNonQuery("DROP TABLE Net13Culturas");
					Log.LogFormateado("Borrada la tabla Net13Culturas");
				}
				if (objBBDD.ExisteTabla("Net13Informes"))
				{
					objBBDD.ExecuteNonQuery("DROP TABLE Net13Informes");
					Log.LogFormateado("Borrada la tabla Net13Informes");
				}
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al deshacer los cambios en las tablas del Generador de Informes");
			}
		}		

		/// <summary>
		/// Llama a todos los procedimientos que generan las tablas usadas en la nueva version de la
		/// mantenimiento y consulta de productos
		/// </summary>
		private static void ConstruirTablasNuevaPantallaProductos(BBDD objBBDD)
		{
			Net08ComboPaisajes.Construir(objBBDD);
			Net08ComboTiposChalet.Construir(objBBDD);
			Net08ComboTiposJardin.Construir(objBBDD);
			Net08ComboTiposPiscina.Construir(objBBDD);
			Net08ComboTiposProducto.Construir(objBBDD);
			Net08ComboTiposSuelo.Construir(objBBDD);
			Net08ProductosComentarios.Construir(objBBDD);
			Net08ProductosArchivos.Construir(objBBDD);

			// Añadir campo Jardín a la tabla Producto
			Producto.Construir1(objBBDD);
            Producto.ActualizarCampoJardin(objBBDD);
		}

		/// <summary>
		/// Destruir las tablas recién creadas para la nueva pantalla de productos
		/// </summary>
		private static void DeshacerCambiosTablasProductos(BBDD objBBDD)
		{
			try
			{
				// Destruir is called with no existence check, so a missing table raises. The catch
				// then skips the remaining drops, leaving them in place. Net08ProductosComentarios
				// and Net08ProductosArchivos are not removed here.
				Net08ComboPaisajes.Destruir(objBBDD);
				Log.LogFormateado("Borrada la tabla Net08ComboPaisajes");
				Net08ComboTiposChalet.Destruir(objBBDD);
				Log.LogFormateado("Borrada la tabla Net08ComboTiposChalet");
				Net08ComboTiposJardin.Destruir(objBBDD);
				Log.LogFormateado("Borrada la tabla Net08ComboTiposJardin");
				Net08ComboTiposPiscina.Destruir(objBBDD);
				Log.LogFormateado("Borrada la tabla Net08ComboTiposPiscina");
				Net08ComboTiposProducto.Destruir(objBBDD);
				Log.LogFormateado("Borrada la tabla Net08ComboTiposProducto");
				Net08ComboTiposSuelo.Destruir(objBBDD);
				Log.LogFormateado("Borrada la tabla Net08ComboTiposSuelo");
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al deshacer los cambios de la nueva pantalla de Productos");
			}
		}

		/// <summary>
		/// Crear las nuevas tablas para la retención de I.V.A. a proveedores
		/// </summary>
		/// <param name="objBBDD"></param>
		private static void ConstruirTablasRetencionIva(BBDD objBBDD)
		{
			try
			{
				// Actualizar tablas que ya existen
				// Añadir campo PIvaRet a la tabla IVAS
				Ivas.Construir1(objBBDD);

				// Añadir campos RecFETp,RecFETi y RecFETpP a la tabla RECFACG1
				RecFacG1.Construir1(objBBDD);
				// Añadir campo PorIvaRet a la tabla IvaSop
				IvaSop.Construir1(objBBDD);

				// Añadir campo Retenciones Iva a la tabla Ejercicio
				Ejercicio.Construir1(objBBDD);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al modificar las tablas de Retención de I.V.A.");
				throw e;
			}
		}

		/// <summary>
		/// Crear la nueva tabla para los proveedores cualificados
		/// </summary>
		/// <param name="objBBDD"></param>
		private static void ConstruirTablasProveedoresCualificados(BBDD objBBDD)
		{
			try
			{
				// Nueva tabla tipos de cualificado
				TipCual.Construir(objBBDD);


				// Añadir campo Cualificado a la tabla RePro
				RePro.Construir1(objBBDD);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al modificar las tablas de Proveedores Cualificados");
				throw e;
			}
		}

        /// <summary>
		/// Crear nuevas tablas asociadas a los usuarios del sistema
		/// </summary>
		/// <param name="objBBDD"></param>
		private static void ConstruirTablasUsuarios(BBDD objBBDD)
		{
			try
			{
				// Actualizar tablas que ya existen
				// Añadir campos e índice del planning de RRHH a la tabla UserSG (Para todos los usuarios de la aplicación)
                UserSG.Construir1(objBBDD);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al modificar las tablas de Usuarios");
				throw e;
			}
		}

        /// <summary>
		/// Crear nuevas tablas asociadas a las empresas del sistema
		/// </summary>
		/// <param name="objBBDD"></param>
		private static void ConstruirTablasEmpresas(BBDD objBBDD)
		{
			try
			{
				// Actualizar tablas que ya existen
				// Añadir campos e índice del planning de RRHH a la Empresa (Para todos los usuarios de la aplicación)
                Empresa.Construir1(objBBDD);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al modificar la tabla de Empresas");
				throw e;
			}
		}

        /// <summary>
        /// Crear nuevas tablas asociadas a las tablas del acopio de necesidades
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void ConstruirTablasAcopio(BBDD objBBDD)
        {
            try
            {
                // Actualizar tablas que ya existen
                // Añadir campo empresa
                AcopNece.Construir1(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al modificar la tabla de Acopio de Necesidades");
                throw e;
            }
        }

        /// <summary>
        /// Crear nuevas tablas asociadas a las subcontratas
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void ConstruirTablasSubContratas(BBDD objBBDD)
        {
            try
            {
                // Actualizar tablas que ya existen
                // Añadir campo empresa
                Capitulo.Construir1(objBBDD);
                Descomp.Construir1(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al modificar la tabla de Capitulos y Descompuestos");
                throw e;
            }
        }

        /// <summary>
		/// Crear las tablas asociadas a los inmovilizados
		/// </summary>
		/// <param name="objBBDD"></param>
		private static void ConstruirTablasInmovilizado(BBDD objBBDD)
		{
			try
			{
				// Crear la tabla de máquinas para los inmovilizados
				AExpMaq1.Construir(objBBDD);
				// Crear la tabla de fifo para los inmovilizados
				AExpFifo.Construir(objBBDD);
				// Crear la tabla de fifo para los inmovilizados
				AExpSFif.Construir(objBBDD);
				// Crear la tabla de saldos de procesos para los inmovilizados
				AExpProc.Construir(objBBDD);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al crear las tablas de Inmovilizados");
				throw e;
			}
		}

		/// <summary>
		/// Crear las tablas asociadas al módulo de compras
		/// </summary>
		/// <param name="objBBDD"></param>
		private static void ConstruirTablasModuloCompras(BBDD objBBDD)
		{
			try
			{
				G7Contra.Construir(objBBDD);
				G7ProCon.Construir(objBBDD);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al crear las tablas del Módulo de Compras");
				throw e;
			}
		}
		
        /// <summary>
		/// Crear las tablas asociadas al módulo de subcontratas
		/// </summary>
		/// <param name="objBBDD"></param>
		private static void ConstruirTablasModuloSubcontratas(BBDD objBBDD)
		{
			try
			{
				G12ProSu.Construir(objBBDD);
				G12Subco.Construir(objBBDD);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al crear las tablas del Módulo de Subcontratas");
				throw e;
			}
		}

		/// <summary>
		/// Rellena las tablas referentes a los intercambios de inmovilizados si la tabla CExpMaq no tiene datos
		/// </summary>
		/// <param name="objBBDD"></param>
		private static void InicializarTablasIntercambiosInmovilizados(BBDD objBBDD)
		{
			try
			{
				// Borrar los registros de CExpMaq
				CExpMaq.BorrarRegistros(objBBDD);
				// Borrar los registros de CExpMaq1
				CExpMaq1.BorrarRegistros(objBBDD);
				// Inicializar contador de intercambios
                ContTer.InicializarContadorIntercambios(objBBDD);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al modificar las tablas de Intercambio de Inmovilizados");
				throw e;
			}
		}

		/// <summary>
		/// Añadir los campos: ASIPSUNI (N,8),AexAct (C,1),AexAmV (N,1),AexIntRJ (L,1),AexEndTip (L,1),
		/// AexExp (L,1),AexProEs (L,1),AexProVal (N,8),AexOpBaja (N,1),AexFecMov (D,8),AexCo1 (L,1),
		/// AexImpAmo (N,14.2),AexAutC (L,1),AexInmTra (L,1),AexInmCo (L,1),AexInmBa (L,1),AexInmDot (L,1),
		/// AexInmMe (L,1),AexInmIn (N,14.2),AexImpAlq (N,14.2),AexDotAc (N,14.2),AexMetAmV (N,1),AexCoefMe (N,10.4)
		/// a la tabla AXASIPS
		/// </summary>
		/// <param name="objBBDD"></param>
		private static void ActualizarTablaAxAsiPs(BBDD objBBDD)
		{
			try
			{
				AxAsiPs.Construir1(objBBDD);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al modificar la tabla AXASIPS");
				throw e;
			}
		}

		/// <summary>
		/// Añadir el campo NUMFAC a la tabla partesI1
		/// </summary>
		/// <param name="objBBDD"></param>
		private static void ActualizarTablaPartesI1(BBDD objBBDD)
		{
			try
			{
				PartesI1.Construir1(objBBDD);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al modificar la tabla PartesI1");
				throw e;
			}
		}

		private static void ReconstruirTablasModuloCompras(BBDD objBBDD)
		{
			try
			{
				// Each purchasing table is dropped and built again, so any rows already in
				// G7Contra and G7ProCon are lost.
				G7Contra.Destruir(objBBDD);
				G7Contra.Construir(objBBDD);
				G7ProCon.Destruir(objBBDD);
				G7ProCon.Construir(objBBDD);
				G7CertU.Construir(objBBDD);
				G7CerUC.Construir(objBBDD);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al crear las tablas del Módulo de Compras");
				throw e;
			}
		}

		private static void CrearPlantillasArticulos(BBDD objBBDD)
		{
			// Templates are read from a PlantillasWord folder next to the executable. A missing
			// folder stops the step before any template row is inserted.
			string strDirBase = Application.StartupPath + Path.DirectorySeparatorChar + "PlantillasWord";
			string strDir;
			if (!Directory.Exists(strDirBase))
			{
				throw new BrariTorException(13, "No existe el directorio " + strDirBase);
			}
			// The insert key is a single column, Codigo. alValores holds one value that is
			// replaced for each template instead of adding another.
			ArrayList alNombres = new ArrayList(1);
			alNombres.Add("Codigo");
			ArrayList alValores = new ArrayList(1);
			// Peticiones precio
			strDir = strDirBase + Path.DirectorySeparatorChar + "Peticiones precio";
			if (!Directory.Exists(strDir))
			{
				throw new BrariTorException(13, "No existe el directorio " + strDir);
			}
			Int64 iCodClase;

			// Petición de artículos
			iCodClase = NetPlantillasWord.InsertaNuevaPlantilla(TipoPlantilla.PeticionPrecioArticulos, 
				"petición de precio de artículos", "Peticion precio articulos.doc", objBBDD);
			Ficheros fich = new Ficheros(strDir + Path.DirectorySeparatorChar + "Peticion precio articulos.doc");
			byte[] Contenido = fich.LeerContenidoFichero();
			alValores.Add(iCodClase);
			objBBDD.InsertarFichero("NetPlantillasWord", "Documento", Contenido, alNombres, alValores);

			// Petición de descompuestos
			iCodClase = NetPlantillasWord.InsertaNuevaPlantilla(TipoPlantilla.PeticionPrecioDescompuestos, 
				"petición de precio de descompuestos", "Peticion precio descompuestos.doc", objBBDD);
			fich = new Ficheros(strDir + Path.DirectorySeparatorChar + "Peticion precio descompuestos.doc");
			Contenido = fich.LeerContenidoFichero();
			alValores[0] = iCodClase;
			objBBDD.InsertarFichero("NetPlantillasWord", "Documento", Contenido, alNombres, alValores);

			// Contrato suministro artículos
			strDir = strDirBase + Path.DirectorySeparatorChar + "Contrato suministro articulos";
			iCodClase = NetPlantillasWord.InsertaNuevaPlantilla(TipoPlantilla.SuministroArticulos, 
				"contrato de suministro de artículos", "Contrato suministro articulos.doc", objBBDD);
			fich = new Ficheros(strDir + Path.DirectorySeparatorChar + "Contrato suministro articulos.doc");
			Contenido = fich.LeerContenidoFichero();
			alValores[0] = iCodClase;
			objBBDD.InsertarFichero("NetPlantillasWord", "Documento", Contenido, alNombres, alValores);

			// Pedido artículos
			strDir = strDirBase + Path.DirectorySeparatorChar + "Pedido articulos";
			iCodClase = NetPlantillasWord.InsertaNuevaPlantilla(TipoPlantilla.PedidoArticulos, 
				"pedido de artículos", "pedido articulos.doc", objBBDD);
			fich = new Ficheros(strDir + Path.DirectorySeparatorChar + "pedido articulos.doc");
			Contenido = fich.LeerContenidoFichero();
			alValores[0] = iCodClase;
			objBBDD.InsertarFichero("NetPlantillasWord", "Documento", Contenido, alNombres, alValores);

		}

		/// <summary>
		/// Añadir el campo AGRUP a COSFAOL y nuevo tipo A "Materiales de almacén" a CompraObra
		/// </summary>
		/// <param name="objBBDD"></param>
		private static void CambioImputacionCostosAlmacenObra(BBDD objBBDD)
		{
			try
			{
				Cosfaol.Construir1(objBBDD);
				Obra.Construir1(objBBDD);
				IntArt.Construir1(objBBDD);
				IntArt1.Construir1(objBBDD);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al modificar las tablas de Imputación de Costos");
				throw e;
			}
		}

		/// <summary>
		/// Modificar la tabla de artículos GArticul
		/// </summary>
		/// <param name="objBBDD"></param>
		private static void AgregoEstadoArticulo(BBDD objBBDD)
		{
			try
			{
				GArticul.Construir1(objBBDD);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al modificar la tabla de Artículos");
				throw e;
			}
		}

		/// <summary>
		/// Crear un informe con todos los datos referentes a los pedidos y que tenga como presentación
		/// una grid
		/// </summary>
		/// <param name="objBBDD"></param>
		private static void CrearInformePedidos(BBDD objBBDD)
		{
			string strQuery="";
			
			// Only the Oracle providers get a query. Access throws, and any other engine leaves
			// strQuery empty and still registers the report.
			if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
			{
				// Proveedor falls back to the name built from PRRNom, PRRApe1 and PRRApe2 when
				// PrREmpr is blank after trimming. UdsRecibidas sums the received units from the
				// joined COSFAOL lines, which is why every other column must be repeated in the
				// GROUP BY.
				strQuery = "SELECT PECont AS Pedido,PELCont AS Linea,Empresas.EmIBDen AS Empresa," +
							"DECODE(TRIM(PrREMpr),'',RTRIM(PRRNom) || ' ' || RTRIM(PRRApe1) || ' ' || RTRIM(PRRApe2),PrREmpr) " +
							"AS Proveedor,PELFP AS FormaPago,PELFecEnt AS FechaEntrega,ArtDes AS Articulo,PELCosto AS Costo," +
							"PELCenDes AS DescrCosto,PELObrCod AS Obra,PELCap AS Capitulo,PELDes AS Descompuesto,PELCodUni " +
							"AS Unitario,PELUniDes AS DescrUnitario,PELPrecio AS Precio,PELDto AS Descuento,PELIVAC AS Iva," +
							"PELImporte AS Importe,PELUni AS UdsPedidas,DECODE(PELRec,0,'NO','SI') AS Recibido,PELFec AS " +
							"FechaPedido,SUM (FCGLUni) AS UdsRecibidas FROM (((PediLin LEFT JOIN COSFAOL ON " +
							"PEEmp=FCGLEmpPE AND PECont=FCGLContPE AND PELCont=FCGLLinPE) INNER JOIN RePro ON PELPrRCod=" +
							"RePro.PrRCod) INNER JOIN Empresas ON PediLin.PEEmp=Empresas.EmIBCod) INNER JOIN GArticul " +
							"ON PEEmp=GArticul.EMIBCod AND PELCodArt=GArticul.ArtCod GROUP BY Empresas.EmIBDen,PECont,PELCont," +
							"DECODE(TRIM(PrREMpr),'',RTRIM(PRRNom) || ' ' || RTRIM(PRRApe1) || ' ' || RTRIM(PRRApe2),PrREmpr),PELFP," +
							"PELFecEnt,ArtDes,PELCosto,PELCenDes,PELObrCod,PELCap,PELDes,PELCodUni,PELUniDes,PELPrecio,PELDto," +
							"PELIVAC,PELImporte,PELUni,DECODE(PELRec,0,'NO','SI'),PELFec ORDER BY PECont,PELCont";
			}
			else if (objBBDD.IsAccess())
			{
				throw new NotImplementedException("Función no implementada para Access");
			}
               

			// Construimos el informe
			string strQueryInsercion = objBBDD.SQL.TratarCadenaInsercionQuery(strQuery);

			long lInforme = Net13Informes.CrearNuevoInformeOrathor(1,
				"usuario", "Movimientos_Pedidos", true, "Grid", 
				true, strQueryInsercion, objBBDD);

			// The report is registered in the database first, and its new code is then passed to
			// the external report tool together with the fixed arguments "8" and the report name.
			// The tool starts without waiting for it to finish.
			Process.Start("Informes\\Informes.exe", "CREACIONNUEVOINFORMEORATHOR " + lInforme.ToString() 
				+ " " + "8" + " " + "Movimientos_Pedidos");
		}

	}
}
