/*
 * Exposes the customer and supplier operations of the core facade by forwarding each call to one
 * of two controllers. Each controller is created on first use and cached in the shared
 * controllersInstances map under a fixed string key. getClienteTercerosController and
 * getProveedorController hold the only logic: they look up the key, build the controller from
 * dataBaseAccess and commonAttributes on a miss, store it, and return it, so later calls on the
 * same facade reuse one controller. The other methods add no checks, conversion or error handling,
 * so arguments, return values and controller exceptions pass through unchanged.
 */
using System;
using System.Linq;

using VelvoRia.Core;
using VelvoRia.Core.Terceros;
using VelvoRia.Core.CRM;
using VelvoRia.Core.Instances;
using System.ServiceModel;

namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
    {
                /// <summary>
                /// Returns the one customer controller for this facade, creating it lazily. Trace:
                /// on the first call the map lacks the key, so a controller is built, added and
                /// returned. On the second call Contains is true, and the same instance is cast and
                /// returned. Every customer method below gets its controller through this getter,
                /// so they all share that instance and any state it holds.
                /// </summary>
                public ClienteTercerosController getClienteTercerosController()
                {
                        // The key text must match the one passed to Add below. If the two
                        // differed, this lookup would keep missing and a fresh controller would be
                        // constructed on every call.
                        if (controllersInstances.Contains("ClienteTercerosController"))
                                return (ClienteTercerosController) controllersInstances["ClienteTercerosController"];
                        // The controller receives the values dataBaseAccess and commonAttributes
                        // hold at this moment. Reassigning those fields later does not change what
                        // an already cached controller was given.
                        ClienteTercerosController res = new ClienteTercerosController(dataBaseAccess,commonAttributes);
                        // Storing the instance before returning it is what lets the next call
                        // return early from the Contains check instead of building another
                        // controller.
                        controllersInstances.Add("ClienteTercerosController", res);
                        return res;

                }

                /// <summary>
                /// Returns whatever object the controller builds. The facade keeps no reference to
                /// it and saves nothing, so the caller must pass it to a write or update method for
                /// anything further to happen.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteTercerosOrathor createClienteTercerosOrathor()
                {
                        return getClienteTercerosController().createClienteTercerosOrathor();
                }

                /// <summary>
                /// Overload taking the whole entity. The next overload takes only the integer code,
                /// and the compiler picks between them by the argument's static type.
                /// </summary>
                public bool existsClienteTercerosOrathor(VelvoRia.Core.Terceros.ClienteTercerosOrathor objClienteTerceros)
                {
                        return getClienteTercerosController().existsClienteTercerosOrathor(objClienteTerceros);
                }
                /// <summary>
                /// Integer-code overload of the existence check. Its bool result passes straight
                /// through from the controller.
                /// </summary>
                public bool existsClienteTercerosOrathor(int codigo)
                {
                        return getClienteTercerosController().existsClienteTercerosOrathor(codigo);
                }
                /// <summary>
                /// Passes the code and the dni together, in that order, to the controller's
                /// dni-based existence check. This facade does not inspect or trim the dni string.
                /// </summary>
                public bool existsClienteTercerosOrathorByDni(int codigo, string dni)
                {
                        return getClienteTercerosController().existsClienteTercerosOrathorByDni(codigo, dni);
                }
                /// <summary>
                /// Reads by integer code. The return value comes back unchanged, including null if
                /// the controller returns null.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteTercerosOrathor readClienteTercerosOrathor(int codigo)
                {
                        return getClienteTercerosController().readClienteTercerosOrathor(codigo);
                }

                /// <summary>
                /// Entity-argument overload of the read. Like the code overload, it goes through
                /// the same cached controller.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteTercerosOrathor readClienteTercerosOrathor(VelvoRia.Core.Terceros.ClienteTercerosOrathor objClienteTerceros)
                {
                        return getClienteTercerosController().readClienteTercerosOrathor(objClienteTerceros);
                }

                /// <summary>
                /// Returns nothing. A caller learns of a failed update only through an exception
                /// that the controller throws, because nothing here catches it.
                /// </summary>
                public void updateClienteTercerosOrathor(VelvoRia.Core.Terceros.ClienteTercerosOrathor clienteTerceros)
                {
                        getClienteTercerosController().updateClienteTercerosOrathor(clienteTerceros);
                }
                /// <summary>
                /// Same void shape as the update above. Both forward to distinct controller
                /// methods, and this facade does not choose between them.
                /// </summary>
                public void writeClienteTercerosOrathor(VelvoRia.Core.Terceros.ClienteTercerosOrathor clienteTerceros)
                {
                        getClienteTercerosController().writeClienteTercerosOrathor(clienteTerceros);
                }
                /// <summary>
                /// Takes a CRM account object instead of a customer entity. It is one of the two
                /// customer-side methods here that accept CrmCuentas.
                /// </summary>
                public void saveClienteTercerosOrathorFromAccount(VelvoRia.Core.CRM.CrmCuentas crmCuenta)
                {
                        getClienteTercerosController().saveClienteTercerosOrathorFromAccount(crmCuenta);
                }
                
                /// <summary>
                /// The CRM-account counterpart for deletion. The account object passes unchanged to
                /// the controller's matching method.
                /// </summary>
                public void deleteClienteTercerosOrathorFromAccount(VelvoRia.Core.CRM.CrmCuentas crmCuenta)
                {
                        getClienteTercerosController().deleteClienteTercerosOrathorFromAccount(crmCuenta);
                }
                
                /// <summary>
                /// Deletes by entity. It returns nothing, so failures surface only as exceptions.
                /// </summary>
                public void deleteClienteTercerosOrathor(VelvoRia.Core.Terceros.ClienteTercerosOrathor clienteTerceros)
                {
                        getClienteTercerosController().deleteClienteTercerosOrathor(clienteTerceros);
                }

                /// <summary>
                /// The bUpdate flag and the entity go to the controller as given, and its
                /// LockingResult value is returned without interpretation.
                /// </summary>
                public VelvoRia.Utils.Enums.LockingResult lockClienteTercerosOrathor(VelvoRia.Core.Terceros.ClienteTercerosOrathor clienteTerceros, bool bUpdate)
                {
                        return getClienteTercerosController().lockClienteTercerosOrathor(clienteTerceros, bUpdate);
                }
                
                /// <summary>
                /// Text-search overload. A null or empty searchText and any rows value, including
                /// zero or a negative number, reach the controller unchanged because this facade
                /// validates nothing.
                /// </summary>
                public BusinessContainer<Terceros.ClienteTercerosOrathor> readClienteTercerosOrathor(String searchText, Int32 rows)
                {
                        return getClienteTercerosController().readClienteTercerosOrathor(searchText, rows);
                }

                /// <summary>
                /// Opens the BCtl set of customer members, which run alongside the Orathor set
                /// above on the same cached controller.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteTercerosBCtl createClienteTercerosBCtl()
                {
                        return getClienteTercerosController().createClienteTercerosBCtl();
                }
                /// <summary>
                /// The fiscal identifier comes first and the customer code second. This order
                /// differs from the code-then-text order of the dni check above, so arguments must
                /// follow this signature.
                /// </summary>
                public bool existsIdentificadorFiscalCliente(String identificadorfiscal, Int32 codigocliente)
                {
                        return getClienteTercerosController().existsIdentificadorFiscalCliente(identificadorfiscal, codigocliente);
                }

                /// <summary>
                /// Integer-code existence check for the BCtl entity. It is separate from the
                /// Orathor check of the same shape.
                /// </summary>
                public bool existsClienteTercerosBCtl(int codigo)
                {
                        return getClienteTercerosController().existsClienteTercerosBCtl(codigo);
                }
                /// <summary>
                /// The new code string comes before the integer code, in the same order used by
                /// existsNewCodeProveedor further down.
                /// </summary>
                public bool existsNewCodeCliente(String newCode, int code)
                {
                        return getClienteTercerosController().existsNewCodeCliente(newCode, code);
                }

                /// <summary>
                /// Takes no arguments and begins with a capital E, unlike most members here. C# is
                /// case-sensitive, so callers must use this exact spelling.
                /// </summary>
                public bool ExistsClienteGenerico()
                {
                    return getClienteTercerosController().ExistsClienteGenerico();
                }

                /// <summary>
                /// Capitalised Read, as opposed to the lowercase readClienteTercerosBCtl members
                /// further down. Because names are case-sensitive, these are distinct methods that
                /// are not interchangeable.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteTercerosBCtl ReadClienteTercerosBCtlHeader(int codCliente)
                {
                        return getClienteTercerosController().ReadClienteTercerosBCtlHeader(codCliente);
                }

                /// <summary>
                /// Returns the controller's BusinessReadResult wrapper rather than a bare entity.
                /// This is the process-style counterpart of the plain reads by code.
                /// </summary>
                public Utils.BusinessReadResult<ClienteTercerosBCtl> processReadClienteTercerosBCtl(int clientId)
		{
                        return getClienteTercerosController().processReadClienteTercerosBCtl(clientId);
		}

                /// <summary>
                /// Plain read by customer code that returns the entity directly. Note the capital
                /// R, which separates it from the lowercase overloads that take an entity or search
                /// text.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteTercerosBCtl ReadClienteTercerosBCtl(int codCliente)
                {
                        return getClienteTercerosController().ReadClienteTercerosBCtl(codCliente);
                }

                /// <summary>
                /// Looks up by the string new code instead of the integer code, using the same
                /// controller as the other reads.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteTercerosBCtl readClienteTercerosBCtlByNewCode(string newCodCliente)
                {
                        return getClienteTercerosController().readClienteTercerosBCtlByNewCode(newCodCliente);
                }

                /// <summary>
                /// A third integer-code read, distinct from the header read and the plain read. The
                /// facade forwards all three identically, so any difference between them lies in
                /// the controller.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteTercerosBCtl ReadClienteTercerosBCtlConImagenPorDefecto(int codCliente)
                {
                    return getClienteTercerosController().ReadClienteTercerosBCtlConImagenPorDefecto(codCliente);
                }

                /// <summary>
                /// All three filters are strings and are passed by position as dni, company, then
                /// name. Swapping two arguments at a call site still compiles but sends each value
                /// to the wrong filter.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteTercerosBCtl readClienteTercerosBCtlByFilter(string sDni, string sEmpresa, string sNombre)
                {
                        return getClienteTercerosController().readClienteTercerosBCtlByFilter(sDni, sEmpresa, sNombre);
                }

                /// <summary>
                /// Lowercase read taking an entity. It shares its name with the search overload
                /// below, and the argument types select between the two.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteTercerosBCtl readClienteTercerosBCtl(VelvoRia.Core.Terceros.ClienteTercerosBCtl objClienteTercerosBCtl)
                {
                        return getClienteTercerosController().readClienteTercerosBCtl(objClienteTercerosBCtl);
                }
                /// <summary>
                /// Process-style save that returns the controller's BusinessResult unchanged. The
                /// caller inspects that object, because the facade does not.
                /// </summary>
                public Utils.BusinessResult processSaveClienteTercerosBCtl(ClienteTercerosBCtl clienteTercerosBCtl)
                {
                        return getClienteTercerosController().processSaveClienteTercerosBCtl(clienteTercerosBCtl);
                }

                /// <summary>
                /// Unlike the void Orathor update, this update returns an entity, which comes
                /// straight from the controller.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteTercerosBCtl updateClienteTercerosBCtl(VelvoRia.Core.Terceros.ClienteTercerosBCtl clienteTercerosBCtl)
                {
                        return getClienteTercerosController().updateClienteTercerosBCtl(clienteTercerosBCtl);
                }
                /// <summary>
                /// The facade method is named write but forwards to the controller's
                /// processWriteClienteTercerosBCtl and returns its BusinessResult. Searching the
                /// controller for a writeClienteTercerosBCtl method will not find the call made
                /// here.
                /// </summary>
                public Utils.BusinessResult writeClienteTercerosBCtl(VelvoRia.Core.Terceros.ClienteTercerosBCtl clienteTercerosBCtl)
                {
                        return getClienteTercerosController().processWriteClienteTercerosBCtl(clienteTercerosBCtl);
                }
                /// <summary>
                /// Deletes by integer id and reports through a BusinessResult, while the method
                /// below deletes by entity and returns nothing.
                /// </summary>
                public Utils.BusinessResult processDeleteClienteTercerosBCtl(int clientId)
		{
                        return getClienteTercerosController().processDeleteClienteTercerosBCtl(clientId);
		}
                /// <summary>
                /// Entity-based delete. It returns nothing, so failures arrive only as exceptions.
                /// </summary>
                public void deleteClienteTercerosBCtl(VelvoRia.Core.Terceros.ClienteTercerosBCtl clienteTercerosBCtl)
                {
                        getClienteTercerosController().deleteClienteTercerosBCtl(clienteTercerosBCtl);
                }

                /// <summary>
                /// Locking for the BCtl entity, with the same flag and result types as the Orathor
                /// lock.
                /// </summary>
                public VelvoRia.Utils.Enums.LockingResult lockClienteTercerosBCtl(VelvoRia.Core.Terceros.ClienteTercerosBCtl clienteTercerosBCtl, bool bUpdate)
                {
                        return getClienteTercerosController().lockClienteTercerosBCtl(clienteTercerosBCtl, bUpdate);
                }
                
                /// <summary>
                /// Same string and int signature as readAllClienteTercerosBCtl below. The facade
                /// treats them identically, so only the controller methods they call tell them
                /// apart.
                /// </summary>
                public BusinessContainer<Terceros.ClienteTercerosBCtl> readClienteTercerosBCtl(String searchText, Int32 rows)
                {
                        return getClienteTercerosController().readClienteTercerosBCtl(searchText, rows);
                }

                /// <summary>
                /// Forwards to the controller's readAll variant, with searchText and rows passed as
                /// received.
                /// </summary>
                public BusinessContainer<Terceros.ClienteTercerosBCtl> readAllClienteTercerosBCtl(String searchText, Int32 rows)
                {
                        return getClienteTercerosController().readAllClienteTercerosBCtl(searchText, rows);
                }
                /// <summary>
                /// Paged read whose result is wrapped in a BusinessReadResult. Its parameters are
                /// in the same order as the plain paged read below: search text, begin, end, then
                /// estado.
                /// </summary>
                public Utils.BusinessReadResult<ClienteTercerosBCtl> processReadClienteTercerosBCtlPagination(String searchText, Int32 begin, Int32 end, String estado)
		{
                        return getClienteTercerosController().processReadClienteTercerosBCtlPagination(searchText, begin, end, estado);
		}
                /// <summary>
                /// Returns the bare container rather than a wrapped result. The four arguments pass
                /// through in their declared order.
                /// </summary>
                public BusinessContainer<Terceros.ClienteTercerosBCtl> readClienteTercerosBCtlPagination(String searchText, Int32 begin, Int32 end, String estado)
                {
                        return getClienteTercerosController().readClienteTercerosBCtlPagination(searchText, begin, end, estado);
                }

                /// <summary>
                /// Five location and status strings followed by begin and end. All the filters are
                /// strings, so their positional order at the call site matters.
                /// </summary>
                public BusinessContainer<ClienteTercerosBCtl> readClientesBCtlByFiltroAndPagination(string codPais, string codProvincia, string codPoblacion, string codPostal, string estado, int begin, int end)
                {
                        return getClienteTercerosController().readClientesBCtlByFiltroAndPagination(codPais, codProvincia, codPoblacion, codPostal, estado, begin, end);
                }

                /// <summary>
                /// Takes the same five filter values, in the same order, as the paged filter read
                /// above, but has no begin or end, and it returns the controller's int.
                /// </summary>
                public int countClientesBCtlByFiltro(string codPais, string codProvincia, string codPoblacion, string codPostal, string estado)
                {
                        return getClienteTercerosController().countClientesBCtlByFiltro(codPais, codProvincia, codPoblacion, codPostal, estado);
                }
                /// <summary>
                /// Despite its name, this returns a BusinessReadResult of ClienteTercerosBCtl
                /// rather than an int. The int form is countClienteTercerosBCtl below.
                /// </summary>
                public Utils.BusinessReadResult<ClienteTercerosBCtl> processCountClienteTercerosBCtl(String searchText, String estado)
		{
                        return getClienteTercerosController().processCountClienteTercerosBCtl(searchText, estado);
		}
                /// <summary>
                /// Returns the count as a plain int, taking search text and estado in the same
                /// order as the process variant above.
                /// </summary>
                public int countClienteTercerosBCtl(String searchText, String estado)
                {
                        return getClienteTercerosController().countClienteTercerosBCtl(searchText, estado);
                }

                /// <summary>
                /// Returns rows as a jagged string array instead of entities. The inner array
                /// layout is whatever the controller produces.
                /// </summary>
                public String[][] readClienteTercerosBCtlDataByFilter(String searchText, Int32 rows)
                {
                        return getClienteTercerosController().readClienteTercerosBCtlDataByFilter(searchText, rows);
                }

                /// <summary>
                /// Hands the whole container to the controller in one call. Per-item handling, if
                /// any, happens there and not in the facade.
                /// </summary>
                public void importClienteTercerosBCtl(BusinessContainer<Terceros.ClienteTercerosBCtl> clientes)
                {
                        getClienteTercerosController().importClienteTercerosBCtl(clientes);
                }

                /// <summary>
                /// Opens the contact members. Here a contact is addressed by the customer code plus
                /// an integer line, not by a single code.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteContacto createClienteContacto()
                {
                        return getClienteTercerosController().createClienteContacto();
                }

                /// <summary>
                /// The existence check needs both parts of the key, codigo and linea, in that
                /// order.
                /// </summary>
                public bool existsClienteContacto(int codigo, int linea)
                {
                        return getClienteTercerosController().existsClienteContacto(codigo, linea);
                }

                /// <summary>
                /// Reads one contact by the same two-part key used in the existence check.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteContacto readClienteContacto(int codigo, int linea)
                {
                        return getClienteTercerosController().readClienteContacto(codigo, linea);
                }

                /// <summary>
                /// A void update, so failures are visible only as exceptions.
                /// </summary>
                public void updateClienteContacto(VelvoRia.Core.Terceros.ClienteContacto clienteContacto)
                {
                        getClienteTercerosController().updateClienteContacto(clienteContacto);
                }
                /// <summary>
                /// A void write that goes to the same cached controller as every other contact
                /// member.
                /// </summary>
                public void writeClienteContacto(VelvoRia.Core.Terceros.ClienteContacto clienteContacto)
                {
                        getClienteTercerosController().writeClienteContacto(clienteContacto);
                }
                /// <summary>
                /// Deletes by entity. The facade does not check whether the contact exists first.
                /// </summary>
                public void deleteClienteContacto(VelvoRia.Core.Terceros.ClienteContacto clienteContacto)
                {
                        getClienteTercerosController().deleteClienteContacto(clienteContacto);
                }

                /// <summary>
                /// Contact locking with a pass-through flag and result.
                /// </summary>
                public VelvoRia.Utils.Enums.LockingResult lockClienteContacto(VelvoRia.Core.Terceros.ClienteContacto clienteContacto, bool bUpdate)
                {
                        return getClienteTercerosController().lockClienteContacto(clienteContacto, bUpdate);
                }
                
                /// <summary>
                /// Text search over contacts. The rows limit is forwarded unchanged.
                /// </summary>
                public BusinessContainer<Terceros.ClienteContacto> readClienteContacto(String searchText, Int32 rows)
                {
                        return getClienteTercerosController().readClienteContacto(searchText, rows);
                }
                /// <summary>
                /// Lists the contacts of one customer code and returns the controller's container
                /// as is.
                /// </summary>
                public BusinessContainer<ClienteContacto> readContactosByCliente(Int32 codCliente)
                {
                        return getClienteTercerosController().readContactosByCliente(codCliente);
                }
                /// <summary>
                /// Returns an int from the controller for the given customer code. The facade
                /// neither reserves nor stores the number.
                /// </summary>
                public int getClienteContactoSec(int codCliente)
                {
                        return getClienteTercerosController().getClienteContactoSec(codCliente);
                }

                /// <summary>
                /// Opens the account members. Accounts are keyed by customer code plus a company
                /// string.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteCuenta createClienteCuenta()
                {
                        return getClienteTercerosController().createClienteCuenta();
                }

                /// <summary>
                /// Two-part key: the integer code first, then the empresa string.
                /// </summary>
                public bool existsClienteCuenta(int codigo, string empresa)
                {
                        return getClienteTercerosController().existsClienteCuenta(codigo, empresa);
                }

                /// <summary>
                /// Reads by the same code and company pair as the existence check.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteCuenta readClienteCuenta(int codigo, string empresa)
                {
                        return getClienteTercerosController().readClienteCuenta(codigo, empresa);
                }

                /// <summary>
                /// A void update passed straight to the controller.
                /// </summary>
                public void updateClienteCuenta(VelvoRia.Core.Terceros.ClienteCuenta clienteCuenta)
                {
                        getClienteTercerosController().updateClienteCuenta(clienteCuenta);
                }
                /// <summary>
                /// A void write. Any exception from the controller reaches the caller unchanged.
                /// </summary>
                public void writeClienteCuenta(VelvoRia.Core.Terceros.ClienteCuenta clienteCuenta)
                {
                        getClienteTercerosController().writeClienteCuenta(clienteCuenta);
                }
                /// <summary>
                /// Deletes the given account entity through the controller.
                /// </summary>
                public void deleteClienteCuenta(VelvoRia.Core.Terceros.ClienteCuenta clienteCuenta)
                {
                        getClienteTercerosController().deleteClienteCuenta(clienteCuenta);
                }

                /// <summary>
                /// Account locking with the flag and result passed straight through.
                /// </summary>
                public VelvoRia.Utils.Enums.LockingResult lockClienteCuenta(VelvoRia.Core.Terceros.ClienteCuenta clienteCuenta, bool bUpdate)
                {
                        return getClienteTercerosController().lockClienteCuenta(clienteCuenta, bUpdate);
                }
                
                /// <summary>
                /// Text search over accounts, limited by rows as the controller applies it.
                /// </summary>
                public BusinessContainer<Terceros.ClienteCuenta> readClienteCuenta(String searchText, Int32 rows)
                {
                        return getClienteTercerosController().readClienteCuenta(searchText, rows);
                }
                /// <summary>
                /// Lists the accounts of one customer code.
                /// </summary>
                public BusinessContainer<ClienteCuenta> readCuentasByCliente(Int32 codCliente)
                {
                        return getClienteTercerosController().readCuentasByCliente(codCliente);
                }
                /// <summary>
                /// Takes a customer code, a long starting value and a string, and returns the
                /// container the controller builds. The long is passed as given, with no range
                /// check here.
                /// </summary>
                public BusinessContainer<ClienteCuenta> crearCuentasAutomatico(Int32 codCliente, long lInicio, String sIva)
                {
                        return getClienteTercerosController().crearCuentasAutomatico(codCliente, lInicio, sIva);
                }

                /// <summary>
                /// Opens the delegation members, which use a three-part key.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteDelegacion createClienteDelegacion()
                {
                        return getClienteTercerosController().createClienteDelegacion();
                }

                /// <summary>
                /// Key order is customer code, delegation company, then delegation code. The two
                /// integers are separated by the string, so mixing up the integer positions still
                /// compiles.
                /// </summary>
                public bool existsClienteDelegacion(int codigo, string empresaDeleg, int codDelegacion)
                {
                        return getClienteTercerosController().existsClienteDelegacion(codigo, empresaDeleg, codDelegacion);
                }

                /// <summary>
                /// Reads by the same three-part key as the existence check.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteDelegacion readClienteDelegacion(int codigo, string empresaDeleg, int codDelegacion)
                {
                        return getClienteTercerosController().readClienteDelegacion(codigo, empresaDeleg, codDelegacion);
                }

                /// <summary>
                /// A void update that forwards the delegation entity.
                /// </summary>
                public void updateClienteDelegacion(VelvoRia.Core.Terceros.ClienteDelegacion clienteDelegacion)
                {
                        getClienteTercerosController().updateClienteDelegacion(clienteDelegacion);
                }
                /// <summary>
                /// A void write that forwards the delegation entity.
                /// </summary>
                public void writeClienteDelegacion(VelvoRia.Core.Terceros.ClienteDelegacion clienteDelegacion)
                {
                        getClienteTercerosController().writeClienteDelegacion(clienteDelegacion);
                }
                /// <summary>
                /// Deletes the delegation entity through the controller.
                /// </summary>
                public void deleteClienteDelegacion(VelvoRia.Core.Terceros.ClienteDelegacion clienteDelegacion)
                {
                        getClienteTercerosController().deleteClienteDelegacion(clienteDelegacion);
                }

                /// <summary>
                /// Delegation locking with a pass-through LockingResult.
                /// </summary>
                public VelvoRia.Utils.Enums.LockingResult lockClienteDelegacion(VelvoRia.Core.Terceros.ClienteDelegacion clienteDelegacion, bool bUpdate)
                {
                        return getClienteTercerosController().lockClienteDelegacion(clienteDelegacion, bUpdate);
                }
                
                /// <summary>
                /// Text search over delegations.
                /// </summary>
                public BusinessContainer<Terceros.ClienteDelegacion> readClienteDelegacion(String searchText, Int32 rows)
                {
                        return getClienteTercerosController().readClienteDelegacion(searchText, rows);
                }
                /// <summary>
                /// Lists the delegations of one customer code.
                /// </summary>
                public BusinessContainer<ClienteDelegacion> readDelegacionesByCliente(Int32 codCliente)
                {
                        return getClienteTercerosController().readDelegacionesByCliente(codCliente);
                }

                /// <summary>
                /// Opens the delivery address members. They are keyed by customer code plus a
                /// string address code, not an integer.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteDireccionEntrega createClienteDireccionEntrega()
                {
                        return getClienteTercerosController().createClienteDireccionEntrega();
                }

                /// <summary>
                /// Checks existence by code and the string address code.
                /// </summary>
                public bool existsClienteDireccionEntrega(int codigo, string codDireccion)
                {
                        return getClienteTercerosController().existsClienteDireccionEntrega(codigo, codDireccion);
                }

                /// <summary>
                /// Reads by the same code pair as the existence check.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteDireccionEntrega readClienteDireccionEntrega(int codigo, string codDireccion)
                {
                        return getClienteTercerosController().readClienteDireccionEntrega(codigo, codDireccion);
                }

                /// <summary>
                /// A void update that passes the address entity unchanged.
                /// </summary>
                public void updateClienteDireccionEntrega(VelvoRia.Core.Terceros.ClienteDireccionEntrega clienteDireccionEntrega)
                {
                        getClienteTercerosController().updateClienteDireccionEntrega(clienteDireccionEntrega);
                }
                /// <summary>
                /// A void write that passes the address entity unchanged.
                /// </summary>
                public void writeClienteDireccionEntrega(VelvoRia.Core.Terceros.ClienteDireccionEntrega clienteDireccionEntrega)
                {
                        getClienteTercerosController().writeClienteDireccionEntrega(clienteDireccionEntrega);
                }
                /// <summary>
                /// Deletes the address entity through the controller.
                /// </summary>
                public void deleteClienteDireccionEntrega(VelvoRia.Core.Terceros.ClienteDireccionEntrega clienteDireccionEntrega)
                {
                        getClienteTercerosController().deleteClienteDireccionEntrega(clienteDireccionEntrega);
                }

                /// <summary>
                /// Address locking with a pass-through LockingResult.
                /// </summary>
                public VelvoRia.Utils.Enums.LockingResult lockClienteDireccionEntrega(VelvoRia.Core.Terceros.ClienteDireccionEntrega clienteDireccionEntrega, bool bUpdate)
                {
                        return getClienteTercerosController().lockClienteDireccionEntrega(clienteDireccionEntrega, bUpdate);
                }
                
                /// <summary>
                /// Text search over delivery addresses.
                /// </summary>
                public BusinessContainer<Terceros.ClienteDireccionEntrega> readClienteDireccionEntrega(String searchText, Int32 rows)
                {
                        return getClienteTercerosController().readClienteDireccionEntrega(searchText, rows);
                }
                /// <summary>
                /// Lists the delivery addresses of one customer code.
                /// </summary>
                public BusinessContainer<ClienteDireccionEntrega> readDireccionesEntregaByCliente(Int32 codCliente)
                {
                        return getClienteTercerosController().readDireccionesEntregaByCliente(codCliente);
                }

                /// <summary>
                /// Opens the financial members. Their code-plus-company key has the same shape as
                /// the account key.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteFinanciero createClienteFinanciero()
                {
                        return getClienteTercerosController().createClienteFinanciero();
                }

                /// <summary>
                /// Checks existence by code and company for the financial entity.
                /// </summary>
                public bool existsClienteFinanciero(int codigo, string empresa)
                {
                        return getClienteTercerosController().existsClienteFinanciero(codigo, empresa);
                }

                /// <summary>
                /// Reads by the same code and company pair.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteFinanciero readClienteFinanciero(int codigo, string empresa)
                {
                        return getClienteTercerosController().readClienteFinanciero(codigo, empresa);
                }

                /// <summary>
                /// A void update, so failures are visible only as exceptions.
                /// </summary>
                public void updateClienteFinanciero(VelvoRia.Core.Terceros.ClienteFinanciero clienteFinanciero)
                {
                        getClienteTercerosController().updateClienteFinanciero(clienteFinanciero);
                }
                /// <summary>
                /// A void write, so failures are visible only as exceptions.
                /// </summary>
                public void writeClienteFinanciero(VelvoRia.Core.Terceros.ClienteFinanciero clienteFinanciero)
                {
                        getClienteTercerosController().writeClienteFinanciero(clienteFinanciero);
                }
                /// <summary>
                /// Deletes the financial entity through the controller.
                /// </summary>
                public void deleteClienteFinanciero(VelvoRia.Core.Terceros.ClienteFinanciero clienteFinanciero)
                {
                        getClienteTercerosController().deleteClienteFinanciero(clienteFinanciero);
                }

                /// <summary>
                /// Financial locking with a pass-through flag and result.
                /// </summary>
                public VelvoRia.Utils.Enums.LockingResult lockClienteFinanciero(VelvoRia.Core.Terceros.ClienteFinanciero clienteFinanciero, bool bUpdate)
                {
                        return getClienteTercerosController().lockClienteFinanciero(clienteFinanciero, bUpdate);
                }
                
                /// <summary>
                /// Text search over financial records.
                /// </summary>
                public BusinessContainer<Terceros.ClienteFinanciero> readClienteFinanciero(String searchText, Int32 rows)
                {
                        return getClienteTercerosController().readClienteFinanciero(searchText, rows);
                }
                /// <summary>
                /// Lists the financial records of one customer code as a container.
                /// </summary>
                public BusinessContainer<ClienteFinanciero> readFinancieroByCliente(Int32 codCliente)
                {
                        return getClienteTercerosController().readFinancieroByCliente(codCliente);
                }

                /// <summary>
                /// Opens the offer members. Offers are keyed by customer code, company and article
                /// code.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteOfertas createClienteOfertas()
                {
                        return getClienteTercerosController().createClienteOfertas();
                }

                /// <summary>
                /// Three-part key whose two string parts, company then article, can be swapped at a
                /// call site without a compile error.
                /// </summary>
                public bool existsClienteOfertas(int codigo, string empresa, string codArticulo)
                {
                        return getClienteTercerosController().existsClienteOfertas(codigo, empresa, codArticulo);
                }

                /// <summary>
                /// Reads by the same three-part key as the existence check.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteOfertas readClienteOfertas(int codigo, string empresa, string codArticulo)
                {
                        return getClienteTercerosController().readClienteOfertas(codigo, empresa, codArticulo);
                }

                /// <summary>
                /// A void update that forwards the offer entity.
                /// </summary>
                public void updateClienteOfertas(VelvoRia.Core.Terceros.ClienteOfertas clienteOfertas)
                {
                        getClienteTercerosController().updateClienteOfertas(clienteOfertas);
                }
                /// <summary>
                /// A void write that forwards the offer entity.
                /// </summary>
                public void writeClienteOfertas(VelvoRia.Core.Terceros.ClienteOfertas clienteOfertas)
                {
                        getClienteTercerosController().writeClienteOfertas(clienteOfertas);
                }
                /// <summary>
                /// Deletes the offer entity through the controller.
                /// </summary>
                public void deleteClienteOfertas(VelvoRia.Core.Terceros.ClienteOfertas clienteOfertas)
                {
                        getClienteTercerosController().deleteClienteOfertas(clienteOfertas);
                }

                /// <summary>
                /// Offer locking with a pass-through LockingResult.
                /// </summary>
                public VelvoRia.Utils.Enums.LockingResult lockClienteOfertas(VelvoRia.Core.Terceros.ClienteOfertas clienteOfertas, bool bUpdate)
                {
                        return getClienteTercerosController().lockClienteOfertas(clienteOfertas, bUpdate);
                }
                
                /// <summary>
                /// Text search over offers.
                /// </summary>
                public BusinessContainer<Terceros.ClienteOfertas> readClienteOfertas(String searchText, Int32 rows)
                {
                        return getClienteTercerosController().readClienteOfertas(searchText, rows);
                }
                /// <summary>
                /// Lists the offers of one customer code.
                /// </summary>
                public BusinessContainer<ClienteOfertas> readOfertasByCliente(Int32 codCliente)
                {
                        return getClienteTercerosController().readOfertasByCliente(codCliente);
                }

                /// <summary>
                /// Opens the payment members. Payments are keyed by customer code plus an integer
                /// payment day.
                /// </summary>
                public VelvoRia.Core.Terceros.ClientePago createClientePago()
                {
                        return getClienteTercerosController().createClientePago();
                }

                /// <summary>
                /// Both key parts are ints, code then diaPago, so swapping them compiles but
                /// queries a different record.
                /// </summary>
                public bool existsClientePago(int codigo, int diaPago)
                {
                        return getClienteTercerosController().existsClientePago(codigo, diaPago);
                }

                /// <summary>
                /// Reads by the same pair of integers as the existence check.
                /// </summary>
                public VelvoRia.Core.Terceros.ClientePago readClientePago(int codigo, int diaPago)
                {
                        return getClienteTercerosController().readClientePago(codigo, diaPago);
                }

                /// <summary>
                /// A void update that forwards the payment entity.
                /// </summary>
                public void updateClientePago(VelvoRia.Core.Terceros.ClientePago clientePago)
                {
                        getClienteTercerosController().updateClientePago(clientePago);
                }
                /// <summary>
                /// A void write that forwards the payment entity.
                /// </summary>
                public void writeClientePago(VelvoRia.Core.Terceros.ClientePago clientePago)
                {
                        getClienteTercerosController().writeClientePago(clientePago);
                }
                /// <summary>
                /// Deletes the payment entity through the controller.
                /// </summary>
                public void deleteClientePago(VelvoRia.Core.Terceros.ClientePago clientePago)
                {
                        getClienteTercerosController().deleteClientePago(clientePago);
                }

                /// <summary>
                /// Payment locking with a pass-through LockingResult.
                /// </summary>
                public VelvoRia.Utils.Enums.LockingResult lockClientePago(VelvoRia.Core.Terceros.ClientePago clientePago, bool bUpdate)
                {
                        return getClienteTercerosController().lockClientePago(clientePago, bUpdate);
                }
                
                /// <summary>
                /// Text search over payments.
                /// </summary>
                public BusinessContainer<Terceros.ClientePago> readClientePago(String searchText, Int32 rows)
                {
                        return getClienteTercerosController().readClientePago(searchText, rows);
                }
                /// <summary>
                /// Lists the payments of one customer code.
                /// </summary>
                public BusinessContainer<ClientePago> readPagosByCliente(Int32 codCliente)
                {
                        return getClienteTercerosController().readPagosByCliente(codCliente);
                }

                /// <summary>
                /// Opens the representative members. They use a code, company and representative
                /// code key.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteRepresentante createClienteRepresentante()
                {
                        return getClienteTercerosController().createClienteRepresentante();
                }

                /// <summary>
                /// The key order is customer code, company, then representative code.
                /// </summary>
                public bool existsClienteRepresentante(int codigo, string empresa, int codRepres)
                {
                        return getClienteTercerosController().existsClienteRepresentante(codigo, empresa, codRepres);
                }

                /// <summary>
                /// Reads by the same three-part key as the existence check.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteRepresentante readClienteRepresentante(int codigo, string empresa, int codRepres)
                {
                        return getClienteTercerosController().readClienteRepresentante(codigo, empresa, codRepres);
                }

                /// <summary>
                /// A void update that forwards the representative entity.
                /// </summary>
                public void updateClienteRepresentante(VelvoRia.Core.Terceros.ClienteRepresentante clienteRepresentante)
                {
                        getClienteTercerosController().updateClienteRepresentante(clienteRepresentante);
                }
                /// <summary>
                /// A void write that forwards the representative entity.
                /// </summary>
                public void writeClienteRepresentante(VelvoRia.Core.Terceros.ClienteRepresentante clienteRepresentante)
                {
                        getClienteTercerosController().writeClienteRepresentante(clienteRepresentante);
                }
                /// <summary>
                /// Deletes the representative entity through the controller.
                /// </summary>
                public void deleteClienteRepresentante(VelvoRia.Core.Terceros.ClienteRepresentante clienteRepresentante)
                {
                        getClienteTercerosController().deleteClienteRepresentante(clienteRepresentante);
                }

                /// <summary>
                /// Representative locking with a pass-through LockingResult.
                /// </summary>
                public VelvoRia.Utils.Enums.LockingResult lockClienteRepresentante(VelvoRia.Core.Terceros.ClienteRepresentante clienteRepresentante, bool bUpdate)
                {
                        return getClienteTercerosController().lockClienteRepresentante(clienteRepresentante, bUpdate);
                }
                
                /// <summary>
                /// Text search over representatives.
                /// </summary>
                public BusinessContainer<Terceros.ClienteRepresentante> readClienteRepresentante(String searchText, Int32 rows)
                {
                        return getClienteTercerosController().readClienteRepresentante(searchText, rows);
                }
                /// <summary>
                /// Lists the representatives of one customer code.
                /// </summary>
                public BusinessContainer<ClienteRepresentante> readRepresentantesByCliente(Int32 codCliente)
                {
                        return getClienteTercerosController().readRepresentantesByCliente(codCliente);
                }

                /// <summary>
                /// Opens the rate members. They are keyed by customer code, company and rate code.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteTarifas createClienteTarifas()
                {
                        return getClienteTercerosController().createClienteTarifas();
                }

                /// <summary>
                /// Three-part key with the same shape as the representative key.
                /// </summary>
                public bool existsClienteTarifas(int codigo, string empresa, int codTarifa)
                {
                        return getClienteTercerosController().existsClienteTarifas(codigo, empresa, codTarifa);
                }

                /// <summary>
                /// Reads by code, company and rate code.
                /// </summary>
                public VelvoRia.Core.Terceros.ClienteTarifas readClienteTarifas(int codigo, string empresa, int codTarifa)
                {
                        return getClienteTercerosController().readClienteTarifas(codigo, empresa, codTarifa);
                }

                /// <summary>
                /// A void update that forwards the rate entity.
                /// </summary>
                public void updateClienteTarifas(VelvoRia.Core.Terceros.ClienteTarifas clienteTarifas)
                {
                        getClienteTercerosController().updateClienteTarifas(clienteTarifas);
                }
                /// <summary>
                /// A void write that forwards the rate entity.
                /// </summary>
                public void writeClienteTarifas(VelvoRia.Core.Terceros.ClienteTarifas clienteTarifas)
                {
                        getClienteTercerosController().writeClienteTarifas(clienteTarifas);
                }
                /// <summary>
                /// Deletes the rate entity through the controller.
                /// </summary>
                public void deleteClienteTarifas(VelvoRia.Core.Terceros.ClienteTarifas clienteTarifas)
                {
                        getClienteTercerosController().deleteClienteTarifas(clienteTarifas);
                }

                /// <summary>
                /// Rate locking with a pass-through LockingResult.
                /// </summary>
                public VelvoRia.Utils.Enums.LockingResult lockClienteTarifas(VelvoRia.Core.Terceros.ClienteTarifas clienteTarifas, bool bUpdate)
                {
                        return getClienteTercerosController().lockClienteTarifas(clienteTarifas, bUpdate);
                }
                
                /// <summary>
                /// Text search over rates.
                /// </summary>
                public BusinessContainer<Terceros.ClienteTarifas> readClienteTarifas(String searchText, Int32 rows)
                {
                        return getClienteTercerosController().readClienteTarifas(searchText, rows);
                }
                /// <summary>
                /// Lists every rate of one customer code.
                /// </summary>
                public BusinessContainer<ClienteTarifas> readTarifasByCliente(Int32 codCliente)
                {
                        return getClienteTercerosController().readTarifasByCliente(codCliente);
                }

                /// <summary>
                /// Narrows the per-customer listing to one company code. It is the only
                /// per-customer listing here that takes a second argument.
                /// </summary>
                public BusinessContainer<ClienteTarifas> readTarifasByClienteEmpresa(Int32 codCliente, String codEmpresa)
                {
                        return getClienteTercerosController().readTarifasByClienteEmpresa(codCliente, codEmpresa);
                }

                /// <summary>
                /// Same lazy pattern as the customer getter, but under its own key. The supplier
                /// controller is therefore built and cached independently and sits in the same map
                /// beside the customer controller. On the first call the key is absent, a
                /// ProveedorController is built from the current dataBaseAccess and
                /// commonAttributes, stored and returned. Later calls return that stored instance.
                /// </summary>
                public VelvoRia.Core.Terceros.ProveedorController getProveedorController()
                {
                        // This key must match the Add below, and it must differ from the customer
                        // key so that the two controllers never overwrite or replace each other.
                        if (controllersInstances.Contains("ProveedorController"))
                                return (ProveedorController) controllersInstances["ProveedorController"];
                        // Built from the same two fields as the customer controller, with their
                        // values at the time of the first supplier call.
                        ProveedorController res = new ProveedorController(dataBaseAccess,commonAttributes);
                        controllersInstances.Add("ProveedorController", res);
                        // Storing the controller before returning it keeps every later supplier
                        // call on this one instance.
                        return res;

                }

                /// <summary>
                /// Returns a Proveedor, a different type from both ProveedorOrathor and
                /// ProveedorBCtl, through the same cached supplier controller.
                /// </summary>
                public VelvoRia.Core.Terceros.Proveedor readProveedor(int codigo)
                {
                        return getProveedorController().readProveedor(codigo);
                }

                /// <summary>
                /// Opens the supplier Orathor members. They mirror the customer Orathor set and are
                /// served by the supplier controller.
                /// </summary>
                public VelvoRia.Core.Terceros.ProveedorOrathor createProveedorOrathor()
                {
                        return getProveedorController().createProveedorOrathor();
                }

                /// <summary>
                /// Entity overload of the supplier existence check. The integer overload follows.
                /// </summary>
                public bool existsProveedorOrathor(VelvoRia.Core.Terceros.ProveedorOrathor proveedor)
                {
                        return getProveedorController().existsProveedorOrathor(proveedor);
                }
                /// <summary>
                /// Integer-code overload of the supplier existence check.
                /// </summary>
                public bool existsProveedorOrathor(int codigo)
                {
                        return getProveedorController().existsProveedorOrathor(codigo);
                }

                /// <summary>
                /// Reads a supplier by integer code.
                /// </summary>
                public VelvoRia.Core.Terceros.ProveedorOrathor readProveedorOrathor(int codigo)
                {
                        return getProveedorController().readProveedorOrathor(codigo);
                }

                /// <summary>
                /// A void update. Failures are visible only as exceptions.
                /// </summary>
                public void updateProveedorOrathor(VelvoRia.Core.Terceros.ProveedorOrathor proveedor)
                {
                        getProveedorController().updateProveedorOrathor(proveedor);
                }
                /// <summary>
                /// A void write that goes to the supplier controller.
                /// </summary>
                public void writeProveedorOrathor(VelvoRia.Core.Terceros.ProveedorOrathor proveedor)
                {
                        getProveedorController().writeProveedorOrathor(proveedor);
                }
                /// <summary>
                /// Supplier counterpart of the customer save from a CRM account. It sends the
                /// account to the supplier controller rather than the customer one.
                /// </summary>
                public void saveProveedorOrathorFromAccount(VelvoRia.Core.CRM.CrmCuentas crmCuenta)
                {
                        getProveedorController().saveProveedorOrathorFromAccount(crmCuenta);
                }
                
                /// <summary>
                /// Supplier counterpart of the CRM-account delete, also served by the supplier
                /// controller.
                /// </summary>
                public void deleteProveedorOrathorFromAccount(VelvoRia.Core.CRM.CrmCuentas crmCuenta)
                {
                        getProveedorController().deleteProveedorOrathorFromAccount(crmCuenta);
                }
                
                /// <summary>
                /// Deletes the supplier entity through the controller.
                /// </summary>
                public void deleteProveedorOrathor(VelvoRia.Core.Terceros.ProveedorOrathor proveedor)
                {
                        getProveedorController().deleteProveedorOrathor(proveedor);
                }

                /// <summary>
                /// Supplier locking with a pass-through LockingResult.
                /// </summary>
                public VelvoRia.Utils.Enums.LockingResult lockProveedorOrathor(VelvoRia.Core.Terceros.ProveedorOrathor proveedor, bool bUpdate)
                {
                        return getProveedorController().lockProveedorOrathor(proveedor, bUpdate);
                }
                
                /// <summary>
                /// Entity overload of the supplier read. It is declared after the lock method,
                /// unlike the customer set.
                /// </summary>
                public VelvoRia.Core.Terceros.ProveedorOrathor readProveedorOrathor(VelvoRia.Core.Terceros.ProveedorOrathor proveedor)
                {
                        return getProveedorController().readProveedorOrathor(proveedor);
                }
                
                /// <summary>
                /// Text search over suppliers. The searchText and rows values are forwarded
                /// unchanged.
                /// </summary>
                public BusinessContainer<Terceros.ProveedorOrathor> readProveedorOrathor(String searchText, Int32 rows)
                {
                        return getProveedorController().readProveedorOrathor(searchText, rows);
                }

                /// <summary>
                /// Passes the code and the dni, in that order, to the supplier controller's dni
                /// check.
                /// </summary>
                public  bool existsProveedorOrathorByDni(int codigo, string dni)
                {
                        return getProveedorController().existsProveedorOrathorByDni(codigo, dni);
                }

                /// <summary>
                /// Returns rows as a jagged string array filtered by the given text and limited by
                /// rows. This mirrors the string-array read on the customer side.
                /// </summary>
                public string[][] getProveedorOrathorByDesc(string filter, int rows)
                {
                        return getProveedorController().getProveedorOrathorByDesc(filter, rows);
                }

                /// <summary>
                /// Opens the supplier BCtl members.
                /// </summary>
                public VelvoRia.Core.Terceros.ProveedorBCtl createProveedorBCtl()
                {
                        return getProveedorController().createProveedorBCtl();
                }

                /// <summary>
                /// Integer-code existence check for the supplier BCtl entity.
                /// </summary>
                public bool existsProveedorBCtl(int codigo)
                {
                        return getProveedorController().existsProveedorBCtl(codigo);
                }
                /// <summary>
                /// New code first, then the integer code, in the same order as
                /// existsNewCodeCliente.
                /// </summary>
                public bool existsNewCodeProveedor(String newCode, int code)
                {
                        return getProveedorController().existsNewCodeProveedor(newCode, code);
                }
                /// <summary>
                /// Fiscal identifier then supplier code, matching the argument order of the
                /// customer version.
                /// </summary>
                public bool existsIdentificadorFiscalProveedor(String identificadorfiscal, Int32 codigoproveedor)
                {
                        return getProveedorController().existsIdentificadorFiscalProveedor(identificadorfiscal, codigoproveedor);
                }

                /// <summary>
                /// Takes no arguments and is spelled with a capital E. Callers must match that case
                /// exactly.
                /// </summary>
                public bool ExistsProveedorGenerico()
                {
                        return getProveedorController().ExistsProveedorGenerico();
                }

                /// <summary>
                /// Process-style read returning a BusinessReadResult for the given supplier id,
                /// like processReadClienteTercerosBCtl on the customer side.
                /// </summary>
                public Utils.BusinessReadResult<ProveedorBCtl> processReadProveedorBCtl(int supplierId)
		{
                        return getProveedorController().processReadProveedorBCtl(supplierId);
		}
        }
}
