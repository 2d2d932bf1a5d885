/*
 * Opens modal lookup dialogs over master tables and hands a DataTable back to the caller. Every
 * method follows the same sequence: create an empty DataTable, build a FormBusqueda on the main
 * connection from Comunicacion.BBDDOrathor, register header fields and grid columns, size or hide
 * columns, call Inicializar with the table, optionally install a hand-built SELECT, then call
 * buscar and ShowDialog before returning that same table. The filtered lookups take a code from
 * the caller and turn it into a WHERE clause, either by escaping it inline or through the
 * connection's SQL helper. The two Conductores overloads keep the form and its create button in
 * class fields, and the invoice lookups read the current company from DatosUserGeneral; every
 * other method works only with locals.
 */
using System;
using Zalvovex.Interfaces;
using System.Windows.Forms;
using BrariTor;
using Zalvovex.BasesDatos;
using GarlaVan;
using System.Data;
using System.Drawing;
using VelvoRia.LogicaNegocio;

namespace ORATHOR
{
    public partial class Busquedas
    {
        /// <summary>
        /// Lists products whose promotion code is one of the promotions linked to the given user in
        /// USERSG2. sUser must not be null: Trim is called on it while the query is built, so a
        /// null value throws NullReferenceException inside the try, which the catch rethrows.
        /// </summary>
        public static System.Data.DataTable ProductosUsuario(string sUser)
        {
            try
            {
                // This instance is handed to Inicializar and then returned after the dialog
                // closes, so the caller gets exactly this object back, holding whatever the form
                // put into it.
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusqueda =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Header fields and grid columns are registered through separate calls, each
                // taking the field name, its caption and the table name; this lookup registers the
                // same three fields in both lists.
                objFormBusqueda.InsertarEncabezado("ProdCod", "C. Producto", "Producto");
                objFormBusqueda.InsertarEncabezado("ProdPmC", "C. Promocion", "Producto");
                objFormBusqueda.InsertarEncabezado("ProdTip", "Tipo Producto", "Producto");

                objFormBusqueda.InsertarColumna("ProdCod", "C. Producto", "Producto");
                objFormBusqueda.InsertarColumna("ProdPmC", "C. Promocion", "Producto");
                objFormBusqueda.InsertarColumna("ProdTip", "Tipo Producto", "Producto");
                // Hides the create-record button; only the two Conductores lookups in this file
                // leave it shown.
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                // Inicializar runs after every column is registered and before any query text is
                // installed, the order every method here keeps.
                objFormBusqueda.Inicializar("Productos", "Productos", "Producto", dt);
                // The user code is trimmed and each single quote is doubled so the value stays
                // inside the quoted SQL literal: " ab'c " becomes ab''c. The subquery collects the
                // promotion codes assigned to that user, and the outer query keeps products whose
                // ProdPmC is one of them.
                string sSelect = "SELECT ProdCod, ProdPmC, ProdTip FROM PRODUCTO WHERE ProdPmC IN ( SELECT USPROMCOD FROM USERSG2 WHERE USERCOD = '" + sUser.Trim().Replace("'", "''") + "' )";

                // setSelectBusqueda is called before buscar, so the query text is already in place
                // when the search is issued; every filtered lookup here keeps this order.
                objFormBusqueda.setSelectBusqueda(sSelect);
                objFormBusqueda.buscar();
                // ShowDialog blocks until the user closes the dialog, so the return below runs
                // only after the user has finished with the form.
                objFormBusqueda.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                // Rethrows the caught exception object, so failures from the form or the database
                // reach the caller and nothing is swallowed here.
                throw e;
            }
        }
        /// <summary>
        /// Lists products of one promotion, leaving out the product sCodProducto itself and every
        /// product whose code already appears in PROASO_L.ASOCODPRO. ProdResFec must also pass the
        /// NuloFecha condition, and ProdPmC must match the TratarCadena condition built from
        /// sCodPromocion.
        /// </summary>
        public static System.Data.DataTable Productos(string sCodProducto, string sCodPromocion)
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusqueda =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("ProdCod", "C. Producto", "Producto");
                objFormBusqueda.InsertarEncabezado("ProdPmC", "C. Promocion", "Producto");
                objFormBusqueda.InsertarEncabezado("ProdTip", "Tipo Producto", "Producto");

                objFormBusqueda.InsertarColumna("ProdCod", "C. Producto", "Producto");
                objFormBusqueda.InsertarColumna("ProdPmC", "C. Promocion", "Producto");
                objFormBusqueda.InsertarColumna("ProdTip", "Tipo Producto", "Producto");
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Productos", "Productos", "Producto", dt);
                // The date and string conditions come from the SQL helper of the main connection,
                // so their exact text is decided by that object and not by this file.
                SQL sql = Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL;
                // A null sCodProducto becomes an empty string before quote doubling, so the first
                // condition reads ProdCod <> '' and only an empty code is excluded; an input of
                // 12'3 becomes 12''3. The final NOT IN drops products already listed in PROASO_L.
                string sSelect = "SELECT ProdCod,ProdPmC,ProdTip FROM Producto WHERE ProdCod <> '" + (sCodProducto ?? "").Replace("'", "''") + "' AND" +
                    sql.NuloFecha("ProdResFec") + "AND" + sql.TratarCadena("ProdPmC", sCodPromocion) + " AND ProdCod NOT IN (Select ASOCODPRO FROM PROASO_L) ";

                objFormBusqueda.setSelectBusqueda(sSelect);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists zones by code and description. No filter argument is taken and no query text is
        /// installed, so buscar runs with only the Inicializar arguments and the registered
        /// columns.
        /// </summary>
        public static System.Data.DataTable Zonas()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusqueda =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("ZonCod", "C. Zonas", "Zonas");
                objFormBusqueda.InsertarEncabezado("ZonDen", "Descripción", "Zonas");

                objFormBusqueda.InsertarColumna("ZonCod", "C. Zonas", "Zonas");
                objFormBusqueda.InsertarColumna("ZonDen", "Descripción", "Zonas");
                // Widths are set by field name after the columns exist: 80 for the code and 250
                // for the description.
                objFormBusqueda.SetTamañoColumna("ZonCod", 80);
                objFormBusqueda.SetTamañoColumna("ZonDen", 250);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Zonas", "Zonas", "Zonas", dt);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Lists phases by code and description, following the same unfiltered pattern as Zonas,
        /// with the same 80 and 250 widths.
        /// </summary>
        public static System.Data.DataTable Fases()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusqueda =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // FasCod and FasDen are registered both as header fields and as grid columns, all
                // under the Fases table name.
                objFormBusqueda.InsertarEncabezado("FasCod", "C. Fases", "Fases");
                objFormBusqueda.InsertarEncabezado("FasDen", "Descripción", "Fases");

                objFormBusqueda.InsertarColumna("FasCod", "C. Fases", "Fases");
                objFormBusqueda.InsertarColumna("FasDen", "Descripción", "Fases");
                objFormBusqueda.SetTamañoColumna("FasCod", 80);
                objFormBusqueda.SetTamañoColumna("FasDen", 250);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Zonas", "Fases", "Fases", dt);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists tariffs by code and description from the Tarifas table, following the same
        /// unfiltered pattern, without a caller argument or custom select.
        /// </summary>
        public static System.Data.DataTable Tarifas()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusqueda =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("TariCod", "C. Tarifa", "Tarifas");
                objFormBusqueda.InsertarEncabezado("TariDes", "Descripción", "Tarifas");

                objFormBusqueda.InsertarColumna("TariCod", "C. Tarifa", "Tarifas");
                objFormBusqueda.InsertarColumna("TariDes", "Descripción", "Tarifas");
                // The code column is 80 wide and the description 250, the same layout as the zone
                // and phase lookups.
                objFormBusqueda.SetTamañoColumna("TariCod", 80);
                objFormBusqueda.SetTamañoColumna("TariDes", 250);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Tarifas", "Tarifas", "Tarifas", dt);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Lists VAT codes and their descriptions from the Ivas table, following the unfiltered
        /// pattern.
        /// </summary>
        public static System.Data.DataTable Ivas()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusqueda =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("IvasCod", "Código IVA", "Ivas");
                objFormBusqueda.InsertarEncabezado("IvasDes", "Descripción", "Ivas");

                objFormBusqueda.InsertarColumna("IvasCod", "Código IVA", "Ivas");
                objFormBusqueda.InsertarColumna("IvasDes", "Descripción", "Ivas");
                // Columns here are wider than in the other code lookups: 100 for the code and 350
                // for the description.
                objFormBusqueda.SetTamañoColumna("IvasCod", 100);
                objFormBusqueda.SetTamañoColumna("IvasDes", 350);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Ivas", "Ivas", "Ivas", dt);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists banks by code and description with no filter; the code column is 120 wide and the
        /// description 250.
        /// </summary>
        public static System.Data.DataTable Bancos()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusqueda =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("BanCod", "C. Banco", "Bancos");
                objFormBusqueda.InsertarEncabezado("BanDen", "Descripción", "Bancos");

                objFormBusqueda.InsertarColumna("BanCod", "C. Banco", "Bancos");
                objFormBusqueda.InsertarColumna("BanDen", "Descripción", "Bancos");
                objFormBusqueda.SetTamañoColumna("BanCod", 120);
                objFormBusqueda.SetTamañoColumna("BanDen", 250);

                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Bancos", "Bancos", "Bancos", dt);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists banks like Bancos but with two more grid columns, BanPais and BanBic. Only BanCod
        /// and BanDen are registered as header fields; the country and BIC columns appear only in
        /// the grid.
        /// </summary>
        public static System.Data.DataTable BancosSEPA()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusqueda =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("BanCod", "C. Banco", "Bancos");
                objFormBusqueda.InsertarEncabezado("BanDen", "Descripción", "Bancos");

                objFormBusqueda.InsertarColumna("BanCod", "C. Banco", "Bancos");
                objFormBusqueda.InsertarColumna("BanDen", "Descripción", "Bancos");
                objFormBusqueda.InsertarColumna("BanPais", "País", "Bancos");
                objFormBusqueda.InsertarColumna("BanBic", "Bic", "Bancos");
                objFormBusqueda.SetTamañoColumna("BanCod", 120);
                objFormBusqueda.SetTamañoColumna("BanDen", 250);
                // The extra columns are sized 100 for the country and 120 for the BIC, next to the
                // 120 and 250 widths shared with Bancos.
                objFormBusqueda.SetTamañoColumna("BanPais", 100);
                objFormBusqueda.SetTamañoColumna("BanBic", 120);

                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Bancos", "Bancos", "Bancos", dt);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists the agencies of one bank. sBanco is used twice: it is written into the BanCod
        /// editor through SetTextEditorValor and also turned into the WHERE condition on BanCod.
        /// </summary>
        public static System.Data.DataTable Agencias(string sBanco)
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusqueda =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("BanCod", "C. Banco", "Agencias");
                objFormBusqueda.InsertarEncabezado("AgeCod", "C. Agencia", "Agencias");
                objFormBusqueda.InsertarEncabezado("AgeDen", "Descripción", "Agencias");

                objFormBusqueda.InsertarColumna("BanCod", "C. Banco", "Agencias");
                objFormBusqueda.InsertarColumna("AgeCod", "C. Agencia", "Agencias");
                objFormBusqueda.InsertarColumna("AgeDen", "Descripción", "Agencias");
                // Only the description gets an explicit width; BanCod and AgeCod keep whatever
                // width the form applies by default.
                objFormBusqueda.SetTamañoColumna("AgeDen", 250);

                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Agencias", "Agencias", "Agencias", dt);
                // SetTextEditorValor is called after Inicializar, the same order used by every
                // lookup here that sets an editor value.
                objFormBusqueda.SetTextEditorValor("BanCod", sBanco);

                // The condition produced by TratarCadena is appended directly after WHERE, so the
                // whole filter on BanCod comes from that helper.
                string sSelect = "SELECT BanCod, AgeCod, AgeDen FROM Agencias WHERE" +
                    Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("BanCod", sBanco);
                objFormBusqueda.setSelectBusqueda(sSelect);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Lists the finishes of one promotion from NET08TERMINACIONES. Only grid columns are
        /// registered, with no header fields, and the rows are restricted to PROMCOD equal to the
        /// caller's code through TratarCadena.
        /// </summary>
        public static System.Data.DataTable Terminaciones(string sCodigoPromocion)
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusquedaTerminacion =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaTerminacion.InsertarColumna("PROMCOD", "C. Promoción", "NET08TERMINACIONES");
                objFormBusquedaTerminacion.InsertarColumna("CODIGOTERMINACION", "C. Terminación", "NET08TERMINACIONES");
                objFormBusquedaTerminacion.InsertarColumna("DESCRIPCION", "Descripción", "NET08TERMINACIONES");
                // Only the description column gets an explicit width of 250.
                objFormBusquedaTerminacion.SetTamañoColumna("DESCRIPCION", 250);
                objFormBusquedaTerminacion.SetVisibleButtonCrearRegistro(false);
                // The first Inicializar argument here is a full title, while most lookups above
                // repeat the table name.
                objFormBusquedaTerminacion.Inicializar("Búsqueda de Terminaciones", "Terminaciones", "NET08TERMINACIONES", dt);
                string sSelect = "SELECT PROMCOD, CODIGOTERMINACION, DESCRIPCION FROM NET08TERMINACIONES WHERE" +
                    Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("PROMCOD", sCodigoPromocion);
                objFormBusquedaTerminacion.setSelectBusqueda(sSelect);
                objFormBusquedaTerminacion.buscar();
                objFormBusquedaTerminacion.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists the extras of one promotion from NET08EXTRAS with five grid columns, including
        /// unit of measure and price, and no header fields. Rows are filtered on PROMCOD through
        /// TratarCadena.
        /// </summary>
        public static System.Data.DataTable Extras(string sCodigoPromocion)
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusquedaExtras =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaExtras.InsertarColumna("PROMCOD", "C. Promoción", "NET08EXTRAS");
                objFormBusquedaExtras.InsertarColumna("CODIGOEXTRA", "C. Extra", "NET08EXTRAS");
                objFormBusquedaExtras.InsertarColumna("DESCRIPCION", "Descripción", "NET08EXTRAS");
                objFormBusquedaExtras.InsertarColumna("UMEDIDA", "U.M.", "NET08EXTRAS");
                objFormBusquedaExtras.InsertarColumna("PRECIO", "Precio", "NET08EXTRAS");
                // Widths: 250 for the description, 120 for the unit and 140 for the price; the two
                // code columns keep the default width.
                objFormBusquedaExtras.SetTamañoColumna("DESCRIPCION", 250);
                objFormBusquedaExtras.SetTamañoColumna("UMEDIDA", 120);
                objFormBusquedaExtras.SetTamañoColumna("PRECIO", 140);
                objFormBusquedaExtras.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaExtras.Inicializar("Búsqueda de Extras", "Extras", "NET08EXTRAS", dt);
                string sSelect = "SELECT PROMCOD, CODIGOEXTRA, DESCRIPCION, UMEDIDA, PRECIO FROM NET08EXTRAS WHERE" +
                    Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("PROMCOD", sCodigoPromocion);
                objFormBusquedaExtras.setSelectBusqueda(sSelect);
                objFormBusquedaExtras.buscar();
                objFormBusquedaExtras.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Looks up postal codes, showing code, town and country name. sCodigoPostal is written
        /// into the CPosACod editor and also used as the WHERE condition on Cpostale.CPosACod.
        /// </summary>
        public static System.Data.DataTable CodigosPostales(string sCodigoPostal)
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusquedaCodigosPostales =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // CPosACod is the one header field; the other five fields exist only as grid
                // columns.
                objFormBusquedaCodigosPostales.InsertarEncabezado("CPosACod", "C. Postal", "CPostale");
                objFormBusquedaCodigosPostales.InsertarColumna("CPosACod", "C. Postal", "CPostale");
                objFormBusquedaCodigosPostales.InsertarColumna("CPosPob", "Población", "CPostale");
                objFormBusquedaCodigosPostales.InsertarColumna("CPosCod", "Código", "CPostale");
                objFormBusquedaCodigosPostales.InsertarColumna("RegiCod", "Region", "CPostale");
                objFormBusquedaCodigosPostales.InsertarColumna("PaisCod", "CodPais", "CPostale");
                objFormBusquedaCodigosPostales.InsertarColumna("PaisNom", "País", "CPostale");
                objFormBusquedaCodigosPostales.SetTamañoColumna("CPosAcod", 100);
                objFormBusquedaCodigosPostales.SetTamañoColumna("CPosPob", 250);
                objFormBusquedaCodigosPostales.SetTamañoColumna("PaisNom", 200);
                // CPosCod, RegiCod and PaisCod are still selected and registered as columns; they
                // are only hidden from view.
                objFormBusquedaCodigosPostales.SetColumnaInvisible("CPosCod");
                objFormBusquedaCodigosPostales.SetColumnaInvisible("RegiCod");
                objFormBusquedaCodigosPostales.SetColumnaInvisible("PaisCod");
                objFormBusquedaCodigosPostales.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaCodigosPostales.Inicializar("Búsqueda de Códigos Postales", "Códigos Postales", "CPostale", dt);
                objFormBusquedaCodigosPostales.SetTextEditorValor("CPosACod", sCodigoPostal);
                // Cpostale joins Provinci on RegiCod, and Provinci joins Pais on PaisCod, so each
                // row carries the country code and name. With INNER JOIN, a postal code whose
                // RegiCod has no Provinci row, or whose province has no Pais row, is left out.
                // Columns are qualified by table because RegiCod and PaisCod exist in more than
                // one joined table.
                string sSelect = "SELECT Cpostale.CPosACod, Cpostale.CPosPob, Cpostale.CPosCod, Cpostale.RegiCod, Pais.PaisCod, Pais.PaisNom " +
                                "FROM Cpostale INNER JOIN Provinci ON Provinci.RegiCod = Cpostale.RegiCod " +
                                "INNER JOIN Pais ON Pais.PaisCod = Provinci.PaisCod " +
                                "WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("Cpostale.CPosACod", sCodigoPostal);
                objFormBusquedaCodigosPostales.setSelectBusqueda(sSelect);
                objFormBusquedaCodigosPostales.buscar();
                objFormBusquedaCodigosPostales.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists representatives of one company from GRepres by code, name and address. sEmpresa
        /// goes into the EMIBCOD editor and into the WHERE condition on EMIBCOD.
        /// </summary>
        public static System.Data.DataTable Representante(string sEmpresa)
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusquedaRepresentante =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Code and name are both header fields and grid columns; the address appears only
                // in the grid.
                objFormBusquedaRepresentante.InsertarEncabezado("REPCCOD", "C. Representante", "GRepres");
                objFormBusquedaRepresentante.InsertarEncabezado("REPNOM", "Nombre", "GRepres");
                objFormBusquedaRepresentante.InsertarColumna("REPCCOD", "C. Representante", "GRepres");
                objFormBusquedaRepresentante.InsertarColumna("REPNOM", "Nombre", "GRepres");
                objFormBusquedaRepresentante.InsertarColumna("REPDIR", "Direccion", "GRepres");
                objFormBusquedaRepresentante.SetTamañoColumna("REPDES", 250);
                // The address column is 350 wide.
                objFormBusquedaRepresentante.SetTamañoColumna("REPDIR", 350);
                objFormBusquedaRepresentante.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaRepresentante.Inicializar("GRepres", "GRepres", "GRepres", dt);
                objFormBusquedaRepresentante.SetTextEditorValor("EMIBCOD", sEmpresa);
                // Only REPCCOD, REPNOM and REPDIR are selected. EMIBCOD is used in the filter but
                // is not part of the result columns.
                string sSelect = "SELECT REPCCOD, REPNOM, REPDIR FROM GRepres WHERE" +
                Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("EMIBCOD", sEmpresa);
                objFormBusquedaRepresentante.setSelectBusqueda(sSelect);
                objFormBusquedaRepresentante.buscar();
                objFormBusquedaRepresentante.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists the tariffs of one company from GTarifas. EMIBCOD is a header field but not a grid
        /// column: it receives sEmpresa through SetTextEditorValor, and the query filters on it
        /// while selecting only TARCOD and TARDES.
        /// </summary>
        public static System.Data.DataTable TarifasEmpresa(string sEmpresa)
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusquedaTarifasEmpresas =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaTarifasEmpresas.InsertarEncabezado("EMIBCOD", "C. Empresa", "GTarifas");
                objFormBusquedaTarifasEmpresas.InsertarColumna("TARCOD", "C. Tarifa", "GTarifas");
                objFormBusquedaTarifasEmpresas.InsertarColumna("TARDES", "Descripcion", "GTarifas");
                objFormBusquedaTarifasEmpresas.SetTamañoColumna("TARCOD", 120);
                // The description column is 450 wide, the widest in this file.
                objFormBusquedaTarifasEmpresas.SetTamañoColumna("TARDES", 450);
                objFormBusquedaTarifasEmpresas.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaTarifasEmpresas.Inicializar("GTarifas", "GTarifas", "GTarifas", dt);
                objFormBusquedaTarifasEmpresas.SetTextEditorValor("EMIBCOD", sEmpresa);
                string sSelect = "SELECT TARCOD, TARDES FROM GTarifas WHERE" +
                    Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("EMIBCOD", sEmpresa);

                objFormBusquedaTarifasEmpresas.setSelectBusqueda(sSelect);
                objFormBusquedaTarifasEmpresas.buscar();
                objFormBusquedaTarifasEmpresas.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists the branches of one company from GDelegac by code, description and address. Unlike
        /// Representante and TarifasEmpresa, no editor value is set, so sEmpresa only reaches the
        /// WHERE clause.
        /// </summary>
        public static System.Data.DataTable Delegacion(string sEmpresa)
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusquedaDelegacion =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaDelegacion.InsertarEncabezado("DELCOD", "C. Delegacion", "GDelegac");
                objFormBusquedaDelegacion.InsertarEncabezado("DELDES", "Descripción", "GDelegac");
                objFormBusquedaDelegacion.InsertarColumna("DELCOD", "C. Delegacion", "GDelegac");
                objFormBusquedaDelegacion.InsertarColumna("DELDES", "Descripción", "GDelegac");
                objFormBusquedaDelegacion.InsertarColumna("DELDIR", "Direccion", "GDelegac");
                // The description column is 250 wide and the address 350.
                objFormBusquedaDelegacion.SetTamañoColumna("DELDES", 250);
                objFormBusquedaDelegacion.SetTamañoColumna("DELDIR", 350);
                objFormBusquedaDelegacion.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaDelegacion.Inicializar("GDelegac", "GDelegac", "GDelegac", dt);
                string sSelect = "SELECT DELCOD, DELDES, DELDIR FROM GDelegac WHERE" +
                Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("EMIBCOD", sEmpresa);

                objFormBusquedaDelegacion.setSelectBusqueda(sSelect);
                objFormBusquedaDelegacion.buscar();
                objFormBusquedaDelegacion.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists workers from Trabajad by code, identity number, name and both surnames, with no
        /// filter and no custom select.
        /// </summary>
        public static System.Data.DataTable Trabajadores()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusquedaTrabajadores =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // DNI, name and both surnames are header fields. TraOrden is registered only as a
                // grid column.
                objFormBusquedaTrabajadores.InsertarEncabezado("TraDNI", "D.N.I.", "Trabajad");
                objFormBusquedaTrabajadores.InsertarEncabezado("TraNom", "Nombre", "Trabajad");
                objFormBusquedaTrabajadores.InsertarEncabezado("TraAp1", "Apellido1", "Trabajad");
                objFormBusquedaTrabajadores.InsertarEncabezado("TraAp2", "Apellido2", "Trabajad");

                objFormBusquedaTrabajadores.InsertarColumna("TraOrden", "Código", "Trabajad");
                objFormBusquedaTrabajadores.InsertarColumna("TraDNI", "D.N.I.", "Trabajad");
                objFormBusquedaTrabajadores.InsertarColumna("TraNom", "Nombre", "Trabajad");
                objFormBusquedaTrabajadores.InsertarColumna("TraAp1", "Apellido1", "Trabajad");
                objFormBusquedaTrabajadores.InsertarColumna("TraAp2", "Apellido2", "Trabajad");
                objFormBusquedaTrabajadores.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaTrabajadores.Inicializar("Trabajadores", "Trabajadores", "Trabajad", dt);
                objFormBusquedaTrabajadores.buscar();
                objFormBusquedaTrabajadores.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists each company that has at least one Trabaja1 row passing the NuloFecha condition on
        /// TraFeBa and with TraFeAl on or before today. DISTINCT means a company with 40 matching
        /// worker rows is listed once.
        /// </summary>
        public static System.Data.DataTable EmpresaTrabajador()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusquedaProveedores =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaProveedores.InsertarEncabezado("EmIBCod", "Empresas", "Empresas");
                objFormBusquedaProveedores.InsertarEncabezado("EmIBDen", "Denominación", "Empresas");
                objFormBusquedaProveedores.InsertarColumna("EmIBCod", "Empresas", "Empresas");
                objFormBusquedaProveedores.InsertarColumna("EmIBDen", "Denominación", "Empresas");
                // The company code column is kept narrow at 53, and the name column is 300.
                objFormBusquedaProveedores.SetTamañoColumna("EmIBCod", 53);
                objFormBusquedaProveedores.SetTamañoColumna("EmIBDen", 300);
                objFormBusquedaProveedores.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaProveedores.Inicializar("Búsqueda de Empresas", "Empresas", "Empresas", dt);

                // Today's date is obtained through the main connection with GetFechaHoraServidor
                // rather than from DateTime.Now, and is then formatted for SQL by TratarFecha.
                DateTime dFechaHoy = FuncionesGenericas.GetFechaHoraServidor(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // The query joins Trabaja1.TraEmp to EMPRESAS.Emibcod and returns only the company
                // code and name.
                string sSelect = "SELECT DISTINCT EMPRESAS.Emibcod, EMPRESAS.EmIBDen FROM Trabaja1 " +
                                    "INNER JOIN EMPRESAS ON Trabaja1.TraEmp = EMPRESAS.Emibcod " +
                                    "WHERE " + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.NuloFecha("Trabaja1.TraFeBa") + " AND Trabaja1.TraFeAl <= " + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarFecha(dFechaHoy);
                objFormBusquedaProveedores.setSelectBusqueda(sSelect);
                objFormBusquedaProveedores.buscar();
                objFormBusquedaProveedores.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists job categories from PueTra by code and description, with no filter; widths are 80
        /// and 300.
        /// </summary>
        public static System.Data.DataTable Categorias()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusqueda =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("PueTraCod", "Código", "PueTra");
                objFormBusqueda.InsertarEncabezado("PueTraCat", "Descripción", "PueTra");

                objFormBusqueda.InsertarColumna("PueTraCod", "Código", "PueTra");
                objFormBusqueda.InsertarColumna("PueTraCat", "Descripción", "PueTra");

                objFormBusqueda.SetTamañoColumna("PueTraCod", 80);
                objFormBusqueda.SetTamañoColumna("PueTraCat", 300);

                objFormBusqueda.SetVisibleButtonCrearRegistro(false);
                objFormBusqueda.Inicializar("Categorías", "Categorías", "PueTra", dt);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists purchase invoices from cosfaoc for the company held in DatosUserGeneral.Empresa
        /// when the call is made, keeping only rows whose FCGAlbFac is 'F'. The company does not
        /// come from a parameter, so the result depends on that shared value.
        /// </summary>
        public static System.Data.DataTable FacturasDeCompra()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusquedaFacturasDeCompra =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // Number, date and supplier are each registered both as header fields and as grid
                // columns.
                objFormBusquedaFacturasDeCompra.InsertarEncabezado("FCGNro", "Numero", "cosfaoc");
                objFormBusquedaFacturasDeCompra.InsertarEncabezado("FCGFec", "Fecha", "cosfaoc");
                objFormBusquedaFacturasDeCompra.InsertarEncabezado("PrRCod", "Proveedor", "cosfaoc");

                objFormBusquedaFacturasDeCompra.InsertarColumna("FCGNro", "Numero", "cosfaoc");
                objFormBusquedaFacturasDeCompra.InsertarColumna("FCGFec", "Fecha", "cosfaoc");
                objFormBusquedaFacturasDeCompra.InsertarColumna("PrRCod", "Proveedor", "cosfaoc");
                objFormBusquedaFacturasDeCompra.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaFacturasDeCompra.Inicializar("Facturas de compras", "cosfaoc", "cosfaoc", dt);
                // TratarCadena builds the EmIBCod condition from the current company, and the flag
                // test is appended after it.
                string sSelect = "SELECT FCGNro, FCGFec, PrRCod FROM cosfaoc WHERE" + 
                    Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("EmIBCod", DatosUserGeneral.Empresa) +
                 "AND FCGAlbFac = 'F'";
                objFormBusquedaFacturasDeCompra.setSelectBusqueda(sSelect);
                objFormBusquedaFacturasDeCompra.buscar();
                objFormBusquedaFacturasDeCompra.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists invoices from facalb for the company in DatosUserGeneral.Empresa, keeping only
        /// rows whose FCAlbFac is 'F'. The structure matches FacturasDeCompra, with different field
        /// and table names.
        /// </summary>
        public static System.Data.DataTable FacturasDeAlbaranes()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                FormBusqueda objFormBusquedaFacturasDeCompra =
                new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusquedaFacturasDeCompra.InsertarEncabezado("FNro", "Numero", "facalb");
                objFormBusquedaFacturasDeCompra.InsertarEncabezado("FFec", "Fecha", "facalb");
                objFormBusquedaFacturasDeCompra.InsertarEncabezado("PrRCod", "Proveedor", "facalb");

                objFormBusquedaFacturasDeCompra.InsertarColumna("FNro", "Numero", "facalb");
                objFormBusquedaFacturasDeCompra.InsertarColumna("FFec", "Fecha", "facalb");
                objFormBusquedaFacturasDeCompra.InsertarColumna("PrRCod", "Proveedor", "facalb");
                objFormBusquedaFacturasDeCompra.SetVisibleButtonCrearRegistro(false);
                objFormBusquedaFacturasDeCompra.Inicializar("Facturas de albaranes", "facalb", "facalb", dt);
                // The company condition comes from TratarCadena, followed by the fixed test on
                // FCAlbFac.
                string sSelect = "SELECT FNro, FFec, PrRCod FROM facalb WHERE" +
                    Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("EmIBCod", DatosUserGeneral.Empresa) +
                 "AND FCAlbFac = 'F'";
                objFormBusquedaFacturasDeCompra.setSelectBusqueda(sSelect);
                objFormBusquedaFacturasDeCompra.buscar();
                objFormBusquedaFacturasDeCompra.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #region Conductores

        /// <summary>
        /// Lists drivers from Net11Conductores with no filter. Unlike the other lookups, the form
        /// and its create-record button are kept in class fields, the button stays visible, and
        /// objButtonCrearConductor_Click is attached to it.
        /// </summary>
        public static System.Data.DataTable Conductores()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                // Each call overwrites objFormBusquedaConductores and objButtonCrearConductor with
                // the newly created form and its button, so the fields always refer to the most
                // recent Conductores dialog.
                objFormBusquedaConductores = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objButtonCrearConductor = objFormBusquedaConductores.GetButtonCrearRegistro();
                // The handler is subscribed on the button of the form just created, before any
                // columns are registered.
                objButtonCrearConductor.Click += new EventHandler(objButtonCrearConductor_Click);
                objFormBusquedaConductores.InsertarEncabezado("Nombre", "Nombre", "Net11Conductores");
                objFormBusquedaConductores.InsertarEncabezado("Apellido1", "Apellido1", "Net11Conductores");
                objFormBusquedaConductores.InsertarEncabezado("Apellido2", "Apellido2", "Net11Conductores");

                // CodigoConductor is a grid column but not a header field; only the three name
                // fields are registered as headers.
                objFormBusquedaConductores.InsertarColumna("CodigoConductor", "CodigoConductor", "Net11Conductores");
                objFormBusquedaConductores.InsertarColumna("Nombre", "Nombre", "Net11Conductores");
                objFormBusquedaConductores.InsertarColumna("Apellido1", "Apellido1", "Net11Conductores");
                objFormBusquedaConductores.InsertarColumna("Apellido2", "Apellido2", "Net11Conductores");

                // The three name columns are 224, 223 and 223 wide, 670 in total.
                objFormBusquedaConductores.SetTamañoColumna("Nombre", 224);
                objFormBusquedaConductores.SetTamañoColumna("Apellido1", 223);
                objFormBusquedaConductores.SetTamañoColumna("Apellido2", 223);

                // CodigoConductor is still registered and fetched, but hidden from view, so the
                // visible grid shows only names.
                objFormBusquedaConductores.SetColumnaInvisible("CodigoConductor");

                objFormBusquedaConductores.Inicializar("Conductores", "Conductores", "Net11Conductores", dt);
                objFormBusquedaConductores.buscar();
                objFormBusquedaConductores.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists only the drivers linked to one vehicle registration through
        /// Net11MatriculasConductores. Setup, the shared fields and the create-button handler match
        /// the unfiltered overload; the difference is the custom query built from iCodigoMatricula.
        /// </summary>
        public static System.Data.DataTable Conductores(long iCodigoMatricula)
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                // As in the other overload, this replaces the form and button stored in the class
                // fields.
                objFormBusquedaConductores = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objButtonCrearConductor = objFormBusquedaConductores.GetButtonCrearRegistro();
                // Subscribes objButtonCrearConductor_Click on this new form's button, the same as
                // the parameterless overload.
                objButtonCrearConductor.Click += new EventHandler(objButtonCrearConductor_Click);
                objFormBusquedaConductores.InsertarEncabezado("Nombre", "Nombre", "Net11Conductores");
                objFormBusquedaConductores.InsertarEncabezado("Apellido1", "Apellido1", "Net11Conductores");
                objFormBusquedaConductores.InsertarEncabezado("Apellido2", "Apellido2", "Net11Conductores");

                objFormBusquedaConductores.InsertarColumna("CodigoConductor", "CodigoConductor", "Net11Conductores");
                objFormBusquedaConductores.InsertarColumna("Nombre", "Nombre", "Net11Conductores");
                objFormBusquedaConductores.InsertarColumna("Apellido1", "Apellido1", "Net11Conductores");
                objFormBusquedaConductores.InsertarColumna("Apellido2", "Apellido2", "Net11Conductores");

                objFormBusquedaConductores.SetTamañoColumna("Nombre", 224);
                objFormBusquedaConductores.SetTamañoColumna("Apellido1", 223);
                objFormBusquedaConductores.SetTamañoColumna("Apellido2", 223);

                // The hidden code column keeps the driver key among the columns while the user
                // sees only names.
                objFormBusquedaConductores.SetColumnaInvisible("CodigoConductor");

                objFormBusquedaConductores.Inicializar("Conductores", "Conductores", "Net11Conductores", dt);
                // CodigoConductor is qualified with its table because both joined tables have it.
                // The numeric condition on CodigoMatricula comes from TratarNumero. There is no
                // DISTINCT, so if the link table holds two rows for the same driver and
                // registration, that driver is listed twice.
                string sSelect = "SELECT Net11Conductores.CodigoConductor, Nombre, Apellido1, Apellido2 FROM Net11Conductores " +
                                 "INNER JOIN Net11MatriculasConductores ON Net11MatriculasConductores.CodigoConductor = Net11Conductores.CodigoConductor " +
                                 "WHERE" + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarNumero("CodigoMatricula", iCodigoMatricula);

                // The query text is installed before buscar, after Inicializar, as in every
                // filtered lookup here.
                objFormBusquedaConductores.setSelectBusqueda(sSelect);
                objFormBusquedaConductores.buscar();
                objFormBusquedaConductores.ShowDialog();
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
