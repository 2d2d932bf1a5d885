/*
 * Maps licence data between the persistence records and the business objects. A client record is
 * copied field by field in both directions, and a licence-line record is copied one way, into a
 * ClienteZALVOVEXLicencia. SistemaLicenciasController uses the record-to-object mappers when it
 * loads a Licencia and the object-to-record mapper when it updates a client. The two client
 * mappers are overloads of objectDataBaseToObject and objectToObjectDataBase, told apart only by
 * the record type they take.
 */
using VelvoRia.Core.SistemaLicencias;

namespace VelvoRia.Core.Util.SistemaLicencias
{
    partial class SistemaLicenciasController
    {
        #region ObjectTranformation

        /// <summary>
        /// Copies all fourteen client fields from the loaded record into a new ClienteZALVOVEX. No
        /// state flag is set here, unlike the Idioma mapper.
        /// </summary>
        private ClienteZALVOVEX objectDataBaseToObject(Persistence.SistemaLicencias.Net03ClientesZALVOVEXDataBase net03ClientesZALVOVEXDataBase)
        {
            ClienteZALVOVEX clienteZALVOVEX = new ClienteZALVOVEX();
            // The values are passed through with no conversion or checks, so nulls and formats
            // arrive exactly as the record returns them.
            clienteZALVOVEX.setCodCli(net03ClientesZALVOVEXDataBase.getCodCli());
            clienteZALVOVEX.setFecCaducProg(net03ClientesZALVOVEXDataBase.getFecCaducProg());
            clienteZALVOVEX.setFecCaducMante(net03ClientesZALVOVEXDataBase.getFecCaducMante());
            clienteZALVOVEX.setTipoBD(net03ClientesZALVOVEXDataBase.getTipoBD());
            clienteZALVOVEX.setVersionBd(net03ClientesZALVOVEXDataBase.getVersionBd());
            clienteZALVOVEX.setTarjetaRed(net03ClientesZALVOVEXDataBase.getTarjetaRed());
            clienteZALVOVEX.setIPPublica(net03ClientesZALVOVEXDataBase.getIPPublica());
            clienteZALVOVEX.setNombreEquipo(net03ClientesZALVOVEXDataBase.getNombreEquipo());
            clienteZALVOVEX.setCIFIntroducido(net03ClientesZALVOVEXDataBase.getCIFIntroducido());
            clienteZALVOVEX.setVersionAnterior(net03ClientesZALVOVEXDataBase.getVersionAnterior());
            clienteZALVOVEX.setVersionActual(net03ClientesZALVOVEXDataBase.getVersionActual());
            clienteZALVOVEX.setFechaVersionDat(net03ClientesZALVOVEXDataBase.getFechaVersionDat());
            clienteZALVOVEX.setFechaRegAct(net03ClientesZALVOVEXDataBase.getFechaRegAct());
            clienteZALVOVEX.setVecesSobrePasado(net03ClientesZALVOVEXDataBase.getVecesSobrePasado());
            return clienteZALVOVEX;
        }

        /// <summary>
        /// This mirrors the mapping above. A field added to ClienteZALVOVEX must be copied in both
        /// methods, or it will not reach the record passed to update() by updateLicencia.
        /// </summary>
        private Persistence.SistemaLicencias.Net03ClientesZALVOVEXDataBase objectToObjectDataBase(ClienteZALVOVEX clienteZALVOVEX)
        {
            // The new record is bound to the controller's dataBaseAccess, which is what lets
            // update() run on it later.
            Persistence.SistemaLicencias.Net03ClientesZALVOVEXDataBase net03ClientesZALVOVEXDataBase = new Persistence.SistemaLicencias.Net03ClientesZALVOVEXDataBase(dataBaseAccess);
            // CodCli is copied first along with the other fields, so the record identifies the
            // same client that readLicencia loaded.
            net03ClientesZALVOVEXDataBase.setCodCli(clienteZALVOVEX.getCodCli());
            net03ClientesZALVOVEXDataBase.setFecCaducProg(clienteZALVOVEX.getFecCaducProg());
            net03ClientesZALVOVEXDataBase.setFecCaducMante(clienteZALVOVEX.getFecCaducMante());
            net03ClientesZALVOVEXDataBase.setTipoBD(clienteZALVOVEX.getTipoBD());
            net03ClientesZALVOVEXDataBase.setVersionBd(clienteZALVOVEX.getVersionBd());
            net03ClientesZALVOVEXDataBase.setTarjetaRed(clienteZALVOVEX.getTarjetaRed());
            net03ClientesZALVOVEXDataBase.setIPPublica(clienteZALVOVEX.getIPPublica());
            net03ClientesZALVOVEXDataBase.setNombreEquipo(clienteZALVOVEX.getNombreEquipo());
            net03ClientesZALVOVEXDataBase.setCIFIntroducido(clienteZALVOVEX.getCIFIntroducido());
            net03ClientesZALVOVEXDataBase.setVersionAnterior(clienteZALVOVEX.getVersionAnterior());
            net03ClientesZALVOVEXDataBase.setVersionActual(clienteZALVOVEX.getVersionActual());
            net03ClientesZALVOVEXDataBase.setFechaVersionDat(clienteZALVOVEX.getFechaVersionDat());
            net03ClientesZALVOVEXDataBase.setFechaRegAct(clienteZALVOVEX.getFechaRegAct());
            net03ClientesZALVOVEXDataBase.setVecesSobrePasado(clienteZALVOVEX.getVecesSobrePasado());
            return net03ClientesZALVOVEXDataBase;
        }

        /// <summary>
        /// Copies one licence line's four fields (client code, licence type code, number of
        /// licences, show flag) into a new object. readLicencia calls it once for each row read for
        /// a client.
        /// </summary>
        private ClienteZALVOVEXLicencia objectDataBaseToObject(Persistence.SistemaLicencias.Net03ClientesZALVOVEXLicenciasDataBase net03ClientesZALVOVEXLicenciasDataBase)
        {
            ClienteZALVOVEXLicencia clienteZALVOVEXLicencia = new ClienteZALVOVEXLicencia();
            clienteZALVOVEXLicencia.setCodCli(net03ClientesZALVOVEXLicenciasDataBase.getCodCli());
            clienteZALVOVEXLicencia.setCodigoTipoLicencia(net03ClientesZALVOVEXLicenciasDataBase.getCodigoTipoLicencia());
            clienteZALVOVEXLicencia.setNumeroLicencias(net03ClientesZALVOVEXLicenciasDataBase.getNumeroLicencias());
            clienteZALVOVEXLicencia.setMostrar(net03ClientesZALVOVEXLicenciasDataBase.getMostrar());
            // Each call returns a new object, so lines in the container never share an instance.
            return clienteZALVOVEXLicencia;
        }

        #endregion
    }
}
