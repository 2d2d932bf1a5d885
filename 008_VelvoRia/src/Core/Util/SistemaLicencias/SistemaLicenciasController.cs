/*
 * Loads and updates a client's licence data. A Licencia is a ClienteZALVOVEX plus a container of
 * its licence lines. Reading fetches the client record by code or by CIF, then the licence lines
 * for that code, and maps both through the ObjectTranformation methods. Updating writes back only
 * the client record, inside a transaction. Failures are wrapped in OrathorException.
 */
using System;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.SistemaLicencias;

namespace VelvoRia.Core.Util.SistemaLicencias
{
    partial class SistemaLicenciasController : BaseController
    {
        public SistemaLicenciasController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        public Licencia createLicencia()
        {
            // Gives a blank client with an empty line container, so a new Licencia never has a
            // null part.
            return new Licencia(new ClienteZALVOVEX(),new ClienteZALVOVEXLicenciaContainer());
        }

        public ClienteZALVOVEXLicencia createClienteZALVOVEXLicencia()
        {
            return new ClienteZALVOVEXLicencia();
        }        

        /// <summary>
        /// Returns null when no client has this code. When the client exists, its lines are read
        /// next, and a client with no lines gives a Licencia with an empty container.
        /// </summary>
        public Licencia readLicencia(int codCli)
        {
            try
            {
                Persistence.SistemaLicencias.Net03ClientesZALVOVEXDataBase net03ClientesZALVOVEXDataBase = new Persistence.SistemaLicencias.Net03ClientesZALVOVEXDataBase(dataBaseAccess);
                net03ClientesZALVOVEXDataBase.setCodCli(codCli);
                if (!net03ClientesZALVOVEXDataBase.read())
                {
                    return null;
                }

                Persistence.SistemaLicencias.Net03ClientesZALVOVEXLicenciasDataBaseContainer net03ClientesZALVOVEXLicenciasDataBaseContainer = new Persistence.SistemaLicencias.Net03ClientesZALVOVEXLicenciasDataBaseContainer(dataBaseAccess);
                // Lines are read only after the client row is found, so an unknown code never
                // triggers the second query.
                net03ClientesZALVOVEXLicenciasDataBaseContainer.readByCodCli(codCli);

                ClienteZALVOVEX clienteZALVOVEX = objectDataBaseToObject(net03ClientesZALVOVEXDataBase);
                ClienteZALVOVEXLicenciaContainer clienteZALVOVEXLicenciaContainer = new ClienteZALVOVEXLicenciaContainer();
                foreach (Persistence.SistemaLicencias.Net03ClientesZALVOVEXLicenciasDataBase net03ClientesZALVOVEXLicenciasDataBase in net03ClientesZALVOVEXLicenciasDataBaseContainer)
                {
                    ClienteZALVOVEXLicencia clienteZALVOVEXLicencia = objectDataBaseToObject(net03ClientesZALVOVEXLicenciasDataBase);
                    clienteZALVOVEXLicenciaContainer.Add(clienteZALVOVEXLicencia);
                }
                
                // The Licencia keeps the client and its lines together. Both parts come from
                // separate reads taken outside any transaction.
                Licencia licencia = new Licencia(clienteZALVOVEX, clienteZALVOVEXLicenciaContainer);
                return licencia;
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Looks up the client by CIF only to get its code, then delegates to the code-based
        /// overload. That means two reads of the client row.
        /// </summary>
        public Licencia readLicencia(String cif)
        {
            try
            {
                Persistence.SistemaLicencias.Net03ClientesZALVOVEXDataBase net03ClientesZALVOVEXDataBase = new Persistence.SistemaLicencias.Net03ClientesZALVOVEXDataBase(dataBaseAccess);
                if (!net03ClientesZALVOVEXDataBase.readByCif(cif))
                {
                    return null;
                }
                // An OrathorException from the inner call is caught by the general branch below
                // and wrapped a second time.
                return this.readLicencia(net03ClientesZALVOVEXDataBase.getCodCli());
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Writes only the client part taken from getClienteZALVOVEX. Changes to the licence lines
        /// in the Licencia are not saved by this method.
        /// </summary>
        public void updateLicencia(Licencia licencia)
        {
            try
            {
                getInstance().beginTransaction();
                // The record is rebuilt from the business object, so every client field is sent to
                // update(), including any that did not change.
                Persistence.SistemaLicencias.Net03ClientesZALVOVEXDataBase net03ClientesZALVOVEXDataBase = objectToObjectDataBase(licencia.getClienteZALVOVEX());
                net03ClientesZALVOVEXDataBase.update();
                getInstance().commitTransaction();

            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
    }
}
