/*
 * Selects warehouse records of the three types EMP, DEL and PRO, lists the stock of one warehouse
 * per article or of one article per warehouse, and lists an article's movements with a running
 * balance. Listings come in pairs: a count method loads records with fixed bounds instead of a
 * page and returns a total, for warehouses and stock also the 1-based positions of matching rows
 * joined by "|", while a read method loads one page and builds display objects. Each public
 * process method calls a private worker and turns any exception into a BusinessReadResult from
 * BusinessResultHelper, while the workers rethrow as OrathorException. calcularStock is the shared
 * core: it starts from the inventory that readInventarioArticuloAnterior returns and adds
 * movements. Access rules use the user's UserSg1 rows, matched on company, for EMP and DEL
 * warehouses and the UserSg4 rows, matched on Almacen, for PRO warehouses, where an empty list
 * means no restriction.
 */
using System;
using System.Collections.Generic;
using System.Text;

using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Almacenes;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Core;
using VelvoRia.Core.Almacenes.Almacenes;
using VelvoRia.Core.Util;
using VelvoRia.Utils;
using VelvoRia.Persistence.Seguridad;
using VelvoRia.Core.Comunes;
using VelvoRia.Persistence.ImputacionCostos;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.PresupuestosObra.Obras;


namespace VelvoRia.Core.Almacenes
{
    /// <summary>
    /// Declares no fields of its own, so no state carries from one call to the next. Each method
    /// builds its persistence objects on the inherited dataBaseAccess, and the public methods can
    /// be called in any order.
    /// </summary>
    internal class AlmacenInfoController : BaseController
    {
        /// <summary>
        /// Both arguments go to BaseController; the methods below reach them through the inherited
        /// dataBaseAccess and commonAttributes members, the latter giving the translator and the
        /// user code.
        /// </summary>
        public AlmacenInfoController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        // Information get operations

        public BusinessReadResult<AlmacenInfo> processCountAlmacenInfoByFilters(string filtro, bool almacenesConMovimiento, string empresa, string tipoAlmacen, string usuario)
        {
            // Count half of the warehouse listing: reports how many warehouse records pass the
            // filters and, in Other, the 1-based positions those records hold in the list the
            // count loaded, so a caller can relate matches to raw rows.
            BusinessReadResult<AlmacenInfo> businessReadResult;

            try
            {
                List<int> posiciones;

                // posiciones is always assigned when countAlmacenInfoByFilters returns normally,
                // because the list is created first inside its try; if the worker throws, control
                // goes straight to the catch below.
                int recordCount = countAlmacenInfoByFilters(filtro, almacenesConMovimiento, empresa, tipoAlmacen, usuario, out posiciones);

                businessReadResult = new BusinessReadResult<AlmacenInfo>();
                businessReadResult.Count = recordCount;

                // Joins the positions with "|" and no trailing separator: positions 1, 3 and 4
                // become "1|3|4", a single match at 3 gives "3", and no matches leave Other as an
                // empty string.
                StringBuilder sbPosiciones = new StringBuilder();

                for (int i = 0; i < posiciones.Count; i++)
                {
                    sbPosiciones.Append(posiciones[i]);

                    if (i < posiciones.Count - 1)
                    {
                        sbPosiciones.Append("|");
                    }
                }

                businessReadResult.Other = sbPosiciones.ToString();

                businessReadResult.IsSuccess = true;
            }
            catch (Exception e)
            {
                // The message is translated through commonAttributes; the user code, the
                // connection string and the caught exception go to BusinessResultHelper, which
                // builds the result returned in place of the partial one.
                businessReadResult = BusinessResultHelper<AlmacenInfo>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los almacenes no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }

            return businessReadResult;
        }

        /// <summary>
        /// Walks every loaded warehouse record and applies the company, type, text-filter and
        /// access rules, counting each survivor and recording its index plus one. Both security
        /// lists are read once for usuario before the loop. A PersistenceException and any other
        /// exception are both rethrown as OrathorException with the same message.
        /// </summary>
        private int countAlmacenInfoByFilters(string filtro, bool almacenesConMovimiento, string empresa, string tipoAlmacen, string usuario, out List<int> posiciones)
        {
            try
            {
                posiciones = new List<int>();

                AlmacenInfoDataBaseContainer almacenInfoDataBaseContainer = new AlmacenInfoDataBaseContainer(dataBaseAccess);
                // Fixed bounds -1 and 0 are passed instead of a page window; the positions
                // recorded below are indexes into whatever this call loads.
                almacenInfoDataBaseContainer.readByFiltersPagination(almacenesConMovimiento, -1, 0);

                // The user's security rows are read once per call, not per record; the checks
                // below treat an empty list as granting access.
                UserSg1DataBaseContainer userSg1DataBaseContainer = new UserSg1DataBaseContainer(dataBaseAccess);
                userSg1DataBaseContainer.readByUsuario(usuario);

                UserSg4DataBaseContainer userSg4DataBaseContainer = new UserSg4DataBaseContainer(dataBaseAccess);
                userSg4DataBaseContainer.readByUsuario(usuario);

                int recordCount = 0;

                // An indexed loop is used because the index i is needed for the recorded position.
                for (int i = 0; i < almacenInfoDataBaseContainer.Count; i++)
                {
                    AlmacenInfoDataBase almacenInfoDataBase = (AlmacenInfoDataBase)almacenInfoDataBaseContainer[i];

                    // The type is the three characters starting at index 2, so Tipo needs at least
                    // five characters or Substring throws ArgumentOutOfRangeException, which ends
                    // the whole count through the outer catch.
                    string tipoAlmacenDataBase = almacenInfoDataBase.Tipo.Substring(2, 3);

                    // A null or empty empresa disables this filter; otherwise the comparison is
                    // exact and case-sensitive.
                    if (!string.IsNullOrEmpty(empresa))
                    {
                        if (empresa != almacenInfoDataBase.Empresa)
                        {
                            continue; // No cumple con el requisito
                        }
                    }

                    // The literal "almacen_todos" accepts every type; any other value must equal
                    // the extracted three-letter type exactly, so an unknown value filters out
                    // every record.
                    if (tipoAlmacen != "almacen_todos")
                    {
                        if (tipoAlmacen != tipoAlmacenDataBase)
                        {
                            continue; // No cumple con el requisito
                        }
                    }

                    // Only EMP, DEL and PRO are counted; a record of any other type falls through
                    // the switch without being counted or recorded.
                    switch (tipoAlmacenDataBase)
                    {
                        // EMP: with a text filter the company row is read and the filter must be a
                        // case-insensitive substring of its code or description, and a company row
                        // that cannot be read drops the record. With no filter the company row is
                        // not read at all, so the record counts even if that row is absent.
                        case "EMP":
                            {
                                bool flagFiltro = false;

                                if (!string.IsNullOrEmpty(filtro))
                                {
                                    // A new EmpresasDataBase is built and read for every filtered
                                    // record, so each one costs its own lookup.
                                    EmpresasDataBase empresasDataBase = new EmpresasDataBase(dataBaseAccess);
                                    empresasDataBase.setEMIBCOD(almacenInfoDataBase.Empresa);

                                    if (empresasDataBase.read())
                                    {
                                        if (empresasDataBase.getEMPCODM().ToUpper().Contains(filtro.ToUpper()) || empresasDataBase.getEMIBDEN().ToUpper().Contains(filtro.ToUpper()))
                                        {
                                            flagFiltro = true;
                                        }
                                    }
                                }
                                else
                                {
                                    flagFiltro = true;
                                }

                                if (!flagFiltro)
                                {
                                    continue; // No cumple con el requisito
                                }

                                // Tiene seguridad ?
                                if (userSg1DataBaseContainer.Count > 0)
                                {
                                    // If the user has any UserSg1 rows, the record counts only
                                    // when one of them names this company; break stops at the
                                    // first hit, so duplicate rows cannot count it twice. The
                                    // continue after the loop moves to the next record either way,
                                    // skipping the unrestricted count below.
                                    foreach (UserSg1DataBase userSg1DataBase in userSg1DataBaseContainer)
                                    {
                                        if (userSg1DataBase.getUSEMPCOD() == almacenInfoDataBase.Empresa)
                                        {
                                            recordCount++;
                                            posiciones.Add(i + 1);
                                            break;
                                        }
                                    }

                                    continue;
                                }

                                // Reached only when the user has no UserSg1 rows, so every EMP
                                // record that passed the filters counts.
                                recordCount++;
                                posiciones.Add(i + 1);

                                break;
                            }

                        // DEL: the filter is tried first against the company code and description,
                        // and only if that fails against the GDelegac row. Access, as for EMP, is
                        // decided by the UserSg1 rows for the company.
                        case "DEL":
                            {
                                bool flagFiltro = false;

                                if (!string.IsNullOrEmpty(filtro))
                                {
                                    EmpresasDataBase empresasDataBase = new EmpresasDataBase(dataBaseAccess);
                                    empresasDataBase.setEMIBCOD(almacenInfoDataBase.Empresa);

                                    if (empresasDataBase.read())
                                    {
                                        if (empresasDataBase.getEMPCODM().ToUpper().Contains(filtro.ToUpper()) || empresasDataBase.getEMIBDEN().ToUpper().Contains(filtro.ToUpper()))
                                        {
                                            flagFiltro = true;
                                        }
                                    }

                                    if (!flagFiltro)
                                    {
                                        // The GDelegac lookup uses the company and the number
                                        // parsed from Almacen; int.Parse throws FormatException on
                                        // a non-numeric Almacen, which fails the whole count.
                                        GDelegacDataBase gDelegacDataBase = new GDelegacDataBase(dataBaseAccess);
                                        gDelegacDataBase.setsEmpCod(almacenInfoDataBase.Empresa);
                                        gDelegacDataBase.setdDelCod(int.Parse(almacenInfoDataBase.Almacen));

                                        if (gDelegacDataBase.read())
                                        {
                                            // The number is matched as a plain substring of its
                                            // decimal text with no case folding, so number 12
                                            // passes filter "1" or "2"; the description match
                                            // ignores case.
                                            if (gDelegacDataBase.getdDelCod().ToString().Contains(filtro) || gDelegacDataBase.getsDescripcion().ToUpper().Contains(filtro.ToUpper()))
                                            {
                                                flagFiltro = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    flagFiltro = true;
                                }

                                if (!flagFiltro)
                                {
                                    continue; // No cumple con el requisito
                                }

                                // Tiene seguridad ?
                                if (userSg1DataBaseContainer.Count > 0)
                                {
                                    foreach (UserSg1DataBase userSg1DataBase in userSg1DataBaseContainer)
                                    {
                                        if (userSg1DataBase.getUSEMPCOD() == almacenInfoDataBase.Empresa)
                                        {
                                            recordCount++;
                                            posiciones.Add(i + 1);
                                            break;
                                        }
                                    }

                                    continue;
                                }

                                recordCount++;
                                posiciones.Add(i + 1);

                                break;
                            }

                        // PRO: Almacen serves as the Obras code, and the filter must be a
                        // case-insensitive substring of the Obras description or code; an Obras
                        // row that cannot be read drops the record only when a filter is given.
                        case "PRO":
                            {
                                bool flagFiltro = false;

                                if (!string.IsNullOrEmpty(filtro))
                                {
                                    ObrasDataBase obrasDataBase = new ObrasDataBase(dataBaseAccess);
                                    obrasDataBase.setOBRCOD(almacenInfoDataBase.Almacen);

                                    if (obrasDataBase.read())
                                    {
                                        if (obrasDataBase.getObrDes().ToUpper().Contains(filtro.ToUpper()) || obrasDataBase.getObrCodM().ToUpper().Contains(filtro.ToUpper()))
                                        {
                                            flagFiltro = true;
                                        }
                                    }
                                }
                                else
                                {
                                    flagFiltro = true;
                                }

                                if (!flagFiltro)
                                {
                                    continue; // No cumple con el requisito
                                }

                                // Tiene seguridad ?
                                if (userSg4DataBaseContainer.Count > 0)
                                {
                                    // PRO access compares each UserSg4 row's code with Almacen
                                    // exactly; as with the other types, a non-empty list without a
                                    // match skips the record.
                                    foreach (UserSg4DataBase userSg4DataBase in userSg4DataBaseContainer)
                                    {
                                        if (userSg4DataBase.getUsObraCod() == almacenInfoDataBase.Almacen)
                                        {
                                            recordCount++;
                                            posiciones.Add(i + 1);
                                            break;
                                        }
                                    }

                                    continue;
                                }

                                recordCount++;
                                posiciones.Add(i + 1);

                                break;
                            }
                    }
                }

                // Always equals posiciones.Count, since both are increased together at every
                // match.
                return recordCount;
            }
            catch (PersistenceException e)
            {
                // Both catch blocks wrap the exception the same way, keeping the original as the
                // inner exception.
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Read half of the warehouse listing: returns the warehouses of the requested window that
        /// pass the filters, each already described for display. Count here is the number of items
        /// returned, not a grand total.
        /// </summary>
        public BusinessReadResult<AlmacenInfo> processReadAlmacenInfoByFilters(string filtro, bool almacenesConMovimiento, string empresa, string tipoAlmacen, string usuario, int begin, int end)
        {
            BusinessReadResult<AlmacenInfo> businessReadResult;

            try
            {
                BusinessContainer<AlmacenInfo> almacenInfoContainer = readAlmacenInfoByFilters(filtro, almacenesConMovimiento, empresa, tipoAlmacen, usuario, begin, end);

                businessReadResult = new BusinessReadResult<AlmacenInfo>();
                businessReadResult.Count = almacenInfoContainer.Count;

                // Items are copied into the result's Objects list in the order the worker produced
                // them.
                foreach (AlmacenInfo almacenInfo in almacenInfoContainer)
                {
                    businessReadResult.Objects.Add(almacenInfo);
                }

                businessReadResult.IsSuccess = true;
            }
            catch (Exception e)
            {
                businessReadResult = BusinessResultHelper<AlmacenInfo>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los almacenes no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }

            return businessReadResult;
        }

        /// <summary>
        /// Loads one window of warehouse records and builds an AlmacenInfo for each that passes
        /// type, company, text-filter and access checks. The company row is read for every record,
        /// filter or not, and a record whose company row cannot be read is dropped, because every
        /// description and the currency come from it; GDelegac rows for DEL and Obras rows for PRO
        /// are likewise required.
        /// </summary>
        private BusinessContainer<AlmacenInfo> readAlmacenInfoByFilters(string filtro, bool almacenesConMovimiento, string empresa, string tipoAlmacen, string usuario, int begin, int end)
        {
            try
            {
                AlmacenInfoDataBaseContainer almacenInfoDataBaseContainer = new AlmacenInfoDataBaseContainer(dataBaseAccess);

                // begin and end go straight to the persistence layer and filtering runs on what it
                // returns, so the result can hold fewer items than were loaded.
                almacenInfoDataBaseContainer.readByFiltersPagination(almacenesConMovimiento, begin, end);

                UserSg1DataBaseContainer userSg1DataBaseContainer = new UserSg1DataBaseContainer(dataBaseAccess);
                userSg1DataBaseContainer.readByUsuario(usuario);

                UserSg4DataBaseContainer userSg4DataBaseContainer = new UserSg4DataBaseContainer(dataBaseAccess);
                userSg4DataBaseContainer.readByUsuario(usuario);

                BusinessContainer<AlmacenInfo> almacenInfoContainer = new BusinessContainer<AlmacenInfo>();

                foreach (AlmacenInfoDataBase almacenInfoDataBase in almacenInfoDataBaseContainer)
                {
                    // Same requirement as in the count: Tipo needs at least five characters for
                    // this Substring.
                    string tipoAlmacenDataBase = almacenInfoDataBase.Tipo.Substring(2, 3);

                    if (!string.IsNullOrEmpty(empresa))
                    {
                        if (empresa != almacenInfoDataBase.Empresa)
                        {
                            continue; // No cumple con el requisito
                        }
                    }

                    if (tipoAlmacen != "almacen_todos")
                    {
                        if (tipoAlmacen != tipoAlmacenDataBase)
                        {
                            continue; // No cumple con el requisito
                        }
                    }

                    // The company row read here is reused by the filter, the descriptions and the
                    // currency argument in every case of the switch.
                    EmpresasDataBase empresasDataBase = new EmpresasDataBase(dataBaseAccess);
                    empresasDataBase.setEMIBCOD(almacenInfoDataBase.Empresa);

                    if (!empresasDataBase.read())
                    {
                        continue; // No cumple con el requisito
                    }

                    GDelegacDataBase gDelegacDataBase = null;

                    // The GDelegac row is read before the switch so the DEL case can use it for
                    // both filter and description; Almacen must parse as an int.
                    if (tipoAlmacenDataBase == "DEL")
                    {
                        gDelegacDataBase = new GDelegacDataBase(dataBaseAccess);
                        gDelegacDataBase.setsEmpCod(almacenInfoDataBase.Empresa);
                        gDelegacDataBase.setdDelCod(int.Parse(almacenInfoDataBase.Almacen));

                        if (!gDelegacDataBase.read())
                        {
                            continue; // No cumple con el requisito
                        }
                    }

                    // flagSeguridad also decides whether the item is added after the switch, so a
                    // type other than EMP, DEL or PRO, which never sets it, is never added.
                    bool flagSeguridad = false;
                    AlmacenInfo almacenInfo = null;

                    switch (tipoAlmacenDataBase)
                    {
                        case "EMP":
                            {
                                bool flagFiltro = false;

                                if (!string.IsNullOrEmpty(filtro))
                                {
                                    if (empresasDataBase.getEMPCODM().ToUpper().Contains(filtro.ToUpper()) || empresasDataBase.getEMIBDEN().ToUpper().Contains(filtro.ToUpper()))
                                    {
                                        flagFiltro = true;
                                    }
                                }
                                else
                                {
                                    flagFiltro = true;
                                }

                                if (!flagFiltro)
                                {
                                    continue; // No cumple con el requisito
                                }

                                // Tiene seguridad ?
                                if (userSg1DataBaseContainer.Count > 0)
                                {
                                    // With any UserSg1 rows one must name this company; with none,
                                    // every EMP record passes.
                                    foreach (UserSg1DataBase userSg1DataBase in userSg1DataBaseContainer)
                                    {
                                        if (userSg1DataBase.getUSEMPCOD() == almacenInfoDataBase.Empresa)
                                        {
                                            flagSeguridad = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    flagSeguridad = true;
                                }

                                if (!flagSeguridad)
                                {
                                    continue; // No cumple con el requisito
                                }

                                // Descriptions take the form "description [code]": a company
                                // described "Central" with code "C1" yields "Central [C1]", passed
                                // twice. The final argument is the company's currency from the
                                // same row.
                                almacenInfo = new AlmacenInfo(tipoAlmacenDataBase, almacenInfoDataBase.Almacen, almacenInfoDataBase.Empresa, (empresasDataBase.getEMIBDEN() + " [" + empresasDataBase.getEMPCODM() + "]"), empresasDataBase.getEMIBDEN() + " [" + empresasDataBase.getEMPCODM() + "]", string.Empty, string.Empty, string.Empty, 0, empresasDataBase.getEMMONCOD());
                                break;
                            }

                        case "DEL":
                            {
                                bool flagFiltro = false;

                                if (!string.IsNullOrEmpty(filtro))
                                {
                                    // The company match is tried first; the GDelegac number and
                                    // description are examined only when it fails, the number as
                                    // plain decimal text and the description ignoring case.
                                    if (empresasDataBase.getEMPCODM().ToUpper().Contains(filtro.ToUpper()) || empresasDataBase.getEMIBDEN().ToUpper().Contains(filtro.ToUpper()))
                                    {
                                        flagFiltro = true;
                                    }
                                    else if (tipoAlmacenDataBase == "DEL")
                                    {
                                        int numero = gDelegacDataBase.getdDelCod();

                                        if (numero.ToString().Contains(filtro) || gDelegacDataBase.getsDescripcion().ToUpper().Contains(filtro.ToUpper()))
                                        {
                                            flagFiltro = true;
                                        }
                                    }
                                }
                                else
                                {
                                    flagFiltro = true;
                                }

                                if (!flagFiltro)
                                {
                                    continue; // No cumple con el requisito
                                }

                                // Tiene seguridad ?
                                if (userSg1DataBaseContainer.Count > 0)
                                {
                                    foreach (UserSg1DataBase userSg1DataBase in userSg1DataBaseContainer)
                                    {
                                        if (userSg1DataBase.getUSEMPCOD() == almacenInfoDataBase.Empresa)
                                        {
                                            flagSeguridad = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    flagSeguridad = true;
                                }

                                if (!flagSeguridad)
                                {
                                    continue; // No cumple con el requisito
                                }

                                // The warehouse description joins company and GDelegac parts, as
                                // in "Central [C1] | North [3] ", ending in a space after the
                                // bracket; the GDelegac part alone, with the same trailing space,
                                // is also passed separately.
                                almacenInfo = new AlmacenInfo(tipoAlmacenDataBase, almacenInfoDataBase.Almacen, almacenInfoDataBase.Empresa, (empresasDataBase.getEMIBDEN() + " [" + empresasDataBase.getEMPCODM() + "]" + " | " + gDelegacDataBase.getsDescripcion() + " [" + gDelegacDataBase.getdDelCod() + "] "), (empresasDataBase.getEMIBDEN() + " [" + empresasDataBase.getEMPCODM() + "]"), (gDelegacDataBase.getsDescripcion() + " [" + gDelegacDataBase.getdDelCod() + "] "), string.Empty, string.Empty, 0, empresasDataBase.getEMMONCOD());
                                break;
                            }

                        // The Obras row must exist; otherwise the record is skipped before any
                        // filter is applied.
                        case "PRO":
                            {
                                ObrasDataBase obrasDataBase = new ObrasDataBase(dataBaseAccess);
                                obrasDataBase.setOBRCOD(almacenInfoDataBase.Almacen);

                                if (!obrasDataBase.read())
                                {
                                    continue; // No cumple con el requisito
                                }

                                bool flagFiltro = false;

                                if (!string.IsNullOrEmpty(filtro))
                                {
                                    if (obrasDataBase.getObrDes().ToUpper().Contains(filtro.ToUpper()) || obrasDataBase.getObrCodM().ToUpper().Contains(filtro.ToUpper()))
                                    {
                                        flagFiltro = true;
                                    }
                                }
                                else
                                {
                                    flagFiltro = true;
                                }

                                if (!flagFiltro)
                                {
                                    continue; // No cumple con el requisito
                                }

                                // Tiene seguridad ?
                                if (userSg4DataBaseContainer.Count > 0)
                                {
                                    foreach (UserSg4DataBase userSg4DataBase in userSg4DataBaseContainer)
                                    {
                                        if (userSg4DataBase.getUsObraCod() == almacenInfoDataBase.Almacen)
                                        {
                                            flagSeguridad = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    flagSeguridad = true;
                                }

                                // A failed access check does not continue here; almacenInfo stays
                                // null and the flagSeguridad test after the switch keeps it out of
                                // the container.
                                if (flagSeguridad)
                                {
                                    // For PRO the warehouse description and a later description
                                    // argument are both "Obras description [Obras code]", while
                                    // the company description still comes from the company row.
                                    almacenInfo = new AlmacenInfo(tipoAlmacenDataBase, almacenInfoDataBase.Almacen, almacenInfoDataBase.Empresa, (obrasDataBase.getObrDes() + " [" + obrasDataBase.getObrCodM() + "]"), empresasDataBase.getEMIBDEN() + " [" + empresasDataBase.getEMPCODM() + "]", string.Empty, (obrasDataBase.getObrDes() + " [" + obrasDataBase.getObrCodM() + "]"), string.Empty, 0, empresasDataBase.getEMMONCOD());
                                }

                                break;
                            }
                    }

                    // Records reach this point with flagSeguridad set only after every check has
                    // passed, so almacenInfo is not null whenever it is added.
                    if (flagSeguridad)
                    {
                        almacenInfoContainer.Add(almacenInfo);
                    }
                }

                return almacenInfoContainer;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Count half of the stock listing for the warehouse in almacenInfo: counts the articles
        /// that pass the search and classification filters and the stock condition, putting their
        /// 1-based positions, joined by "|", in Other as the warehouse count does.
        /// </summary>
        public BusinessReadResult<ArticuloStockInfo> processCountAlmacenStockByFilter(AlmacenInfo almacenInfo, string searchText, string tipoStock, DateTime fechaDesde, DateTime fechaHasta, long idFamilia, long idSubFamilia, long idClaseGeneral, long idSubClaseGeneral, long idClasificacion, long idSubClasificacion)
        {
            BusinessReadResult<ArticuloStockInfo> businessReadResult;

            try
            {
                List<int> posiciones;

                int recordCount = countAlmacenStockByFilter(almacenInfo, searchText, tipoStock, fechaDesde, fechaHasta, idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, idClasificacion, idSubClasificacion, out posiciones);

                businessReadResult = new BusinessReadResult<ArticuloStockInfo>();
                businessReadResult.Count = recordCount;

                StringBuilder sbPosiciones = new StringBuilder();

                for (int i = 0; i < posiciones.Count; i++)
                {
                    sbPosiciones.Append(posiciones[i]);

                    if (i < posiciones.Count - 1)
                    {
                        sbPosiciones.Append("|");
                    }
                }

                businessReadResult.Other = sbPosiciones.ToString();

                businessReadResult.IsSuccess = true;
            }
            catch (Exception e)
            {
                businessReadResult = BusinessResultHelper<ArticuloStockInfo>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los artículos no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }

            return businessReadResult;
        }

        /// <summary>
        /// Loads the articles matching text, dates and classification, then keeps those whose stock
        /// at fechaHasta meets tipoStock. "stock_todos" counts every article without computing
        /// stock; "stock_si" needs non-zero stock, "stock_positivo" stock above zero and
        /// "stock_negativo" stock below zero. Any other tipoStock counts nothing, since no case
        /// matches.
        /// </summary>
        private int countAlmacenStockByFilter(AlmacenInfo almacenInfo, string searchText, string tipoStock, DateTime fechaDesde, DateTime fechaHasta, long idFamilia, long idSubFamilia, long idClaseGeneral, long idSubClaseGeneral, long idClasificacion, long idSubClasificacion, out List<int> posiciones)
        {
            try
            {
                posiciones = new List<int>();

                ArticulosDataBaseContainer articulosDataBaseContainer = new ArticulosDataBaseContainer(dataBaseAccess);

                // Bounds here are 0 and -1, while the read below passes the caller's begin and
                // end; positions index the list this call loads.
                articulosDataBaseContainer.readAlmacenStockByFilter(searchText, fechaDesde, fechaHasta,
                    idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, idClasificacion, idSubClasificacion, 0, -1);

                int recordCount = 0;

                for (int i = 0; i < articulosDataBaseContainer.Count; i++)
                {
                    ArticulosDataBase articulosDataBase = (ArticulosDataBase)articulosDataBaseContainer[i];

                    if (tipoStock == "stock_todos")
                    {
                        recordCount++;
                        posiciones.Add(i + 1);
                    }
                    else
                    {
                        // Stock comes from calcularStock for each article, meaning one inventory
                        // lookup and up to three movement queries per article. Only fechaHasta
                        // affects the figure; fechaDesde is used only by the article read above.
                        decimal cantidad = calcularStock(almacenInfo.Tipo, almacenInfo.CodAlmacen, almacenInfo.CodEmpresa, articulosDataBase.getIdArticulo(), fechaHasta);

                        switch (tipoStock)
                        {
                            case "stock_si":
                                {
                                    if (cantidad != 0)
                                    {
                                        recordCount++;
                                        posiciones.Add(i + 1);
                                    }

                                    break;
                                }

                            case "stock_positivo":
                                {
                                    if (cantidad > 0)
                                    {
                                        recordCount++;
                                        posiciones.Add(i + 1);
                                    }

                                    break;
                                }

                            case "stock_negativo":
                                {
                                    if (cantidad < 0)
                                    {
                                        recordCount++;
                                        posiciones.Add(i + 1);
                                    }

                                    break;
                                }
                        }
                    }
                }

                return recordCount;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Read half of the stock listing: returns the window of articles with quantity, value and
        /// last inventory for the warehouse in almacenInfo. Count is the number of items returned.
        /// </summary>
        public BusinessReadResult<ArticuloStockInfo> processReadAlmacenStockByFilter(AlmacenInfo almacenInfo, string searchText, string tipoStock, DateTime fechaDesde, DateTime fechaHasta, long idFamilia, long idSubFamilia, long idClaseGeneral, long idSubClaseGeneral, long idClasificacion, long idSubClasificacion, int begin, int end)
        {
            BusinessReadResult<ArticuloStockInfo> businessReadResult;

            try
            {
                BusinessContainer<ArticuloStockInfo> articuloStockInfoContainer = readAlmacenStockByFilter(almacenInfo, searchText, tipoStock, fechaDesde, fechaHasta, idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, idClasificacion, idSubClasificacion, begin, end);

                businessReadResult = new BusinessReadResult<ArticuloStockInfo>();
                businessReadResult.Count = articuloStockInfoContainer.Count;

                foreach (ArticuloStockInfo articuloStockInfo in articuloStockInfoContainer)
                {
                    businessReadResult.Objects.Add(articuloStockInfo);
                }

                businessReadResult.IsSuccess = true;
            }
            catch (Exception e)
            {
                businessReadResult = BusinessResultHelper<ArticuloStockInfo>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los artículos no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }

            return businessReadResult;
        }

        /// <summary>
        /// Builds an ArticuloStockInfo for each loaded article meeting tipoStock. Stock is computed
        /// for every article, "stock_todos" included, because quantity and value are part of each
        /// item; a tipoStock matching no case lets every article through.
        /// </summary>
        private BusinessContainer<ArticuloStockInfo> readAlmacenStockByFilter(AlmacenInfo almacenInfo, string searchText, string tipoStock, DateTime fechaDesde, DateTime fechaHasta, long idFamilia, long idSubFamilia, long idClaseGeneral, long idSubClaseGeneral, long idClasificacion, long idSubClasificacion, int begin, int end)
        {
            try
            {
                ArticulosDataBaseContainer articulosDataBaseContainer = new ArticulosDataBaseContainer(dataBaseAccess);

                articulosDataBaseContainer.readAlmacenStockByFilter(searchText, fechaDesde, fechaHasta,
                    idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, idClasificacion, idSubClasificacion, begin, end);

                BusinessContainer<ArticuloStockInfo> articuloStockInfoContainer = new BusinessContainer<ArticuloStockInfo>();

                foreach (ArticulosDataBase articulosDataBase in articulosDataBaseContainer)
                {
                    decimal valorInventario = 0;
					// valorInventario receives the value accumulated by calcularStock from the
					// same inventory and movements as the quantity.
					decimal cantidad = calcularStock(almacenInfo.Tipo, almacenInfo.CodAlmacen, almacenInfo.CodEmpresa, articulosDataBase.getIdArticulo(), fechaHasta, out valorInventario);

                    switch (tipoStock)
                    {
                        // continue inside the switch moves to the next article and skips building
                        // the item; break only leaves the switch.
                        case "stock_si":
                            {
                                if (cantidad == 0)
                                {
                                    continue; // No cumple con el requisito
                                }

                                break;
                            }

                        case "stock_positivo":
                            {
                                if (cantidad <= 0)
                                {
                                    continue; // No cumple con el requisito
                                }

                                break;
                            }

                        case "stock_negativo":
                            {
                                if (cantidad >= 0)
                                {
                                    continue; // No cumple con el requisito
                                }

                                break;
                            }
                    }

                    ArticuloStockInfo articuloStockInfo = new ArticuloStockInfo();
                    articuloStockInfo.IdArticulo = articulosDataBase.getIdArticulo();
                    // A null or empty name shows as "----", so an unnamed article with code "A1"
                    // reads "---- [A1]".
                    articuloStockInfo.DescrArticulo = (!string.IsNullOrEmpty(articulosDataBase.getNombre()) ? articulosDataBase.getNombre() : "----") + " [" + articulosDataBase.getCodigo() + "]";
                    articuloStockInfo.UmCodArticulo = articulosDataBase.getUmCod();
                    articuloStockInfo.CantidadEnStock = cantidad;
                    articuloStockInfo.ValorEnStock = valorInventario;
                    // The currency is taken from the almacenInfo passed in; the company row is not
                    // read again.
                    articuloStockInfo.Moneda = almacenInfo.Moneda;

                    // The inventory lookup that calcularStock made is repeated here to fill the
                    // last-inventory date and id; with no inventory the date is
                    // DateUtil.NullValueGenexus and the id 0.
                    InventarioArticulo inventarioArticulo = getInstance().readInventarioArticuloAnterior(almacenInfo.CodEmpresa, almacenInfo.Tipo, almacenInfo.CodAlmacen, fechaHasta, articulosDataBase.getIdArticulo());
                    articuloStockInfo.UltimoInventario = inventarioArticulo != null ? inventarioArticulo.Fecha : DateUtil.NullValueGenexus;
                    articuloStockInfo.IdUltimoInventario = inventarioArticulo != null ? inventarioArticulo.IdInventario : 0;

                    articuloStockInfoContainer.Add(articuloStockInfo);
                }

                return articuloStockInfoContainer;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Lists, for one article, its stock at fechaHasta in each warehouse record loaded for it.
        /// seguridad turns user-based access checks on, and stockCero keeps warehouses whose
        /// computed stock is exactly zero.
        /// </summary>
        public BusinessReadResult<ArticuloStockInfo> processGetStockArticuloPorAlmacen(long idArticulo, DateTime fechaHasta, bool seguridad, bool stockCero, string usuario)
        {
            BusinessReadResult<ArticuloStockInfo> businessReadResult;

            try
            {
                BusinessContainer<ArticuloStockInfo> articuloStockInfoContainer = getStockArticuloPorAlmacen(idArticulo, fechaHasta, seguridad, stockCero, usuario);

                businessReadResult = new BusinessReadResult<ArticuloStockInfo>();
                businessReadResult.Count = articuloStockInfoContainer.Count;

                foreach (ArticuloStockInfo articuloStockInfo in articuloStockInfoContainer)
                {
                    businessReadResult.Objects.Add(articuloStockInfo);
                }

                businessReadResult.IsSuccess = true;
            }
            catch (Exception e)
            {
                businessReadResult = BusinessResultHelper<ArticuloStockInfo>.GetBusinessReadResult(commonAttributes.Translator.Translate("El Stock no pudo leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }

            return businessReadResult;
        }

        /// <summary>
        /// For each warehouse record loaded for the article, requires the company row, plus the
        /// GDelegac row for DEL and the Obras row for PRO, then applies access rules and the
        /// zero-stock rule. Items carry warehouse and company descriptions in the "description
        /// [code]" form; value and inventory fields are not filled.
        /// </summary>
        internal BusinessContainer<ArticuloStockInfo> getStockArticuloPorAlmacen(long idArticulo, DateTime fechaHasta, bool seguridad, bool stockCero, string usuario)
        {
            try
            {
                AlmacenInfoDataBaseContainer almacenInfoDataBaseContainer = new AlmacenInfoDataBaseContainer(dataBaseAccess);

                almacenInfoDataBaseContainer.getStockArticuloPorAlmacen(idArticulo);

                UserSg1DataBaseContainer userSg1DataBaseContainer = new UserSg1DataBaseContainer(dataBaseAccess);

                // When seguridad is false the security lists are never read, and the checks below,
                // which test seguridad first, grant access to every warehouse.
                if (seguridad)
                {
                    userSg1DataBaseContainer.readByUsuario(usuario);
                }

                UserSg4DataBaseContainer userSg4DataBaseContainer = new UserSg4DataBaseContainer(dataBaseAccess);

                if (seguridad)
                {
                    userSg4DataBaseContainer.readByUsuario(usuario);
                }

                BusinessContainer<ArticuloStockInfo> articuloStockInfoContainer = new BusinessContainer<ArticuloStockInfo>();

                foreach (AlmacenInfoDataBase almacenInfoDataBase in almacenInfoDataBaseContainer)
                {
                    // Same five-character requirement on Tipo as in the other loops.
                    string tipoAlmacenDataBase = almacenInfoDataBase.Tipo.Substring(2, 3);

                    EmpresasDataBase empresasDataBase = new EmpresasDataBase(dataBaseAccess);
                    empresasDataBase.setEMIBCOD(almacenInfoDataBase.Empresa);

                    if (!empresasDataBase.read())
                    {
                        continue; // No cumple con el requisito
                    }

                    GDelegacDataBase gDelegacDataBase = null;

                    if (tipoAlmacenDataBase == "DEL")
                    {
                        gDelegacDataBase = new GDelegacDataBase(dataBaseAccess);
                        gDelegacDataBase.setsEmpCod(almacenInfoDataBase.Empresa);
                        // A non-numeric Almacen on a DEL record makes int.Parse throw, failing the
                        // whole listing through the outer catch.
                        gDelegacDataBase.setdDelCod(int.Parse(almacenInfoDataBase.Almacen));

                        if (!gDelegacDataBase.read())
                        {
                            continue; // No cumple con el requisito
                        }
                    }

                    // A type other than EMP, DEL or PRO leaves flagSeguridad false, so the
                    // warehouse is omitted and its stock never computed.
                    bool flagSeguridad = false;
                    string descrAlmacen = string.Empty;

                    switch (tipoAlmacenDataBase)
                    {
                        case "EMP":
                            {
                                // Access is restricted only when seguridad is on and the user has
                                // UserSg1 rows; then one of them must name this company.
                                if (seguridad && userSg1DataBaseContainer.Count > 0)
                                {
                                    foreach (UserSg1DataBase userSg1DataBase in userSg1DataBaseContainer)
                                    {
                                        if (userSg1DataBase.getUSEMPCOD() == almacenInfoDataBase.Empresa)
                                        {
                                            flagSeguridad = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    flagSeguridad = true;
                                }

                                if (flagSeguridad)
                                {
                                    descrAlmacen = empresasDataBase.getEMIBDEN() + " [" + empresasDataBase.getEMPCODM() + "]";
                                }

                                break;
                            }

                        case "DEL":
                            {
                                if (seguridad && userSg1DataBaseContainer.Count > 0)
                                {
                                    foreach (UserSg1DataBase userSg1DataBase in userSg1DataBaseContainer)
                                    {
                                        if (userSg1DataBase.getUSEMPCOD() == almacenInfoDataBase.Empresa)
                                        {
                                            flagSeguridad = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    flagSeguridad = true;
                                }

                                if (flagSeguridad)
                                {
                                    descrAlmacen = (empresasDataBase.getEMIBDEN() + " [" + empresasDataBase.getEMPCODM() + "]" + " | " + gDelegacDataBase.getsDescripcion() + " [" + gDelegacDataBase.getdDelCod() + "] ");
                                }

                                break;
                            }

                        case "PRO":
                            {
                                ObrasDataBase obrasDataBase = new ObrasDataBase(dataBaseAccess);
                                obrasDataBase.setOBRCOD(almacenInfoDataBase.Almacen);

                                if (!obrasDataBase.read())
                                {
                                    continue; // No cumple con el requisito
                                }

                                // PRO records use the UserSg4 rows instead, matching the code held
                                // in Almacen.
                                if (seguridad && userSg4DataBaseContainer.Count > 0)
                                {
                                    foreach (UserSg4DataBase userSg4DataBase in userSg4DataBaseContainer)
                                    {
                                        if (userSg4DataBase.getUsObraCod() == almacenInfoDataBase.Almacen)
                                        {
                                            flagSeguridad = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    flagSeguridad = true;
                                }

                                if (flagSeguridad)
                                {
                                    descrAlmacen = obrasDataBase.getObrDes() + " [" + obrasDataBase.getObrCodM() + "]";
                                }

                                break;
                            }
                    }

                    if (flagSeguridad)
                    {
                        // Here calcularStock receives the extracted three-letter type along with
                        // the record's own warehouse and company codes.
                        decimal cantidad = calcularStock(tipoAlmacenDataBase, almacenInfoDataBase.Almacen, almacenInfoDataBase.Empresa, idArticulo, fechaHasta);

                        // Equivalent to stockCero || cantidad != 0: with stockCero false a
                        // warehouse at exactly zero is left out, while negative stock is kept.
                        if (stockCero || (!stockCero && cantidad != 0))
                        {
                            ArticuloStockInfo articuloStockInfo = new ArticuloStockInfo();
                            articuloStockInfo.TipoAlmacen = tipoAlmacenDataBase;
                            articuloStockInfo.CodAlmacen = almacenInfoDataBase.Almacen;
                            articuloStockInfo.DescrAlmacen = descrAlmacen;
                            articuloStockInfo.CodEmpresa = almacenInfoDataBase.Empresa;
                            articuloStockInfo.DescrEmpresa = empresasDataBase.getEMIBDEN() + " [" + empresasDataBase.getEMPCODM() + "]";
                            articuloStockInfo.IdArticulo = idArticulo;
                            articuloStockInfo.CantidadEnStock = cantidad;

                            articuloStockInfoContainer.Add(articuloStockInfo);
                        }
                    }
                }

                return articuloStockInfoContainer;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Overload that discards the accumulated value and returns only the quantity.
        /// </summary>
        public decimal calcularStock(string tipoAlmacen, string codAlmacen, string codEmpresa, long idArticulo, DateTime fechaHasta)
        {
            decimal valorInventario;
            return calcularStock(tipoAlmacen, codAlmacen, codEmpresa, idArticulo, fechaHasta, out valorInventario);
        }

        /// <summary>
        /// Computes quantity and value at fechaHasta, starting from the inventory
        /// readInventarioArticuloAnterior returns. If that inventory's date equals fechaHasta its
        /// figures are returned unchanged; otherwise Cosfaol entries and material transfer entries
        /// and exits are added. With no inventory both figures start at zero and the movement
        /// queries get a null lower date.
        /// </summary>
        public decimal calcularStock(string tipoAlmacen, string codAlmacen, string codEmpresa, long idArticulo, DateTime fechaHasta, out decimal valorInventario)
        {
            try
            {
                valorInventario = 0;
                decimal stock = 0;

                bool entrar = true;

                DateTime? lastDateDefined = null;
                VelvoRia.Core.Almacenes.Almacenes.InventarioArticulo inventarioArticulo = getInstance().readInventarioArticuloAnterior(codEmpresa, tipoAlmacen, codAlmacen, fechaHasta, idArticulo);

                decimal inventarioStockInicial = 0;
                decimal inventarioValorInicial = 0;

                if (inventarioArticulo != null)
                {
                    inventarioStockInicial = inventarioArticulo.StockReal;
                    inventarioValorInicial = inventarioArticulo.Valor;
                    lastDateDefined = inventarioArticulo.Fecha;

                    // The equality compares full DateTime values, time of day included, so this
                    // shortcut applies only when both carry exactly the same time.
                    if (inventarioArticulo.Fecha == fechaHasta)
                    {
                        stock = inventarioStockInicial;
                        valorInventario = inventarioValorInicial;
                        entrar = false;
                    }
                }

                if (entrar)
                {
                    CosfaolDataBase cosfaolDataBase = new CosfaolDataBase(dataBaseAccess);
                    decimal valorInventarioCosfaol;
                    // lastDateDefined, the inventory date or null, is passed to every movement
                    // query as its lower date; how it bounds them is decided inside the
                    // persistence methods.
                    decimal movimientosEntradaCosfaol = cosfaolDataBase.calcularMovimientosEntrada(tipoAlmacen, codAlmacen, codEmpresa, idArticulo, fechaHasta, lastDateDefined, out valorInventarioCosfaol);

                    TraspasosMaterialesDataBase traspasosMaterialesDataBase = new TraspasosMaterialesDataBase(dataBaseAccess);
                    decimal valorInventarioTraspasosEntrada;
                    decimal movimientosEntradaTraspasosMateriales = traspasosMaterialesDataBase.calcularMovimientosEntrada(tipoAlmacen, codAlmacen, codEmpresa, idArticulo, fechaHasta, lastDateDefined, out valorInventarioTraspasosEntrada);
                    decimal valorInventarioTraspasosSalida;
                    decimal movimientosSalidaTraspasosMateriales = traspasosMaterialesDataBase.calcularMovimientosSalida(tipoAlmacen, codAlmacen, codEmpresa, idArticulo, fechaHasta, lastDateDefined, out valorInventarioTraspasosSalida);

                    // Exits are added, not subtracted, so calcularMovimientosSalida must supply
                    // reductions as negative values. Example: inventory 10 units worth 100,
                    // Cosfaol entries 5 worth 50, transfer entries 2 worth 20 and transfer exits
                    // -3 worth -30 give stock 14 and value 140.
                    stock = inventarioStockInicial + movimientosEntradaCosfaol + movimientosEntradaTraspasosMateriales + movimientosSalidaTraspasosMateriales;
                    valorInventario = inventarioValorInicial + valorInventarioCosfaol + valorInventarioTraspasosEntrada + valorInventarioTraspasosSalida;
                }

                return stock;
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Reports whether the article has any inventory or movement up to fechaHasta for the
        /// warehouse, checking the inventory, Cosfaol entries, transfer entries and transfer exits
        /// in that order and stopping at the first found. No lower date is passed to these movement
        /// checks.
        /// </summary>
        public bool existenInventariosYMovimientos(string tipoAlmacen, string codAlmacen, string codEmpresa, long idArticulo, DateTime fechaHasta)
        {
            try
            {
                InventarioArticulo inventarioArticulo = getInstance().readInventarioArticuloAnterior(codEmpresa, tipoAlmacen, codAlmacen, fechaHasta, idArticulo);

                bool flag = inventarioArticulo != null;

                if (!flag)
                {
                    CosfaolDataBase cosfaolDataBase = new CosfaolDataBase(dataBaseAccess);
                    flag = cosfaolDataBase.existenMovimientosEntrada(tipoAlmacen, codAlmacen, codEmpresa, idArticulo, fechaHasta);
                }

                // Created unconditionally, but queried only while flag is still false.
                TraspasosMaterialesDataBase traspasosMaterialesDataBase = new TraspasosMaterialesDataBase(dataBaseAccess);

                if (!flag)
                {
                    flag = traspasosMaterialesDataBase.existenMovimientosEntrada(tipoAlmacen, codAlmacen, codEmpresa, idArticulo, fechaHasta);
                }

                if (!flag)
                {
                    flag = traspasosMaterialesDataBase.existenMovimientosSalida(tipoAlmacen, codAlmacen, codEmpresa, idArticulo, fechaHasta);
                }

                return flag;
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        /// <summary>
        /// Count half of the movement listing; only Count is set, with no positions in Other.
        /// </summary>
        public BusinessReadResult<MovimientoArticuloInfo> processCountMovimientoArticuloInfoByFilters(long idArticulo, string tipoAlmacen, string codAlmacen, string codEmpresa, DateTime fechaDesde, DateTime fechaHasta, string tipoMovimiento, string tipoTransaccion)
        {
            BusinessReadResult<MovimientoArticuloInfo> businessReadResult;

            try
            {
                int recordCount = countMovimientoArticuloInfoByFilters(idArticulo, tipoAlmacen, codAlmacen, codEmpresa, fechaDesde, fechaHasta, tipoMovimiento, tipoTransaccion);

                businessReadResult = new BusinessReadResult<MovimientoArticuloInfo>();
                businessReadResult.Count = recordCount;

                businessReadResult.IsSuccess = true;
            }
            catch (Exception e)
            {
                businessReadResult = BusinessResultHelper<MovimientoArticuloInfo>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los movimientos no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }

            return businessReadResult;
        }

        /// <summary>
        /// A tipo_movimiento_salida request with transaction type FAC or REM returns 0 with no
        /// query. Otherwise the count is one more than the records loaded, the extra one for the
        /// "Stock Inicial" row the read puts first: 7 movement records give 8.
        /// </summary>
        private int countMovimientoArticuloInfoByFilters(long idArticulo, string tipoAlmacen, string codAlmacen, string codEmpresa, DateTime fechaDesde, DateTime fechaHasta, string tipoMovimiento, string tipoTransaccion)
        {
            try
            {
                if (tipoMovimiento == "tipo_movimiento_salida")
                {
                    if (tipoTransaccion == "FAC" || tipoTransaccion == "REM")
                    {
                        return 0;
                    }
                }

                MovimientoArticuloInfoDataBaseContainer movimientoArticuloInfoDataBaseContainer = new MovimientoArticuloInfoDataBaseContainer(dataBaseAccess);

                // Fixed bounds -1 and 0 are passed here, as in the warehouse count.
                movimientoArticuloInfoDataBaseContainer.readByFiltersPagination(idArticulo, tipoAlmacen, codAlmacen, codEmpresa, fechaDesde, fechaHasta, tipoMovimiento, tipoTransaccion, -1, 0);

                return 1 + movimientoArticuloInfoDataBaseContainer.Count;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Read half: returns the window of movements, preceded by the opening stock row, each
        /// carrying its running stock. Count includes the opening row.
        /// </summary>
        public BusinessReadResult<MovimientoArticuloInfo> processReadMovimientoArticuloInfoByFilters(long idArticulo, string tipoAlmacen, string codAlmacen, string codEmpresa, DateTime fechaDesde, DateTime fechaHasta, string tipoMovimiento, string tipoTransaccion, int begin, int end)
        {
            BusinessReadResult<MovimientoArticuloInfo> businessReadResult;

            try
            {
                BusinessContainer<MovimientoArticuloInfo> movimientoArticuloInfoContainer = readMovimientoArticuloInfoByFilters(idArticulo, tipoAlmacen, codAlmacen, codEmpresa, fechaDesde, fechaHasta, tipoMovimiento, tipoTransaccion, begin, end);

                businessReadResult = new BusinessReadResult<MovimientoArticuloInfo>();
                businessReadResult.Count = movimientoArticuloInfoContainer.Count;

                foreach (MovimientoArticuloInfo movimientoArticuloInfo in movimientoArticuloInfoContainer)
                {
                    businessReadResult.Objects.Add(movimientoArticuloInfo);
                }

                businessReadResult.IsSuccess = true;
            }
            catch (Exception e)
            {
                businessReadResult = BusinessResultHelper<MovimientoArticuloInfo>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los movimientos no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }

            return businessReadResult;
        }

        /// <summary>
        /// Builds the movement listing: an "INV" row with stock and value as of the day before
        /// fechaDesde, then each loaded movement with a running stock. With tipo_movimiento_salida
        /// and transaction type FAC or REM no movements are read and the listing holds just the
        /// opening row.
        /// </summary>
        private BusinessContainer<MovimientoArticuloInfo> readMovimientoArticuloInfoByFilters(long idArticulo, string tipoAlmacen, string codAlmacen, string codEmpresa, DateTime fechaDesde, DateTime fechaHasta, string tipoMovimiento, string tipoTransaccion, int begin, int end)
        {
            try
            {
                MovimientoArticuloInfoDataBaseContainer movimientoArticuloInfoDataBaseContainer = new MovimientoArticuloInfoDataBaseContainer(dataBaseAccess);

                if (!(tipoMovimiento == "tipo_movimiento_salida" && (tipoTransaccion == "FAC" || tipoTransaccion == "REM")))
                {
                    movimientoArticuloInfoDataBaseContainer.readByFiltersPagination(idArticulo, tipoAlmacen, codAlmacen, codEmpresa, fechaDesde, fechaHasta, tipoMovimiento, tipoTransaccion, begin, end);
                }

                BusinessContainer<MovimientoArticuloInfo> movimientoArticuloInfoContainer = new BusinessContainer<MovimientoArticuloInfo>();

                // This local, named like its type, holds the opening row first and is then
                // reassigned to a new object for each movement in the loop.
                MovimientoArticuloInfo MovimientoArticuloInfo = new MovimientoArticuloInfo();
                MovimientoArticuloInfo.Fecha = fechaDesde;
                MovimientoArticuloInfo.TipoTransaccion = "INV";
                MovimientoArticuloInfo.Numero = commonAttributes.Translator.Translate("Stock Inicial");
                decimal valorInventario = 0;
				// Opening stock is calcularStock at fechaDesde minus one day, so movements dated
				// fechaDesde itself are left out of it; when fechaDesde equals
				// DateUtil.NullValueGenexus quantity and value stay 0.
				MovimientoArticuloInfo.Entrada = fechaDesde != DateUtil.NullValueGenexus ? calcularStock(tipoAlmacen, codAlmacen, codEmpresa, idArticulo, fechaDesde.AddDays(-1), out valorInventario) : 0;
				MovimientoArticuloInfo.Stock = MovimientoArticuloInfo.Entrada;
				// Both amounts show the value from the same calcularStock call.
				MovimientoArticuloInfo.ImporteMonedaBase = valorInventario;
				MovimientoArticuloInfo.ImporteMonedaOrigen = valorInventario;

                // The opening row takes the company's MonedaLegal as both currencies when the
                // company control record exists; otherwise they keep the object's defaults.
                EmpresaBCtl empresaBCtl = getInstance().readEmpresaBCtl(codEmpresa);

                if (empresaBCtl != null)
                {
                    MovimientoArticuloInfo.MonedaBase = empresaBCtl.MonedaLegal;
                    MovimientoArticuloInfo.MonedaOrigen = empresaBCtl.MonedaLegal;
                }

                movimientoArticuloInfoContainer.Add(MovimientoArticuloInfo);

                bool flagInventario = false;
                // stock carries the running balance from row to row, starting from the opening
                // quantity.
                decimal stock = MovimientoArticuloInfo.Stock;

                foreach (MovimientoArticuloInfoDataBase movimientoArticuloInfoDataBase in movimientoArticuloInfoDataBaseContainer)
                {
                    // With tipo_movimiento_entrada, rows with no entry and a negative Salida are
                    // skipped.
                    if (tipoMovimiento == "tipo_movimiento_entrada" && movimientoArticuloInfoDataBase.Entrada == 0 && movimientoArticuloInfoDataBase.Salida < 0)
                    {
                        continue;
                    }

                    // With tipo_movimiento_salida, rows with a non-negative Entrada and no Salida
                    // are skipped; skipped rows leave the running stock unchanged.
                    if (tipoMovimiento == "tipo_movimiento_salida" && movimientoArticuloInfoDataBase.Entrada >= 0 && movimientoArticuloInfoDataBase.Salida == 0)
                    {
                        continue;
                    }

                    MovimientoArticuloInfo = objectDataBaseToObject(movimientoArticuloInfoDataBase);

                    // An INV row keeps its amounts only if it is the first for which
                    // isInventarioInicial holds; INV rows before it that fail the check, and every
                    // INV row after it, get both amounts set to 0. Numero must parse as a long, or
                    // the whole read fails.
                    if (MovimientoArticuloInfo.TipoTransaccion == "INV")
                    {
                        if (!flagInventario)
                        {
                            flagInventario = getInstance().isInventarioInicial(codEmpresa, tipoAlmacen, codAlmacen, MovimientoArticuloInfo.Fecha, long.Parse(MovimientoArticuloInfo.Numero), idArticulo);

                            if (!flagInventario)
                            {
                                MovimientoArticuloInfo.ImporteMonedaBase = 0;
                                MovimientoArticuloInfo.ImporteMonedaOrigen = 0;
                            }
                        }
                        else
                        {
                            MovimientoArticuloInfo.ImporteMonedaBase = 0;
                            MovimientoArticuloInfo.ImporteMonedaOrigen = 0;
                        }
                    }

                    // Adds Entrada when non-zero, otherwise Salida, so a row carrying both counts
                    // only its entry. Example: opening 10, an entry of 5 gives 15, then a row with
                    // Entrada 0 and Salida -4 gives 11.
                    MovimientoArticuloInfo.Stock = stock + (MovimientoArticuloInfo.Entrada != 0 ? MovimientoArticuloInfo.Entrada : MovimientoArticuloInfo.Salida);

                    movimientoArticuloInfoContainer.Add(MovimientoArticuloInfo);

                    stock = MovimientoArticuloInfo.Stock;
                }

                // The container always holds at least the opening row.
                return movimientoArticuloInfoContainer;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Copies each persisted field onto a new MovimientoArticuloInfo; Stock is not copied and
        /// is filled in by the caller with the running balance.
        /// </summary>
        private MovimientoArticuloInfo objectDataBaseToObject(MovimientoArticuloInfoDataBase movimientoArticuloInfoDataBase)
        {
            MovimientoArticuloInfo movimientoArticuloInfo = new MovimientoArticuloInfo();

            movimientoArticuloInfo.Fecha = movimientoArticuloInfoDataBase.Fecha;
            movimientoArticuloInfo.TipoTransaccion = movimientoArticuloInfoDataBase.TipoTransaccion;
            movimientoArticuloInfo.Numero = movimientoArticuloInfoDataBase.Numero;
            movimientoArticuloInfo.ProveedorOrigen = movimientoArticuloInfoDataBase.ProveedorOrigen;
            movimientoArticuloInfo.ProveedorOrigenDescr = movimientoArticuloInfoDataBase.ProveedorOrigenDescr;
            movimientoArticuloInfo.Destino = movimientoArticuloInfoDataBase.Destino;
            movimientoArticuloInfo.DestinoDescr = movimientoArticuloInfoDataBase.DestinoDescr;
            movimientoArticuloInfo.Entrada = movimientoArticuloInfoDataBase.Entrada;
            movimientoArticuloInfo.Salida = movimientoArticuloInfoDataBase.Salida;
            movimientoArticuloInfo.ImporteMonedaBase = movimientoArticuloInfoDataBase.ImporteMonedaBase;
            movimientoArticuloInfo.MonedaBase = movimientoArticuloInfoDataBase.MonedaBase;
            movimientoArticuloInfo.ImporteMonedaOrigen = movimientoArticuloInfoDataBase.ImporteMonedaOrigen;
            movimientoArticuloInfo.MonedaOrigen = movimientoArticuloInfoDataBase.MonedaOrigen;
            movimientoArticuloInfo.Empresa = movimientoArticuloInfoDataBase.Empresa;

            return movimientoArticuloInfo;
        }

        /// <summary>
        /// Returns the value computed by TraspasosMaterialesDataBaseContainer for the article,
        /// cost-centre type and code, and date, wrapping any failure in OrathorException.
        /// </summary>
        public decimal getPrecioPromedioPonderadoCompra(long idArticulo, string tipoCentroCosto, string codCentroCosto, DateTime fechaHasta)
        {
            try
            {
                TraspasosMaterialesDataBaseContainer traspasosMaterialesDataBaseContainer = new TraspasosMaterialesDataBaseContainer(dataBaseAccess);
                return traspasosMaterialesDataBaseContainer.getPrecioPromedioPonderadoCompra(idArticulo, tipoCentroCosto, codCentroCosto, fechaHasta);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
    }
}
