/*
 * Moves clients, suppliers and workers between Excel sheets and the application through the core
 * facade. Import takes two calls on one instance. First, cargarArchivo reads the first worksheet
 * into dtEntidad. Then importarClientes, importarProveedores or importarTrabajadores fill in
 * missing keys, group the rows per entity, build business objects and pass the whole batch to core
 * in one call. A sheet row holds one entity's header plus at most one contact, branch, phone,
 * observation or company record, so an entity with several of them spans several rows that share
 * its key columns. Export reverses this: grabarMemoryStream lays rows out in that same shape and
 * returns the saved workbook bytes.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using VelvoRia.Core.Comunes;
using VelvoRia.Persistence;
using Infragistics.Excel;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;

using VelvoRia.Core.Terceros;
using VelvoRia.Core.Facturacion;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core.Almacenes;

using VelvoRia.Core.ImportarExportarDatos.Excel;
using VelvoRia.Core.ImportarExportarDatos.Excel.Excepciones;

using VelvoRia.Core.ImportarExportarDatos;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.ImputacionCostos.Empleados.Telefonos;
using VelvoRia.Core.ImputacionCostos.Empleados.Observaciones;


namespace VelvoRia.Core.ImportarExportarDatos.Excel
{
    /// <summary>
    /// Holds the loaded sheet and the core facade for one session. Each importar method reads
    /// whatever cargarArchivo last stored in dtEntidad, so one instance serves one file at a time.
    /// Import and export share no state apart from core, so an export can run on an instance that
    /// never loaded a file.
    /// </summary>
    class LogicaExcel
    {
        #region Variables y constantes
        string sPath = string.Empty;
        /// <summary>
        /// Facade behind every lookup, save and bulk import in this class. The constructor sets it,
        /// and nothing here checks it for null before use.
        /// </summary>
        LocalCoreFacade core;
        /// <summary>
        /// Receives the workbook built by the latest grabarMemoryStream call; each later call
        /// overwrites it.
        /// </summary>
        Workbook workbook;
        /// <summary>
        /// Raw sheet contents from cargarArchivo, one text column per header cell. The
        /// key-assignment methods work on sorted copies and never write to this table, so the same
        /// loaded sheet can be imported more than once.
        /// </summary>
        DataTable dtEntidad;
        DataBaseAccess dataBaseAccess;
        enum TipoStream { FileStream, MemoryStream };

        /// <summary>
        /// Entity codes accepted by grabarMemoryStream. The switch compares them exactly, so any
        /// other text, including a different letter case, selects no builder.
        /// </summary>
        private const string ENTIDAD_CLIENTE = "Cli";
        private const string ENTIDAD_PROVEEDOR = "Pro";
        private const string ENTIDAD_TRABAJADOR = "Tra";

        public BusinessContainer<ClienteTercerosBCtl> _containerClientes = new BusinessContainer<ClienteTercerosBCtl>();
        public BusinessContainer<ProveedorBCtl> _containerProveedores = new BusinessContainer<ProveedorBCtl>();        

        #endregion

        #region Constructores
        /// <summary>
        /// Only stores the two collaborators and reads no file, so cargarArchivo has to run before
        /// any import method.
        /// </summary>
        public LogicaExcel(LocalCoreFacade core, DataBaseAccess dataBaseAccess)
        {
            this.core = core;
            this.dataBaseAccess = dataBaseAccess;
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Método que carga el archivo Excel en la tabla de la entidad
        /// </summary>
        /// <param name="sPath">Ruta del archivo Excel</param>
        public void cargarArchivo(string sPath)
        {            
            // Replaces any earlier sheet, so the next import works on this file only. The
            // assignment happens after the conversion returns, so a read error reaches the caller
            // and leaves the previous dtEntidad in place.
            this.dtEntidad = this.ConvertExcelToDataTable(sPath);
        }

        /// <summary>
        /// Turns the first worksheet into a DataTable in two passes. The first pass finds the
        /// smallest rectangle holding every cell with a value; the second reads the rectangle's top
        /// row as column names and each later row as data. For example, values only in B3:D6 give
        /// zero-based row bounds 2..5 and column bounds 1..3. Row 2 then supplies three column
        /// names and rows 3 to 5 become three data rows. Blank rows inside the rectangle still
        /// become rows, with empty values.
        /// </summary>
        public DataTable ConvertExcelToDataTable(string sPath)
        {
            try
            {
                DataTable dtResultado = new DataTable();
                // The bounds are seeded at the extremes so that the first cell with a value sets
                // both ends of each range through Math.Min and Math.Max. For the bounds to
                // describe real cells, the sheet needs at least one cell holding a value.
                int iRowInicio = int.MaxValue;
                int iRowFin = int.MinValue;
                int iColumnInicio = int.MaxValue;
                int iColumnFin = int.MinValue;

                // Only Worksheets[0] is read; any further sheets in the file play no part in the
                // import.
                Workbook work = Workbook.Load(sPath, false);
                
                foreach (var row in work.Worksheets[0].Rows)
                {
                    foreach (WorksheetCell cell in row.Cells)
                    {
                        // Cells whose Value is null don't widen the rectangle, so cells that exist
                        // without content add no blank columns or rows.
                        if (cell.Value != null)
                        {
                            iRowInicio = Math.Min(iRowInicio, cell.RowIndex);
                            iRowFin = Math.Max(iRowFin, cell.RowIndex);
                            iColumnInicio = Math.Min(iColumnInicio, cell.ColumnIndex);
                            iColumnFin = Math.Max(iColumnFin, cell.ColumnIndex);
                        }
                    }
                }

                // The header is the first row holding any value. It may sit below blank rows or to
                // the right of blank columns, and the column loop starts at the leftmost value
                // found anywhere in the sheet.
                for (int iColumn = iColumnInicio; iColumn <= iColumnFin; iColumn++)
                {
                    // Each header cell inside the column range must hold a value, because its
                    // Value.ToString() names the column. The names must also differ, since adding
                    // a second DataColumn with an existing name throws. The importers then index
                    // rows by these exact names, such as Id or Zip-Code, so a renamed header
                    // breaks the import of that column.
                    string sColumnName = work.Worksheets[0].Rows[iRowInicio].Cells[iColumn].Value.ToString();
                    // A DataColumn created from a name alone has type string, so every cell value
                    // assigned below is stored as text. The importers therefore parse numbers and
                    // dates from text themselves.
                    DataColumn column = new DataColumn(sColumnName);
                    dtResultado.Columns.Add(column);
                }

                // Starts one row under the header and includes the last row holding a value.
                for (int iRow = iRowInicio + 1; iRow <= iRowFin; iRow++)
                {
                    DataRow dataRow = dtResultado.NewRow();
                    for (int iColumn = iColumnInicio; iColumn <= iColumnFin; iColumn++)
                    {
                        // Subtracting iColumnInicio maps sheet column positions to table
                        // positions. In the B3:D6 example, sheet column 1 lands in table column 0
                        // and sheet column 3 in table column 2.
                        dataRow[iColumn - iColumnInicio] = work.Worksheets[0].Rows[iRow].Cells[iColumn].Value;
                    }

                    dtResultado.Rows.Add(dataRow);
                }

                return dtResultado;
            }
            catch (ExcelErrorDeLectura ex)
            {
                // Both catch clauses pass the exception on with its type unchanged, so load
                // failures and header problems reach the caller of cargarArchivo.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }            
        }

        /// <summary>
        /// Joins the name with whichever surnames aren't blank, one space between parts, and serves
        /// as the key for matching people who have no Id. For example, ("A", "", "C") gives "A C"
        /// and ("A", "B", "C") gives "A B C". The name itself isn't tested, so ("", "B", "") gives
        /// " B".
        /// </summary>
        private string nombreCompleto(string nombre, string apellido1, string apellido2)
        {
            string resultado = string.Empty;
            
            // None of the three arguments may be null. Every caller passes trimmed ToString
            // results, which never are.
            if (!apellido1.ToString().Trim().Equals(string.Empty))
            {
                if (!apellido2.Trim().Equals(string.Empty))
                {
                    resultado = nombre + " " + apellido1 + " " + apellido2;
                }
                else
                {
                    resultado = nombre + " " + apellido1;
                }
            }
            else if (!apellido2.Trim().Equals(string.Empty))
            {
                resultado = nombre + " " + apellido2;
            }
            else
            {
                resultado = nombre;
            }
            return resultado;
        }

        
        /// <summary>
        /// Fills in missing Ids so that all rows of one client or supplier share a key. It sorts a
        /// copy of the sheet by Id descending and keeps in dt the first row seen for each distinct
        /// non-empty Id. Each row without an Id then takes the Id of a kept row with the same
        /// company name or the same full name. The sorted copy is returned with those Ids written
        /// in; dt serves only as the lookup list.
        /// </summary>
        private DataTable asignarKeyDataTable()
        {
            string id = string.Empty;
            string empresa = string.Empty;
            string nombreCompleto = string.Empty;
            bool adicionar = false;
            // Used only as a set of Ids already seen. Add throws on a repeat, and the catch below
            // turns that into adicionar = false.
            Dictionary<String, String> hashDni = new Dictionary<String, String>();
            
            // Clone copies the columns but no rows, so dt starts empty with the sheet's schema.
            DataTable dt = this.dtEntidad.Clone();
            // Sorting by Id descending places every row that has an Id before the rows whose Id is
            // blank, so keyed rows are already in dt when blank ones look for a match.
            // CopyToDataTable throws InvalidOperationException when the sheet has no data rows,
            // which ends the import before any lookup.
            DataTable dt2 = this.dtEntidad.Select("", "Id DESC, Company-Name DESC, Name DESC, 1st-Surname DESC, 2nd-Surname DESC").CopyToDataTable();
            

            foreach (DataRow filaObt in dt2.Rows)
            {                
                nombreCompleto = this.nombreCompleto(filaObt["Name"].ToString().Trim(), filaObt["1st-Surname"].ToString().Trim(), filaObt["2nd-Surname"].ToString().Trim());
                id = filaObt["Id"].ToString().Trim();
                empresa = filaObt["Company-Name"].ToString().Trim();
                if (filaObt["Id"].ToString() != string.Empty)
                {
                    try
                    {
                        // The first row for each Id is the only one copied into dt, so dt ends
                        // with one row per distinct Id. Later rows with that Id stay in dt2 with
                        // their Id and are grouped by the importer.
                        hashDni.Add(id, null);
                        adicionar = true;
                    }
                    catch
                    {
                        adicionar = false;
                    }
                }

                if (adicionar)
                {
                    // ItemArray copies the values into a new row of dt, so later edits to filaObt
                    // don't reach the kept row.
                    dt.Rows.Add(filaObt.ItemArray);
                }                                        
                
                // Only rows with a blank Id look for a match. Each takes the Id of the first kept
                // row whose company or full name agrees, then stops. For example, a row with
                // company "Norte" and no Id, seen after a kept row with Id "B1" and company
                // "Norte", becomes "B1", so the importer treats it as a further contact or branch
                // of that client.
                foreach (DataRow filaRepetida in dt.Rows)
                {
                    string nombreCompletoAux = this.nombreCompleto(filaRepetida["Name"].ToString().Trim(), filaRepetida["1st-Surname"].ToString().Trim(), filaRepetida["2nd-Surname"].ToString().Trim());
                    if (id.Equals(string.Empty))
                    {
                        if (!empresa.Equals(string.Empty))
                        {
                            // When the row has a company, company equality is tried first and full
                            // name second. When it has only a name, only name equality can match,
                            // because its company is empty.
                            if (empresa.Equals(filaRepetida["Company-Name"].ToString()))
                            {
                                filaObt["Id"] = filaRepetida["Id"].ToString();
                                break;
                            }
                            if (!nombreCompleto.Equals(string.Empty) && nombreCompleto.Equals(nombreCompletoAux))
                            {
                                filaObt["Id"] = filaRepetida["Id"].ToString();
                                break;
                            }
                        }
                        else  if (!nombreCompleto.Equals(string.Empty))
                        {
                            if (nombreCompleto.Equals(nombreCompletoAux))
                            {
                                filaObt["Id"] = filaRepetida["Id"].ToString();
                                break;
                            }
                            if (!empresa.Equals(string.Empty) && empresa.Equals(filaRepetida["Company-Name"].ToString()))
                            {
                                filaObt["Id"] = filaRepetida["Id"].ToString();
                                break;
                            }
                        }
                    }
                }
            }
            // dt2 is returned rather than dt because it still holds every sheet row, including
            // repeats of an Id, which carry the extra contacts and branches.
            return dt2;
        }

        /// <summary>
        /// Tells whether the current row opens a new client, returning false when a client already
        /// in the batch has the same key. Each batch client is compared by one key only: its DNI
        /// when set, else its company, else its full name. For example, a batch client with DNI
        /// "B1" rejects id "B1" but accepts a row with an empty id and the same company.
        /// </summary>
        private bool validarClientesProcesados (BusinessContainer<ClienteTercerosBCtl> bcClientes, string id, string empresa, string cliente)
        {
            bool valido = true;

            foreach (ClienteTercerosBCtl clienteBCtl in bcClientes)
            {
                if (!string.IsNullOrEmpty(clienteBCtl.DNI))
                {
                    if (clienteBCtl.DNI == id)
                    {
                        valido = false;
                    }
                }
                else if (!string.IsNullOrEmpty(clienteBCtl.Empresa))
                {
                    if (clienteBCtl.Empresa == empresa)
                    {
                        valido = false;
                    }
                }
                else if (!string.IsNullOrEmpty(clienteBCtl.NombreCompleto))
                {
                    if (clienteBCtl.NombreCompleto == cliente)
                    {
                        valido = false;
                    }
                }
            }
            return valido;
        }

        /// <summary>
        /// Imports the loaded sheet as clients. Rows are keyed by asignarKeyDataTable and re-sorted
        /// by Id ascending so that rows sharing an Id sit together. The first row of each group
        /// loads or creates the client, fills its header and adds that row's contact and branch.
        /// Each following row of the group adds only its own contact and branch. Apart from
        /// lookups, saveDataCodigoPostal is the only core call made while rows are read; the
        /// clients reach core in one call after the loop.
        /// </summary>
        public EstadoImportarExcel importarClientes()
        {
            EstadoImportarExcel resultado = new EstadoImportarExcel();

            // Declared outside the loop so that continuation rows can add to the client that the
            // last opening row left here.
            ClienteTercerosBCtl clienteBCtl = null;
            BusinessContainer<ClienteTercerosBCtl> lstImportClientesBCtl = new BusinessContainer<ClienteTercerosBCtl>();

            try
            {
                // Ascending Id order keeps rows with the same Id adjacent, and rows still without
                // an Id come first, ordered by company and then name. That adjacency is what lets
                // a continuation row use clienteBCtl from the previous iteration.
                DataTable dt2 = this.asignarKeyDataTable().Select("", "Id ASC, Company-Name DESC, Name DESC, 1st-Surname DESC, 2nd-Surname DESC").CopyToDataTable();

                foreach (DataRow argData in dt2.Rows)
                {
                    bool bMirarCodigoPostal = false;
                    string nombreCompleto = this.nombreCompleto(argData["Name"].ToString().Trim(), argData["1st-Surname"].ToString().Trim(), argData["2nd-Surname"].ToString().Trim());
                    string id = argData["Id"].ToString().Trim();
                    string empresa = argData["Company-Name"].ToString().Trim();
                    string cliente = nombreCompleto;

                    // A row with no Id, company or name can't be keyed, so it is skipped whole,
                    // contact and branch included.
                    if (id != string.Empty || empresa != string.Empty || cliente != string.Empty)
                    {
                        // True opens a new client. False means the key is already in the batch,
                        // and the row becomes a continuation in the else branch. The first row
                        // always opens, because the batch starts empty.
                        if (validarClientesProcesados(lstImportClientesBCtl, id, empresa, cliente))
                        {
                            clienteBCtl = null;
                            // Stored clients are looked up by one key only, in the order Id,
                            // company, full name; each call passes the other two filters empty. A
                            // null result leads to a new client built from the row.
                            if (argData["Id"].ToString().Trim().Length > 0)
                            {
                                clienteBCtl = core.readClienteTercerosBCtlByFilter(argData["Id"].ToString(), string.Empty, string.Empty);
                            }
                            else
                                if (argData["Company-Name"].ToString().Trim().Length > 0)
                                {
                                    clienteBCtl = core.readClienteTercerosBCtlByFilter(string.Empty, argData["Company-Name"].ToString(), string.Empty);
                                }
                                else
                                    if (nombreCompleto.Trim().Length > 0)
                                    {
                                        clienteBCtl = core.readClienteTercerosBCtlByFilter(string.Empty, string.Empty, nombreCompleto);
                                    }


                            // New client: every header column is copied, including the Id as DNI,
                            // which validarClientesProcesados then compares against the following
                            // rows.
                            if (clienteBCtl == null)
                            {
                                clienteBCtl = new ClienteTercerosBCtl();
                                // Datos de cabecera del cliente                            
                                clienteBCtl.DNI = argData["Id"].ToString();
                                clienteBCtl.Empresa = argData["Company-Name"].ToString();
                                clienteBCtl.Nombre = argData["Name"].ToString();
                                clienteBCtl.Apellido1 = argData["1st-Surname"].ToString();
                                clienteBCtl.Apellido2 = argData["2nd-Surname"].ToString();
                                clienteBCtl.NombreComercial = argData["Trade-Name"].ToString();
                                clienteBCtl.Direccion = argData["Address"].ToString();
                                clienteBCtl.Telefono = argData["Telephone"].ToString();
                                clienteBCtl.Fax = argData["Fax"].ToString();
                                // The Website column is stored in Telex, and the export writes
                                // Telex back into Website, so the two stay paired across a round
                                // trip.
                                clienteBCtl.Telex = argData["Website"].ToString();
                                clienteBCtl.Mail = argData["Email"].ToString();

                                // Postal code rule: a Zip-Code that core finds is linked by its
                                // Id. A code not found, or a blank Zip-Code with any of Country,
                                // Province-State or City, is saved as new postal data and the
                                // returned CodigoPostalId is linked. When all four are blank,
                                // CodPostal is left as it is.
                                if (argData["Zip-Code"].ToString().Trim().Length > 0)
                                {
                                    CodigoPostal codPostal = core.readCodigoPostal(argData["Zip-Code"].ToString());

                                    if (codPostal != null)
                                        clienteBCtl.CodPostal = codPostal.Id;
                                    else
                                        bMirarCodigoPostal = true;
                                }
                                else
                                {
                                    if (argData["Country"].ToString().Trim().Length > 0 || argData["Province-State"].ToString().Trim().Length > 0 ||
                                        argData["City"].ToString().Trim().Length > 0)
                                    {
                                        bMirarCodigoPostal = true;
                                    }
                                }

                                // CodigoPostalId is read from the object saveDataCodigoPostal
                                // returns, not from infoCP as built here.
                                if (bMirarCodigoPostal)
                                {
                                    CodigoPostalInfo infoCP = new CodigoPostalInfo();
                                    infoCP.CodigoPostal = argData["Zip-Code"].ToString().Trim();
                                    infoCP.NomPais = argData["Country"].ToString().Trim();
                                    infoCP.NomProvincia = argData["Province-State"].ToString().Trim();
                                    infoCP.Poblacion = argData["City"].ToString().Trim();

                                    infoCP = core.saveDataCodigoPostal(infoCP);
                                    clienteBCtl.CodPostal = infoCP.CodigoPostalId;

                                }

                                // Currency, payment type and VAT type are matched by description.
                                // A blank or unknown description leaves the client's value as it
                                // was rather than clearing it.
                                Moneda monedaObtenida = core.readMonedaByDesc(argData["Currency"].ToString().Trim());
                                if (monedaObtenida != null)
                                    clienteBCtl.MonedaLegal = monedaObtenida.Codigo;

                                FormaDePago fpObtenida = core.readFormaDePagoByDesc(argData["Payment-Type"].ToString().Trim());
                                if (fpObtenida != null)
                                    clienteBCtl.CodFP = fpObtenida.Codigo;

                                TipoIva tivaObtenida = core.readTipoIvaByDesc(argData["Vat-Type"].ToString().Trim());
                                if (tivaObtenida != null)
                                    clienteBCtl.IVA = tivaObtenida.Codigo;

                                // Insertar Contactos del cliente
                                if (argData["Contact"].ToString().Trim().Length > 0)
                                {
                                    // A contact is created only when Contact itself isn't blank;
                                    // the other Contact-* cells are ignored when it is.
                                    ClienteContacto clienteContacto = new ClienteContacto();

                                    clienteContacto.Contacto = argData["Contact"].ToString();
                                    clienteContacto.Cargo = argData["Contact-Charge"].ToString();
                                    clienteContacto.Telefono = argData["Contact-Telephone"].ToString();
                                    clienteContacto.Mail = argData["Contact-Email"].ToString();
                                    clienteContacto.TelMovil = argData["Contact-Mobile"].ToString();
                                    clienteContacto.Fax = argData["Contact-Fax"].ToString();
                                    clienteContacto.Secretaria = argData["Contact-Secretary"].ToString();
                                    clienteContacto.TelSecretaria = argData["Contact-Secretary-Telephone"].ToString();
                                    clienteContacto.EMailSecretaria = argData["Contact-Secretary-Email"].ToString();

                                    clienteBCtl.ClienteContactos.Add(clienteContacto);
                                }

                                // Insertar Direcciones del cliente
                                if (argData["Branches"].ToString().Trim().Length > 0)
                                {
                                    // Reset so that the header's postal-code result can't force a
                                    // save of the branch's address. For example, a header Zip-Code
                                    // that core doesn't find would otherwise carry true into a
                                    // branch whose own code is found.
                                    bMirarCodigoPostal = false;
                                    ClienteDireccionEntrega clienteDireccionEntrega = new ClienteDireccionEntrega();
                                    // getNextDelegacCod is read from the client before this branch
                                    // is added to ClienteDireccionesEntrega.
                                    clienteDireccionEntrega.CodDireccion = clienteBCtl.getNextDelegacCod();
                                    clienteDireccionEntrega.Descripcion = argData["Branches"].ToString();
                                    clienteDireccionEntrega.Direccion = argData["Branches-Address"].ToString();
                                    if (argData["Branches-Zip-Code"].ToString().Trim().Length > 0)
                                    {
                                        CodigoPostal codPostal = core.readCodigoPostal(argData["Branches-Zip-Code"].ToString());

                                        if (codPostal != null)
                                            clienteDireccionEntrega.CodPostal = codPostal.Id;
                                        else
                                            bMirarCodigoPostal = true;
                                    }
                                    else
                                    {
                                        if (argData["Branches-Country"].ToString().Trim().Length > 0 || argData["Branches-Province-State"].ToString().Trim().Length > 0 ||
                                            argData["Branches-City"].ToString().Trim().Length > 0)
                                        {
                                            bMirarCodigoPostal = true;
                                        }
                                    }

                                    // The same find-or-save postal rule as the header, applied to
                                    // the Branches-* columns and stored on the branch instead of
                                    // the client.
                                    if (bMirarCodigoPostal)
                                    {
                                        CodigoPostalInfo infoCP = new CodigoPostalInfo();
                                        infoCP.CodigoPostal = argData["Branches-Zip-Code"].ToString().Trim();
                                        infoCP.NomPais = argData["Branches-Country"].ToString().Trim();
                                        infoCP.NomProvincia = argData["Branches-Province-State"].ToString().Trim();
                                        infoCP.Poblacion = argData["Branches-City"].ToString().Trim();
                                        infoCP = core.saveDataCodigoPostal(infoCP);
                                        clienteDireccionEntrega.CodPostal = infoCP.CodigoPostalId;
                                    }

                                    clienteBCtl.ClienteDireccionesEntrega.Add(clienteDireccionEntrega);
                                }
                            }
                            else
                            {

                                // Datos de cabecera del cliente                            
                                clienteBCtl.Empresa = argData["Company-Name"].ToString();
                                // Existing client: header fields are overwritten from the row, but
                                // DNI is not. A client found by company or name therefore keeps
                                // the DNI it already had.
                                clienteBCtl.Nombre = argData["Name"].ToString();
                                clienteBCtl.Apellido1 = argData["1st-Surname"].ToString();
                                clienteBCtl.Apellido2 = argData["2nd-Surname"].ToString();
                                clienteBCtl.NombreComercial = argData["Trade-Name"].ToString();
                                clienteBCtl.Direccion = argData["Address"].ToString();
                                clienteBCtl.Telefono = argData["Telephone"].ToString();
                                clienteBCtl.Fax = argData["Fax"].ToString();
                                clienteBCtl.Telex = argData["Website"].ToString();
                                clienteBCtl.Mail = argData["Email"].ToString();

                                // Postal handling repeats the new-client rule. bMirarCodigoPostal
                                // is still false here, because each row starts with it false.
                                if (argData["Zip-Code"].ToString().Trim().Length > 0)
                                {
                                    CodigoPostal codPostal = core.readCodigoPostal(argData["Zip-Code"].ToString());

                                    if (codPostal != null)
                                        clienteBCtl.CodPostal = codPostal.Id;
                                    else
                                        bMirarCodigoPostal = true;
                                }
                                else
                                {
                                    if (argData["Country"].ToString().Trim().Length > 0 || argData["Province-State"].ToString().Trim().Length > 0 ||
                                        argData["City"].ToString().Trim().Length > 0)
                                    {
                                        bMirarCodigoPostal = true;
                                    }
                                }

                                if (bMirarCodigoPostal)
                                {
                                    CodigoPostalInfo infoCP = new CodigoPostalInfo();
                                    infoCP.CodigoPostal = argData["Zip-Code"].ToString().Trim();
                                    infoCP.NomPais = argData["Country"].ToString().Trim();
                                    infoCP.NomProvincia = argData["Province-State"].ToString().Trim();
                                    infoCP.Poblacion = argData["City"].ToString().Trim();

                                    infoCP = core.saveDataCodigoPostal(infoCP);
                                    clienteBCtl.CodPostal = infoCP.CodigoPostalId;

                                }

                                // As for new clients, a lookup that finds nothing keeps the stored
                                // currency, payment type or VAT type of the existing client.
                                Moneda monedaObtenida = core.readMonedaByDesc(argData["Currency"].ToString().Trim());
                                if (monedaObtenida != null)
                                    clienteBCtl.MonedaLegal = monedaObtenida.Codigo;

                                FormaDePago fpObtenida = core.readFormaDePagoByDesc(argData["Payment-Type"].ToString().Trim());
                                if (fpObtenida != null)
                                    clienteBCtl.CodFP = fpObtenida.Codigo;

                                TipoIva tivaObtenida = core.readTipoIvaByDesc(argData["Vat-Type"].ToString().Trim());
                                if (tivaObtenida != null)
                                    clienteBCtl.IVA = tivaObtenida.Codigo;

                                // Insertar Contactos del cliente
                                if (argData["Contact"].ToString().Trim().Length > 0)
                                {
                                    // The row's contact is appended to the loaded client's contact
                                    // list. Nothing here checks whether an equal contact is
                                    // already there.
                                    ClienteContacto clienteContacto = new ClienteContacto();

                                    clienteContacto.Contacto = argData["Contact"].ToString();
                                    clienteContacto.Cargo = argData["Contact-Charge"].ToString();
                                    clienteContacto.Telefono = argData["Contact-Telephone"].ToString();
                                    clienteContacto.Mail = argData["Contact-Email"].ToString();
                                    clienteContacto.TelMovil = argData["Contact-Mobile"].ToString();
                                    clienteContacto.Fax = argData["Contact-Fax"].ToString();
                                    clienteContacto.Secretaria = argData["Contact-Secretary"].ToString();
                                    clienteContacto.TelSecretaria = argData["Contact-Secretary-Telephone"].ToString();
                                    clienteContacto.EMailSecretaria = argData["Contact-Secretary-Email"].ToString();

                                    clienteBCtl.ClienteContactos.Add(clienteContacto);
                                }

                                // Insertar Direcciones del cliente
                                if (argData["Branches"].ToString().Trim().Length > 0)
                                {
                                    // Reset again before the branch's postal step, as in the
                                    // new-client path, so the header's result doesn't carry over.
                                    bMirarCodigoPostal = false;
                                    ClienteDireccionEntrega clienteDireccionEntrega = new ClienteDireccionEntrega();
                                    clienteDireccionEntrega.CodDireccion = clienteBCtl.getNextDelegacCod();
                                    clienteDireccionEntrega.Descripcion = argData["Branches"].ToString();
                                    clienteDireccionEntrega.Direccion = argData["Branches-Address"].ToString();
                                    if (argData["Branches-Zip-Code"].ToString().Trim().Length > 0)
                                    {
                                        CodigoPostal codPostal = core.readCodigoPostal(argData["Branches-Zip-Code"].ToString());

                                        if (codPostal != null)
                                            clienteDireccionEntrega.CodPostal = codPostal.Id;
                                        else
                                            bMirarCodigoPostal = true;
                                    }
                                    else
                                    {
                                        if (argData["Branches-Country"].ToString().Trim().Length > 0 || argData["Branches-Province-State"].ToString().Trim().Length > 0 ||
                                            argData["Branches-City"].ToString().Trim().Length > 0)
                                        {
                                            bMirarCodigoPostal = true;
                                        }
                                    }

                                    if (bMirarCodigoPostal)
                                    {
                                        CodigoPostalInfo infoCP = new CodigoPostalInfo();
                                        infoCP.CodigoPostal = argData["Branches-Zip-Code"].ToString().Trim();
                                        infoCP.NomPais = argData["Branches-Country"].ToString().Trim();
                                        infoCP.NomProvincia = argData["Branches-Province-State"].ToString().Trim();
                                        infoCP.Poblacion = argData["Branches-City"].ToString().Trim();
                                        infoCP = core.saveDataCodigoPostal(infoCP);
                                        clienteDireccionEntrega.CodPostal = infoCP.CodigoPostalId;
                                    }

                                    clienteBCtl.ClienteDireccionesEntrega.Add(clienteDireccionEntrega);
                                }

                            }
                            // Only opening rows are added to the batch. Continuation rows change
                            // this same object in place, so their contacts and branches still
                            // reach core with the batch.
                            lstImportClientesBCtl.Add(clienteBCtl);
                        }
                        else
                        {
                            // Continuation row: the client's header is left untouched, and only
                            // this row's contact and branch are appended.
                            if (argData["Contact"].ToString().Trim().Length > 0)
                            {
                                ClienteContacto clienteContacto = new ClienteContacto();

                                clienteContacto.Contacto = argData["Contact"].ToString();
                                clienteContacto.Cargo = argData["Contact-Charge"].ToString();
                                clienteContacto.Telefono = argData["Contact-Telephone"].ToString();
                                clienteContacto.Mail = argData["Contact-Email"].ToString();
                                clienteContacto.TelMovil = argData["Contact-Mobile"].ToString();
                                clienteContacto.Fax = argData["Contact-Fax"].ToString();
                                clienteContacto.Secretaria = argData["Contact-Secretary"].ToString();
                                clienteContacto.TelSecretaria = argData["Contact-Secretary-Telephone"].ToString();
                                clienteContacto.EMailSecretaria = argData["Contact-Secretary-Email"].ToString();

                                // clienteBCtl is the client opened by the nearest earlier opening
                                // row. Correct grouping depends on the Id-ascending sort keeping a
                                // group together; a continuation row placed after some other
                                // opening row would attach to that other client.
                                clienteBCtl.ClienteContactos.Add(clienteContacto);
                            }

                            // Insertar Direcciones del cliente
                            if (argData["Branches"].ToString().Trim().Length > 0)
                            {
                                bMirarCodigoPostal = false;
                                ClienteDireccionEntrega clienteDireccionEntrega = new ClienteDireccionEntrega();
                                clienteDireccionEntrega.CodDireccion = clienteBCtl.getNextDelegacCod();
                                clienteDireccionEntrega.Descripcion = argData["Branches"].ToString();
                                clienteDireccionEntrega.Direccion = argData["Branches-Address"].ToString();
                                if (argData["Branches-Zip-Code"].ToString().Trim().Length > 0)
                                {
                                    CodigoPostal codPostal = core.readCodigoPostal(argData["Branches-Zip-Code"].ToString());

                                    if (codPostal != null)
                                        clienteDireccionEntrega.CodPostal = codPostal.Id;
                                    else
                                        bMirarCodigoPostal = true;
                                }
                                else
                                {
                                    if (argData["Branches-Country"].ToString().Trim().Length > 0 || argData["Branches-Province-State"].ToString().Trim().Length > 0 ||
                                        argData["Branches-City"].ToString().Trim().Length > 0)
                                    {
                                        bMirarCodigoPostal = true;
                                    }
                                }

                                // The continuation's branch address goes through the same
                                // find-or-save postal rule as every other address.
                                if (bMirarCodigoPostal)
                                {
                                    CodigoPostalInfo infoCP = new CodigoPostalInfo();
                                    infoCP.CodigoPostal = argData["Branches-Zip-Code"].ToString().Trim();
                                    infoCP.NomPais = argData["Branches-Country"].ToString().Trim();
                                    infoCP.NomProvincia = argData["Branches-Province-State"].ToString().Trim();
                                    infoCP.Poblacion = argData["Branches-City"].ToString().Trim();
                                    infoCP = core.saveDataCodigoPostal(infoCP);
                                    clienteDireccionEntrega.CodPostal = infoCP.CodigoPostalId;
                                }

                                clienteBCtl.ClienteDireccionesEntrega.Add(clienteDireccionEntrega);
                            }
                        }
                    }
                }

                // Single bulk call for the whole sheet. If any row threw earlier, this call is
                // never reached and no client from the sheet is handed to core.
                core.importClienteTercerosBCtl(lstImportClientesBCtl);

            }
            catch (PersistenceException ex)
            {
                // A PersistenceException is rewrapped as OrathorException, keeping its message and
                // the original as the inner exception. Other exceptions reach the caller as they
                // are.
                throw new OrathorException(ex.Message, ex);
            }
            catch (ExcelErrorDeLectura ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return resultado;
        }

        /// <summary>
        /// Supplier counterpart of validarClientesProcesados, with the same per-object key choice:
        /// Dni when set, else company, else full name. It returns false as soon as any batch
        /// supplier matches, and the loop keeps going without changing the result.
        /// </summary>
        private bool validarProveedoresProcesados(BusinessContainer<ProveedorBCtl> bcProveedores, string id, string empresa, string proveedor)
        {
            bool valido = true;

            foreach (ProveedorBCtl proveedorBCtl in bcProveedores)
            {
                if (!string.IsNullOrEmpty(proveedorBCtl.Dni))
                {
                    if (proveedorBCtl.Dni == id)
                    {
                        valido = false;
                    }
                }
                else if (!string.IsNullOrEmpty(proveedorBCtl.Empresa))
                {
                    if (proveedorBCtl.Empresa == empresa)
                    {
                        valido = false;
                    }
                }
                else if (!string.IsNullOrEmpty(proveedorBCtl.NombreCompleto))
                {
                    if (proveedorBCtl.NombreCompleto == proveedor)
                    {
                        valido = false;
                    }
                }
            }
            return valido;
        }

        /// <summary>
        /// Imports the loaded sheet as suppliers with the same grouping as importarClientes. Rows
        /// are keyed and sorted; each supplier has an opening row, and continuation rows add
        /// contacts and addresses to the supplier held in proveedorBCtl. Suppliers use Dni, Email,
        /// FpDefecto and IvaDefecto where clients use DNI, Mail, CodFP and IVA. An existing
        /// supplier keeps its company, names and trade name.
        /// </summary>
        public EstadoImportarExcel importarProveedores()
        {
            EstadoImportarExcel resultado = new EstadoImportarExcel();
            ProveedorBCtl proveedorBCtl = null;
            BusinessContainer<ProveedorBCtl> lstImportProveedorBCtl = new BusinessContainer<ProveedorBCtl>();

            try
            {
                // Same key pass as for clients, so a row without an Id inherits one from a keyed
                // row with the same company or full name before the ascending sort groups it.
                DataTable dt2 = this.asignarKeyDataTable().Select("", "Id ASC, Company-Name DESC, Name DESC, 1st-Surname DESC, 2nd-Surname DESC").CopyToDataTable();

                foreach (DataRow argData in dt2.Rows)
                {
                    bool bMirarCodigoPostal = false;
                    string nombreCompleto = this.nombreCompleto(argData["Name"].ToString().Trim(), argData["1st-Surname"].ToString().Trim(), argData["2nd-Surname"].ToString().Trim());
                    string id = argData["Id"].ToString().Trim();
                    string empresa = argData["Company-Name"].ToString().Trim();
                    string proveedor = nombreCompleto;
                    if (id != string.Empty || empresa != string.Empty || proveedor != string.Empty)
                    {
                        // The batch starts empty, so the first keyed row always opens a supplier.
                        if (validarProveedoresProcesados(lstImportProveedorBCtl, id, empresa, proveedor))
                        {
                            proveedorBCtl = null;
                            // Lookup order is Id, then company, then full name, with one filter
                            // set per call.
                            if (argData["Id"].ToString().Trim().Length > 0)
                            {
                                proveedorBCtl = core.readProveedorBCtlByFilter(argData["Id"].ToString(), string.Empty, string.Empty);
                            }
                            else
                                if (argData["Company-Name"].ToString().Trim().Length > 0)
                                {
                                    proveedorBCtl = core.readProveedorBCtlByFilter(string.Empty, argData["Company-Name"].ToString(), string.Empty);
                                }
                                else
                                    if (nombreCompleto.Trim().Length > 0)
                                    {
                                        proveedorBCtl = core.readProveedorBCtlByFilter(string.Empty, string.Empty, nombreCompleto);
                                    }

                            // No stored supplier matched, so one is built from every header
                            // column, and its Dni becomes the key for later rows.
                            if (proveedorBCtl == null)
                            {
                                proveedorBCtl = new ProveedorBCtl();
                                // Datos de cabecera del cliente                            
                                proveedorBCtl.Dni = argData["Id"].ToString();
                                proveedorBCtl.Empresa = argData["Company-Name"].ToString();
                                proveedorBCtl.Nombre = argData["Name"].ToString();
                                proveedorBCtl.Apellido1 = argData["1st-Surname"].ToString();
                                proveedorBCtl.Apellido2 = argData["2nd-Surname"].ToString();
                                proveedorBCtl.NombreComercial = argData["Trade-Name"].ToString();
                                proveedorBCtl.Direccion = argData["Address"].ToString();
                                proveedorBCtl.Telefono = argData["Telephone"].ToString();
                                proveedorBCtl.Fax = argData["Fax"].ToString();
                                proveedorBCtl.Telex = argData["Website"].ToString();
                                // Email on the supplier takes the same column that clients store
                                // in Mail.
                                proveedorBCtl.Email = argData["Email"].ToString();

                                // A Zip-Code that core finds is linked. One not found, or a blank
                                // code with any of Country, Province-State or City, is saved as
                                // new postal data and then linked.
                                if (argData["Zip-Code"].ToString().Trim().Length > 0)
                                {
                                    CodigoPostal codPostal = core.readCodigoPostal(argData["Zip-Code"].ToString());

                                    if (codPostal != null)
                                        proveedorBCtl.CodPostal = codPostal.Id;
                                    else
                                        bMirarCodigoPostal = true;
                                }
                                else
                                {
                                    if (argData["Country"].ToString().Trim().Length > 0 || argData["Province-State"].ToString().Trim().Length > 0 ||
                                        argData["City"].ToString().Trim().Length > 0)
                                    {
                                        bMirarCodigoPostal = true;
                                    }
                                }

                                if (bMirarCodigoPostal)
                                {
                                    CodigoPostalInfo infoCP = new CodigoPostalInfo();
                                    infoCP.CodigoPostal = argData["Zip-Code"].ToString().Trim();
                                    infoCP.NomPais = argData["Country"].ToString().Trim();
                                    infoCP.NomProvincia = argData["Province-State"].ToString().Trim();
                                    infoCP.Poblacion = argData["City"].ToString().Trim();

                                    infoCP = core.saveDataCodigoPostal(infoCP);
                                    proveedorBCtl.CodPostal = infoCP.CodigoPostalId;

                                }

                                // Descriptions that core doesn't match leave MonedaLegal,
                                // FpDefecto and IvaDefecto at the values the new object starts
                                // with.
                                Moneda monedaObtenida = core.readMonedaByDesc(argData["Currency"].ToString().Trim());
                                if (monedaObtenida != null)
                                    proveedorBCtl.MonedaLegal = monedaObtenida.Codigo;

                                FormaDePago fpObtenida = core.readFormaDePagoByDesc(argData["Payment-Type"].ToString().Trim());
                                if (fpObtenida != null)
                                    proveedorBCtl.FpDefecto = fpObtenida.Codigo;

                                TipoIva tivaObtenida = core.readTipoIvaByDesc(argData["Vat-Type"].ToString().Trim());
                                if (tivaObtenida != null)
                                    proveedorBCtl.IvaDefecto = tivaObtenida.Codigo;

                                // Insertar Contactos del cliente
                                if (argData["Contact"].ToString().Trim().Length > 0)
                                {
                                    // The Contact cell goes into the contact's Nombre, the
                                    // supplier counterpart of ClienteContacto.Contacto.
                                    ProveedorContacto proveedorContacto = new ProveedorContacto();

                                    proveedorContacto.Nombre = argData["Contact"].ToString();
                                    proveedorContacto.Cargo = argData["Contact-Charge"].ToString();
                                    proveedorContacto.Telefono = argData["Contact-Telephone"].ToString();
                                    proveedorContacto.Mail = argData["Contact-Email"].ToString();
                                    proveedorContacto.TelMovil = argData["Contact-Mobile"].ToString();
                                    proveedorContacto.Fax = argData["Contact-Fax"].ToString();
                                    proveedorContacto.Secretaria = argData["Contact-Secretary"].ToString();
                                    proveedorContacto.TelSecretaria = argData["Contact-Secretary-Telephone"].ToString();
                                    proveedorContacto.EMailSecretaria = argData["Contact-Secretary-Email"].ToString();

                                    proveedorBCtl.ProveedorContactos.Add(proveedorContacto);
                                }

                                // Insertar Direcciones del cliente
                                if (argData["Branches"].ToString().Trim().Length > 0)
                                {
                                    // Reset so that the header's postal-code result doesn't force
                                    // a save of this address.
                                    bMirarCodigoPostal = false;
                                    ProveedorDireccion proveedorDireccion = new ProveedorDireccion();
                                    proveedorDireccion.CodDireccion = proveedorBCtl.getNextDelegacCod();
                                    proveedorDireccion.Descripcion = argData["Branches"].ToString();
                                    proveedorDireccion.Direccion = argData["Branches-Address"].ToString();
                                    if (argData["Branches-Zip-Code"].ToString().Trim().Length > 0)
                                    {
                                        CodigoPostal codPostal = core.readCodigoPostal(argData["Branches-Zip-Code"].ToString());

                                        if (codPostal != null)
                                            proveedorDireccion.CodPostal = codPostal.Id;
                                        else
                                            bMirarCodigoPostal = true;
                                    }
                                    else
                                    {
                                        if (argData["Branches-Country"].ToString().Trim().Length > 0 || argData["Branches-Province-State"].ToString().Trim().Length > 0 ||
                                            argData["Branches-City"].ToString().Trim().Length > 0)
                                        {
                                            bMirarCodigoPostal = true;
                                        }
                                    }

                                    // The Branches-* columns feed a ProveedorDireccion with the
                                    // same find-or-save postal rule as the header.
                                    if (bMirarCodigoPostal)
                                    {
                                        CodigoPostalInfo infoCP = new CodigoPostalInfo();
                                        infoCP.CodigoPostal = argData["Branches-Zip-Code"].ToString().Trim();
                                        infoCP.NomPais = argData["Branches-Country"].ToString().Trim();
                                        infoCP.NomProvincia = argData["Branches-Province-State"].ToString().Trim();
                                        infoCP.Poblacion = argData["Branches-City"].ToString().Trim();

                                        infoCP = core.saveDataCodigoPostal(infoCP);
                                        proveedorDireccion.CodPostal = infoCP.CodigoPostalId;
                                    }

                                    proveedorBCtl.ProveedorDirecciones.Add(proveedorDireccion);
                                }
                            }
                            else
                            {
                                // Datos de cabecera del cliente                            
                                proveedorBCtl.Direccion = argData["Address"].ToString();
                                // Existing supplier: only address, telephone, fax, website and
                                // email are refreshed from the row. Empresa, Nombre, the surnames
                                // and NombreComercial keep their stored values, unlike in the
                                // client path.
                                proveedorBCtl.Telefono = argData["Telephone"].ToString();
                                proveedorBCtl.Fax = argData["Fax"].ToString();
                                proveedorBCtl.Telex = argData["Website"].ToString();
                                proveedorBCtl.Email = argData["Email"].ToString();

                                // Postal step as for a new supplier; the flag is still false from
                                // the start of the row.
                                if (argData["Zip-Code"].ToString().Trim().Length > 0)
                                {
                                    CodigoPostal codPostal = core.readCodigoPostal(argData["Zip-Code"].ToString());

                                    if (codPostal != null)
                                        proveedorBCtl.CodPostal = codPostal.Id;
                                    else
                                        bMirarCodigoPostal = true;
                                }
                                else
                                {
                                    if (argData["Country"].ToString().Trim().Length > 0 || argData["Province-State"].ToString().Trim().Length > 0 ||
                                        argData["City"].ToString().Trim().Length > 0)
                                    {
                                        bMirarCodigoPostal = true;
                                    }
                                }

                                if (bMirarCodigoPostal)
                                {
                                    CodigoPostalInfo infoCP = new CodigoPostalInfo();
                                    infoCP.CodigoPostal = argData["Zip-Code"].ToString().Trim();
                                    infoCP.NomPais = argData["Country"].ToString().Trim();
                                    infoCP.NomProvincia = argData["Province-State"].ToString().Trim();
                                    infoCP.Poblacion = argData["City"].ToString().Trim();

                                    infoCP = core.saveDataCodigoPostal(infoCP);
                                    proveedorBCtl.CodPostal = infoCP.CodigoPostalId;

                                }

                                // Currency, payment and VAT descriptions update the existing
                                // supplier only when core finds them.
                                Moneda monedaObtenida = core.readMonedaByDesc(argData["Currency"].ToString().Trim());
                                if (monedaObtenida != null)
                                    proveedorBCtl.MonedaLegal = monedaObtenida.Codigo;

                                FormaDePago fpObtenida = core.readFormaDePagoByDesc(argData["Payment-Type"].ToString().Trim());
                                if (fpObtenida != null)
                                    proveedorBCtl.FpDefecto = fpObtenida.Codigo;

                                TipoIva tivaObtenida = core.readTipoIvaByDesc(argData["Vat-Type"].ToString().Trim());
                                if (tivaObtenida != null)
                                    proveedorBCtl.IvaDefecto = tivaObtenida.Codigo;

                                // Insertar Contactos del cliente
                                if (argData["Contact"].ToString().Trim().Length > 0)
                                {
                                    // The contact columns become a new ProveedorContacto appended
                                    // to the loaded supplier.
                                    ProveedorContacto proveedorContacto = new ProveedorContacto();

                                    proveedorContacto.Nombre = argData["Contact"].ToString();
                                    proveedorContacto.Cargo = argData["Contact-Charge"].ToString();
                                    proveedorContacto.Telefono = argData["Contact-Telephone"].ToString();
                                    proveedorContacto.Mail = argData["Contact-Email"].ToString();
                                    proveedorContacto.TelMovil = argData["Contact-Mobile"].ToString();
                                    proveedorContacto.Fax = argData["Contact-Fax"].ToString();
                                    proveedorContacto.Secretaria = argData["Contact-Secretary"].ToString();
                                    proveedorContacto.TelSecretaria = argData["Contact-Secretary-Telephone"].ToString();

                                    proveedorBCtl.ProveedorContactos.Add(proveedorContacto);
                                }

                                // Insertar Direcciones del cliente
                                if (argData["Branches"].ToString().Trim().Length > 0)
                                {
                                    // Flag reset before the address's own postal step.
                                    bMirarCodigoPostal = false;
                                    ProveedorDireccion proveedorDireccion = new ProveedorDireccion();
                                    proveedorDireccion.CodDireccion = proveedorBCtl.getNextDelegacCod();
                                    proveedorDireccion.Descripcion = argData["Branches"].ToString();
                                    proveedorDireccion.Direccion = argData["Branches-Address"].ToString();
                                    if (argData["Branches-Zip-Code"].ToString().Trim().Length > 0)
                                    {
                                        CodigoPostal codPostal = core.readCodigoPostal(argData["Branches-Zip-Code"].ToString());

                                        if (codPostal != null)
                                            proveedorDireccion.CodPostal = codPostal.Id;
                                        else
                                            bMirarCodigoPostal = true;
                                    }
                                    else
                                    {
                                        if (argData["Branches-Country"].ToString().Trim().Length > 0 || argData["Branches-Province-State"].ToString().Trim().Length > 0 ||
                                            argData["Branches-City"].ToString().Trim().Length > 0)
                                        {
                                            bMirarCodigoPostal = true;
                                        }
                                    }

                                    if (bMirarCodigoPostal)
                                    {
                                        CodigoPostalInfo infoCP = new CodigoPostalInfo();
                                        infoCP.CodigoPostal = argData["Branches-Zip-Code"].ToString().Trim();
                                        infoCP.NomPais = argData["Branches-Country"].ToString().Trim();
                                        infoCP.NomProvincia = argData["Branches-Province-State"].ToString().Trim();
                                        infoCP.Poblacion = argData["Branches-City"].ToString().Trim();

                                        infoCP = core.saveDataCodigoPostal(infoCP);
                                        proveedorDireccion.CodPostal = infoCP.CodigoPostalId;
                                    }

                                    proveedorBCtl.ProveedorDirecciones.Add(proveedorDireccion);
                                }


                            }
                            // Only opening rows enter the batch; later rows of the group change
                            // this object in place.
                            lstImportProveedorBCtl.Add(proveedorBCtl);
                        }
                        else
                        {
                            // Continuation row: proveedorBCtl still points at the supplier built
                            // by the last opening row, so the contact and address below are added
                            // to it, and its header is left alone.
                            if (argData["Contact"].ToString().Trim().Length > 0)
                            {
                                ProveedorContacto proveedorContacto = new ProveedorContacto();

                                proveedorContacto.Nombre = argData["Contact"].ToString();
                                proveedorContacto.Cargo = argData["Contact-Charge"].ToString();
                                proveedorContacto.Telefono = argData["Contact-Telephone"].ToString();
                                proveedorContacto.Mail = argData["Contact-Email"].ToString();
                                proveedorContacto.TelMovil = argData["Contact-Mobile"].ToString();
                                proveedorContacto.Fax = argData["Contact-Fax"].ToString();
                                proveedorContacto.Secretaria = argData["Contact-Secretary"].ToString();
                                proveedorContacto.TelSecretaria = argData["Contact-Secretary-Telephone"].ToString();
                                proveedorContacto.EMailSecretaria = argData["Contact-Secretary-Email"].ToString();

                                proveedorBCtl.ProveedorContactos.Add(proveedorContacto);
                            }

                            // Insertar Direcciones del cliente
                            if (argData["Branches"].ToString().Trim().Length > 0)
                            {
                                // Flag reset before this address's postal lookup, so an earlier
                                // result on the row can't trigger a save.
                                bMirarCodigoPostal = false;
                                ProveedorDireccion proveedorDireccion = new ProveedorDireccion();
                                proveedorDireccion.CodDireccion = proveedorBCtl.getNextDelegacCod();
                                proveedorDireccion.Descripcion = argData["Branches"].ToString();
                                proveedorDireccion.Direccion = argData["Branches-Address"].ToString();
                                if (argData["Branches-Zip-Code"].ToString().Trim().Length > 0)
                                {
                                    CodigoPostal codPostal = core.readCodigoPostal(argData["Branches-Zip-Code"].ToString());

                                    if (codPostal != null)
                                        proveedorDireccion.CodPostal = codPostal.Id;
                                    else
                                        bMirarCodigoPostal = true;
                                }
                                else
                                {
                                    if (argData["Branches-Country"].ToString().Trim().Length > 0 || argData["Branches-Province-State"].ToString().Trim().Length > 0 ||
                                        argData["Branches-City"].ToString().Trim().Length > 0)
                                    {
                                        bMirarCodigoPostal = true;
                                    }
                                }

                                if (bMirarCodigoPostal)
                                {
                                    CodigoPostalInfo infoCP = new CodigoPostalInfo();
                                    infoCP.CodigoPostal = argData["Branches-Zip-Code"].ToString().Trim();
                                    infoCP.NomPais = argData["Branches-Country"].ToString().Trim();
                                    infoCP.NomProvincia = argData["Branches-Province-State"].ToString().Trim();
                                    infoCP.Poblacion = argData["Branches-City"].ToString().Trim();

                                    infoCP = core.saveDataCodigoPostal(infoCP);
                                    proveedorDireccion.CodPostal = infoCP.CodigoPostalId;
                                }

                                proveedorBCtl.ProveedorDirecciones.Add(proveedorDireccion);
                            }
                        }
                    }
                }

                // All suppliers go to core in one call after every row has been read. An exception
                // in any row skips this call.
                core.importProveedorBCtl(lstImportProveedorBCtl);

            }
            catch (PersistenceException ex)
            {
                // Persistence failures become OrathorException, keeping the message and the inner
                // exception.
                throw new OrathorException(ex.Message, ex);
            }
            catch (ExcelErrorDeLectura ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return resultado;
        }

        /// <summary>
        /// Worker variant of asignarKeyDataTable. It keeps the first row per distinct non-empty Id,
        /// then lets each row without an Id take the Id of a kept row with the same full name.
        /// There is no company column to match on. A worker without an Id whose name matches no
        /// keyed row keeps a blank Id and is later grouped by name alone. The sorted copy dt2 is
        /// returned with the inherited Ids written in.
        /// </summary>
        private DataTable asignarKeyDataTableTrabajador()
        {
            string id = string.Empty;            
            string nombreCompleto = "";
            bool adicionar = false;
            Dictionary<String, String> hashDni = new Dictionary<String, String>();
            DataTable dt = this.dtEntidad.Clone();
            // Descending Id order brings keyed rows first, so they are in dt before blank-Id rows
            // look for a name match. CopyToDataTable throws InvalidOperationException on a sheet
            // with no data rows.
            DataTable dt2 = this.dtEntidad.Select("", "Id DESC, Name DESC, 1st-Surname DESC, 2nd-Surname DESC").CopyToDataTable();

            foreach (DataRow filaObt in dt2.Rows)
            {
                nombreCompleto = this.nombreCompleto(filaObt["Name"].ToString().Trim(), filaObt["1st-Surname"].ToString().Trim(), filaObt["2nd-Surname"].ToString().Trim());
                id = filaObt["Id"].ToString().Trim();
                if (filaObt["Id"].ToString() != string.Empty)
                {
                    try
                    {
                        // A repeated Id throws here, and the catch marks the row as not to be kept
                        // in dt.
                        hashDni.Add(id, null);
                        adicionar = true;
                    }
                    catch
                    {
                        adicionar = false;
                    }
                }

                if (adicionar)
                {
                    dt.Rows.Add(filaObt.ItemArray);
                }

                foreach (DataRow filaRepetida in dt.Rows)
                {
                    string nombreCompletoAux = this.nombreCompleto(filaRepetida["Name"].ToString().Trim(), filaRepetida["1st-Surname"].ToString().Trim(), filaRepetida["2nd-Surname"].ToString().Trim());
                    if (id.Equals(string.Empty))
                    {
                        // For example, a kept row with Id "7" and name "A B", followed by a
                        // blank-Id row named "A B", gives the latter Id "7". An empty full name
                        // never matches.
                        if (!nombreCompleto.Equals(string.Empty) && nombreCompleto.Equals(nombreCompletoAux))
                        {
                            filaObt["Id"] = filaRepetida["Id"].ToString();
                            break;
                        }
                    }
                }
            }
            // dt2 keeps every row, repeats of an Id included, since those rows carry the further
            // phones, observations and company records.
            return dt2;
        }

        /// <summary>
        /// Returns false when a worker already in the batch has the row's key. It compares the
        /// worker's DNI when the worker has one, and its full name otherwise.
        /// </summary>
        private bool validarTrabajadoresProcesados(BusinessContainer<TrabajadorBCtl> bcTrabajadores, string id, string trabajador)
        {
            bool valido = true;

            foreach (TrabajadorBCtl trabajadorBCtl in bcTrabajadores)
            {
                if (!string.IsNullOrEmpty(trabajadorBCtl.DNI))
                {
                    if (trabajadorBCtl.DNI == id)
                    {
                        valido = false;
                    }
                }
                else if (!string.IsNullOrEmpty(trabajadorBCtl.NombreCompleto))
                {
                    if (trabajadorBCtl.NombreCompleto == trabajador)
                    {
                        valido = false;
                    }
                }
            }
            return valido;
        }

        /// <summary>
        /// Imports the loaded sheet as workers, using the same opening-row and continuation-row
        /// scheme as clients. An opening row loads the worker by Id or full name, or creates one,
        /// and fills personal data, cost rates, postal code and currency. Every row of the group
        /// can add one phone, one observation and one company history record. Numbers and dates are
        /// parsed from cell text, and a value that can't be parsed throws and stops the import
        /// before core.importTrabajadorBCtl is called.
        /// </summary>
        public EstadoImportarExcel importarTrabajadores()
        {
            EstadoImportarExcel resultado = new EstadoImportarExcel();

            TrabajadorBCtl trabajadorBCtl = null;
            BusinessContainer<TrabajadorBCtl> lstTrabajadorBCtl = new BusinessContainer<TrabajadorBCtl>();

            try
            {
                // Ascending Id keeps each worker's rows together, which the continuation branch
                // relies on when it uses trabajadorBCtl.
                DataTable dt2 = this.asignarKeyDataTableTrabajador().Select("", "Id ASC, Name DESC, 1st-Surname DESC, 2nd-Surname DESC").CopyToDataTable();

                foreach (DataRow argData in dt2.Rows)
                {
                    bool bMirarCodigoPostal = false;
                    string nombreCompleto = this.nombreCompleto(argData["Name"].ToString().Trim(), argData["1st-Surname"].ToString().Trim(), argData["2nd-Surname"].ToString().Trim());
                    string id = argData["Id"].ToString().Trim();
                    string trabajador = nombreCompleto;

                    // Rows with neither an Id nor a full name are dropped, along with their phone,
                    // observation and company cells.
                    if (id != string.Empty || trabajador != string.Empty)
                    {
                        if (validarTrabajadoresProcesados(lstTrabajadorBCtl, id, trabajador))
                        {
                            trabajadorBCtl = null;
                            // Lookup is by Id when one is present, otherwise by full name. The
                            // middle filter stays empty because workers have no company column.
                            if (argData["Id"].ToString().Trim().Length > 0)
                            {
                                trabajadorBCtl = core.readTrabajadorBCtlByFilter(argData["Id"].ToString(), string.Empty, string.Empty);
                            }
                            else
                                if (nombreCompleto.Trim().Length > 0)
                                {
                                    trabajadorBCtl = core.readTrabajadorBCtlByFilter(string.Empty, string.Empty, nombreCompleto);
                                }


                            // New worker: Id and names come from the row here. An existing worker
                            // skips them, so its stored Id and names stay.
                            if (trabajadorBCtl == null)
                            {
                                trabajadorBCtl = new TrabajadorBCtl();
                                trabajadorBCtl.DNI = argData["Id"].ToString();
                                trabajadorBCtl.Nombre = argData["Name"].ToString();
                                trabajadorBCtl.Apellido1 = argData["1st-Surname"].ToString();
                                trabajadorBCtl.Apellido2 = argData["2nd-Surname"].ToString();

                                // Category is matched by description. When nothing matches,
                                // CodCategoria and DescCategoria are left unset.
                                CategoriaTrabajador categoria = core.readCategoriaTrabajadorByDesc(argData["Category"].ToString());
                                if (categoria != null)
                                {
                                    trabajadorBCtl.CodCategoria = categoria.Codigo;
                                    trabajadorBCtl.DescCategoria = categoria.Categoria;
                                }
                                if (argData["Birth-Date"].ToString().Length > 0)
                                {
                                    DateTime fechaNac;
                                    // TryParse uses the current culture. Cell text it rejects is
                                    // read with Double.Parse as an OLE Automation date number, the
                                    // serial form in which spreadsheets keep dates, such as 32874.
                                    // Text that is neither a date nor a number throws
                                    // FormatException.
                                    if (DateTime.TryParse(argData["Birth-Date"].ToString(), out fechaNac))
                                    {
                                        trabajadorBCtl.FechaNacimiento = fechaNac;
                                    }
                                    else
                                    {
                                        trabajadorBCtl.FechaNacimiento = DateTime.FromOADate(Double.Parse(argData["Birth-Date"].ToString()));
                                    }
                                }
                                trabajadorBCtl.NroSeguridadSocial = argData["Social-Security"].ToString();

                                // A training description that core doesn't recognise is stored as
                                // int.MinValue. Category and currency, by contrast, are left
                                // untouched when not found.
                                Formacion formacion = core.readFormacionByDesc(argData["Training"].ToString());
                                if (formacion != null)
                                {
                                    trabajadorBCtl.Formacion = formacion.Codigo;
                                }
                                else
                                {
                                    trabajadorBCtl.Formacion = int.MinValue;
                                }

                                // Children goes through int.Parse: a blank cell gives 0, and a
                                // non-integer such as "2.5" throws FormatException.
                                trabajadorBCtl.Hijos = (argData["Children"].ToString() != string.Empty) ? int.Parse(argData["Children"].ToString()) : 0;

                                // Marital status follows the training rule: its code when found,
                                // int.MinValue otherwise.
                                SituacionFamiliar sitFamilia = core.readSituacionFamiliarByDesc(argData["Marital-Status"].ToString());
                                if (sitFamilia != null)
                                {
                                    trabajadorBCtl.SituacionFamiliar = sitFamilia.Codigo;
                                }
                                else
                                {
                                    trabajadorBCtl.SituacionFamiliar = int.MinValue;
                                }

                                trabajadorBCtl.Domicilio = argData["Address"].ToString();
                                trabajadorBCtl.Telefono = argData["Telephone"].ToString();
                                trabajadorBCtl.Email = argData["Email"].ToString();
                                // Cost rates use decimal.Parse in the current culture, and a blank
                                // cell gives 0. "12,5" reads as 12.5 under a comma-decimal culture
                                // but as 125 under one where the comma separates thousands. The
                                // export writes these values with decimal.ToString, so a sheet
                                // exported and imported under the same culture reads back the
                                // same.
                                trabajadorBCtl.CostoDieta = argData["Costo-Dieta"].ToString() != string.Empty ? decimal.Parse(argData["Costo-Dieta"].ToString()) : 0;
                                trabajadorBCtl.CostoKilometro = argData["Costo-Kilometro"].ToString() != string.Empty ? decimal.Parse(argData["Costo-Kilometro"].ToString()) : 0;
                                trabajadorBCtl.CostoMediaDieta = argData["Costo-Media-Dieta"].ToString() != string.Empty ? decimal.Parse(argData["Costo-Media-Dieta"].ToString()) : 0;
                                trabajadorBCtl.CostoOtrosGastos = argData["Costo-Otros-Gastos"].ToString() != string.Empty ? decimal.Parse(argData["Costo-Otros-Gastos"].ToString()) : 0;
                                trabajadorBCtl.DietaExtranjero = argData["Dieta-Extranjero"].ToString() != string.Empty ? decimal.Parse(argData["Dieta-Extranjero"].ToString()) : 0;

                                // A found Zip-Code is linked. One not found, or a blank code with
                                // only Country, Province-State or City, is saved as new postal
                                // data. On workers the property is CodigoPostal, where clients and
                                // suppliers use CodPostal.
                                if (argData["Zip-Code"].ToString().Trim().Length > 0)
                                {
                                    CodigoPostal codPostal = core.readCodigoPostal(argData["Zip-Code"].ToString());

                                    if (codPostal != null)
                                        trabajadorBCtl.CodigoPostal = codPostal.Id;
                                    else
                                        bMirarCodigoPostal = true;
                                }
                                else
                                {
                                    if (argData["Country"].ToString().Trim().Length > 0 || argData["Province-State"].ToString().Trim().Length > 0 ||
                                        argData["City"].ToString().Trim().Length > 0)
                                    {
                                        bMirarCodigoPostal = true;
                                    }
                                }

                                if (bMirarCodigoPostal)
                                {
                                    CodigoPostalInfo infoCP = new CodigoPostalInfo();
                                    infoCP.CodigoPostal = argData["Zip-Code"].ToString().Trim();
                                    infoCP.NomPais = argData["Country"].ToString().Trim();
                                    infoCP.NomProvincia = argData["Province-State"].ToString().Trim();
                                    infoCP.Poblacion = argData["City"].ToString().Trim();

                                    infoCP = core.saveDataCodigoPostal(infoCP);
                                    trabajadorBCtl.CodigoPostal = infoCP.CodigoPostalId;

                                }

                                // Currency is looked up first by description; when that finds
                                // nothing, the same text goes to readMoneda. The export writes the
                                // description for a worker with no phones, observations or
                                // companies, but the Moneda value on the first row of any other
                                // worker, so both forms can appear in the column.
                                Moneda monedaObtenida = core.readMonedaByDesc(argData["Currency"].ToString().Trim());
                                if (monedaObtenida != null)
                                    trabajadorBCtl.Moneda = monedaObtenida.Codigo;
                                else
                                {
                                    monedaObtenida = core.readMoneda(argData["Currency"].ToString().Trim());
                                    if (monedaObtenida != null)
                                        trabajadorBCtl.Moneda = monedaObtenida.Codigo;
                                }

                                // Insertar teléfonos del trabajador
                                if (argData["Telephone-Type"].ToString().Trim().Length > 0)
                                {
                                    // Only a non-blank Telephone-Type adds a phone; a number
                                    // without a type is ignored.
                                    TelefonoTrabajador telefonoTrabajador = new TelefonoTrabajador();

                                    // getTipoTelefono(string) turns the label back into its code,
                                    // and an unknown label becomes 0.
                                    telefonoTrabajador.Tipo = getTipoTelefono(argData["Telephone-Type"].ToString());
                                    telefonoTrabajador.NroTelefono = argData["Telephone-Number"].ToString();

                                    trabajadorBCtl.Telefonos.Add(telefonoTrabajador);
                                }

                                // Insertar observaciones del trabajador
                                if (argData["Observation"].ToString().Trim().Length > 0)
                                {
                                    ObservacionTrabajador observacion = new ObservacionTrabajador();
                                    // getNextObservacionCod is read from the worker before this
                                    // observation is added to Observaciones.
                                    observacion.NroObservacion = trabajadorBCtl.getNextObservacionCod();
                                    observacion.Texto = argData["Observation"].ToString();
                                    // An empty Observation-Date leaves Fecha unset; other text
                                    // goes through the same TryParse-then-serial-number path as
                                    // Birth-Date.
                                    if (argData["Observation-Date"].ToString().Length > 0)
                                    {
                                        DateTime fechaObs;
                                        if (DateTime.TryParse(argData["Observation-Date"].ToString(), out fechaObs))
                                        {
                                            observacion.Fecha = fechaObs;
                                        }
                                        else
                                        {
                                            observacion.Fecha = DateTime.FromOADate(Double.Parse(argData["Observation-Date"].ToString()));
                                        }
                                    }

                                    trabajadorBCtl.Observaciones.Add(observacion);
                                }

                                // A company record is added whenever Company is non-blank. If
                                // readEmpresaByDesc finds nothing, the record is still added with
                                // Empresa left unset.
                                if (argData["Company"].ToString().Trim().Length > 0)
                                {
                                    HistorialEmpresa historialEmpresa = new HistorialEmpresa();
                                    EmpresaBCtl empresa = core.readEmpresaByDesc(argData["Company"].ToString());

                                    if (empresa != null)
                                    {
                                        historialEmpresa.Empresa = empresa.CodEmpresa;
                                    }

                                    // Join and leave dates: a blank cell leaves the field unset;
                                    // otherwise TryParse is tried, then the OLE Automation number
                                    // fallback.
                                    if (argData["Company-Join-Date"].ToString().Length > 0)
                                    {
                                        DateTime fecha;
                                        if (DateTime.TryParse(argData["Company-Join-Date"].ToString(), out fecha))
                                        {
                                            historialEmpresa.FechaAlta = fecha;
                                        }
                                        else
                                        {
                                            historialEmpresa.FechaAlta = DateTime.FromOADate(Double.Parse(argData["Company-Join-Date"].ToString()));
                                        }
                                    }

                                    if (argData["Company-Leave-Date"].ToString().Length > 0)
                                    {
                                        DateTime fecha;
                                        if (DateTime.TryParse(argData["Company-Leave-Date"].ToString(), out fecha))
                                        {
                                            historialEmpresa.FechaBaja = fecha;
                                        }
                                        else
                                        {
                                            historialEmpresa.FechaBaja = DateTime.FromOADate(Double.Parse(argData["Company-Leave-Date"].ToString()));
                                        }
                                    }

                                    // Hour costs follow the same rule as the worker's cost rates:
                                    // blank gives 0, and anything else goes through decimal.Parse
                                    // in the current culture.
                                    historialEmpresa.CostoHorasNormales = argData["Company-Normal-Hours"].ToString() != string.Empty ? decimal.Parse(argData["Company-Normal-Hours"].ToString()) : 0;
                                    historialEmpresa.CostoHorasExtras = argData["Company-Extra-Hours"].ToString() != string.Empty ? decimal.Parse(argData["Company-Extra-Hours"].ToString()) : 0;
                                    historialEmpresa.CostoHorasNocturnas = argData["Company-Night-Hours"].ToString() != string.Empty ? decimal.Parse(argData["Company-Night-Hours"].ToString()) : 0;
                                    historialEmpresa.CostoHorasFestivas = argData["Company-Holiday-Hours"].ToString() != string.Empty ? decimal.Parse(argData["Company-Holiday-Hours"].ToString()) : 0;

                                    trabajadorBCtl.Empresas.Add(historialEmpresa);
                                }
                            }
                            else
                            {
                                // Existing worker: DNI, Nombre and the surnames keep their stored
                                // values. Everything else is refreshed from the row by the same
                                // rules as for a new worker.
                                CategoriaTrabajador categoria = core.readCategoriaTrabajadorByDesc(argData["Category"].ToString());
                                if (categoria != null)
                                {
                                    trabajadorBCtl.CodCategoria = categoria.Codigo;
                                    trabajadorBCtl.DescCategoria = categoria.Categoria;
                                }
                                // Birth-Date replaces the stored date only when the cell has text.
                                if (argData["Birth-Date"].ToString().Length > 0)
                                {
                                    DateTime fechaNac;
                                    if (DateTime.TryParse(argData["Birth-Date"].ToString(), out fechaNac))
                                    {
                                        trabajadorBCtl.FechaNacimiento = fechaNac;
                                    }
                                    else
                                    {
                                        trabajadorBCtl.FechaNacimiento = DateTime.FromOADate(Double.Parse(argData["Birth-Date"].ToString()));
                                    }
                                }
                                trabajadorBCtl.NroSeguridadSocial = argData["Social-Security"].ToString();

                                Formacion formacion = core.readFormacionByDesc(argData["Training"].ToString());
                                if (formacion != null)
                                {
                                    trabajadorBCtl.Formacion = formacion.Codigo;
                                }
                                else
                                {
                                    // Unlike category, an unmatched training value overwrites an
                                    // existing worker's stored code with int.MinValue.
                                    trabajadorBCtl.Formacion = int.MinValue;
                                }

                                trabajadorBCtl.Hijos = (argData["Children"].ToString() != string.Empty) ? int.Parse(argData["Children"].ToString()) : 0;

                                SituacionFamiliar sitFamilia = core.readSituacionFamiliarByDesc(argData["Marital-Status"].ToString());
                                if (sitFamilia != null)
                                {
                                    trabajadorBCtl.SituacionFamiliar = sitFamilia.Codigo;
                                }
                                else
                                {
                                    trabajadorBCtl.SituacionFamiliar = int.MinValue;
                                }

                                trabajadorBCtl.Domicilio = argData["Address"].ToString();
                                trabajadorBCtl.Telefono = argData["Telephone"].ToString();
                                trabajadorBCtl.Email = argData["Email"].ToString();
                                // On an existing worker, blank cost cells overwrite the stored
                                // rates with 0 rather than keeping them.
                                trabajadorBCtl.CostoDieta = argData["Costo-Dieta"].ToString() != string.Empty ? decimal.Parse(argData["Costo-Dieta"].ToString()) : 0;
                                trabajadorBCtl.CostoKilometro = argData["Costo-Kilometro"].ToString() != string.Empty ? decimal.Parse(argData["Costo-Kilometro"].ToString()) : 0;
                                trabajadorBCtl.CostoMediaDieta = argData["Costo-Media-Dieta"].ToString() != string.Empty ? decimal.Parse(argData["Costo-Media-Dieta"].ToString()) : 0;
                                trabajadorBCtl.CostoOtrosGastos = argData["Costo-Otros-Gastos"].ToString() != string.Empty ? decimal.Parse(argData["Costo-Otros-Gastos"].ToString()) : 0;
                                trabajadorBCtl.DietaExtranjero = argData["Dieta-Extranjero"].ToString() != string.Empty ? decimal.Parse(argData["Dieta-Extranjero"].ToString()) : 0;

                                if (argData["Zip-Code"].ToString().Trim().Length > 0)
                                {
                                    CodigoPostal codPostal = core.readCodigoPostal(argData["Zip-Code"].ToString());

                                    if (codPostal != null)
                                        trabajadorBCtl.CodigoPostal = codPostal.Id;
                                    else
                                        bMirarCodigoPostal = true;
                                }
                                else
                                {
                                    if (argData["Country"].ToString().Trim().Length > 0 || argData["Province-State"].ToString().Trim().Length > 0 ||
                                        argData["City"].ToString().Trim().Length > 0)
                                    {
                                        bMirarCodigoPostal = true;
                                    }
                                }

                                if (bMirarCodigoPostal)
                                {
                                    CodigoPostalInfo infoCP = new CodigoPostalInfo();
                                    infoCP.CodigoPostal = argData["Zip-Code"].ToString().Trim();
                                    infoCP.NomPais = argData["Country"].ToString().Trim();
                                    infoCP.NomProvincia = argData["Province-State"].ToString().Trim();
                                    infoCP.Poblacion = argData["City"].ToString().Trim();

                                    infoCP = core.saveDataCodigoPostal(infoCP);
                                    trabajadorBCtl.CodigoPostal = infoCP.CodigoPostalId;

                                }

                                // Same two-step currency lookup. When both steps find nothing, the
                                // stored Moneda stays.
                                Moneda monedaObtenida = core.readMonedaByDesc(argData["Currency"].ToString().Trim());
                                if (monedaObtenida != null)
                                    trabajadorBCtl.Moneda = monedaObtenida.Codigo;
                                else
                                {
                                    monedaObtenida = core.readMoneda(argData["Currency"].ToString().Trim());
                                    if (monedaObtenida != null)
                                        trabajadorBCtl.Moneda = monedaObtenida.Codigo;
                                }

                                // Insertar teléfonos del trabajador
                                if (argData["Telephone-Type"].ToString().Trim().Length > 0)
                                {
                                    // The phone is appended to the loaded worker's Telefonos.
                                    // Nothing here checks whether an equal phone is already there.
                                    TelefonoTrabajador telefonoTrabajador = new TelefonoTrabajador();

                                    telefonoTrabajador.Tipo = getTipoTelefono(argData["Telephone-Type"].ToString());
                                    telefonoTrabajador.NroTelefono = argData["Telephone-Number"].ToString();

                                    trabajadorBCtl.Telefonos.Add(telefonoTrabajador);
                                }

                                // Insertar observaciones del trabajador
                                if (argData["Observation"].ToString().Trim().Length > 0)
                                {
                                    ObservacionTrabajador observacion = new ObservacionTrabajador();
                                    observacion.NroObservacion = trabajadorBCtl.getNextObservacionCod();
                                    observacion.Texto = argData["Observation"].ToString();
                                    if (argData["Observation-Date"].ToString().Length > 0)
                                    {
                                        DateTime fechaObs;
                                        if (DateTime.TryParse(argData["Observation-Date"].ToString(), out fechaObs))
                                        {
                                            observacion.Fecha = fechaObs;
                                        }
                                        else
                                        {
                                            observacion.Fecha = DateTime.FromOADate(Double.Parse(argData["Observation-Date"].ToString()));
                                        }
                                    }

                                    trabajadorBCtl.Observaciones.Add(observacion);
                                }

                                if (argData["Company"].ToString().Trim().Length > 0)
                                {
                                    HistorialEmpresa historialEmpresa = new HistorialEmpresa();
                                    EmpresaBCtl empresa = core.readEmpresaByDesc(argData["Company"].ToString());

                                    if (empresa != null)
                                    {
                                        historialEmpresa.Empresa = empresa.CodEmpresa;
                                    }

                                    if (argData["Company-Join-Date"].ToString().Length > 0)
                                    {
                                        DateTime fecha;
                                        if (DateTime.TryParse(argData["Company-Join-Date"].ToString(), out fecha))
                                        {
                                            historialEmpresa.FechaAlta = fecha;
                                        }
                                        else
                                        {
                                            historialEmpresa.FechaAlta = DateTime.FromOADate(Double.Parse(argData["Company-Join-Date"].ToString()));
                                        }
                                    }

                                    if (argData["Company-Leave-Date"].ToString().Length > 0)
                                    {
                                        DateTime fecha;
                                        if (DateTime.TryParse(argData["Company-Leave-Date"].ToString(), out fecha))
                                        {
                                            historialEmpresa.FechaBaja = fecha;
                                        }
                                        else
                                        {
                                            historialEmpresa.FechaBaja = DateTime.FromOADate(Double.Parse(argData["Company-Leave-Date"].ToString()));
                                        }
                                    }

                                    historialEmpresa.CostoHorasNormales = argData["Company-Normal-Hours"].ToString() != string.Empty ? decimal.Parse(argData["Company-Normal-Hours"].ToString()) : 0;
                                    historialEmpresa.CostoHorasExtras = argData["Company-Extra-Hours"].ToString() != string.Empty ? decimal.Parse(argData["Company-Extra-Hours"].ToString()) : 0;
                                    historialEmpresa.CostoHorasNocturnas = argData["Company-Night-Hours"].ToString() != string.Empty ? decimal.Parse(argData["Company-Night-Hours"].ToString()) : 0;
                                    historialEmpresa.CostoHorasFestivas = argData["Company-Holiday-Hours"].ToString() != string.Empty ? decimal.Parse(argData["Company-Holiday-Hours"].ToString()) : 0;

                                    trabajadorBCtl.Empresas.Add(historialEmpresa);
                                }
                            }

                            // Only opening rows enter the batch. The continuation branch below
                            // edits this same object.
                            lstTrabajadorBCtl.Add(trabajadorBCtl);
                        }
                        else
                        {
                            // Insertar teléfonos del trabajador
                            if (argData["Telephone-Type"].ToString().Trim().Length > 0)
                            {
                                // Continuation row: trabajadorBCtl is the worker built by the last
                                // opening row, so the phone is added to it. Personal data isn't
                                // revisited.
                                TelefonoTrabajador telefonoTrabajador = new TelefonoTrabajador();

                                telefonoTrabajador.Tipo = getTipoTelefono(argData["Telephone-Type"].ToString());
                                telefonoTrabajador.NroTelefono = argData["Telephone-Number"].ToString();

                                trabajadorBCtl.Telefonos.Add(telefonoTrabajador);
                            }

                            // Insertar observaciones del trabajador
                            if (argData["Observation"].ToString().Trim().Length > 0)
                            {
                                ObservacionTrabajador observacion = new ObservacionTrabajador();
                                // The observation number again comes from the worker, which may
                                // already hold observations added by earlier rows of the group.
                                observacion.NroObservacion = trabajadorBCtl.getNextObservacionCod();
                                observacion.Texto = argData["Observation"].ToString();
                                if (argData["Observation-Date"].ToString().Length > 0)
                                {
                                    DateTime fechaObs;
                                    if (DateTime.TryParse(argData["Observation-Date"].ToString(), out fechaObs))
                                    {
                                        observacion.Fecha = fechaObs;
                                    }
                                    else
                                    {
                                        observacion.Fecha = DateTime.FromOADate(Double.Parse(argData["Observation-Date"].ToString()));
                                    }
                                }

                                trabajadorBCtl.Observaciones.Add(observacion);
                            }

                            if (argData["Company"].ToString().Trim().Length > 0)
                            {
                                HistorialEmpresa historialEmpresa = new HistorialEmpresa();
                                // Each continuation row with a Company value adds another history
                                // record. A worker exported with three company records spans three
                                // rows, so importing that sheet adds three records.
                                EmpresaBCtl empresa = core.readEmpresaByDesc(argData["Company"].ToString());

                                if (empresa != null)
                                {
                                    historialEmpresa.Empresa = empresa.CodEmpresa;
                                }

                                if (argData["Company-Join-Date"].ToString().Length > 0)
                                {
                                    DateTime fecha;
                                    if (DateTime.TryParse(argData["Company-Join-Date"].ToString(), out fecha))
                                    {
                                        historialEmpresa.FechaAlta = fecha;
                                    }
                                    else
                                    {
                                        historialEmpresa.FechaAlta = DateTime.FromOADate(Double.Parse(argData["Company-Join-Date"].ToString()));
                                    }
                                }

                                if (argData["Company-Leave-Date"].ToString().Length > 0)
                                {
                                    DateTime fecha;
                                    if (DateTime.TryParse(argData["Company-Leave-Date"].ToString(), out fecha))
                                    {
                                        historialEmpresa.FechaBaja = fecha;
                                    }
                                    else
                                    {
                                        historialEmpresa.FechaBaja = DateTime.FromOADate(Double.Parse(argData["Company-Leave-Date"].ToString()));
                                    }
                                }

                                historialEmpresa.CostoHorasNormales = argData["Company-Normal-Hours"].ToString() != string.Empty ? decimal.Parse(argData["Company-Normal-Hours"].ToString()) : 0;
                                historialEmpresa.CostoHorasExtras = argData["Company-Extra-Hours"].ToString() != string.Empty ? decimal.Parse(argData["Company-Extra-Hours"].ToString()) : 0;
                                historialEmpresa.CostoHorasNocturnas = argData["Company-Night-Hours"].ToString() != string.Empty ? decimal.Parse(argData["Company-Night-Hours"].ToString()) : 0;
                                historialEmpresa.CostoHorasFestivas = argData["Company-Holiday-Hours"].ToString() != string.Empty ? decimal.Parse(argData["Company-Holiday-Hours"].ToString()) : 0;

                                trabajadorBCtl.Empresas.Add(historialEmpresa);
                            }
                        }

                    }
                }

                // One bulk call for all workers, made only after every row has parsed.
                core.importTrabajadorBCtl(lstTrabajadorBCtl);

            }
            catch (PersistenceException ex)
            {
                // Persistence failures are rewrapped with the same message and the original as
                // inner exception. Parse errors and other exceptions pass through unchanged.
                throw new OrathorException(ex.Message, ex);
            }
            catch (ExcelErrorDeLectura ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return resultado;
        }

        /// <summary>
        /// Método que obtiene el array de bytes a partir de un Fichero Excel
        /// </summary>
        /// <param name="sEntidad">Entidad cuyos datos se escriben en el archivo Excel</param>
        /// <param name="tipoArchivo">Formato del archivo Excel (xlsx u otro)</param>
        /// <returns>byte[]</returns>
        public byte[] grabarMemoryStream(
            string sEntidad,
            string tipoArchivo)
        {
            // ds starts empty, and an unknown sEntidad leaves it that way, so CreateWorkbook then
            // adds no worksheet.
            DataSet ds = new DataSet { };
            MemoryStream oMemoryStream = new MemoryStream();

            switch (sEntidad)
            {
                case ENTIDAD_CLIENTE:
                    ds = getDataSetClientesExcel();
                    break;
                case ENTIDAD_PROVEEDOR:
                    ds = getDataSetProveedoresExcel();
                    break;
                case ENTIDAD_TRABAJADOR:
                    ds = getDataSetTrabajadoresExcel();
                    break;
                
                default:
                    break;
            }

            // Only the exact text "xlsx" selects the 2007 format; "XLSX", "xls" or anything else
            // gives the 97 to 2003 format.
            WorkbookFormat bookFormat = tipoArchivo == "xlsx" ? WorkbookFormat.Excel2007 : WorkbookFormat.Excel97To2003;

            // The workbook is kept in the workbook field and also saved into oMemoryStream in the
            // chosen format.
            workbook = CreateWorkbook(ds, bookFormat);
            workbook.Save(oMemoryStream);
            oMemoryStream.Seek(0, SeekOrigin.Begin);

            byte[] retbuf = new byte[(int)oMemoryStream.Length];
            // ToArray returns the stream's full contents whatever its Position, so the array
            // returned holds the whole saved file.
            retbuf = oMemoryStream.ToArray();
            return retbuf;
        }

        /// <summary>
        /// Writes each DataTable of ds to its own worksheet named after the table. Row 0 holds the
        /// column names in bold yellow Courier New on a dark blue fill. Each DataRow follows from
        /// row 1 in table order, one cell per value. Values are copied as they are, so the text
        /// columns built by the getDataSet methods arrive as text cells.
        /// </summary>
        public Workbook CreateWorkbook(DataSet ds, WorkbookFormat format)
        {
            try
            {
                // create a new blank Workbook
                Workbook book = new Workbook(format, WorkbookPaletteMode.CustomPalette);

                // loop through the tables in the dataset
                foreach (DataTable dt in ds.Tables)
                {

                    // create a new Excel worksheet for this dataset table
                    // and change the name of the worksheet to the dataset
                    // table name
                    Worksheet ws = book.Worksheets.Add(dt.TableName);
                    
                    // Panes are set as not frozen, so the header row scrolls with the data.
                    ws.DisplayOptions.PanesAreFrozen = false;
                    // loop through the Columns in the data table and create
                    // Column headers in the Worksheet row
                    for (int iIndexColumn = 0; iIndexColumn < dt.Columns.Count; iIndexColumn++)
                    {
                        // set the text of the worksheet row cell
                        ws.Rows[0].Cells[iIndexColumn].CellFormat.FillPattern = FillPatternStyle.Solid;
                        ws.Rows[0].Cells[iIndexColumn].CellFormat.FillPatternForegroundColor = System.Drawing.Color.DarkBlue;
                        ws.Rows[0].Cells[iIndexColumn].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
                        ws.Rows[0].Cells[iIndexColumn].CellFormat.Font.Color = System.Drawing.Color.Yellow;
                        ws.Rows[0].Cells[iIndexColumn].CellFormat.Font.Name = "Courier New";

                        // The header text is the DataColumn name, which ConvertExcelToDataTable
                        // reads back as the column name on import.
                        ws.Rows[0].Cells[iIndexColumn].Value = dt.Columns[iIndexColumn].ColumnName;
                    }

                    // loop through all of the rows in the data table
                    // and create rows that corspond to each data row
                    int iIndexRow = 1;
                    // iIndexRow starts at 1, so data rows never overwrite the header in row 0.
                    foreach (DataRow dr in dt.Rows)
                    {
                        // create a new row in the Worksheet
                        WorksheetRow wsr = ws.Rows[iIndexRow++];

                        // loop though the number of columns and create
                        // and populate a cell in the worksheet row corresponding
                        // to the correct column in the datatable row
                        for (int j = 0; j < dr.ItemArray.Length; j++)
                        {
                            // Shrink-to-fit is off, and the data font matches the header's Courier
                            // New.
                            wsr.Cells[j].CellFormat.ShrinkToFit = ExcelDefaultableBoolean.False;
                            wsr.Cells[j].CellFormat.Font.Name = "Courier New";

                            // add the text value to the cell
                            wsr.Cells[j].Value = dr.ItemArray[j];
                        }
                    }
                }

                return book;
            }
            catch (Exception ex)
            {
                // Any failure while building, whatever its cause, reaches the caller as a plain
                // Exception with the message "ARCHIVO_ABIERTO"; the caught exception isn't
                // attached.
                throw new System.Exception("ARCHIVO_ABIERTO");
            }
        }

        /// <summary>
        /// Builds the client sheet with 33 text columns under the names the client import reads.
        /// Each client gets one row per contact or branch, whichever list is longer, with header
        /// data on the first row only. For example, 3 contacts and 1 branch give 3 rows: contact 1
        /// and the branch on row 1, and contacts 2 and 3 on rows 2 and 3 under a repeated Id,
        /// company and names. A client with neither list gets a single row.
        /// </summary>
        private DataSet getDataSetClientesExcel()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable("Clientes");

            dt.Columns.Add(new DataColumn("Id", typeof(string)));
            dt.Columns.Add(new DataColumn("Company-Name", typeof(string)));
            dt.Columns.Add(new DataColumn("Name", typeof(string)));
            dt.Columns.Add(new DataColumn("1st-Surname", typeof(string)));
            dt.Columns.Add(new DataColumn("2nd-Surname", typeof(string)));
            dt.Columns.Add(new DataColumn("Trade-Name", typeof(string)));
            dt.Columns.Add(new DataColumn("Address", typeof(string)));
            dt.Columns.Add(new DataColumn("Zip-Code", typeof(string)));
            dt.Columns.Add(new DataColumn("Country", typeof(string)));
            dt.Columns.Add(new DataColumn("Province-State", typeof(string)));
            dt.Columns.Add(new DataColumn("City", typeof(string)));
            dt.Columns.Add(new DataColumn("Telephone", typeof(string)));
            dt.Columns.Add(new DataColumn("Fax", typeof(string)));
            dt.Columns.Add(new DataColumn("Website", typeof(string)));
            dt.Columns.Add(new DataColumn("Email", typeof(string)));
            dt.Columns.Add(new DataColumn("Payment-Type", typeof(string)));
            dt.Columns.Add(new DataColumn("Vat-Type", typeof(string)));
            dt.Columns.Add(new DataColumn("Currency", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact-Charge", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact-Telephone", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact-Email", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact-Mobile", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact-Fax", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact-Secretary", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact-Secretary-Telephone", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact-Secretary-Email", typeof(string)));
            dt.Columns.Add(new DataColumn("Branches", typeof(string)));
            dt.Columns.Add(new DataColumn("Branches-Address", typeof(string)));
            dt.Columns.Add(new DataColumn("Branches-Zip-Code", typeof(string)));
            dt.Columns.Add(new DataColumn("Branches-Country", typeof(string)));
            dt.Columns.Add(new DataColumn("Branches-Province-State", typeof(string)));
            dt.Columns.Add(new DataColumn("Branches-City", typeof(string)));


            // Every client is read through core. Its contacts and branches are then loaded
            // separately, one core call for each list per client.
            BusinessContainer<ClienteTercerosBCtl> bccl = core.readAllClienteTercerosBCtl(string.Empty, -1);

            int iCantidadMaxima;

            foreach (ClienteTercerosBCtl cliente in bccl)
            {
                iCantidadMaxima = 0;
                // Rellenar las relaciones del objeto:
                cliente.ClienteContactos = core.readContactosByCliente(cliente.Codigo);
                // Replacing both collections makes the counts below reflect what core returns for
                // this client's Codigo.
                cliente.ClienteDireccionesEntrega = core.readDireccionesEntregaByCliente(cliente.Codigo);

                // The row count is the larger of the two list sizes, so neither list is cut short.
                iCantidadMaxima = (cliente.ClienteDireccionesEntrega.Count >= cliente.ClienteContactos.Count) ?
                                        cliente.ClienteDireccionesEntrega.Count : cliente.ClienteContactos.Count;

                // Header-only row: 18 values from the client and 14 empty strings give 32 values
                // for 33 columns. Add leaves the last column, Branches-City, at its DBNull
                // default.
                if (iCantidadMaxima == 0)
                {
                    dt.Rows.Add(new object[]{
                    cliente.DNI,
                    cliente.Empresa,
                    cliente.Nombre,
                    cliente.Apellido1,
                    cliente.Apellido2,
                    cliente.NombreComercial,
                    cliente.Direccion,
                    cliente.CodigoPostal,
                    cliente.Pais,
                    cliente.Provincia,
                    cliente.Poblacion,
                    cliente.Telefono,
                    cliente.Fax,
                    cliente.Telex,
                    cliente.Mail,
                    cliente.DescripcionFormaPago,
                    cliente.DescripcionTipoIVA,
                    cliente.DescripcionMoneda,
                    string.Empty, 
                    string.Empty, 
                    string.Empty, 
                    string.Empty, 
                    string.Empty, 
                    string.Empty, 
                    string.Empty, 
                    string.Empty, 
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty
                 });
                }

                for (int iIndex = 0; iIndex < iCantidadMaxima; iIndex++)
                {
                    DataRow rowCliente = null;
                    // Only the first row of a client carries the full header, so on import the
                    // header data comes from the opening row of each group.
                    if (iIndex == 0)
                    {
                        rowCliente = dt.Rows.Add(new object[]{ 
                        cliente.DNI,
                        cliente.Empresa,
                        cliente.Nombre,
                        cliente.Apellido1,
                        cliente.Apellido2,
                        cliente.NombreComercial,
                        cliente.Direccion,
                        cliente.CodigoPostal,
                        cliente.Pais,
                        cliente.Provincia,
                        cliente.Poblacion,
                        cliente.Telefono,
                        cliente.Fax,
                        cliente.Telex,
                        cliente.Mail,
                        cliente.DescripcionFormaPago,
                        cliente.DescripcionTipoIVA,
                        cliente.DescripcionMoneda,                        
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty
                    });
                    }
                    else
                    {
                        // Later rows repeat only the five key columns: Id, company and the three
                        // name parts. On import, asignarKeyDataTable and the Id sort use them to
                        // put the row back under the same client.
                        rowCliente = dt.Rows.Add(new object[]{
                        cliente.DNI,
                        cliente.Empresa,
                        cliente.Nombre,
                        cliente.Apellido1,
                        cliente.Apellido2,
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty
                    });
                    }

                    // Row i gets contact i and branch i when they exist, so contacts and branches
                    // share rows side by side rather than each taking rows of their own.
                    if (cliente.ClienteContactos.Count > iIndex)
                    {
                        ClienteContacto contacto = cliente.ClienteContactos[iIndex];
                        rowCliente["Contact"] = contacto.Contacto;
                        rowCliente["Contact-Charge"] = contacto.Cargo;
                        rowCliente["Contact-Telephone"] = contacto.Telefono;
                        rowCliente["Contact-Email"] = contacto.Mail;
                        rowCliente["Contact-Mobile"] = contacto.TelMovil;
                        rowCliente["Contact-Fax"] = contacto.Fax;
                        rowCliente["Contact-Secretary"] = contacto.Secretaria;
                        rowCliente["Contact-Secretary-Telephone"] = contacto.TelSecretaria;
                        rowCliente["Contact-Secretary-Email"] = contacto.EMailSecretaria;                        
                    }
                    if (cliente.ClienteDireccionesEntrega.Count > iIndex)
                    {
                        ClienteDireccionEntrega direccion = cliente.ClienteDireccionesEntrega[iIndex];

                        rowCliente["Branches"] = direccion.Descripcion;
                        rowCliente["Branches-Address"] = direccion.Direccion;
                        // CPostal, Pais, Provincia and Poblacion come from the branch, matching
                        // the Branches-* columns that the import turns back into a postal code.
                        rowCliente["Branches-Zip-Code"] = direccion.CPostal;
                        rowCliente["Branches-Country"] = direccion.Pais;
                        rowCliente["Branches-Province-State"] = direccion.Provincia;
                        rowCliente["Branches-City"] = direccion.Poblacion;
                    }
                }
            }
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Same layout as the customer sheet. The extra rows repeat Dni, company and names, so
        /// re-importing groups them back under the same supplier.
        /// </summary>
        private DataSet getDataSetProveedoresExcel()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable("Proveedores");
            dt.Columns.Add(new DataColumn("Id", typeof(string)));
            dt.Columns.Add(new DataColumn("Company-Name", typeof(string)));
            dt.Columns.Add(new DataColumn("Name", typeof(string)));
            dt.Columns.Add(new DataColumn("1st-Surname", typeof(string)));
            dt.Columns.Add(new DataColumn("2nd-Surname", typeof(string)));
            dt.Columns.Add(new DataColumn("Trade-Name", typeof(string)));
            dt.Columns.Add(new DataColumn("Address", typeof(string)));
            dt.Columns.Add(new DataColumn("Zip-Code", typeof(string)));
            dt.Columns.Add(new DataColumn("Country", typeof(string)));
            dt.Columns.Add(new DataColumn("Province-State", typeof(string)));
            dt.Columns.Add(new DataColumn("City", typeof(string)));
            dt.Columns.Add(new DataColumn("Telephone", typeof(string)));
            dt.Columns.Add(new DataColumn("Fax", typeof(string)));
            dt.Columns.Add(new DataColumn("Website", typeof(string)));
            dt.Columns.Add(new DataColumn("Email", typeof(string)));
            dt.Columns.Add(new DataColumn("Payment-Type", typeof(string)));
            dt.Columns.Add(new DataColumn("Vat-Type", typeof(string)));
            dt.Columns.Add(new DataColumn("Currency", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact-Charge", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact-Telephone", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact-Email", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact-Mobile", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact-Fax", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact-Secretary", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact-Secretary-Telephone", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact-Secretary-Email", typeof(string)));
            dt.Columns.Add(new DataColumn("Branches", typeof(string)));
            dt.Columns.Add(new DataColumn("Branches-Address", typeof(string)));
            dt.Columns.Add(new DataColumn("Branches-Zip-Code", typeof(string)));
            dt.Columns.Add(new DataColumn("Branches-Country", typeof(string)));
            dt.Columns.Add(new DataColumn("Branches-Province-State", typeof(string)));
            dt.Columns.Add(new DataColumn("Branches-City", typeof(string)));


            // All suppliers are read through core; contacts and addresses are loaded per supplier
            // below.
            BusinessContainer<ProveedorBCtl> bccl = core.readAllProveedorBCtl(string.Empty, -1);

            int iCantidadMaxima;

            foreach (ProveedorBCtl proveedor in bccl)
            {
                iCantidadMaxima = 0;
                // Rellenar las relaciones del objeto:
                proveedor.ProveedorContactos = core.readContactosByProveedor(proveedor.Codigo);
                proveedor.ProveedorDirecciones = core.readDireccionesByProveedor(proveedor.Codigo);

                // Rows per supplier: the larger of the address and contact counts, or a single
                // header-only row when both are zero.
                iCantidadMaxima = (proveedor.ProveedorDirecciones.Count >= proveedor.ProveedorContactos.Count) ?
                                        proveedor.ProveedorDirecciones.Count : proveedor.ProveedorContactos.Count;

                // As in the client sheet, 32 values fill 33 columns, and Branches-City stays at
                // its default.
                if (iCantidadMaxima == 0)
                {
                    dt.Rows.Add(new object[]{
                    proveedor.Dni,
                    proveedor.Empresa,
                    proveedor.Nombre,
                    proveedor.Apellido1,
                    proveedor.Apellido2,
                    proveedor.NombreComercial,
                    proveedor.Direccion,
                    proveedor.CodigoPostal,
                    proveedor.Pais,
                    proveedor.Provincia,
                    proveedor.Poblacion,
                    proveedor.Telefono,
                    proveedor.Fax,
                    proveedor.Telex,
                    proveedor.Email,
                    proveedor.DescripcionFormaPago,
                    proveedor.DescripcionTipoIVA,
                    proveedor.DescripcionMoneda,
                    string.Empty, 
                    string.Empty, 
                    string.Empty, 
                    string.Empty, 
                    string.Empty, 
                    string.Empty, 
                    string.Empty, 
                    string.Empty, 
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty
                 });
                }

                // The first row of each supplier carries its header. Later rows carry only the key
                // columns plus that index's contact and address.
                for (int iIndex = 0; iIndex < iCantidadMaxima; iIndex++)
                {
                    DataRow rowProveedor = null;
                    if (iIndex == 0)
                    {
                        rowProveedor = dt.Rows.Add(new object[]{ 
                        proveedor.Dni,
                        proveedor.Empresa,
                        proveedor.Nombre,
                        proveedor.Apellido1,
                        proveedor.Apellido2,
                        proveedor.NombreComercial,
                        proveedor.Direccion,
                        proveedor.CodigoPostal,
                        proveedor.Pais,
                        proveedor.Provincia,
                        proveedor.Poblacion,
                        proveedor.Telefono,
                        proveedor.Fax,
                        proveedor.Telex,
                        proveedor.Email,
                        proveedor.DescripcionFormaPago,
                        proveedor.DescripcionTipoIVA,
                        proveedor.DescripcionMoneda,                        
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty
                    });
                    }
                    else
                    {
                        // The first five values are the key columns and the other 27 are empty;
                        // Branches-City, the 33rd column, is filled below.
                        rowProveedor = dt.Rows.Add(new object[]{
                        proveedor.Dni,
                        proveedor.Empresa,
                        proveedor.Nombre,
                        proveedor.Apellido1,
                        proveedor.Apellido2,
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty
                    });
                    }

                    // The contact's Nombre goes into the Contact column, which the supplier import
                    // reads back into ProveedorContacto.Nombre.
                    if (proveedor.ProveedorContactos.Count > iIndex)
                    {
                        ProveedorContacto contacto = proveedor.ProveedorContactos[iIndex];
                        rowProveedor["Contact"] = contacto.Nombre;
                        rowProveedor["Contact-Charge"] = contacto.Cargo;
                        rowProveedor["Contact-Telephone"] = contacto.Telefono;
                        rowProveedor["Contact-Email"] = contacto.Mail;
                        rowProveedor["Contact-Mobile"] = contacto.TelMovil;
                        rowProveedor["Contact-Fax"] = contacto.Fax;
                        rowProveedor["Contact-Secretary"] = contacto.Secretaria;
                        rowProveedor["Contact-Secretary-Telephone"] = contacto.TelSecretaria;
                        rowProveedor["Contact-Secretary-Email"] = contacto.EMailSecretaria;
                    }
                    // Address i fills the Branches-* columns of row i.
                    if (proveedor.ProveedorDirecciones.Count > iIndex)
                    {
                        ProveedorDireccion direccion = proveedor.ProveedorDirecciones[iIndex];

                        rowProveedor["Branches"] = direccion.Descripcion;
                        rowProveedor["Branches-Address"] = direccion.Direccion;
                        rowProveedor["Branches-Zip-Code"] = direccion.CPostal;
                        rowProveedor["Branches-Country"] = direccion.Pais;
                        rowProveedor["Branches-Province-State"] = direccion.Provincia;
                        rowProveedor["Branches-City"] = direccion.Poblacion;
                    }
                }
            }
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Builds the worker sheet with 34 text columns. Each worker gets one row for each phone,
        /// observation or company record, whichever list is longest, with personal data on the
        /// first row only. Numbers and dates are written with ToString and ToShortDateString in the
        /// current culture, which is also the culture the import parses them with.
        /// </summary>
        private DataSet getDataSetTrabajadoresExcel()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable("Trabajadores");

            dt.Columns.Add(new DataColumn("Id", typeof(string)));
            dt.Columns.Add(new DataColumn("Name", typeof(string)));
            dt.Columns.Add(new DataColumn("1st-Surname", typeof(string)));
            dt.Columns.Add(new DataColumn("2nd-Surname", typeof(string)));
            dt.Columns.Add(new DataColumn("Category", typeof(string)));
            dt.Columns.Add(new DataColumn("Birth-Date", typeof(string)));
            dt.Columns.Add(new DataColumn("Social-Security", typeof(string)));
            dt.Columns.Add(new DataColumn("Training", typeof(string)));
            dt.Columns.Add(new DataColumn("Children", typeof(string)));
            dt.Columns.Add(new DataColumn("Marital-Status", typeof(string)));
            dt.Columns.Add(new DataColumn("Address", typeof(string)));
            dt.Columns.Add(new DataColumn("Zip-Code", typeof(string)));
            dt.Columns.Add(new DataColumn("Country", typeof(string)));
            dt.Columns.Add(new DataColumn("Province-State", typeof(string)));
            dt.Columns.Add(new DataColumn("City", typeof(string)));
            dt.Columns.Add(new DataColumn("Telephone", typeof(string)));
            dt.Columns.Add(new DataColumn("Email", typeof(string)));
            dt.Columns.Add(new DataColumn("Currency", typeof(string)));
            dt.Columns.Add(new DataColumn("Costo-Dieta", typeof(string)));
            dt.Columns.Add(new DataColumn("Costo-Kilometro", typeof(string)));
            dt.Columns.Add(new DataColumn("Costo-Media-Dieta", typeof(string)));
            dt.Columns.Add(new DataColumn("Costo-Otros-Gastos", typeof(string)));
            dt.Columns.Add(new DataColumn("Dieta-Extranjero", typeof(string)));
            dt.Columns.Add(new DataColumn("Telephone-Type", typeof(string)));
            dt.Columns.Add(new DataColumn("Telephone-Number", typeof(string)));
            dt.Columns.Add(new DataColumn("Observation", typeof(string)));
            dt.Columns.Add(new DataColumn("Observation-Date", typeof(string)));
            dt.Columns.Add(new DataColumn("Company", typeof(string)));
            dt.Columns.Add(new DataColumn("Company-Join-Date", typeof(string)));
            dt.Columns.Add(new DataColumn("Company-Leave-Date", typeof(string)));
            dt.Columns.Add(new DataColumn("Company-Normal-Hours", typeof(string)));
            dt.Columns.Add(new DataColumn("Company-Extra-Hours", typeof(string)));
            dt.Columns.Add(new DataColumn("Company-Night-Hours", typeof(string)));
            dt.Columns.Add(new DataColumn("Company-Holiday-Hours", typeof(string)));


            // Every worker is read through core, and the three child lists are loaded below by the
            // worker's Orden.
            BusinessContainer<TrabajadorBCtl> bcLista = core.readAllTrabajadoresBCtl(string.Empty, -1);

            int iCantidadMaxima;

            foreach (TrabajadorBCtl trabajador in bcLista)
            {
                iCantidadMaxima = 0;

                trabajador.Telefonos = core.readTelefonosTrabajador(trabajador.Orden);
                trabajador.Observaciones = core.readObservacionesTrabajador(trabajador.Orden);
                trabajador.Empresas = core.readHistorialEmpresas(trabajador.Orden);

                // Mayor picks the longest of the three lists. For counts 2, 0 and 1, a worker
                // spans 2 rows: phone 1 and company 1 share the first, and phone 2 alone fills the
                // second.
                int[] rgCantidad = new int[] { trabajador.Telefonos.Count, trabajador.Observaciones.Count, trabajador.Empresas.Count };
                iCantidadMaxima = Mayor(rgCantidad);

                // No phones, observations or companies: one row with all 23 personal values and 11
                // empty strings fills all 34 columns. This row writes DescripcionMoneda into
                // Currency.
                if (iCantidadMaxima == 0)
                {
                    dt.Rows.Add(new object[]{
                    trabajador.DNI,
                    trabajador.Nombre,
                    trabajador.Apellido1,
                    trabajador.Apellido2,
                    trabajador.CategoriaTrabajador,
                    trabajador.FechaNacimiento.ToShortDateString(),
                    trabajador.NroSeguridadSocial,
                    trabajador.DescripcionFormacion,
                    trabajador.Hijos.ToString(),
                    trabajador.DescripcionSituacionFamiliar,
                    trabajador.Domicilio,
                    trabajador.CodigoPostal,
                    trabajador.Pais,
                    trabajador.Provincia,
                    trabajador.Poblacion,
                    trabajador.Telefono,
                    trabajador.Email,
                    trabajador.DescripcionMoneda,
                    trabajador.CostoDieta.ToString(),
                    trabajador.CostoKilometro.ToString(),
                    trabajador.CostoMediaDieta.ToString(),
                    trabajador.CostoOtrosGastos.ToString(),
                    trabajador.DietaExtranjero.ToString(),
                    string.Empty, 
                    string.Empty, 
                    string.Empty, 
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty
                 });
                }

                for (int iIndex = 0; iIndex < iCantidadMaxima; iIndex++)
                {
                    DataRow row = null;
                    if (iIndex == 0)
                    {
                        // Unlike the header-only row above, this row writes trabajador.Moneda into
                        // Currency. The import's readMoneda fallback handles this form.
                        row = dt.Rows.Add(new object[]{
                        trabajador.DNI,
                        trabajador.Nombre,
                        trabajador.Apellido1,
                        trabajador.Apellido2,
                        trabajador.CategoriaTrabajador,
                        trabajador.FechaNacimiento.ToShortDateString(),
                        trabajador.NroSeguridadSocial,
                        trabajador.DescripcionFormacion,
                        trabajador.Hijos.ToString(),
                        trabajador.DescripcionSituacionFamiliar,
                        trabajador.Domicilio,
                        trabajador.CodigoPostal,
                        trabajador.Pais,
                        trabajador.Provincia,
                        trabajador.Poblacion,
                        trabajador.Telefono,
                        trabajador.Email,
                        trabajador.Moneda,
                        trabajador.CostoDieta.ToString(),
                        trabajador.CostoKilometro.ToString(),
                        trabajador.CostoMediaDieta.ToString(),
                        trabajador.CostoOtrosGastos.ToString(),
                        trabajador.DietaExtranjero.ToString(),
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty
                    });
                    }
                    else
                    {
                        // Later rows repeat the Id and the three name parts, the keys the worker
                        // import groups by; every other cell starts empty.
                        row = dt.Rows.Add(new object[]{
                        trabajador.DNI,
                        trabajador.Nombre,
                        trabajador.Apellido1,
                        trabajador.Apellido2,
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty, 
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty
                    });
                    }

                    if (trabajador.Telefonos.Count > iIndex)
                    {
                        TelefonoTrabajador telefono = trabajador.Telefonos[iIndex];
                        // getTipoTelefono(int) writes the label for the phone type code, which the
                        // import maps back with getTipoTelefono(string).
                        row["Telephone-Type"] = getTipoTelefono(((int)telefono.Tipo));
                        row["Telephone-Number"] = telefono.NroTelefono;
                    }

                    if (trabajador.Observaciones.Count > iIndex)
                    {

                        ObservacionTrabajador observacion = trabajador.Observaciones[iIndex];
                        row["Observation"] = observacion.Texto;
                        // Observation dates go out as short date strings, so the import's
                        // DateTime.TryParse reads them when run under the same culture.
                        row["Observation-Date"] = observacion.Fecha.ToShortDateString();
                    }
                    if (trabajador.Empresas.Count > iIndex)
                    {

                        HistorialEmpresa empresa = trabajador.Empresas[iIndex];
                        // Each company record costs one core lookup to turn its code into
                        // Denominacion. When the lookup returns null, the Company cell stays
                        // empty, and the import then adds no history record for that row, because
                        // it needs a non-blank Company.
                        EmpresaBCtl empre = core.readEmpresaBCtl(empresa.Empresa);
                        if (empre != null)
                        {
                            row["Company"] = empre.Denominacion;
                        }
                        row["Company-Join-Date"] = empresa.FechaAlta.ToShortDateString();
                        row["Company-Leave-Date"] = empresa.FechaBaja.ToShortDateString();
                        row["Company-Normal-Hours"] = empresa.CostoHorasNormales.ToString();
                        row["Company-Extra-Hours"] = empresa.CostoHorasExtras.ToString();
                        row["Company-Night-Hours"] = empresa.CostoHorasNocturnas.ToString();
                        row["Company-Holiday-Hours"] = empresa.CostoHorasFestivas.ToString();

                    }
                }
            }
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Returns the largest value. Starting from int.MinValue means an empty array would return
        /// int.MinValue, but here it always gets the three list counts, so the result is 0 or more.
        /// </summary>
        private int Mayor(int[] valores)
        {
            int mayor = int.MinValue;
            for (int i = 0; i < valores.Length; i++)
            {
                if (valores[i] > mayor)
                {
                    mayor = valores[i];
                }
            }
            return mayor;
        }

        /// <summary>
        /// Maps phone type codes 1 to 7 to their labels, and any other code to an empty string. It
        /// must stay the exact inverse of getTipoTelefono(string), since the export writes these
        /// labels and the import reads them back.
        /// </summary>
        private string getTipoTelefono(int tipo)
        {
            string descripcion = string.Empty;
            switch (tipo)
            {
                case 1:
                    descripcion = "Domicilio";
                    break;
                case 2:
                    descripcion = "Laboral";
                    break;
                case 3:
                    descripcion = "Móvil 1";
                    break;
                case 4:
                    descripcion = "Móvil 2";
                    break;
                case 5:
                    descripcion = "Móvil 3";
                    break;
                case 6:
                    descripcion = "Fax";
                    break;
                case 7:
                    descripcion = "Otros";
                    break;
            }
            return descripcion;
        }

        /// <summary>
        /// Maps a label back to its code by an exact, case-sensitive match. "móvil 1", a label with
        /// extra spaces, or any unknown text gives 0.
        /// </summary>
        private int getTipoTelefono(string tipo)
        {
            int descripcion = 0;
            switch (tipo)
            {
                case "Domicilio":
                    descripcion = 1;
                    break;
                case "Laboral":
                    descripcion = 2;
                    break;
                case "Móvil 1":
                    descripcion = 3;
                    break;
                case "Móvil 2":
                    descripcion = 4;
                    break;
                case "Móvil 3":
                    descripcion = 5;
                    break;
                case "Fax":
                    descripcion = 6;
                    break;
                case "Otros":
                    descripcion = 7;
                    break;
            }
            return descripcion;
        }

        #endregion
    }
}
