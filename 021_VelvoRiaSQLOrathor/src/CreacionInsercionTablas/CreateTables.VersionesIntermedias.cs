/*
 * Groups the database upgrade steps of the CreateTables partial class, with one private static
 * method per change. Each method takes the open BBDD object and passes it to Construir, Construir1
 * to Construir5, ControlIntegridadReferencialGeneXus or report-registration calls on table, view
 * and report classes. Every method wraps its calls in a try block: on any exception it writes the
 * exception and a step-specific Spanish message through Log.LogException, then rethrows it. Inside
 * a method the calls run strictly in the listed order, and the first failure skips the rest;
 * nothing here reverses calls that already completed. The methods numbered 52 to 58 gather larger
 * batches, and several tables and views are rebuilt again in more than one of them.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.TiposDatos;
using GarlaVan;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.SQLOrathor.Vistas;
using VelvoRia.LogicaNegocio;

namespace VelvoRia.SQLOrathor.CreacionInsercionTablas
{
    /// <summary>
    /// Esta clase contiene los métodos correspondientes a la inserción o modificación de las tablas
    /// </summary>
    public partial class CreateTables
    {
        /// <summary>
        /// Inserta el nuevo campo IVA en la tabla G7PROCON
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void ModificarG7ProCon_IVA(BBDD objBBDD)
        {
            // This method makes a single call on G7ProCon, and the log message names the table in
            // upper case, so a failure leaves G7ProCon in whatever state Construir1 reached.
            try
            {
                G7ProCon.Construir1(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al modificar la tabla G7PROCON");
                // Rethrowing after logging lets the failure reach the caller, which would
                // otherwise treat this step as completed.
                throw e;
            }
        }

        /// <summary>
        /// Modifica los campos correspondientes al porcentaje de IRPF y a la aplicación del mismo
        /// en la tabla Producto
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void ModificarProductoConstruir2(BBDD objBBDD)
        {
            // Producto.Construir2 is the first numbered Producto change in this file; Construir3,
            // Construir4 and Construir5 follow in ActualizarProductosPromociones,
            // ActualizarProductoPrecioBase and ReservasDeVenta.
            try
            {
                Producto.Construir2(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al modificar la tabla Producto");
                throw e;
            }
        }

        /// <summary>
        /// Agrega un informe al generador de informes de Orathor
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void InformePartesDeTrabajador(BBDD objBBDD)
        {
            try
            {
                // The identifier returned by CrearNuevoInformeOrathor is kept in intInforme
                // because the next call needs it to attach the report to the tree; the title
                // passed here is repeated as the node title.
                long intInforme = Net13Informes.CrearNuevoInformeOrathor(1, "usuario", "Partes de Trabajadores",
                    "ImputacionCostosPartesTrabajadores", true, "Grid", true, "", objBBDD);
                // If this insert throws, the report created on the previous line is not removed
                // here.
                Net13ArbolInformes.InsertarNodoInforme(6, Enumerados.DominioInformeBIR.Orathor, intInforme, "Partes de Trabajadores", objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al agregar el informe de Partes de Trabajador al Generador de Informes");
                throw e;
            }
        }

        /// <summary>
        /// Inserta nuevas tablas para el control de licencias de Orathor
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void NuevasTablasLicencias(BBDD objBBDD)
        {
            // Two separate try blocks give each table its own log message, so the log shows
            // whether Net01UsuariosActivos or NetConfiguraciones failed.
            try
            {
                Net01UsuariosActivos.Construir(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al crear la tabla Net01UsuariosActivos");
                throw e;
            }

            // This block is reached only when Net01UsuariosActivos was built without error,
            // because the first catch rethrows.
            try
            {
                NetConfiguraciones.Construir1(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al modificar la tabla NetConfiguraciones");
                throw e;
            }
        }

        /// <summary>
        /// Inserta en la tabla Net13Informes un informe de la Cartera de Pagos (Pagos pendientes de Pago).
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void InformeCarteraPagosEfectosPendientesDePago(BBDD objBBDD)
        {
            try
            {
                // This follows the same pattern as InformePartesDeTrabajador, but the tree node is
                // inserted with first argument 8 instead of 6.
                long intInforme = Net13Informes.CrearNuevoInformeOrathor(1, "usuario", "Efectos Pendientes de Pago",
                    "CarteraPagosEfectosPendientesDePago", true, "Grid", true, "", objBBDD);
                // intInforme links the new node to the report just created; a failure here still
                // leaves that report in place.
                Net13ArbolInformes.InsertarNodoInforme(8, Enumerados.DominioInformeBIR.Orathor, intInforme, "Efectos Pendientes de Pago", objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al agregar el informe de Efectos Pendientes de Pago al Generador de Informes");
                throw e;
            }
        }

        /// <summary>
        /// Añade los nuevos campos correspondientes a la nueva gestión de las retenciones.
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void RetencionesPorProvinciaPais(BBDD objBBDD)
        {
            try
            {
                // Retencio has only this one change in the file; any exception from Construir1 is
                // logged and rethrown.
                Retencio.Construir1(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al modificar los datos de la tabla Retencio");
                throw e;
            }
        }

        /// <summary>
        /// Añade los campos correspondientes a la presentación del modelo AEAT346 de maquinaria
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void ActualizarTablaAExpMaq1(BBDD objBBDD)
        {
            try
            {
                // AExpMaq1 also has a single change here, Construir1, with its own log message
                // naming the table.
                AExpMaq1.Construir1(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al modificar los datos de la tabla AExpMaq1");
                throw e;
            }
        }

        /// <summary>
        /// Construye la vista de las facturas de costos provenientes de compras
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void CrearVistaInformeFacturaCompras(BBDD objBBDD)
        {
            try
            {
                // This is the first build of the Facturas_Compra view; CreacionVistasLogicas later
                // calls Facturas_Compra.Construir1 on the same class.
                Facturas_Compra.Construir(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al crear la vista de Facturas de Compra");
                throw e;
            }
        }

        /// <summary>
        /// Agrega un informe al generador de informes de Orathor
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void InformeFacturaCompras(BBDD objBBDD)
        {
            try
            {
                // This passes the same first tree argument, 6, as InformePartesDeTrabajador, so
                // the two nodes differ only in report identifier and title.
                long intInforme = Net13Informes.CrearNuevoInformeOrathor(1, "usuario", "Facturas de Compras",
                    "ImputacionCostosFacturasDeCompras", true, "Grid", true, "", objBBDD);
                Net13ArbolInformes.InsertarNodoInforme(6, Enumerados.DominioInformeBIR.Orathor, intInforme, "Facturas de Compras", objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al agregar el informe de Facturas de Compras al Generador de Informes");
                throw e;
            }
        }

        /// <summary>
        /// Realiza la modificación de la base de datos para la gestión de los productos promocionales
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void ActualizarProductosPromociones(BBDD objBBDD)
        {
            try
            {
                // Seventeen calls run in sequence. Producto receives Construir3, then
                // TransferirDatosBD, then its integrity control, and Promocio gets its integrity
                // control only after Promocio.Construir1. An exception stops at the failing call
                // and leaves the earlier ones applied.
                Net08ComboEstadoBien.Construir1(objBBDD);
                ProductoCaracteristicasGen.Construir1(objBBDD);
                ProductoCaracteristicas.Construir1(objBBDD);
                Net08ProductoImportesLibres.Construir1(objBBDD);
                Producto.Construir3(objBBDD);
                Producto.TransferirDatosBD(objBBDD);
                Producto.ControlIntegridadReferencialGeneXus(objBBDD);
                Net08ComboDistritos.Construir1(objBBDD);
                Net08ComboBarrios.Construir1(objBBDD);
                Net08ComboPlusvalias.Construir1(objBBDD);
                Net08PromocionesArchivos.Construir1(objBBDD);
                NatPromocio.Construir1(objBBDD);
                CarGenerales.Construir1(objBBDD);
                CarPromocio.Construir1(objBBDD);
                PromSupC.Construir1(objBBDD);
                Promocio.Construir1(objBBDD);
                Promocio.ControlIntegridadReferencialGeneXus(objBBDD);
            }
            catch (Exception e)
            {
                // One message covers all seventeen calls in the block, whichever of them threw.
                Log.LogException(e, "Error al crear el control de integridad referencial");
                throw e;
            }
        }

        /// <summary>
        /// Crea la tabla para almacenar las imágenes de las facturas de costos provenientes de compras
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void CrearTablaImagenesCOSFAOC(BBDD objBBDD)
        {
            try
            {
                // Net07FacturasArchivos.Construir1 is the only change here; the log names the
                // table in upper case.
                Net07FacturasArchivos.Construir1(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al crear la tabla NET07FACTURASARCHIVOS");
                throw e;
            }
        }

        /// <summary>
        /// Actualiza los estados de los usuarios del sistema a Activo y Cancelado
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void ActualizarEstadoUsuario(BBDD objBBDD)
        {
            try
            {
                // UserSG.Construir2 runs before UserSG's integrity control. UserSG later gets
                // ControlIntegridadReferencialGeneXus1 in
                // ControlIntegridadReferencialGruposUsuarios and Construir3 in
                // ActualizacionBaseDatos55.
                UserSG.Construir2(objBBDD);
                UserSG.ControlIntegridadReferencialGeneXus(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al crear la tabla USERSG");
                throw e;
            }
        }

        /// <summary>
        /// Agrega el campo PrecioBase a la tabla Productos
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void ActualizarProductoPrecioBase(BBDD objBBDD)
        {
            try
            {
                // This is the fourth numbered Producto change in this file, after Construir2 and
                // Construir3.
                Producto.Construir4(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al modificar el PrecioBase en Productos");
                throw e;
            }
        }

        /// <summary>
        /// Crea la tabla para el análisis de viabilidad
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void AnalisisDeViabilidad(BBDD objBBDD)
        {
            try
            {
                // Presu1 is changed before Net09AnalisisViabilidad is built; if Presu1.Construir1
                // throws, Net09AnalisisViabilidad is not built.
                Presu1.Construir1(objBBDD);
                Net09AnalisisViabilidad.Construir1(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al crear Análisis de Viabilidad");
                throw e;
            }
        }

        /// <summary>
        /// Control de Prereservas en Pedidos o Reservas de Venta
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void ReservasDeVenta(BBDD objBBDD)
        {
            try
            {
                // GruposV_, Empresa, Reservas, Res_Cabe and Producto are changed in that order.
                // Empresa.Construir3 and Reservas.Construir2 come later, in
                // ActualizacionBaseDatos52 and TerminacionesEnReservas.
                GruposV_.Construir1(objBBDD);
                Empresa.Construir2(objBBDD);
                Reservas.Construir1(objBBDD);
                Res_Cabe.Construir1(objBBDD);
                Producto.Construir5(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al modificar Reservas de Venta");
                throw e;
            }
        }

        /// <summary>
        /// Control referencial con la tabla Grupos de Vendedores
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void ControlIntegridadReferencialGruposVendedores(BBDD objBBDD)
        {
            try
            {
                // Only the integrity control is applied to PromGruV; no Construir call on it
                // appears in this file.
                PromGruV.ControlIntegridadReferencialGeneXus(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al crear integridad referencial con Grupos de Vendedores");
                throw e;
            }
        }

        /// <summary>
        /// Control referencial con la tabla grupos de usuarios
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void ControlIntegridadReferencialGruposUsuarios(BBDD objBBDD)
        {
            try
            {
                // This uses the variant ControlIntegridadReferencialGeneXus1, not the
                // ControlIntegridadReferencialGeneXus call made in ActualizarEstadoUsuario.
                UserSG.ControlIntegridadReferencialGeneXus1(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al crear integridad referencial con Grupos de Usuarios");
                throw e;
            }
        }

        /// <summary>
        /// Se modifica la tabla de PedidosVenta
        /// </summary>
        private static void ImputacionCostosEnPedidos(BBDD objBBDD)
        {
            try
            {
                // Only PediLin is changed, although the log message speaks of the orders in
                // general.
                PediLin.Construir1(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al modificar los Pedidos");
                throw e;
            }
        }

        //Modificación en Facturas de venta de la tabla ImFra y de la tabla Gfacven para su
        //posterior enumeración
        private static void RenumeracionDeFacturasDeVenta(BBDD objBBDD)
        {
            try
            {
                // GFACVen1 is changed before ImFra; if the first call fails, ImFra is left
                // untouched.
                GFACVen1.Construir1(objBBDD);
                ImFra.Construir1(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al modificar las Facturas de Venta");
                throw e;
            }
        }

        /// <summary>
        /// Nueva forma de detallar las característricas de los productos en Reservas de Venta
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void TerminacionesEnReservas(BBDD objBBDD)
        {
            try
            {
                // Net08Terminaciones and Net08TerminacionesComponentes are built before
                // Reservas.Construir2, which is the second Reservas change after the one in
                // ReservasDeVenta.
                Net08Terminaciones.Construir(objBBDD);
                Net08TerminacionesComponentes.Construir(objBBDD);
                Reservas.Construir2(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al crear las Terminaciones");
                throw e;
            }
        }

        /// <summary>
        /// Builds Net08Extras and then Net08ExtrasReservas, logging any failure as an error while
        /// creating the extras and rethrowing it.
        /// </summary>
        private static void ExtrasEnReservas(BBDD objBBDD)
        {
            try
            {
                Net08Extras.Construir(objBBDD);
                Net08ExtrasReservas.Construir(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al crear los Extras");
                throw e;
            }
        }

        /// <summary>
        /// Applies the second change to Net08ProductoImportesLibres, after the Construir1 call made
        /// in ActualizarProductosPromociones.
        /// </summary>
        private static void ImportesLibresEnProductos(BBDD objBBDD)
        {
            try
            {
                Net08ProductoImportesLibres.Construir2(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al modificar los Importes Libres");
                throw e;
            }
        }

        /// <summary>
        /// Crea la vista de Disponibilidades de Productos
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void VistaDisponibilidadesDeProductos(BBDD objBBDD)
        {
            try
            {
                // Disponibilidad_Productos is built with Construir, the only call on that view in
                // this file.
                Disponibilidad_Productos.Construir(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al construir la vista de Disponibilidades");
                throw e;
            }
        }

        /// <summary>
        /// Agrega nuevos campos necesarios para el generador de informes
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void AgregarInformesGeneradorInformes(BBDD objBBDD)
        {
            try
            {
                // The report tree is cleared first, then the default nodes are inserted, existing
                // reports are corrected and new ones are generated. If any step after the deletion
                // throws, nothing here restores the deleted nodes.
                Net13ArbolInformes.BorrarArbolInformesOrathor(objBBDD);
                Net13ArbolInformes.InsertarNodosInformesOrathorPorDefecto(objBBDD);
                Net13Informes.CorregirInformesExistentes(objBBDD);
                Net13Informes.GenerarInformesNuevos(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al generar los Informes en el Generaor de Informes");
                throw e;
            }
        }

        /// <summary>
        /// Creación de las vistas lógicas del programa
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void CreacionVistasLogicas(BBDD objBBDD)
        {
            try
            {
                // Facturas_Compra receives Construir1 here, after its first build in
                // CrearVistaInformeFacturaCompras; the other four views are built with plain
                // Construir.
                Facturas_Compra.Construir1(objBBDD);
                vl_Stock_Articulos.Construir(objBBDD);
                vl_CP_Pagos_Pendientes.Construir(objBBDD);
                vl_CP_Doc_Remitidos_Pendientes.Construir(objBBDD);
                vl_CC_Cobros_Pendientes.Construir(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al generar las vistas lógicas");
                throw e;
            }
        }

        /// <summary>
        /// Creación de las vistas lógicas del programa
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void CreacionVistasLogicas52(BBDD objBBDD)
        {
            try
            {
                // Adds two views; vl_CC_Facturas_Pendientes is built again in
                // CreacionVistasLogicas53.
                vl_CC_Facturas_Pendientes.Construir(objBBDD);
                vl_Pedidos_Albaranes.Construir(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al generar las vistas lógicas");
                throw e;
            }
        }

        /// <summary>
        /// Actualización de las tablas del programa para la versión Orathor 5.2
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void ActualizacionBaseDatos52(BBDD objBBDD)
        {
            try
            {
                // Six tables are changed in order, and Empresa.Construir3 here follows the
                // Empresa.Construir2 call in ReservasDeVenta.
                EmpCart1.Construir1(objBBDD);
                CosFaoC.Construir1(objBBDD);
                Cosfaol.Construir2(objBBDD);
                Empresa.Construir3(objBBDD);
                FacAlb.Construir1(objBBDD);
                CabCert.Construir1(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al actualizar las Tablas");
                throw e;
            }
        }

        /// <summary>
        /// Creación de las vistas lógicas del programa
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void CreacionVistasLogicas53(BBDD objBBDD)
        {
            try
            {
                // Twelve views are built. Four of them were already built in CreacionVistasLogicas
                // or CreacionVistasLogicas52 and are built again here: vl_CC_Facturas_Pendientes,
                // vl_CC_Cobros_Pendientes, vl_CP_Pagos_Pendientes and vl_Stock_Articulos.
                vl_IVA_Facturas_Recibidas.Construir(objBBDD);
                vl_IVA_Facturas_Emitidas.Construir(objBBDD);
                vl_Estado_Productos_Promotora.Construir(objBBDD);
                vl_MAO_Empresa.Construir(objBBDD);
                vl_MAQ_Empresa.Construir(objBBDD);
                vl_MAT_Empresa.Construir(objBBDD);
                vl_Pedidos_Compra.Construir(objBBDD);
                vl_Albaranes.Construir(objBBDD);
                vl_CC_Facturas_Pendientes.Construir(objBBDD);
                vl_CC_Cobros_Pendientes.Construir(objBBDD);
                vl_CP_Pagos_Pendientes.Construir(objBBDD);
                vl_Stock_Articulos.Construir(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al generar las vistas lógicas");
                throw e;
            }
        }

        /// <summary>
        /// Actualización de las tablas del programa para la versión Orathor 5.3
        /// </summary>
        /// <param name="objBBDD"></param>
        private static void ActualizacionBaseDatos53(BBDD objBBDD)
        {
            try
            {
                // Fourteen calls run here. Plain Construir is used on tables first called in this
                // method, such as PromRaz, SubCoFac, SubCoFal, RetSop, RetRep and FacVenAnu.
                // Numbered changes go to tables such as Clientes, G12Subco, G12ProSu,
                // NetSeguridadOpcionesMenu and Ejercicio.
                Clientes.Construir1(objBBDD);
                Net11Matriculas.Construir1(objBBDD);
                PromRaz.Construir(objBBDD);
                SubCoFac.Construir(objBBDD);
                SubCoFal.Construir(objBBDD);
                G12Subco.Construir1(objBBDD);
                G12ProSu.Construir1(objBBDD);
                RetSop.Construir(objBBDD);
                RetRep.Construir(objBBDD);
                FacVenAnu.Construir(objBBDD);
                NetSeguridadPermisosControles.Construir(objBBDD);
                NetSeguridadOpcionesMenu.Construir3(objBBDD);
                Ejercicio.Construir2(objBBDD);
                EmpGCue.Construir(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al actualizar las Tablas");
                throw e;
            }
        }

        /// <summary>
        /// Applies Construir1 to IvaRep and then to AxAsiPr; any exception is logged with the
        /// shared table-update message and rethrown.
        /// </summary>
        private static void ActualizacionBaseDatos54(BBDD objBBDD)
        {
            try
            {
                IvaRep.Construir1(objBBDD);
                AxAsiPr.Construir1(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al actualizar las Tablas");
                throw e;
            }
        }

        /// <summary>
        /// Runs the longest batch in this file: it rebuilds vl_MAT_Empresa, applies further changes
        /// to the SubCo and G12 tables, builds the Cal-prefixed and Net14 tables, and ends with
        /// Net13ArbolInformes.Construir1.
        /// </summary>
        private static void ActualizacionBaseDatos55(BBDD objBBDD)
        {
            try
            {
                // vl_MAT_Empresa, first built in CreacionVistasLogicas53, is rebuilt here before
                // any table in this method is changed.
                vl_MAT_Empresa.Construir(objBBDD);
                Domicili.Construir1(objBBDD);
                SubCoAnticip.Construir(objBBDD);
                G12Subco.Construir2(objBBDD);
                SubCoFal.Construir1(objBBDD);
                SubCoFac.Construir1(objBBDD);
                G12ProSu.Construir2(objBBDD);
                // CalEmpParam, CalConcFest and CalEmpFestivos come first, then the CalEmpDel and
                // CalTrab groups, each built in Cab, Mes, Dias order.
                CalEmpParam.Construir(objBBDD);
                CalConcFest.Construir(objBBDD);
                CalEmpFestivos.Construir(objBBDD);
                CalEmpDelCab.Construir(objBBDD);
                CalEmpDelMes.Construir(objBBDD);
                CalEmpDelDias.Construir(objBBDD);
                CalTrabCab.Construir(objBBDD);
                CalTrabMes.Construir(objBBDD);
                CalTrabDias.Construir(objBBDD);
                UserSG.Construir3(objBBDD);
                UserSg5.Construir(objBBDD);
                // The Net14 catalogue tables are built before Net14ClientesCab, Net14ClientesLin
                // and Net14Clientes, which in turn come before Net14Acciones and the tables after
                // it.
                Net14Campanya.Construir(objBBDD);
                Net14Actividades.Construir(objBBDD);
                Net14Estados.Construir(objBBDD);
                Net14TipoContacto.Construir(objBBDD);
                Net14ClientesCab.Construir(objBBDD);
                Net14ClientesLin.Construir(objBBDD);
                Net14Clientes.Construir(objBBDD);
                Net14Acciones.Construir(objBBDD);
                Net14Archivos.Construir(objBBDD);
                Net14ClienteCampanya.Construir(objBBDD);
                Net14Contactos.Construir(objBBDD);
                Net14Tareas.Construir(objBBDD);
                // Net13ArbolInformes receives Construir1 only after every Net14 table in this
                // method has been built.
                Net13ArbolInformes.Construir1(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al actualizar las Tablas");
                throw e;
            }
        }

        /// <summary>
        /// Runs twenty-two calls: the Net14ClientesCab and Net14ClientesLin changes come first,
        /// then vl_Estado_Productos_Promotora is rebuilt, and the batch ends with the Net07 tables.
        /// </summary>
        private static void ActualizacionBaseDatos56(BBDD objBBDD)
        {
            try
            {
                // Conviene modificar Net14ClientesCab antes que Net14Clientes, si no hay error al intentar añadir la clave primaria.
                Net14ClientesCab.Construir1(objBBDD);
                Net14ClientesLin.Construir1(objBBDD);
                vl_Estado_Productos_Promotora.Construir(objBBDD);
                IntMora.Construir(objBBDD);
                Net13Informes.Construir1(objBBDD);
                Numerador.Construir(objBBDD);
                Intwinla.Construir(objBBDD);
                Trabaja1.Construir(objBBDD);
                PueTra.Construir(objBBDD);
                // Partra is reached through the Tablas namespace prefix, unlike the other classes
                // in this method.
                Tablas.Partra.Construir(objBBDD);
                Empresas.Construir(objBBDD);
                // This is the third SubCoFac change, after Construir in ActualizacionBaseDatos53
                // and Construir1 in ActualizacionBaseDatos55.
                SubCoFac.Construir2(objBBDD);
                Concwla1.Construir(objBBDD);
                Concwla.Construir(objBBDD);
                Partobr1.Construir(objBBDD);
                Apartra1.Construir(objBBDD);
                Net07ComboSitFamiliar.Construir(objBBDD);
                Net07ComboFormacion.Construir(objBBDD);
                // Trabajad is built after the two Net07 combo tables and before the three
                // Net07Trabajador tables that follow.
                Trabajad.Construir(objBBDD);
                Net07TrabajadorObservaciones.Construir(objBBDD);
                Net07TrabajadorTelefonos.Construir(objBBDD);
                Net07TrabajadorArchivos.Construir(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al actualizar las Tablas");
                throw e;
            }
        }

        /// <summary>
        /// Applies the third G12ProSu and SubCoFal changes, rebuilding
        /// vl_Estado_Productos_Promotora between them; that view was also built in
        /// CreacionVistasLogicas53 and ActualizacionBaseDatos56.
        /// </summary>
        private static void ActualizacionBaseDatos57(BBDD objBBDD)
        {
            try
            {
                G12ProSu.Construir3(objBBDD);
                vl_Estado_Productos_Promotora.Construir(objBBDD);
                SubCoFal.Construir2(objBBDD);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al actualizar las Tablas");
                throw e;
            }
        }

        /// <summary>
        /// Applies the retention, SRI, Net14Acciones, MaeCuSe and Empresas changes, then calls
        /// NetPlantillasWord.Delete and recreates the templates.
        /// </summary>
        private static void ActualizacionBaseDatos58(BBDD objBBDD)
        {
            try
            {
                // RetSop.Construir2 follows the Construir call made in ActualizacionBaseDatos53.
                RetSop.Construir2(objBBDD);
                RetIrpfSRI.Construir(objBBDD);
                ReProSRI.Construir(objBBDD);
                EmpresasSRI.Construir(objBBDD);
                Net14Acciones.Construir2(objBBDD);
                MaeCuSeC.Construir(objBBDD);
                MaeCuSeL.Construir(objBBDD);
                Empresas.Construir2(objBBDD);
                // Se regeneran los modelos de documentos
                NetPlantillasWord.Delete(objBBDD);
                // CrearPlantillasRTF is called unqualified, so it resolves on CreateTables. It
                // runs only after Delete succeeds, and if it throws, the deletion is not undone
                // here.
                CrearPlantillasRTF(objBBDD);
            }
            catch (Exception e)
            {
                // This uses the same generic message as the other ActualizacionBaseDatos methods,
                // so the logged exception, not the text, tells which call failed.
                Log.LogException(e, "Error al actualizar las Tablas");
                throw e;
            }
        }
    }
}
