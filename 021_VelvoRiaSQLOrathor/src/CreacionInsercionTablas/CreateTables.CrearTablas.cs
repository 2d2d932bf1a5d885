/*
 * Brings a database forward one numbered version at a time, from the version it reports up to the
 * last step listed. A database without the NetConfiguraciones table first goes through the
 * old-format chain, steps 11 to 15. That chain reads its number from CalcularVersionAntigua, and
 * its step 15 calls CrearTablaConfiguraciones and sets bTablaNetConfiguracionesCreada. The
 * new-format chain then re-reads the number through CalcularVersionBDD and runs steps 16 to 82 in
 * order. Most steps open a transaction, do their work, pass the next number to NuevaVersionBDD
 * (NuevaVersionAntigua in the old chain), commit and only then advance the shared counter
 * iVersionActual, which is what lets the next if-block fire in the same call. A failing step is
 * rolled back, sometimes followed by an explicit cleanup call, logged and rethrown, so earlier
 * steps stay committed and later ones do not run; a final unconditional block runs
 * ActualizacionBaseDatosSiempre whenever the new-format branch is reached.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VelvoRia.Config;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.TiposDatos;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.CreacionInsercionTablas
{
	public partial class CreateTables
	{
		/// <summary>
		/// Runs every pending upgrade step against objBBDD in one call and returns nothing;
		/// progress lives in the shared counter iVersionActual and in whatever the
		/// version-recording calls write. It returns normally when all matching steps succeed or
		/// when neither branch applies, and throws the first failing step's exception otherwise.
		/// Example: an old-format database at 13 runs steps 13, 14 and 15 here, then its version is
		/// read again and the new-format chain continues from that number.
		/// </summary>
		public static void CrearTablas( Zalvovex.BasesDatos.BBDD objBBDD )
		{
			// Stored in the class-level field before any step runs, because several steps below,
			// such as CrearNetRangosDocumentos, ConvertirAMayusculas or NuevaVersionBDD, are
			// called with no connection argument, so this assignment has to come first.
			CreateTables.objBBDD = objBBDD;

			// Si la tabla NetConfiguraciones no existe, es que toda la base de datos es antigua,
			// por lo tanto, hay que construir las tablas de configuración.
			// Cada vez que se añada una columna a tablas básicas, hay que reflejarlo aquí.
			if ( objBBDD.ExisteTabla( "NetConfiguraciones" ) == false )
			{
				Log.LogFormateado( "Realizando proceso de actualizaciones antiguas..." );

				// The old-format chain keeps its own number. If CalcularVersionAntigua returns
				// something below 11 or above 15, none of the old blocks match, NetConfiguraciones
				// is not created by this call, and the new-format branch is entered only if the
				// flag is already set.
				iVersionActual = CalcularVersionAntigua( objBBDD );
				Log.LogFormateado( "Versión actual: " + iVersionActual );

				// The blocks are plain ifs, not else-ifs. A database at 11 therefore falls through
				// 11, 12, 13, 14 and 15 in a single call, as long as each commit succeeds and
				// advances iVersionActual.
				if ( iVersionActual == 11 )
				{
					objBBDD.beginTransaction();
					try
					{
						// Actualizamos las tablas relacionadas con SComp, por el cambio de nombre a Estsg
						Tablas.EstaSG.RellenarPorDefecto( objBBDD );
						Tablas.TipoPres.RellenarPorDefecto( objBBDD );
						Tablas.CCostos.RellenarPorDefecto( objBBDD );
						Tablas.Indi.RellenarPorDefecto( objBBDD );
						Tablas.ProgSg.RellenarPorDefecto( objBBDD );

						// Nueva tabla: CrearNetRangosDocumentos
						// Necesaria para realizar traspasos de documentos
						// en la entrega de albaranes de compra de subcontratas en PlwGesSC
						CrearNetRangosDocumentos();

						// Nueva tabla para la seguridad de opciones de menú, en GNetMenwin/PlwGenMnw
						CrearNetSeguridadOpcionesMenu();
						// Called right after CrearNetSeguridadOpcionesMenu in the same
						// transaction, so the two succeed or roll back together; keep this order
						// when editing the step.
						ActualizarNetSeguridadOpcionesMenu();

						// The next number is written inside the open transaction, before commit,
						// so whatever NuevaVersionAntigua stores is committed or rolled back
						// together with the step's changes. The old-format chain passes the
						// connection explicitly to this call.
						NuevaVersionAntigua( iVersionActual + 1, objBBDD );

						objBBDD.commitTransaction();
						// The counter moves only after a successful commit. If commitTransaction
						// throws, iVersionActual stays at 11, the catch below runs, and the block
						// for 12 cannot fire.
						iVersionActual++;
						Log.LogFormateado( "Versión 11 actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						// Runs after rollbackTransaction and before the rethrow. If it throws,
						// that exception leaves the method instead of e, and the version-11 error
						// is not logged.
						DeshacerCambiosVersion11( objBBDD );
						Log.LogException( e, "Error al actualizar la versión 11 de la BDD" );
						// Rethrowing ends the whole method: later old-format blocks, the
						// new-format chain and the always-run block are all skipped for this call.
						throw e;
					}
				}

				// Reached in the same call right after step 11 commits and advances the counter,
				// or directly when the old-format version read at the start is 12.
				if ( iVersionActual == 12 )
				{
					objBBDD.beginTransaction();
					try
					{
						IntroducirGruposActuales();

						NuevaVersionAntigua( iVersionActual + 1, objBBDD );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión 12 actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión 12 de la BDD" );
						throw e;
					}
				}

				if ( iVersionActual == 13 )
				{
					objBBDD.beginTransaction();
					try
					{
						// Step 13 has no schema work of its own. The transaction only records 14
						// and commits, so the counter still passes through this number on its way
						// to 15.
						NuevaVersionAntigua( iVersionActual + 1, objBBDD );
						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión 13 actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión 13 de la BDD" );
						throw e;
					}
				}

				if ( iVersionActual == 14 )
				{
					objBBDD.beginTransaction();
					try
					{
						// A view is created here with the connection passed in. The catch does no
						// extra cleanup beyond the rollback.
						CrearVistaCabeceraDevengo( objBBDD );
						NuevaVersionAntigua( iVersionActual + 1, objBBDD );
						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión 14 actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión 14 de la BDD" );
						throw e;
					}
				}

				// This is the last old-format step. It creates NetConfiguraciones, and the
				// existence of that table is what routes a database into the new-format branch at
				// the start of later calls.
				if ( iVersionActual == 15 )
				{
					objBBDD.beginTransaction();
					try
					{
						CrearTablaConfiguraciones();
						// From this step on, the next number goes through NuevaVersionBDD with no
						// connection argument, the same call every new-format step uses. It runs
						// in the same transaction as CrearTablaConfiguraciones.
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión 15 actualizada correctamente" );
						// Set only after the commit. The new-format branch below accepts this flag
						// as well as ExisteTabla, so the same call goes straight on to the
						// new-format steps.
						bTablaNetConfiguracionesCreada = true;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						try
						{
							// After the rollback, the table is still looked for and dropped if
							// present. This covers engines where CREATE TABLE survives a rollback,
							// such as Oracle, where DDL commits implicitly. A failure of the drop
							// is only logged, so e, not e2, is what gets rethrown.
							if ( objBBDD.ExisteTabla( "NetConfiguraciones" ) == true )
								objBBDD.ExecuteNonQuery( "DROP TABLE NetConfiguraciones" );
							Log.LogFormateado( "Borrada la tabla NetConfiguraciones" );
						}
						catch ( Exception e2 )
						{
							Log.LogException( e2, "Error al borrar la tabla NetConfiguraciones" );
						}
						Log.LogException( e, "Error al actualizar la versión 15 de la BDD" );
						throw e;
					}
				}
			} // fin if ( objBBDD.ExisteTabla( "NetConfiguraciones" ) == false )


			// Reconstrucción de la base de datos nueva.
			// Desde la versión 11 de la base de datos en adelante,
			// los cambios sí que se podrán hacer automáticamente, y también se podrá volver
			// a la versión antigua de la base de datos.
			if ( objBBDD.ExisteTabla( "NetConfiguraciones" ) == true ||
				bTablaNetConfiguracionesCreada == true )
			{
				// The version is read again from the database instead of reusing the old chain's
				// counter, so whatever NuevaVersionBDD stored in step 15 decides where this chain
				// starts. A database at 83 or above matches no numbered block and goes straight to
				// the always-run block.
				iVersionActual = CalcularVersionBDD( objBBDD );

				// The new-format steps begin at 16, the version NetConfiguraciones starts at, and
				// each block expects the one before it to have left the counter at its number.
				if ( iVersionActual == 16 )
				{
					objBBDD.beginTransaction();
					try
					{
						// ConvertirAMayusculas takes no arguments and relies on the objBBDD field
						// assigned at the start of the method.
						ConvertirAMayusculas();
						NuevaVersionBDD( iVersionActual + 1 );
						objBBDD.commitTransaction();
						iVersionActual++;

						Log.LogFormateado( "Versión 16 actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión 16 de la BDD" );
						throw e;
					}
				}

				if ( iVersionActual == 17 )
				{
					objBBDD.beginTransaction();
					try
					{
						CrearVistaCabeceraContabilizacion( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );
						objBBDD.commitTransaction();
						iVersionActual++;

						Log.LogFormateado( "Versión 17 actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión 17 de la BDD" );
						throw e;
					}
				}

				if ( iVersionActual == 18 )
				{
					objBBDD.beginTransaction();
					try
					{
						CrearTablaNetLog();
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión 18 actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						// This uses the same cleanup pattern as step 15. NetLog is dropped after
						// the rollback if it still exists, and any error from the drop is logged
						// and swallowed, so the original exception is the one rethrown.
						try
						{
							if ( objBBDD.ExisteTabla( "NetLog" ) == true )
								objBBDD.ExecuteNonQuery( "DROP TABLE NetLog" );
							Log.LogFormateado( "Borrada la tabla NetLog" );
						}
						catch ( Exception e2 )
						{
							Log.LogException( e2, "Error al borrar la tabla NetLog" );
						}
						Log.LogException( e, "Error al actualizar la versión 18 de la BDD" );
						throw e;
					}
				}

				if ( iVersionActual == 19 )
				{
					try
					{
						objBBDD.beginTransaction();

						// On Access the view is not created, but the number still moves to 20, so
						// an Access database passes this step without the view. Step 20 follows
						// the same rule for its second view.
						if ( objBBDD.IsAccess() == false )
							CrearVistaFacturasEmitidas( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión 19 actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión 19 de la BDD" );
						throw e;
					}
				}

				if ( iVersionActual == 20 )
				{
					try
					{
						objBBDD.beginTransaction();

						if ( objBBDD.IsAccess() == false )
							CrearVistaFacturasEmitidas2( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión 20 actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión 20 de la BDD" );
						throw e;
					}
				}

				if ( iVersionActual == 21 )
				{
					try
					{
						objBBDD.beginTransaction();
						ModificacionAtributosMediciones();
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión 21 actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión 21 de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 22 )
				{
					try
					{
						objBBDD.beginTransaction();
						ActualizarDescripcionesOpciones( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión 22 actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión 22 de la BDD" );
						throw e;
					}
				}

				if ( iVersionActual == 23 )
				{
					try
					{
						objBBDD.beginTransaction();
						CrearTablasGestionCantera( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión 23 actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						// EliminarTablasGestionCantera is paired with CrearTablasGestionCantera
						// and runs after the rollback, before the rethrow. Steps 24 and 25 pair
						// their builders with a cleanup call in the same way.
						EliminarTablasGestionCantera( objBBDD );
						Log.LogException( e, "Error al actualizar la versión 23 de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 24 )
				{
					try
					{
						objBBDD.beginTransaction();
						CrearTablasGeneradorInformes( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión 24 actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						EliminarTablasGeneradorInformes( objBBDD );
						Log.LogException( e, "Error al actualizar la versión 24 de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 25 )
				{
					try
					{
						objBBDD.beginTransaction();
						ConstruirTablasNuevaPantallaProductos( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						// From here to step 61, the message is built after the increment, so
						// iVersionActual - 1 names the step just run: 25 becomes 26 and the log
						// says 25. In the catch the counter has not moved, so the error message
						// names 25 too.
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						DeshacerCambiosTablasProductos( objBBDD );
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 26 )
				{
					try
					{
						// Nine builders share one transaction and one version number. If any of
						// them throws, all of them and the new number are rolled back together,
						// and the catch adds no per-table cleanup call, unlike steps 23 to 25.
						objBBDD.beginTransaction();
						ConstruirTablasRetencionIva( objBBDD );
						ConstruirTablasProveedoresCualificados( objBBDD );
						ConstruirTablasUsuarios( objBBDD );
						ConstruirTablasEmpresas( objBBDD );
						ConstruirTablasAcopio( objBBDD );
						ConstruirTablasSubContratas( objBBDD );
						ConstruirTablasInmovilizado( objBBDD );
						ConstruirTablasModuloCompras( objBBDD );
						ConstruirTablasModuloSubcontratas( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 27 )
				{
					try
					{
						objBBDD.beginTransaction();
						InicializarTablasIntercambiosInmovilizados( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 28 )
				{
					try
					{
						objBBDD.beginTransaction();
						ActualizarTablaAxAsiPs( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 29 )
				{
					try
					{
						objBBDD.beginTransaction();
						ActualizarTablaPartesI1( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 30 )
				{
					try
					{
						objBBDD.beginTransaction();
						ReconstruirTablasModuloCompras( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 31 )
				{
					try
					{
						objBBDD.beginTransaction();
						// NetPlantillasWord.Construir runs before CrearPlantillasArticulos in the
						// same transaction. On failure, its counterpart Destruir is called after
						// the rollback.
						NetPlantillasWord.Construir( objBBDD );
						CrearPlantillasArticulos( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						NetPlantillasWord.Destruir( objBBDD );
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 32 )
				{
					try
					{
						objBBDD.beginTransaction();
						CambioImputacionCostosAlmacenObra( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						NetPlantillasWord.Destruir( objBBDD );
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 33 )
				{
					try
					{
						objBBDD.beginTransaction();
						// Steps 33 and 34 both work on ContrCod. PediCab.ActualizarContrCod
						// commits first as its own version, and step 34 then calls
						// PediCab.EliminarContrCod before PediLin.ActualizarContrCod, so these two
						// steps must stay in this order.
						PediCab.ActualizarContrCod( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 34 )
				{
					try
					{
						objBBDD.beginTransaction();
						PediCab.EliminarContrCod( objBBDD );
						PediLin.ActualizarContrCod( objBBDD );
						AgregoEstadoArticulo( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 35 )
				{
					try
					{
						// Only the three Oracle variants run the report and connection changes,
						// and Access only records 36. On any other engine neither branch runs, no
						// transaction is opened, and the counter stays at 35, so no later numbered
						// block matches and only the always-run block still executes.
						if ( objBBDD.IsOracle() == true ||
							objBBDD.IsOracleMS() == true ||
							objBBDD.IsOracleOleDB() == true
							)
						{
							objBBDD.beginTransaction();
							Net13Informes.ActualizarColumnaQuery( objBBDD );
							Net13Conexiones.CorregirConexionOraclePorDefecto( objBBDD );
							CrearInformePedidos( objBBDD );
							NuevaVersionBDD( iVersionActual + 1 );

							objBBDD.commitTransaction();
							iVersionActual++;
							Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
						}
						else if ( objBBDD.IsAccess() == true )
						{
							objBBDD.beginTransaction();
							NuevaVersionBDD( iVersionActual + 1 );

							objBBDD.commitTransaction();
							iVersionActual++;
							Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
						}
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 36 )
				{
					try
					{
						objBBDD.beginTransaction();
						// The three tree calls run inside one transaction in the order Construir,
						// InsertarNodosInformesOrathorPorDefecto, TraspasoInformesUsuarioInicial,
						// so a failure in any of them rolls back all three together with the new
						// number.
						Net13ArbolInformes.Construir( objBBDD );
						Net13ArbolInformes.InsertarNodosInformesOrathorPorDefecto( objBBDD );
						Net13ArbolInformes.TraspasoInformesUsuarioInicial( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						// The explicit Destruir after the rollback is skipped on Access, so on
						// that engine the rollback is the only undo for this step.
						if ( objBBDD.IsAccess() == false )
							Net13ArbolInformes.Destruir( objBBDD );
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 37 )
				{
					try
					{
						objBBDD.beginTransaction();
						ModificarG7ProCon_IVA( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 38 )
				{
					try
					{
						objBBDD.beginTransaction();
						ModificarProductoConstruir2( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 39 )
				{
					try
					{
						objBBDD.beginTransaction();
						InformePartesDeTrabajador( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 40 )
				{
					try
					{
						objBBDD.beginTransaction();
						NuevasTablasLicencias( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 41 )
				{
					try
					{
						objBBDD.beginTransaction();
						// The structure change runs before the data conversion in the same
						// transaction, so a failure in ConvertirDatosBD also rolls back
						// CambiarEstructuraBD where the engine undoes DDL on rollback.
						Tablas.Actualizacion50390.CambiarEstructuraBD( objBBDD );
						Tablas.Actualizacion50390.ConvertirDatosBD( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 42 )
				{
					try
					{
						objBBDD.beginTransaction();

						InformeCarteraPagosEfectosPendientesDePago( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 43 )
				{
					try
					{
						objBBDD.beginTransaction();
						RetencionesPorProvinciaPais( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 44 )
				{
					try
					{
						objBBDD.beginTransaction();
						ActualizarTablaAExpMaq1( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 45 )
				{
					try
					{
						objBBDD.beginTransaction();

						// Five changes share one version number and one transaction. A failure in
						// any of them, including the last one, ActualizarEstadoUsuario, rolls back
						// the view and all the others as well.
						CrearVistaInformeFacturaCompras( objBBDD );
						InformeFacturaCompras( objBBDD );
						ActualizarProductosPromociones( objBBDD );
						CrearTablaImagenesCOSFAOC( objBBDD );
						ActualizarEstadoUsuario( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 46 )
				{
					try
					{
						objBBDD.beginTransaction();
						ActualizarProductoPrecioBase( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 47 )
				{
					try
					{
						objBBDD.beginTransaction();

						AnalisisDeViabilidad( objBBDD );
						ReservasDeVenta( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 48 )
				{
					try
					{
						objBBDD.beginTransaction();

						ControlIntegridadReferencialGruposVendedores( objBBDD );
						ControlIntegridadReferencialGruposUsuarios( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 49 )
				{
					try
					{
						objBBDD.beginTransaction();

						// Six changes run in the written order under one number. If any of them
						// throws, the whole step, including the view built last, is rolled back
						// and the database stays at 49.
						ImputacionCostosEnPedidos( objBBDD );
						RenumeracionDeFacturasDeVenta( objBBDD );

						TerminacionesEnReservas( objBBDD );
						ExtrasEnReservas( objBBDD );

						ImportesLibresEnProductos( objBBDD );
						VistaDisponibilidadesDeProductos( objBBDD );
						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 50 )
				{
					try
					{
						objBBDD.beginTransaction();

						CreacionVistasLogicas( objBBDD ); // Creación de vistas lógicas.

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 51 )
				{
					try
					{
						objBBDD.beginTransaction();

						// From here on, most steps call helpers whose names carry the version
						// being reached. Step 51 calls the ...52 routines, step 53 calls
						// ActualizacionBaseDatos54, and so on, so ActualizacionBaseDatosN runs
						// while the database is at N - 1.
						CreacionVistasLogicas52( objBBDD );
						ActualizacionBaseDatos52( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 52 )
				{
					try
					{
						objBBDD.beginTransaction();

						CreacionVistasLogicas53( objBBDD );
						ActualizacionBaseDatos53( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 53 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos54( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 54 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos55( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 55 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos56( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 56 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos57( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 57 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos58( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 58 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos59( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 59 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos60( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 60 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos61( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BDD" );
						throw e;
					}
				}
				if ( iVersionActual == 61 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos62( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();

						iVersionActual++;
						Log.LogFormateado( "Versión " + ( iVersionActual - 1 ) + " actualizada correctamente" );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 62 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos63( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();

						// Se crea aquí la indicación (fichero CrearRoles.dat) que se procesará después.
						string path = Configuration.DefaultPath + "\\CrearRoles.dat";
						// File.Create runs only after the commit, so the CrearRoles.dat marker
						// appears only once step 62's changes are stored. Any exception while
						// creating it is swallowed by the empty catch, never reaches the outer
						// catch, and so the committed step is not reported as failed.
						try
						{
							File.Create( path );
						}
						catch
						{
						}
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 63 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos64( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						// From step 63 on, the log line is written before the increment, so it
						// prints the same step number as the iVersionActual - 1 form used earlier.
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 64 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos65( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 65 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos66( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 66 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos67( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 67 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos68( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 68 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos69( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 69 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos70( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 70 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos71( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 71 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos72( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 72 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos73( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 73 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos74( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 74 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos75( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 75 )
				{
					try
					{
						objBBDD.beginTransaction();

						// Step 75 takes its work from CrearPlantillasASPOSE rather than a numbered
						// ActualizacionBaseDatos helper. The wrapper, the logging and the counter
						// handling are the same as in the neighbouring steps.
						CrearPlantillasASPOSE( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 76 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos77( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 77 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos78( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 78 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos79( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 79 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos80( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 80 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos81( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				if ( iVersionActual == 81 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos82( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				// A new step belongs after this block as if ( iVersionActual == 83 ) and should
				// follow the same sequence: begin, work, NuevaVersionBDD( iVersionActual + 1 ),
				// commit, then increment. It must stay above the unconditional block below so that
				// block still runs last.
				if ( iVersionActual == 82 )
				{
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatos83( objBBDD );

						NuevaVersionBDD( iVersionActual + 1 );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Versión " + iVersionActual + " actualizada correctamente" );
						iVersionActual++;
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error al actualizar la versión " + iVersionActual + " de la BBDD" );
						throw e;
					}
				}
				
				{
					// The bare braces only scope this block. With no condition,
					// ActualizacionBaseDatosSiempre runs on every call that reaches the new-format
					// branch, after all numbered steps and whatever the starting version was.
					// Because it runs again on every call, its changes must tolerate being applied
					// repeatedly. A failure here rolls back only its own transaction, and steps
					// already committed above remain in place.
					try
					{
						objBBDD.beginTransaction();

						ActualizacionBaseDatosSiempre( objBBDD );

						objBBDD.commitTransaction();
						Log.LogFormateado( "Actualización de tablas que se ejecuta siempre, finalizada correctamente." );
					}
					catch ( Exception e )
					{
						objBBDD.rollbackTransaction();
						Log.LogException( e, "Error.  Actualización de tablas que se ejecuta siempre, no ha finalizado correctamente." );
						throw e;
					}
				}


			} // fin Reconstrucción de la base de datos nueva.
			else
			{
				// Reached only when NetConfiguraciones is missing and
				// bTablaNetConfiguracionesCreada is false, for example an old-format database
				// whose CalcularVersionAntigua result matched none of steps 11 to 15. It only
				// logs: it throws nothing and changes nothing, so the caller receives no error.
				Log.LogFormateado( "No existe la tabla NetConfiguraciones cuando sí que debería existir" );
			}
		}// fin CrearTablas



	} // Fin del tipo de datos CreateTables
} // FIN del Namespace Orathor.SQLOrathor.CreacionInsercionTablas
