// Busquedas.cs
//
// Este Fichero contiene los procedimientos necesarios para
// realizar la consulta y mostrar los datos de la BD en una ventana de forma tabular
using System;
using System.Data;
using System.Windows.Forms;

using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using BrariTor;
using VelvoRia.SQLOrathor.Tablas;
using WelriTor;

namespace ORATHOR
{
    public partial class Busquedas
    {
        #region Métodos Públicos

        /// <summary>
        /// Opens a modal search over the Usersg table by user code and name, and returns the
        /// DataTable it handed to Inicializar. The form and its create button go into the static
        /// fields objFormBuscarUsuario and objButtonCrearUsuario, so each call replaces what the
        /// previous call left there. Setup before the try is not guarded: an exception from the
        /// constructor or from the header and column calls reaches the caller.
        /// </summary>
        public static DataTable Usuarios()
        {
            DataTable dt = new DataTable();

            objFormBuscarUsuario = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objButtonCrearUsuario = objFormBuscarUsuario.GetButtonCrearRegistro();
            // Headers and columns are registered separately, each with a field name, a caption and
            // the table name. The two lists need not match, as later methods show.
            objFormBuscarUsuario.InsertarEncabezado("UserCod", "Cód. Usuario", "Usersg");
            objFormBuscarUsuario.InsertarEncabezado("UserNom", "Nombre", "Usersg");
            objFormBuscarUsuario.InsertarColumna("UserCod", "Cód. Usuario", "Usersg");
            objFormBuscarUsuario.InsertarColumna("UserNom", "Nombre", "Usersg");

            try
            {
                // Each method here uses the same order: Inicializar after all header and column
                // setup, then buscar, then ShowDialog. ShowDialog blocks until the user closes the
                // window, so the return below runs only after that.
                objFormBuscarUsuario.Inicializar("Búsqueda de Usuarios", "Usuarios", "Usersg", dt);
                objFormBuscarUsuario.buscar();
                objFormBuscarUsuario.ShowDialog();
            }
            catch (Exception ex)
            {
                // A failure in Inicializar, buscar or ShowDialog ends here as a message box, and
                // the method still returns dt.
                ZalvovexMessageBox.Show("No se ha podido realizar la busqueda.  " + ex.Message);
            }

            // This is the same instance given to Inicializar, so the caller gets whatever the form
            // left in it. After a caught failure it may still be empty.
            return dt;
        }

        /// <summary>
        /// Country search. Unlike Usuarios, the form is a local variable, the create button is
        /// hidden, and the SELECT text comes from Pais.GetSqlPaises. Every step sits inside the try
        /// and the catch rethrows, so any failure, construction included, reaches the caller
        /// instead of a message box.
        /// </summary>
        public static DataTable Paises()
        {
            try
            {
                DataTable dt = new DataTable();
                FormBusqueda objFormBuscarPais = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBuscarPais.InsertarEncabezado("PaisCod", "Código País", "Pais");
                objFormBuscarPais.InsertarEncabezado("PaisNom", "Nombre País", "Pais");
                // The column captions differ from the header captions above for the same fields
                // ("Código" against "Código País").
                objFormBuscarPais.InsertarColumna("PaisCod", "Código", "Pais");
                objFormBuscarPais.InsertarColumna("PaisNom", "Pais", "Pais");
                // Widths are keyed by the same field names passed to InsertarColumna: 120 for the
                // code and 250 for the name.
                objFormBuscarPais.SetTamañoColumna("PaisCod", 120);
                objFormBuscarPais.SetTamañoColumna("PaisNom", 250);
                // PAISCONNEG is not among the columns added above. It is hidden by name here.
                objFormBuscarPais.SetColumnaInvisible("PAISCONNEG");
                objFormBuscarPais.SetVisibleButtonCrearRegistro(false);

                objFormBuscarPais.Inicializar("Búsqueda de Países", "Países", "Pais", dt);
                // The query is set after Inicializar and before buscar, the same order
                // UnitariosTrabajador and BDUnitarios use for their own queries.
                objFormBuscarPais.setSelectBusqueda(Pais.GetSqlPaises());
                objFormBuscarPais.buscar();
                objFormBuscarPais.ShowDialog();

                return dt;
            }
            catch (System.Exception ex)
            {
                // Because the catch rethrows, the try changes nothing for the caller, which must
                // handle errors itself.
                throw ex;
            }
        }

        /// <summary>
        /// Lists MUnitari rows, optionally limited to one MaeUniBDat value. sCodigoBD must not be
        /// null: Equals is called on it, and the NullReferenceException from a null value is
        /// rethrown to the caller like any other error.
        /// </summary>
        public static DataTable UnitariosTrabajador(string sCodigoBD)
        {
            try
            {
                DataTable dt = new DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("MaeUniBDat", "Base de Datos", "MUnitari");
                objFormBusqueda.InsertarEncabezado("MaeUniCod", "Código", "MUnitari");
                objFormBusqueda.InsertarEncabezado("MaeUniDes", "Descripción", "MUnitari");

                objFormBusqueda.InsertarColumna("MaeUniBDat", "Bse de Datos", "MUnitari");
                objFormBusqueda.InsertarColumna("MaeUniCod", "Código", "MUnitari");
                objFormBusqueda.InsertarColumna("MaeUniDes", "Descripción", "MUnitari");
                // MaeUniPc is a grid column with no header entry, unlike the other three fields.
                objFormBusqueda.InsertarColumna("MaeUniPc", "Precio", "MUnitari");

                objFormBusqueda.SetTamañoColumna("MaeUniBDat", 120);
                objFormBusqueda.SetTamañoColumna("MaeUniCod", 120);
                objFormBusqueda.SetTamañoColumna("MaeUniDes", 260);
                objFormBusqueda.SetTamañoColumna("MaeUniPc", 120);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);

                objFormBusqueda.Inicializar("Búsqueda Maestro Unitarios", "Búsqueda Maestro Unitarios", "MUnitari", dt);

                // to_char turns the price into text, and the alias keeps the name MaeUniPc, so it
                // matches the column and width registered above. The trailing space lets a WHERE
                // clause be appended directly.
                String sConsulta = "SELECT MaeUniBDat, MaeUniCod, MaeUniDes, to_char(MaeUniPc) as MaeUniPc FROM MUnitari ";
                // An empty code leaves the query unfiltered, so every row is listed. For example,
                // "" gives "SELECT ... FROM MUnitari ", while "X" appends "WHERE " plus the
                // condition TratarCadena builds for MaeUniBDat and "X".
                if (!sCodigoBD.Equals(""))
                {
                    // The condition text comes from the main connection's SQL helper, not from
                    // direct concatenation of sCodigoBD.
                    sConsulta += "WHERE " + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("MaeUniBDat", sCodigoBD);
                }

                objFormBusqueda.setSelectBusqueda(sConsulta);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();

                return dt;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same shape as UnitariosTrabajador, but over BDUnitarios and filtered on IdBaseDatos. It
        /// has four plain fields, every one with both a header and a column, and no price
        /// conversion. The same null rule for sCodigoBD and the same rethrowing catch apply.
        /// </summary>
        public static DataTable BDUnitarios(string sCodigoBD)
        {
            try
            {
                DataTable dt = new DataTable();
                FormBusqueda objFormBusqueda = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
                objFormBusqueda.InsertarEncabezado("IdBaseDatos", "Base de Datos", "BDUnitarios");
                objFormBusqueda.InsertarEncabezado("IdUnitario", "Id", "BDUnitarios");
                objFormBusqueda.InsertarEncabezado("Codigo", "Código", "BDUnitarios");
                objFormBusqueda.InsertarEncabezado("Descripcion", "Descripción", "BDUnitarios");

                objFormBusqueda.InsertarColumna("IdBaseDatos", "Bse de Datos", "BDUnitarios");
                objFormBusqueda.InsertarColumna("IdUnitario", "Id", "BDUnitarios");
                objFormBusqueda.InsertarColumna("Codigo", "Código", "BDUnitarios");
                objFormBusqueda.InsertarColumna("Descripcion", "Descripción", "BDUnitarios");

                objFormBusqueda.SetTamañoColumna("IdBaseDatos", 120);
                objFormBusqueda.SetTamañoColumna("IdUnitario", 120);
                objFormBusqueda.SetTamañoColumna("Codigo", 120);
                objFormBusqueda.SetTamañoColumna("Descripcion", 260);
                objFormBusqueda.SetVisibleButtonCrearRegistro(false);

                // The title and caption repeat those of UnitariosTrabajador; only the table name
                // passed here differs.
                objFormBusqueda.Inicializar("Búsqueda Maestro Unitarios", "Búsqueda Maestro Unitarios", "BDUnitarios", dt);

                String sConsulta = "SELECT IdBaseDatos, IdUnitario, Codigo, Descripcion FROM BDUnitarios ";
                // As in UnitariosTrabajador, "" lists every row of BDUnitarios, and any other
                // value appends a WHERE on IdBaseDatos.
                if (!sCodigoBD.Equals(""))
                {
                    sConsulta += "WHERE " + Comunicacion.BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena("IdBaseDatos", sCodigoBD);
                }

                objFormBusqueda.setSelectBusqueda(sConsulta);
                objFormBusqueda.buscar();
                objFormBusqueda.ShowDialog();

                return dt;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Offer search over OfertasCab2 using a caller-supplied DataTable. The table is passed to
        /// Inicializar and returned typed as Object, so callers cast it back. The form and button
        /// go into objFormBuscarOferta and objButtonCrearOferta, replaced on each call. No query is
        /// set, unlike the methods that call setSelectBusqueda.
        /// </summary>
        public static Object crearFormBuscarOferta(DataTable objDataTableOferta)
        {
            objFormBuscarOferta = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objButtonCrearOferta = objFormBuscarOferta.GetButtonCrearRegistro();

            // There are eighteen header fields and twenty-four columns. OfertasCodigo,
            // OfertasObservaciones and the four date fields are columns only, so they appear in
            // the grid without a header entry.
            objFormBuscarOferta.InsertarEncabezado("ClientesCodigo", "Cod. Cliente", "OfertasCab2");
            objFormBuscarOferta.InsertarEncabezado("OfertasUsuariosCodigoTecnico", "Cod. Técnico", "OfertasCab2");
            objFormBuscarOferta.InsertarEncabezado("OfertasUsuariosCodigoComercial", "Cod. Comercial", "OfertasCab2");
            objFormBuscarOferta.InsertarEncabezado("OfertasCodigoTipoEstudio", "Cod. Estudio", "OfertasCab2");
            objFormBuscarOferta.InsertarEncabezado("OfertasCodigoConstruccion", "Cod. Construcción", "OfertasCab2");
            objFormBuscarOferta.InsertarEncabezado("OfertasCodigoTipoOferta", "Cod. TipoOferta", "OfertasCab2");
            objFormBuscarOferta.InsertarEncabezado("OfertasCodigoSubTipoOferta", "Cod. SubTipoOferta", "OfertasCab2");
            objFormBuscarOferta.InsertarEncabezado("OfertasNombre", "Nombre", "OfertasCab2");
            objFormBuscarOferta.InsertarEncabezado("OfertasPersonaContacto", "PersonaContacto", "OfertasCab2");
            objFormBuscarOferta.InsertarEncabezado("OfertasTelefono", "Teléfono", "OfertasCab2");
            objFormBuscarOferta.InsertarEncabezado("OfertasMail", "e-Mail", "OfertasCab2");
            objFormBuscarOferta.InsertarEncabezado("OfertasDireccion", "Direccion", "OfertasCab2");
            objFormBuscarOferta.InsertarEncabezado("OfertasLocalidad", "Localidad", "OfertasCab2");
            objFormBuscarOferta.InsertarEncabezado("OfertasProvincia", "Provincia", "OfertasCab2");
            objFormBuscarOferta.InsertarEncabezado("OfertasPais", "País", "OfertasCab2");
            objFormBuscarOferta.InsertarEncabezado("OfertasEstado", "Estado", "OfertasCab2");
            objFormBuscarOferta.InsertarEncabezado("OfertasPosibilidades", "Posibilidades", "OfertasCab2");
            objFormBuscarOferta.InsertarEncabezado("OfertasImportancia", "Importancia", "OfertasCab2");

            objFormBuscarOferta.InsertarColumna("OfertasCodigo", "Cod. Oferta", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("ClientesCodigo", "Cod. Cliente", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasUsuariosCodigoTecnico", "Cod. Técnico", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasUsuariosCodigoComercial", "Cod. Comercial", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasCodigoTipoEstudio", "Cod. Estudio", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasCodigoConstruccion", "Cod. Construcción", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasCodigoTipoOferta", "Cod. TipoOferta", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasCodigoSubTipoOferta", "Cod. SubTipoOferta", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasNombre", "Nombre", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasPersonaContacto", "PersonaContacto", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasTelefono", "Teléfono", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasMail", "e-Mail", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasDireccion", "Direccion", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasLocalidad", "Localidad", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasProvincia", "Provincia", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasPais", "País", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasEstado", "Estado", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasPosibilidades", "Posibilidades", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasImportancia", "Importancia", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasObservaciones", "Observaciones", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasFechaEntrada", "Fecha Entrada", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasFechaMaxima", "Fecha Máxima", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasFechaSalida", "Fecha Salida", "OfertasCab2");
            objFormBuscarOferta.InsertarColumna("OfertasFechaProximaGestion", "Prox. Gestión", "OfertasCab2");

            // Only Inicializar, buscar and ShowDialog are guarded. A failure there shows a message
            // box, and the caller's table is still returned.
            try
            {
                objFormBuscarOferta.Inicializar("Búsqueda de Oferta", "Ofertas", "OfertasCab2", objDataTableOferta);
                objFormBuscarOferta.buscar();
                objFormBuscarOferta.ShowDialog();
            }
            catch (Exception ex)
            {
                ZalvovexMessageBox.Show("No se ha podido realizar la busqueda.  " + ex.Message);
            }

            return objDataTableOferta;
        }

        /// <summary>
        /// Client search on Net14ClientesCab. The form is stored in objFormBuscarCliente, the field
        /// that FormBuscarClienteClick closes, and the button in objButtonCrearCliente. The create
        /// button stays visible here, unlike in BuscarClienteUsuario and BuscarClienteUsuarios.
        /// </summary>
        public static DataTable ClientesCRM()
        {
            DataTable dt = new DataTable();

            objFormBuscarCliente = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objButtonCrearCliente = objFormBuscarCliente.GetButtonCrearRegistro();

            objFormBuscarCliente.InsertarEncabezado("ClientesNombreEmpresa", "Empresa", "Net14ClientesCab");
            objFormBuscarCliente.InsertarEncabezado("ClientesCIF", "CIF", "Net14ClientesCab");
            objFormBuscarCliente.InsertarEncabezado("ClientesPerCont1", "Persona Cont. 1", "Net14ClientesCab");
            objFormBuscarCliente.InsertarEncabezado("ClientesPerCont2", "Persona Cont. 2", "Net14ClientesCab");
            objFormBuscarCliente.InsertarEncabezado("ClientesTelefono", "Teléfono", "Net14ClientesCab");
            objFormBuscarCliente.InsertarEncabezado("ClientesEmail", "E-mail", "Net14ClientesCab");
            objFormBuscarCliente.InsertarEncabezado("ClientesPais", "Pais", "Net14ClientesCab");
            objFormBuscarCliente.InsertarEncabezado("ClientesProvincia", "Provincia", "Net14ClientesCab");
            objFormBuscarCliente.InsertarEncabezado("ClientesPoblacion", "Población", "Net14ClientesCab");

            // ClientesCodigo is added with InsertarColumnaClave rather than InsertarColumna, and
            // it has no header entry.
            objFormBuscarCliente.InsertarColumnaClave("ClientesCodigo", "Código", "Net14ClientesCab");
            objFormBuscarCliente.InsertarColumna("ClientesNombreEmpresa", "Empresa", "Net14ClientesCab");
            objFormBuscarCliente.InsertarColumna("ClientesCIF", "CIF", "Net14ClientesCab");
            objFormBuscarCliente.InsertarColumna("ClientesPerCont1", "Persona Cont. 1", "Net14ClientesCab");
            objFormBuscarCliente.InsertarColumna("ClientesPerCont2", "Persona Cont. 2", "Net14ClientesCab");
            objFormBuscarCliente.InsertarColumna("ClientesTelefono", "Teléfono", "Net14ClientesCab");
            objFormBuscarCliente.InsertarColumna("ClientesEmail", "E-mail", "Net14ClientesCab");
            objFormBuscarCliente.InsertarColumna("ClientesPais", "Pais", "Net14ClientesCab");
            objFormBuscarCliente.InsertarColumna("ClientesProvincia", "Provincia", "Net14ClientesCab");
            objFormBuscarCliente.InsertarColumna("ClientesPoblacion", "Población", "Net14ClientesCab");

            try
            {
                objFormBuscarCliente.Inicializar("Búsqueda de Cliente", "Clientes", "Net14ClientesCab", dt);
                objFormBuscarCliente.buscar();

                objFormBuscarCliente.ShowDialog();
            }
            catch (Exception ex)
            {
                ZalvovexMessageBox.Show("No se ha podido realizar la busqueda.  " + ex.Message);
            }

            return dt;
        }

        /// <summary>
        /// Product search on Net14Productos by code and description, with CODPRODUCTO added as a
        /// key column. The form goes to objFormBuscarProducto, and no create-button reference is
        /// kept.
        /// </summary>
        public static DataTable ProductosCRM()
        {
            DataTable dt = new DataTable();

            objFormBuscarProducto = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());

            objFormBuscarProducto.InsertarEncabezado("CODPRODUCTO", "Código", "Net14Productos");
            objFormBuscarProducto.InsertarEncabezado("DESCRIPCION", "Descripción", "Net14Productos");
            objFormBuscarProducto.InsertarColumnaClave("CODPRODUCTO", "Código", "Net14Productos");
            objFormBuscarProducto.InsertarColumna("DESCRIPCION", "Descripción", "Net14Productos");

            try
            {
                objFormBuscarProducto.Inicializar("Búsqueda de Productos", "Productos", "Net14Productos", dt);
                objFormBuscarProducto.buscar();
                objFormBuscarProducto.ShowDialog();
            }
            catch (Exception ex)
            {
                ZalvovexMessageBox.Show("No se ha podido realizar la busqueda.  " + ex.Message);
            }

            return dt;
        }

        /// <summary>
        /// Client search fixed to one user. The UsuariosCodigo header field is set to sUsuario and
        /// then hidden, and buscar runs with that value already in place. It writes
        /// objButtonCrearCliente, the field ClientesCRM also uses, but it keeps the form in
        /// objFormBuscarClienteUsuario, not objFormBuscarCliente.
        /// </summary>
        public static DataTable BuscarClienteUsuario(string sUsuario)
        {
            objFormBuscarClienteUsuario = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objButtonCrearCliente = objFormBuscarClienteUsuario.GetButtonCrearRegistro();

            DataTable dt = new DataTable();

            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesNombreEmpresa", "Empresa", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesCIF", "CIF", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesPerCont1", "Persona Cont. 1", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesPerCont2", "Persona Cont. 2", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesTelefono", "Teléfono", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesEmail", "E-mail", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesPais", "Pais", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesProvincia", "Provincia", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesPoblacion", "Población", "Net14ClientesCab");
            // UsuariosCodigo is registered as a header field only and is never added as a grid
            // column.
            objFormBuscarClienteUsuario.InsertarEncabezado("UsuariosCodigo", "C. Comercial", "Net14ClientesCab");

            // ClientesCodigo uses plain InsertarColumna here, not InsertarColumnaClave as in
            // ClientesCRM.
            objFormBuscarClienteUsuario.InsertarColumna("ClientesCodigo", "Código", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesNombreEmpresa", "Empresa", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesCIF", "CIF", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesPerCont1", "Persona Cont. 1", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesPerCont2", "Persona Cont. 2", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesTelefono", "Teléfono", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesEmail", "E-mail", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesPais", "Pais", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesProvincia", "Provincia", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesPoblacion", "Población", "Net14ClientesCab");

            try
            {
                // Here the create button is hidden inside the try and before Inicializar.
                objFormBuscarClienteUsuario.SetVisibleButtonCrearRegistro(false);
                
                objFormBuscarClienteUsuario.Inicializar("Búsqueda de Cliente", "Clientes", "Net14ClientesCab", dt);
                // The value is set after Inicializar and before buscar, so the first search
                // already carries sUsuario. Hiding the editor afterwards means the value is not
                // shown in the window.
                objFormBuscarClienteUsuario.SetTextEditorValor("UsuariosCodigo", sUsuario);
                objFormBuscarClienteUsuario.SetTextEditorInvisible("UsuariosCodigo");

                objFormBuscarClienteUsuario.buscar();
                objFormBuscarClienteUsuario.ShowDialog();
            }
            catch (Exception ex)
            {
                ZalvovexMessageBox.Show("No se ha podido realizar la busqueda.  " + ex.Message);
            }

            return dt;
        }


        /// <summary>
        /// Multi-user variant of BuscarClienteUsuario: the whole array goes to buscarTodos instead
        /// of one value going into the UsuariosCodigo editor. It shares objFormBuscarClienteUsuario
        /// and objButtonCrearCliente with BuscarClienteUsuario, so whichever of the two ran last
        /// owns those fields.
        /// </summary>
        public static DataTable BuscarClienteUsuarios(string[] sUsuarios)
        {
            objFormBuscarClienteUsuario = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objButtonCrearCliente = objFormBuscarClienteUsuario.GetButtonCrearRegistro();

            DataTable dt = new DataTable();

            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesNombreEmpresa", "Empresa", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesCIF", "CIF", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesPerCont1", "Persona Cont. 1", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesPerCont2", "Persona Cont. 2", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesTelefono", "Teléfono", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesEmail", "E-mail", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesPais", "Pais", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesProvincia", "Provincia", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarEncabezado("ClientesPoblacion", "Población", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarEncabezado("UsuariosCodigo", "C. Comercial", "Net14ClientesCab");

            objFormBuscarClienteUsuario.InsertarColumna("ClientesCodigo", "Código", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesNombreEmpresa", "Empresa", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesCIF", "CIF", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesPerCont1", "Persona Cont. 1", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesPerCont2", "Persona Cont. 2", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesTelefono", "Teléfono", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesEmail", "E-mail", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesPais", "Pais", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesProvincia", "Provincia", "Net14ClientesCab");
            objFormBuscarClienteUsuario.InsertarColumna("ClientesPoblacion", "Población", "Net14ClientesCab");

            try
            {
                objFormBuscarClienteUsuario.SetVisibleButtonCrearRegistro(false);

                objFormBuscarClienteUsuario.Inicializar("Búsqueda de Cliente", "Clientes", "Net14ClientesCab", dt);
                // The editor gets the literal "?" rather than a user code. The list of users is
                // passed separately to buscarTodos below.
                objFormBuscarClienteUsuario.SetTextEditorValor("UsuariosCodigo", "?");
                objFormBuscarClienteUsuario.SetTextEditorInvisible("UsuariosCodigo");

                // This is the only method here that uses buscarTodos instead of buscar.
                objFormBuscarClienteUsuario.buscarTodos(sUsuarios);
                objFormBuscarClienteUsuario.ShowDialog();
            }
            catch (Exception ex)
            {
                ZalvovexMessageBox.Show("No se ha podido realizar la busqueda.  " + ex.Message);
            }

            return dt;
        }

        /// <summary>
        /// Study-type search on TIPOESTUDIO. The caller's table is passed through and returned as
        /// Object, as in crearFormBuscarOferta. TipoEstudioDescripcion is the only grid column, and
        /// TipoEstudioCodigo appears only as a header field.
        /// </summary>
        public static Object crearFormBuscarEstudio(DataTable objDataTableEstudio)
        {
            objFormBuscarEstudio = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objButtonCrearEstudio = objFormBuscarEstudio.GetButtonCrearRegistro();

            // Here the column is added before the headers, the reverse of the order used by the
            // other methods in this file.
            objFormBuscarEstudio.InsertarColumna("TipoEstudioDescripcion", "Descripcion", "TIPOESTUDIO");
            objFormBuscarEstudio.InsertarEncabezado("TipoEstudioCodigo", "Código", "TIPOESTUDIO");
            objFormBuscarEstudio.InsertarEncabezado("TipoEstudioDescripcion", "Descripcion", "TIPOESTUDIO");
            try
            {
                objFormBuscarEstudio.Inicializar("Búsqueda Tipo Estudio", "Tipo Estudio", "TIPOESTUDIO", objDataTableEstudio);
                objFormBuscarEstudio.buscar();
                objFormBuscarEstudio.ShowDialog();
            }
            catch (Exception ex)
            {
                ZalvovexMessageBox.Show("No se ha podido realizar la busqueda.  " + ex.Message);
            }

            return objDataTableEstudio;
        }

        /// <summary>
        /// Construction search on Construcciones, built like crearFormBuscarEstudio: the
        /// description is the only column, code and description are headers, and the caller's table
        /// comes back as Object. The form and button are kept in objFormBuscarConstruccion and
        /// objButtonCrearConstruccion.
        /// </summary>
        public static Object crearFormBuscarConstruccion(DataTable objDataTableConstruccion)
        {
            objFormBuscarConstruccion = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objButtonCrearConstruccion = objFormBuscarConstruccion.GetButtonCrearRegistro();
            
            objFormBuscarConstruccion.InsertarColumna("ConstruccionesDescripcion", "Descripcion", "Construcciones");
            objFormBuscarConstruccion.InsertarEncabezado("ConstruccionesCodigo", "Código", "Construcciones");
            objFormBuscarConstruccion.InsertarEncabezado("ConstruccionesDescripcion", "Descripcion", "Construcciones");
            try
            {
                objFormBuscarConstruccion.Inicializar("Búsqueda de Construcciones", "Construcciones", "Construcciones", objDataTableConstruccion);
                objFormBuscarConstruccion.buscar();
                objFormBuscarConstruccion.ShowDialog();
            }
            catch (Exception ex)
            {
                ZalvovexMessageBox.Show("No se ha podido realizar la busqueda.  " + ex.Message);
            }

            return objDataTableConstruccion;
        }

        /// <summary>
        /// Offer-type search on TipoOferta. Here the pattern is reversed: code and description are
        /// both columns, and only the description is a header. The caller's table is returned as
        /// Object, and failures inside the try show a message box.
        /// </summary>
        public static Object crearFormBuscarTipoOferta(DataTable objDataTableTipoOferta)
        {
            objFormBuscarTipoOferta = new FormBusqueda(Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objButtonCrearTipoOferta = objFormBuscarTipoOferta.GetButtonCrearRegistro();

            objFormBuscarTipoOferta.InsertarEncabezado("TipoOfertaDescripcion", "Descripción", "TipoOferta");
            objFormBuscarTipoOferta.InsertarColumna("TipoOfertaCodigo", "Código", "TipoOferta");
            objFormBuscarTipoOferta.InsertarColumna("TipoOfertaDescripcion", "Descripción", "TipoOferta");
            try
            {
                objFormBuscarTipoOferta.Inicializar("Búsqueda de Tipos de Oferta", "Tipos de Oferta", "TipoOferta", objDataTableTipoOferta);
                objFormBuscarTipoOferta.buscar();
                objFormBuscarTipoOferta.ShowDialog();
            }
            catch (Exception ex)
            {
                ZalvovexMessageBox.Show("No se ha podido realizar la busqueda.  " + ex.Message);
            }

            return objDataTableTipoOferta;
        }
        #endregion Métodos Públicos
        
        #region Métodos Privados

        /// <summary>
        /// Handler for the client create button: it closes the form in objFormBuscarCliente, then
        /// shows and activates the clients window of the CRM module. Only ClientesCRM assigns
        /// objFormBuscarCliente in this file. If the field is null, Close throws a
        /// NullReferenceException.
        /// </summary>
        public static void FormBuscarCliente_ClickButtonCrearCliente(object sender, EventArgs e)
        {
            // Closing the modal search first ends its ShowDialog call, so ClientesCRM resumes and
            // returns its table before the clients window takes over.
            objFormBuscarCliente.Close();
            // GetFormClientes is called once for Show and again for Activate, which brings the
            // window to the front and gives it focus.
            ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormClientes().Show();
            ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormClientes().Activate();
        }
        #endregion Métodos Privados
    }
}
