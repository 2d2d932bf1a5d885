/*
 * Runs a series of numbered, private static update steps of the partial CreateTables class against
 * one Zalvovex.BasesDatos.BBDD object, each calling the static Construir or ConstruirN method of
 * table and view types in a fixed order. In every step, an exception from any call skips the rest
 * of that step, is written to Log and is thrown again so the caller sees the failure. Later steps
 * call higher-numbered variants of types met earlier, so TeCli goes Construir3 in step 79,
 * Construir4 in 81 and Construir5 in 82. The OS200805 symbol defined here applies to this file
 * only.
 */
#define OS200805

using System;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Windows.Forms;
using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor;

using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.SQLOrathor.Vistas;

namespace VelvoRia.SQLOrathor.CreacionInsercionTablas
{
	public partial class CreateTables
	{
		#region ActualizacionBaseDatos77
		/// <summary>
		/// Step 77 holds a single call, so a failure there leaves nothing else in the step undone.
		/// </summary>
		private static void ActualizacionBaseDatos77(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			try
			{
				Net07TrabajadorArchivos.Construir2( objBBDD );
			}
			catch (Exception ex)
			{
				// All numbered steps log the same message, so the exception itself, not the text,
				// shows which Construir call failed.
				Log.LogException(ex,"Error al actualizar las Tablas/Vistas");
				// Rethrowing after logging stops the caller from going on to later steps as if
				// this one had succeeded.
				throw ex;
			}
		}
		#endregion
		#region ActualizacionBaseDatos78
		/// <summary>
		/// The six calls run in the written order; if Capitulo.Construir4 throws, the three BD
		/// calls after it are not run.
		/// </summary>
		private static void ActualizacionBaseDatos78(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			try
			{
				MedProdu.Construir1( objBBDD );
				Pardesco.Construir3( objBBDD );      
				Capitulo.Construir4( objBBDD );      
				BDNiveles.Construir1( objBBDD );      
				BDDescompuestos.Construir1( objBBDD );      
				BDUnitarios.Construir1( objBBDD );      
			}
			catch (Exception ex)
			{
				Log.LogException(ex,"Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region ActualizacionBaseDatos79
		/// <summary>
		/// This step calls Construir without a suffix on several types that later steps call again
		/// as Construir1, such as UniMedCe here and in step 81.
		/// </summary>
		private static void ActualizacionBaseDatos79(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			try
			{
				BDMaestro.Construir2( objBBDD );
				UserSG.Construir9( objBBDD );     
				NetConfiguraciones.Construir5( objBBDD );     
				Obra.Construir5( objBBDD );
				Net12ObrasArchivos.Construir4( objBBDD );
				
				TipoPres.Construir1( objBBDD );
				UniMedCe.Construir( objBBDD );
				Admon1.Construir( objBBDD );
				Admon2.Construir( objBBDD );
				Admon3.Construir( objBBDD );
				Admon4.Construir( objBBDD );
				GaForMul.Construir( objBBDD );
				TeCli.Construir3( objBBDD );

				// The Net10Bascula calls are grouped; Net10Basculas and Net10BasculasSD get their
				// Construir1 calls in step 80.
				Net10Basculas.Construir( objBBDD );
				Net10BasculasSD.Construir( objBBDD );
				Net10BasculasSDPH.Construir( objBBDD );
				Net10BasculaAlbaranes.Construir( objBBDD );

				// The vl_ types are called after the tables of this step, so they run once those
				// table calls have returned.
				vl_CC_Cobros_Pendientes.Construir2( objBBDD );
				vl_IVA_Facturas_Emitidas.Construir2( objBBDD );
				vl_IVA_Facturas_Recibidas.Construir2( objBBDD );

				CarCoRes.Construir( objBBDD );
				LogMora.Construir( objBBDD );
				ParMora.Construir( objBBDD );
				ProvMora.Construir( objBBDD );
			}
			catch (Exception ex)
			{
				Log.LogException(ex,"Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region ActualizacionBaseDatos80
		/// <summary>
		/// LogMora.Construir1 and the Net10Basculas Construir1 calls here follow their plain
		/// Construir calls from step 79.
		/// </summary>
		private static void ActualizacionBaseDatos80(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			try
			{
				GArticul.Construir2( objBBDD );
				Net07FacturasArchivos.Construir4( objBBDD );
				Net10RelacionClientes.Construir( objBBDD );
				LogMora.Construir1( objBBDD );
				Net10Basculas.Construir1( objBBDD );
				Net10BasculasSD.Construir1( objBBDD );

				vl_IVA_Facturas_Recibidas.Construir3( objBBDD );
			}
			catch (Exception ex)
			{
				Log.LogException(ex,"Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region ActualizacionBaseDatos81
		/// <summary>
		/// This is the longest step; an exception in any one of its calls stops every call after it
		/// in the list, including the four vl_ calls at the end.
		/// </summary>
		private static void ActualizacionBaseDatos81(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			try
			{
				ApiObjectsBusinessCall.Construir( objBBDD );
				ApiObjectsParameters.Construir( objBBDD );
				BDNivelesUnitarios.Construir( objBBDD );
				CabCert.Construir4( objBBDD );      
				Cosfaol.Construir4( objBBDD );      
				Empresas.Construir8( objBBDD );      
				FacAlb.Construir2( objBBDD );      
				GDelegac.Construir1( objBBDD );
				ImFra1.Construir2( objBBDD );
				Obra.Construir6( objBBDD );      
				RePro.Construir5( objBBDD );      
				SisIdioma.Construir1( objBBDD );      
				TeCli.Construir4( objBBDD );      
				TeCliDir.Construir1( objBBDD );      
				TeProDir.Construir1( objBBDD );      
				Trabajad.Construir4( objBBDD );      
				Unidades.Construir1( objBBDD );      
				UniMedCe.Construir1( objBBDD );      
				MedProdu.Construir2( objBBDD );      
				WorkFlowInstances.Construir1( objBBDD );
				WorkFlowInstancesData.Construir1( objBBDD );
				WorkFlowInstancesLog.Construir1( objBBDD );
				WorkFlowInstanceLogData.Construir1( objBBDD );
				
				vl_Inmovilizados.Construir3( objBBDD );
				// vl_IVA_Facturas_Emitidas.Construir2 is also called in step 79, and
				// vl_IVA_Facturas_Recibidas.Construir3 in step 80, so each runs again when both
				// steps run.
				vl_IVA_Facturas_Emitidas.Construir2( objBBDD );
				vl_IVA_Facturas_Recibidas.Construir3( objBBDD );
				vl_Pedidos_Compra.Construir3( objBBDD );
			}
			catch (Exception ex)
			{
				Log.LogException(ex,"Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region ActualizacionBaseDatos82
		/// <summary>
		/// TeCli.Construir5 and RePro.Construir6 continue the numbering from step 81, where TeCli
		/// reached Construir4 and RePro Construir5.
		/// </summary>
		private static void ActualizacionBaseDatos82(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			try
			{
				TeCli.Construir5( objBBDD );      
				TeCliCta.Construir1( objBBDD );      
				RePro.Construir6( objBBDD );      
				TeProCta.Construir1( objBBDD );      
				Bancos.Construir1( objBBDD );      
				Tebdom.Construir1( objBBDD );      
				Domicili.Construir2( objBBDD );      
				CarCobro.Construir1( objBBDD );      
				DocCC.Construir1( objBBDD );      
				AxAsiCC.Construir1( objBBDD );      
				CarPago.Construir1( objBBDD );      
				AxAsiCP.Construir1( objBBDD );      
				AuxCar3.Construir1( objBBDD );      
				Reservas.Construir3( objBBDD );      
				Res_F2.Construir2( objBBDD );      
				ReFas4.Construir1( objBBDD );      
				ReCoCon.Construir1( objBBDD );
				Sennales.Construir1( objBBDD );
				Articulos.Construir1( objBBDD );
				TraspasosMateriales.Construir1( objBBDD );
			}
			catch (Exception ex)
			{
				Log.LogException(ex,"Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region ActualizacionBaseDatos83
		/// <summary>
		/// The four Con calls run before the two vl_ calls; vl_IVA_Facturas_Emitidas moves on to
		/// Construir3 here.
		/// </summary>
		private static void ActualizacionBaseDatos83(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			try
			{
				ConBanca.Construir( objBBDD );
				ConCab.Construir( objBBDD );
				ConLin.Construir( objBBDD );
				ConRel.Construir( objBBDD );

				vl_CP_Informacion_Facturas.Construir( objBBDD );
				vl_IVA_Facturas_Emitidas.Construir3( objBBDD );
			}
			catch (Exception ex)
			{
				Log.LogException(ex,"Error al actualizar las Tablas/Vistas");
				throw ex;
			}
		}
		#endregion
		#region ActualizacionBaseDatosSiempre
		/// <summary>
		/// Unlike the numbered steps, this one only calls AgregarInformesGeneradorInformes and logs
		/// under its own message.
		/// </summary>
		private static void ActualizacionBaseDatosSiempre(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			try
			{
				#region AgregarInformesGeneradorInformes
				AgregarInformesGeneradorInformes( objBBDD );
				#endregion
			}
			catch (Exception ex)
			{
				// The separate message lets the log tell a failure in this step apart from one in
				// the numbered steps.
				Log.LogException(ex,"Error al actualizar Version que se ejecuta siempre");
				throw ex;
			}
		}
		#endregion

		/// <summary>
		/// Static, so the flag is shared by every use of CreateTables in the
		/// process.
		/// </summary>
		private static bool bTablaNetConfiguracionesCreada = false;
	}
}
