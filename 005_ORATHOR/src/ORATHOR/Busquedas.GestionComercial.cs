/*
 * Search dialogs for the commercial module: each public method opens a modal lookup over one table
 * (provinces, clients, invoices, salespeople, budgets, fiscal years, VAT periods, billing series,
 * payment methods, currencies, client branches, bank direct debits) and returns a DataTable. Every
 * method follows the same sequence on a new FormBusqueda bound to the main connection: declare
 * headers and columns, set widths and flags, call Inicializar with a fresh DataTable, optionally
 * set a custom SELECT, run buscar, then ShowDialog. After the modal dialog closes, the same
 * DataTable instance passed to Inicializar is returned, so its contents are whatever the form put
 * into it. Most forms are locals; the invoice, reservation-client and works forms live in static
 * fields shared across the partial class, and the reservation-client form is reached again by its
 * button's click handler.
 */
using System;
using System.Data;
using Zalvovex.Interfaces;
using GarlaVan;
using WelriTor;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.LogicaNegocio;

namespace ORATHOR
{
    public partial class Busquedas
    {
        /// <summary>
        /// Province lookup. Rows come from the custom SELECT below rather than from the table name
        /// alone. REGICOD is listed as a column and then hidden, so it stays part of the column set
        /// without being shown in the grid.
        /// </summary>
        public static System.Data.DataTable Provincia()
        {
            try
            {
                // Empty table handed to Inicializar and returned after the dialog closes; it is
                // the only channel for the result back to the caller.
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // InsertarEncabezado and InsertarColumna take separate lists: REGIACOD and REGIDEN
                // appear in both, while REGICOD and PaisNom are only columns.
                objFormBusqueda.InsertarEncabezado("REGIACOD", "Código Provincia", "PROVINCI");
                objFormBusqueda.InsertarEncabezado("REGIDEN", "Provincia", "PROVINCI");
                objFormBusqueda.InsertarColumna("REGICOD", "Código", "PROVINCI");
                objFormBusqueda.InsertarColumna("REGIACOD", "Código Provincia", "PROVINCI");
                objFormBusqueda.InsertarColumna("REGIDEN", "Provincia", "PROVINCI");
                objFormBusqueda.InsertarColumna("PaisNom", "Pais", "Pais");
                objFormBusqueda.SetTamañoColumna("REGIACOD", 120);
                objFormBusqueda.SetTamañoColumna("REGIDEN", 250);
                // Hidden after its width calls and after being inserted, since SetColumnaInvisible
                // acts on a column that already exists in the list.
                objFormBusqueda.SetColumnaInvisible("REGICOD");
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de Provincia", "Provincias", "PROVINCI", objDatatable);
                // The INNER JOIN keeps only provinces whose PaisCod matches a row in Pais, so a
                // province with no matching country is not listed.
                string sSelect = "SELECT RegiCod, RegiDen, RegiACod, RegiDen, PaisNom FROM Provinci INNER JOIN Pais ON " +
                           "Provinci.PaisCod = Pais.PaisCod ";
                // Set after Inicializar and before buscar, the same order every method in this
                // file uses for custom queries.
                objFormBusqueda.setSelectBusqueda(sSelect);
                objFormBusqueda.buscar();
                // ShowDialog blocks until the user closes the form, so the return below only runs
                // once the dialog has finished.
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                // Errors from building the form, running the query or the dialog go up to the
                // caller unchanged in type.
                throw ex;
            }
        }

        /// <summary>
        /// Client lookup over TeCli. No setSelectBusqueda call is made here, so the rows depend
        /// only on what FormBusqueda does with the table name and column lists given above.
        /// </summary>
        public static System.Data.DataTable Clientes()
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Six fields are declared as headers, including CLTDIR and CLTCP, which do not
                // appear among the grid columns added below.
                objFormBusqueda.InsertarEncabezado("CLTNOM", "Nombre", "TeCli");
                objFormBusqueda.InsertarEncabezado("CLTDNI", "DNI/NIF", "TeCli");
                objFormBusqueda.InsertarEncabezado("CLTCOD", "Código", "TeCli");
                objFormBusqueda.InsertarEncabezado("CLTEMPR", "Empresa", "TeCli");
                objFormBusqueda.InsertarEncabezado("CLTDIR", "Dirección", "TeCli");
                objFormBusqueda.InsertarEncabezado("CLTCP", "Código Postal", "TeCli");
                objFormBusqueda.InsertarColumna("CltCod", "Código", "TeCli");
                objFormBusqueda.InsertarColumna("CltNom", "Nombre", "TeCli");
                objFormBusqueda.InsertarColumna("CltApe1", "Apellido1", "TeCli");
                objFormBusqueda.InsertarColumna("CltApe2", "Apellido2", "TeCli");
                objFormBusqueda.InsertarColumna("CltEmpr", "Empresa", "TeCli");
                objFormBusqueda.InsertarColumna("ClTDNI", "DNI/NIF", "TeCli");
                objFormBusqueda.SetTamañoColumna("CltCod", 80);
                objFormBusqueda.SetTamañoColumna("CltNom", 100);
                objFormBusqueda.SetTamañoColumna("CltApe1", 100);
                objFormBusqueda.SetTamañoColumna("CltApe2", 100);
                objFormBusqueda.SetTamañoColumna("CltEmpr", 200);
                objFormBusqueda.SetTamañoColumna("ClTDNI", 100);
                // Sorting is configured on CltCod before Inicializar, so it is in place when
                // buscar first fills the grid.
                objFormBusqueda.setOrdenarPorColumna("CltCod", true);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de Clientes", "Clientes", "TeCli", objDatatable);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    
        /// <summary>
        /// Devuelve un datatable de Facturas como resultado de una búsqueda. Se muestran las cabeceras
        /// </summary>
        /// <returns>Facturas encontradas.</returns>
        public static System.Data.DataTable Facturas()
        {
            try
            {
                // Invoice lookup over SubCoFac. Unlike most methods here, the form is assigned to
                // the class-level field objFormBusquedaFacturas instead of a local, so each call
                // replaces the instance left by the previous one.
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                objFormBusquedaFacturas = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaFacturas.InsertarEncabezado("PRRCOD", "Proveedor", "SubCoFac");
                objFormBusquedaFacturas.InsertarEncabezado("FSGNRO", "Factura", "SubCoFac");
                objFormBusquedaFacturas.InsertarEncabezado("FSGFEC", "Fecha", "SubCoFac");
                objFormBusquedaFacturas.InsertarColumna("FSGNRO", "Factura", "SubCoFac");
                objFormBusquedaFacturas.InsertarColumna("PRRCOD", "Proveedor", "SubCoFac");
                objFormBusquedaFacturas.InsertarColumna("FSGFEC", "Fecha", "SubCoFac");
                objFormBusquedaFacturas.InsertarColumna("FSGTIP", "Tipo", "SubCoFac");
                objFormBusquedaFacturas.SetTamañoColumna("FSGNRO", 100);
                objFormBusquedaFacturas.SetTamañoColumna("PRRCOD", 100);
                objFormBusquedaFacturas.SetTamañoColumna("FSGFEC", 100);
                objFormBusquedaFacturas.SetTamañoColumna("FSGTIP", 100);
                objFormBusquedaFacturas.SetVisibleButtonCrearRegistro(false);
                // SubCoFac is passed both as the result caption and as the table name; no custom
                // SELECT follows, so buscar runs on this configuration alone.
                objFormBusquedaFacturas.Inicializar("Búsqueda de Facturas", "SubCoFac", "SubCoFac", objDatatable);
                objFormBusquedaFacturas.buscar();
                objFormBusquedaFacturas.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reservation-client lookup over Clientes, the only method here with the create-record
        /// button shown. The form goes into the static field objFormBusquedaClienteReserva because
        /// the button's click handler below needs to reach it.
        /// </summary>
        public static System.Data.DataTable ClientesReserva()
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                objFormBusquedaClienteReserva = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // The button is fetched from the new form and its Click is wired before any other
                // setup, so the handler is attached to this instance's button and not to one from
                // an earlier call.
                objButtonCrearClienteReserva = objFormBusquedaClienteReserva.GetButtonCrearRegistro();
                // Each call builds a new form and a new button, so the subscription is made once
                // per form instance.
                objButtonCrearClienteReserva.Click += new EventHandler(objButtonCrearClienteReserva_Click);
                objFormBusquedaClienteReserva.InsertarEncabezado("CLRNOM", "Nombre", "Clientes");
                objFormBusquedaClienteReserva.InsertarEncabezado("ClrApe1", "Apellido1", "Clientes");
                objFormBusquedaClienteReserva.InsertarEncabezado("ClrApe2", "Apellido2", "Clientes");
                objFormBusquedaClienteReserva.InsertarEncabezado("CLRDNI", "DNI/NIF", "Clientes");
                objFormBusquedaClienteReserva.InsertarEncabezado("CLREMPR", "Empresa", "Clientes");
                objFormBusquedaClienteReserva.InsertarEncabezado("CLRDIR", "Dirección", "Clientes");
                objFormBusquedaClienteReserva.InsertarEncabezado("CLRCP", "Código Postal", "Clientes");
                // ClrDNI is the first grid column here, while the headers list starts with CLRNOM.
                objFormBusquedaClienteReserva.InsertarColumna("ClrDNI", "DNI/NIF", "Clientes");
                objFormBusquedaClienteReserva.InsertarColumna("ClrNom", "Nombre", "Clientes");
                objFormBusquedaClienteReserva.InsertarColumna("ClrApe1", "Apellido1", "Clientes");
                objFormBusquedaClienteReserva.InsertarColumna("ClrApe2", "Apellido2", "Clientes");
                objFormBusquedaClienteReserva.InsertarColumna("ClrEmpr", "Empresa", "Clientes");
                objFormBusquedaClienteReserva.SetTamañoColumna("ClrDNI", 100);
                objFormBusquedaClienteReserva.SetTamañoColumna("ClrNom", 100);
                objFormBusquedaClienteReserva.SetTamañoColumna("ClrApe1", 100);
                objFormBusquedaClienteReserva.SetTamañoColumna("ClrApe2", 100);
                objFormBusquedaClienteReserva.SetTamañoColumna("ClrEmpr", 200);
                // Set to true, matching the Click handler wired above; every other method in this
                // file sets it to false.
                objFormBusquedaClienteReserva.SetVisibleButtonCrearRegistro(true);
                objFormBusquedaClienteReserva.Inicializar("Búsqueda de Clientes", "Clientes", "Clientes", objDatatable);
                objFormBusquedaClienteReserva.buscar();
                objFormBusquedaClienteReserva.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Click handler for the create button on the reservation-client search. It opens the
        /// client form from the promotion module as a modal dialog, then calls Refresh on the
        /// search form stored by ClientesReserva once that dialog closes.
        /// </summary>
        public static void objButtonCrearClienteReserva_Click(object sender, EventArgs e)
        {
            try
            {
                // ShowDialog blocks, so the Refresh below runs only after the client form has been
                // closed.
                Comunicacion.ModuloPromotora.Clientes.getFormClientesPromotora(true).ShowDialog();
                // Uses the static field, which holds the form created by the most recent
                // ClientesReserva call.
                objFormBusquedaClienteReserva.Refresh();
            }
            catch (Exception ex)
            {
                // Failures here are logged and shown with the standard error message instead of
                // being rethrown, so an error in the click does not escape the event handler.
                BrariTor.Log.LogException(ex);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }
    
        /// <summary>
        /// Postcode lookup over CPostale; CPosCod is added as a column and then hidden.
        /// </summary>
        public static System.Data.DataTable CodigosPostales()
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // CPosACod and CPosPob are both headers and visible columns; CPosCod exists only
                // as a column.
                objFormBusqueda.InsertarEncabezado("CPosACod", "C. Postal", "CPostale");
                objFormBusqueda.InsertarEncabezado("CPosPob", "Población", "CPostale");
                objFormBusqueda.InsertarColumna("CPosACod", "C. Postal", "CPostale");
                objFormBusqueda.InsertarColumna("CPosPob", "Población", "CPostale");
                objFormBusqueda.InsertarColumna("CPosCod", "Código", "CPostale");
                objFormBusqueda.SetTamañoColumna("CPosAcod", 100);
                objFormBusqueda.SetTamañoColumna("CPosPob", 250);
                objFormBusqueda.SetColumnaInvisible("CPosCod");
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                // No custom SELECT is set, so the shown rows come from FormBusqueda's handling of
                // the CPostale configuration.
                objFormBusqueda.Inicializar("Búsqueda de Códigos Postales", "Códigos Postales", "CPostale", objDatatable);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Salesperson lookup over Vendedor. The same six fields are inserted both as headers and
        /// as grid columns, each with its own width.
        /// </summary>
        public static System.Data.DataTable Vendedores()
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("CoAgeCod", "C. Comercial", "Vendedor");
                objFormBusqueda.InsertarEncabezado("CoAgeDen", "Nombre Completo", "Vendedor");
                objFormBusqueda.InsertarEncabezado("CoAgeDir", "Dirección", "Vendedor");
                objFormBusqueda.InsertarEncabezado("CoAgeCP", "Código Postal", "Vendedor");
                objFormBusqueda.InsertarEncabezado("CoAgeTel", "Teléfono", "Vendedor");
                objFormBusqueda.InsertarEncabezado("CoAgeCom", "Comisión", "Vendedor");
                objFormBusqueda.InsertarColumna("CoAgeCod", "C. Comercial", "Vendedor");
                objFormBusqueda.InsertarColumna("CoAgeDen", "Nombre Completo", "Vendedor");
                objFormBusqueda.InsertarColumna("CoAgeDir", "Dirección", "Vendedor");
                objFormBusqueda.InsertarColumna("CoAgeCP", "Código Postal", "Vendedor");
                objFormBusqueda.InsertarColumna("CoAgeTel", "Teléfono", "Vendedor");
                objFormBusqueda.InsertarColumna("CoAgeCom", "Comisión", "Vendedor");
                objFormBusqueda.SetTamañoColumna("CoAgeCod", 70);
                objFormBusqueda.SetTamañoColumna("CoAgeDen", 150);
                objFormBusqueda.SetTamañoColumna("CoAgeDir", 150);
                objFormBusqueda.SetTamañoColumna("CoAgeCP", 80);
                objFormBusqueda.SetTamañoColumna("CoAgeTel", 80);
                objFormBusqueda.SetTamañoColumna("CoAgeCom", 70);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                // The table name passed here is Vendedor; the query runs from this configuration
                // since no SELECT is set.
                objFormBusqueda.Inicializar("Búsqueda de Comerciales", "Códigos Postales", "Vendedor", objDatatable);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lookup of salespeople not tied to any group in state 'A'. It uses a custom SELECT over
        /// three tables and declares no headers, only two grid columns.
        /// </summary>
        public static System.Data.DataTable Vendedores_Inactivos()
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                Comunicacion.BBDDOrathor.GetConexionPrincipal();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarColumna("CoAgeCod", "Código", "Vendedor");
                objFormBusqueda.InsertarColumna("CoAgeDen", "Nombre del Vendedor", "Vendedor");
                objFormBusqueda.SetTamañoColumna("CoAgeCod", 60);
                objFormBusqueda.SetTamañoColumna("CoAgeDen", 250);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de Vendedores Inactivos", "Vendedores", "Vendedor", objDatatable);
                // Nested NOT IN: the inner query takes groups in gruposv_ with cogruest = 'A', the
                // middle one takes the cogruagc codes linked to those groups in grupv_l, and the
                // outer one keeps vendors whose code is absent from that set. A vendor whose only
                // group has another state, or who has no group at all, is listed; one linked to
                // any 'A' group is not.
                string sSelect = "select coagecod, coageden from vendedor where coagecod not in (select cogruagc from grupv_l " +
                    "where cogrucod in (select cogrucod from gruposv_ where cogruest = 'A' ))";
                objFormBusqueda.setSelectBusqueda(sSelect);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Budget-type lookup over tipopres with code and description columns and no custom query.
        /// </summary>
        public static System.Data.DataTable TipoPresupuestos()
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarColumna("TPRECOD", "Código", "tipopres");
                objFormBusqueda.InsertarColumna("TPREDES", "Descripción", "tipopres");
                objFormBusqueda.SetTamañoColumna("TPRECOD", 80);
                objFormBusqueda.SetTamañoColumna("TPREDES", 120);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de Presupuestos", "Tipos de presupuestos", "tipopres", objDatatable);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Budget-type lookup with the same table and columns as TipoPresupuestos, differing only
        /// in the caption passed to Inicializar.
        /// </summary>
        public static System.Data.DataTable Presupuestos()
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarColumna("TPreCod", "Código", "TipoPres");
                objFormBusqueda.InsertarColumna("TPreDes", "Descripción", "TipoPres");
                objFormBusqueda.SetTamañoColumna("TPreCod", 80);
                objFormBusqueda.SetTamañoColumna("TPreDes", 120);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de Presupuestos", "Presupuestos", "TipoPres", objDatatable);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Budget lookup over Presu filtered by one or more income or expense types. Each value
        /// adds a PreTipGI condition joined by OR; callers pass at least one value, since the trim
        /// below assumes a trailing OR is there to remove.
        /// </summary>
        public static System.Data.DataTable Presupuestos(params TipoGastoIngreso[] aobjTipoGastoIngreso)
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarColumna("PreCod", "Código", "Presu");
                objFormBusqueda.InsertarColumna("PreDes", "Descripción", "Presu");
                objFormBusqueda.SetTamañoColumna("PreCod", 80);
                objFormBusqueda.SetTamañoColumna("PreDes", 120);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de Presupuestos", "Presupuestos", "Presu", objDatatable);
                // The condition text from TratarCadena is appended directly after WHERE and after
                // each OR, so any spacing between keywords and conditions comes from the text
                // TratarCadena returns.
                string sSelect = "SELECT PreCod, PreDes FROM Presu WHERE";
                foreach (TipoGastoIngreso en in aobjTipoGastoIngreso)
                {
                    // TratarCadena receives the enum name from ToString as the compared value, so
                    // PreTipGI is matched against the member's name text.
                    sSelect += Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("PreTipGI", en.ToString()) + "OR";
                }
                // Removes the last two characters, the final OR. With two values A and B the
                // string ends cond(A) OR cond(B) OR and becomes cond(A) OR cond(B).
                sSelect = sSelect.Substring(0, sSelect.Length - 2);
                objFormBusqueda.setSelectBusqueda(sSelect);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Budget lookup over Presu for one promotion code, sorted on PreCod. The single PromCod
        /// condition from TratarCadena is appended directly after WHERE.
        /// </summary>
        public static System.Data.DataTable Presupuestos(string sCodigoPromocion)
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarColumna("PreCod", "Código", "Presu");
                objFormBusqueda.InsertarColumna("PreDes", "Descripción", "Presu");
                objFormBusqueda.SetTamañoColumna("PreCod", 80);
                objFormBusqueda.SetTamañoColumna("PreDes", 120);
                objFormBusqueda.setOrdenarPorColumna("PreCod", true);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de Presupuestos", "Presupuestos", "Presu", objDatatable);
                // The condition text built by TratarCadena from the promotion code goes straight
                // into the query string.
                objFormBusqueda.setSelectBusqueda("SELECT PreCod, PreDes FROM Presu WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("PromCod", sCodigoPromocion));
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Budget lookup combining both filters: PromCod must match and PreTipGI must match one of
        /// the given types. The type conditions are wrapped in parentheses so the OR chain binds
        /// inside the AND rather than with the promotion condition.
        /// </summary>
        public static System.Data.DataTable Presupuestos(string sCodigoPromocion, params TipoGastoIngreso[] aobjTipoGastoIngreso)
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarColumna("PreCod", "Código", "Presu");
                objFormBusqueda.InsertarColumna("PreDes", "Descripción", "Presu");
                objFormBusqueda.SetTamañoColumna("PreCod", 80);
                objFormBusqueda.SetTamañoColumna("PreDes", 120);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de Presupuestos", "Presupuestos", "Presu", objDatatable);
                // The opening parenthesis is appended here and closed only after the loop, so at
                // least one type must be passed for the group to contain a condition.
                string sSelect = "SELECT PreCod, PreDes FROM Presu WHERE " + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("PromCod", sCodigoPromocion) + "AND (";
                foreach (TipoGastoIngreso en in aobjTipoGastoIngreso)
                {
                    sSelect += Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("PreTipGI", en.ToString()) + "OR";
                }
                // Drops the trailing OR and closes the group. With promotion P and types A and B
                // the result is WHERE cond(P) AND (cond(A) OR cond(B)).
                sSelect = sSelect.Substring(0, sSelect.Length - 2) + ")";
                objFormBusqueda.setSelectBusqueda(sSelect);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fiscal-year lookup over Ejercici for the company held in
        /// BrariTor.DatosUserGeneral.Empresa, showing only the year code.
        /// </summary>
        public static System.Data.DataTable Ejercicios()
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarColumna("EjCod", "Ejercicios", "Ejercici");
                objFormBusqueda.SetTamañoColumna("EjCod", 85);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de Ejercicios", "Búsqueda de Ejercicios", "Ejercici", objDatatable);
                // The company is read from the current user data when the query is built, not
                // passed in; the overload below takes it as a parameter instead.
                objFormBusqueda.setSelectBusqueda("SELECT EJCOD FROM Ejercici WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("EmIbCod", BrariTor.DatosUserGeneral.Empresa));
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fiscal-year lookup for an explicit company code, showing start and end dates as well as
        /// the year code.
        /// </summary>
        public static System.Data.DataTable Ejercicios(string sCodEmpresa)
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarColumna("EjCod", "Ejercicio", "Ejercici");
                objFormBusqueda.InsertarColumna("EjFIni", "Fecha de Inicio", "Ejercici");
                objFormBusqueda.InsertarColumna("EjFFIn", "Fecha de Cierre", "Ejercici");
                objFormBusqueda.SetTamañoColumna("EjCod", 70);
                objFormBusqueda.SetTamañoColumna("EjFIni", 120);
                objFormBusqueda.SetTamañoColumna("EjFFIn", 120);
                // Both date columns use day/month/year with a 24-hour time, so for example the
                // first second of a year shows as 01/01/2024 00:00:01.
                objFormBusqueda.SetColumnaFecha("EjFIni", "dd/MM/yyyy HH:mm:ss");
                objFormBusqueda.SetColumnaFecha("EjFFIn", "dd/MM/yyyy HH:mm:ss");
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de Ejercicios", "Búsqueda de Ejercicios", "Ejercici", objDatatable);
                // The three selected fields match the three columns inserted above; the company
                // filter uses sCodEmpresa.
                objFormBusqueda.setSelectBusqueda("SELECT EJCOD, EJFINI, EJFFIN FROM Ejercici WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("EmIbCod", sCodEmpresa));
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Period lookup over DeIvaIrp for one fiscal year of the current user's company. Three
        /// conditions are joined with AND: company, year, and DeTip fixed at 'I'.
        /// </summary>
        public static System.Data.DataTable PeriodosIva(string sEjercicio)
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarColumna("DePer", "Periodos", "DeIvaIrp");
                objFormBusqueda.SetTamañoColumna("DePer", 85);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de Periodos", "Búsqueda de Periodos", "DeIvaIrp", objDatatable);
                // The AND keywords are appended with no spaces around them, so the separation
                // relies on the text TratarCadena returns; the last clause is literal SQL with a
                // leading space.
                objFormBusqueda.setSelectBusqueda("SELECT DePer FROM DeIvaIrp WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("DeEmp", BrariTor.DatosUserGeneral.Empresa) + "AND" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("DeEje", sEjercicio) + "AND DeTip = 'I'");
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Billing-series lookup over EmSerGes for the current user's company, returning only the
        /// series code.
        /// </summary>
        public static System.Data.DataTable SeriesDeFacturacion()
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // EmIBCod is declared as a header only; the SELECT filters on it but returns just
                // EmGSer, the single grid column.
                objFormBusqueda.InsertarEncabezado("EmIBCod", "Empresa", "EmSerGes");
                objFormBusqueda.InsertarColumna("EmGSer", "Serie", "EmSerGes");
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de series de facturación", "Series de facturación encontradas", "EmSerGes", objDatatable);
                objFormBusqueda.setSelectBusqueda("SELECT EmGSer FROM EmSerGes WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("EmIBCod", BrariTor.DatosUserGeneral.Empresa));
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Payment-method lookup over FPago with code and description columns and no custom query.
        /// </summary>
        public static System.Data.DataTable FormasDePago()
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("FPDes", "Descripción", "FPago");
                objFormBusqueda.InsertarColumna("FPCod", "Código", "FPago");
                objFormBusqueda.InsertarColumna("FPDes", "Descripción", "FPago");
                objFormBusqueda.SetTamañoColumna("FPCod", 120);
                objFormBusqueda.SetTamañoColumna("FPDes", 250);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de formas de pago", "Formas de pago encontradas", "FPago", objDatatable);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Currency lookup over GMonedas with code and description columns; no widths are set here.
        /// </summary>
        public static System.Data.DataTable Monedas()
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("MONDES", "Descripción", "GMonedas");
                objFormBusqueda.InsertarColumna("MONCOD", "Código", "GMonedas");
                objFormBusqueda.InsertarColumna("MONDES", "Descripción", "GMonedas");
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de monedas", "Formas de monedas", "GMonedas", objDatatable);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Branch lookup over TeCliDir for one client, with the client code compared as a number
        /// via TratarNumero.
        /// </summary>
        public static System.Data.DataTable DelegacionesDeUnCliente(long iCodigoCliente)
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // CltCod is a header only; it is the filter field but not among the grid columns
                // or the selected fields.
                objFormBusqueda.InsertarEncabezado("CltCod", "Código cliente", "TeCliDir");
                objFormBusqueda.InsertarEncabezado("CltDiDes", "Descripción", "TeCliDir");
                objFormBusqueda.InsertarColumna("CltDiCod", "Código delegación", "TeCliDir");
                objFormBusqueda.InsertarColumna("CltDiDes", "Descripción", "TeCliDir");
                objFormBusqueda.InsertarColumna("CltDiDir", "Dirección", "TeCliDir");
                objFormBusqueda.InsertarColumna("CltDiCpC", "C. Postal", "TeCliDir");
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de delegaciones de un cliente", "Delegaciones encontradas", "TeCliDir", objDatatable);
                // TratarNumero is used here because the code is a long, where the other filters in
                // this file use TratarCadena on strings.
                objFormBusqueda.setSelectBusqueda("SELECT CltDiCod, CltDiDes, CltDiDir, CltDiCpC FROM TeCliDir WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarNumero("CltCod", iCodigoCliente));
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Direct-debit lookup for the current user's company. DomCod is added through
        /// InsertarColumnaClave, unlike the plain InsertarColumna calls elsewhere in this file.
        /// </summary>
        public static System.Data.DataTable Domiciliaciones()
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("DomDen", "Denominación", "Domicili");
                objFormBusqueda.InsertarColumnaClave("DomCod", "Código domiciliación", "Domicili");
                objFormBusqueda.InsertarColumna("DomDen", "Denominación", "Domicili");
                objFormBusqueda.InsertarColumna("DomBTerC", "Banco", "Domicili");
                objFormBusqueda.InsertarColumna("DomBTerDoc", "Nº Domiciliación", "Domicili");
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de domiciliaciones de una empresa", "Domiciliaciones encontradas", "Domicili", objDatatable);
                // The join matches on both bank code and bank document number, so a Domicili row
                // appears only when TeBDom has a row equal on both, and the company filter applies
                // to TeBDom's BaRDEmC.
                string sSelect = "SELECT DomCod, DomDen, DomBTerC, DomBTerDoc FROM Domicili INNER JOIN TeBDom ON Domicili.DomBTerC = TeBDom.BaRCod AND Domicili.DomBTerDoc = TeBDom.BaRDNro WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("BaRDEmC", BrariTor.DatosUserGeneral.Empresa);
                objFormBusqueda.setSelectBusqueda(sSelect);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Direct-debit lookup with the same columns as Domiciliaciones but no join and no company
        /// filter, so every row of Domicili is listed.
        /// </summary>
        public static System.Data.DataTable DomiciliacionesProveedor()
        {
            try
            {
                System.Data.DataTable objDatatable = new System.Data.DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("DomDen", "Denominación", "Domicili");
                objFormBusqueda.InsertarColumnaClave("DomCod", "Código domiciliación", "Domicili");
                objFormBusqueda.InsertarColumna("DomDen", "Denominación", "Domicili");
                objFormBusqueda.InsertarColumna("DomBTerC", "Banco", "Domicili");
                objFormBusqueda.InsertarColumna("DomBTerDoc", "Nº Domiciliación", "Domicili");
                objFormBusqueda.SetTamañoColumna("DomDen", 250);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Búsqueda de domiciliaciones de una empresa", "Domiciliaciones encontradas", "Domicili", objDatatable);
                // Plain SELECT with no WHERE clause, set after Inicializar like the other custom
                // queries.
                string sSelect = "SELECT DomCod, DomDen, DomBTerC, DomBTerDoc FROM Domicili";
                objFormBusqueda.setSelectBusqueda(sSelect);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return objDatatable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the works search form into the static field objFormBuscarObras and stops after
        /// column setup: Inicializar, buscar and ShowDialog are not called here, and nothing is
        /// returned.
        /// </summary>
        private static void FormObras()
        {
            // Each call replaces whatever form the field held before with a new, unconfigured
            // instance.
            objFormBuscarObras = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objFormBuscarObras.InsertarEncabezado("ObrCod", "Obra", "Obras");
            objFormBuscarObras.InsertarEncabezado("ObrDes", "Descripción", "Obras");
            objFormBuscarObras.InsertarColumna("ObrCod", "Obra", "Obras");
            objFormBuscarObras.InsertarColumna("ObrDes", "Descripción", "Obras");
            objFormBuscarObras.InsertarColumna("ObrDir", "Dirección", "Obras");
            objFormBuscarObras.InsertarColumna("ObrTel", "Teléfono", "Obras");
            // ObrDir and ObrDes get the same width of 300, the widest columns set in this file.
            objFormBuscarObras.SetTamañoColumna("ObrDir", 300);
            objFormBuscarObras.SetTamañoColumna("ObrDes", 300);
            objFormBuscarObras.SetVisibleButtonCrearRegistro(false);
        }
    }
}
