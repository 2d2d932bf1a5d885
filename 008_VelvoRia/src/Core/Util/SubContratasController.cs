/*
 * Builds a comparison of suppliers' offers for the decomposed items of one work, chapter and
 * element type. For each supplier code it looks up each item's units and cost. It also looks up
 * the supplier's saved offer and the supplier's contact details, which are cached per supplier.
 * The results are packed into 17-element string arrays grouped in a Hashtable keyed by supplier
 * code. All errors are rethrown as OrathorException.
 */
using System;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Terceros;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.PresupuestosObra;
using System.Collections;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;

namespace VelvoRia.Core.Util
{
    class SubContratasController : BaseController
    {
        public SubContratasController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }
        /// <summary>
        /// Returns supplier code mapped to an ArrayList of string[17], one array per item in the
        /// order that getDescompuestos listed them. A supplier with no items still gets an entry
        /// holding an empty list.
        /// </summary>
        public Hashtable getReporteComparativoProveedores(String codObra, String codCapitulo, 
                                                                String codTipoElemento)
        {
            try
            {
                G12ProsSuDataBaseContainer obrobjContainer = new G12ProsSuDataBaseContainer(dataBaseAccess);
                Hashtable descompuestos = obrobjContainer.getDescompuestos(codObra, codCapitulo, codTipoElemento);
                Hashtable hashResult = new Hashtable();
                Hashtable hashDatosProcesados = new Hashtable();
                // Each entry of the lookup maps a supplier code to an ArrayList of item codes held
                // as strings.
                foreach (DictionaryEntry pairProveedor in descompuestos)
                {
                    ArrayList descompuestosProveedor = (ArrayList)pairProveedor.Value;
                    String codProveedores = pairProveedor.Key.ToString();
                    ArrayList datosProveedor = new ArrayList();
                    for (int i = 0; i < descompuestosProveedor.Count; i++)
                    {
                        DescompDataBaseContainer descontContainer3x = new DescompDataBaseContainer(dataBaseAccess);
                        String codDesc = (String)descompuestosProveedor[i];
                        String[] datosDesc = descontContainer3x.getUnidadesCostoDesc(codObra, codCapitulo, codDesc);
                        ArrayList datosEmpresa = new ArrayList();

                        // Supplier details are fetched once per supplier, on its first item, and
                        // reused for the rest of that supplier's items.
                        if (hashDatosProcesados.ContainsKey(codProveedores))
                        {
                            datosEmpresa = (ArrayList)hashDatosProcesados[codProveedores];
                        }else
                        {
                            datosEmpresa = getDatosProveedor(codProveedores);
                            hashDatosProcesados.Add(codProveedores, datosEmpresa);
                        }

                        G12ProsSuDataBase g12ProsSuDataBase = new G12ProsSuDataBase(dataBaseAccess);
                        g12ProsSuDataBase.setOBRCOD(codObra);
                        g12ProsSuDataBase.setCAPCOD(codCapitulo);
                        g12ProsSuDataBase.setTIPOSUBC(codTipoElemento);
                        g12ProsSuDataBase.setPARDESCOD(codDesc);
                        // The supplier key must parse as an Int32; a non-numeric key throws, and
                        // the error surfaces as an OrathorException.
                        g12ProsSuDataBase.setPRRCOD(Int32.Parse(codProveedores));

                        Decimal importe = new Decimal(0);
                        Decimal descuento = new Decimal(0);
                        Int32 propuesto = 0;
                        String formaPago = String.Empty;
                        Decimal retenciones = new Decimal(0);
                        Decimal avales = new Decimal(0);
                        // With no saved offer, the amounts stay 0 and the payment method stays
                        // empty, so the item's total works out to 0.
                        if (g12ProsSuDataBase.read())
                        {
                            importe = g12ProsSuDataBase.getIMPORTE();
                            descuento = g12ProsSuDataBase.getDESCUENTO();
                            propuesto = g12ProsSuDataBase.getPROPUEST();
                            formaPago = g12ProsSuDataBase.getFPCOD();
                            retenciones = g12ProsSuDataBase.getRETENCIO();
                            avales = g12ProsSuDataBase.getAVAL();
                        }
                        // Layout: 0 item code; 1 to 3 the values from getUnidadesCostoDesc; 4
                        // units times value 2; 5 supplier code; 6 to 9 supplier details; 10
                        // amount; 11 discount percent; 12 total; 13 proposed; 14 payment method;
                        // 15 withholdings; 16 guarantees.
                        String[] datosDescProv = new String[17];
                        datosDescProv[0] = codDesc;
                        datosDescProv[1] = datosDesc[0];
                        datosDescProv[2] = datosDesc[1];
                        datosDescProv[3] = datosDesc[2];
                        Decimal uds = Decimal.Parse(datosDesc[0]);
                        // Example: units "5" and value "20" give 100 in slot 4. Decimal.Parse uses
                        // the current culture.
                        Decimal desvuds = uds * Decimal.Parse(datosDesc[2]);
                        datosDescProv[4] = desvuds.ToString();
                        // la primera clave es el CODPROVEEDOR
                        datosDescProv[5] = codProveedores;
                        datosDescProv[6] = (String)datosEmpresa[0];//nombre
                        datosDescProv[7] = (String)datosEmpresa[1];//telefono
                        datosDescProv[8] = (String)datosEmpresa[2];//fax
                        datosDescProv[9] = (String)datosEmpresa[3];//contacto
                        datosDescProv[10] = importe.ToString();
                        datosDescProv[11] = descuento.ToString();
                        // The discount is a percentage. Example: amount 100 with discount 10 gives
                        // 100 × 0.9 = 90, and 5 units give a total of 450.
                        Decimal importeActualizado = importe * (new Decimal(1) - (descuento / new Decimal(100)));
                        Decimal importeTotal = uds * importeActualizado;
                        datosDescProv[12] = importeTotal.ToString();
                        datosDescProv[13] = propuesto.ToString();
                        datosDescProv[14] = formaPago;
                        datosDescProv[15] = retenciones.ToString();
                        datosDescProv[16] = avales.ToString();

                        datosProveedor.Add(datosDescProv);
                    }

                    hashResult.Add(codProveedores, datosProveedor);
                }
                return hashResult;
                
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Returns name, phone, fax and contact in that fixed order, matching slots 6 to 9 above.
        /// An unknown supplier yields four empty strings, and the contact lookup is skipped.
        /// </summary>
        private ArrayList getDatosProveedor(String codProveedor)
        {
            try
            {
                ArrayList datos = new ArrayList();
                String nombreProveedor = String.Empty;
                String telefono = String.Empty;
                String fax = String.Empty;
                String contactoProveedor = String.Empty;

                ReProDataBase reProDataBase = new ReProDataBase(dataBaseAccess);
                reProDataBase.setPRRCOD(Int32.Parse(codProveedor));
                if (reProDataBase.read())
                {
                    nombreProveedor = reProDataBase.getNombreCompleto();
                    telefono = reProDataBase.getPRRTEL();
                    fax = reProDataBase.getPRRFAX();
                    contactoProveedor = getContactoProveedor(codProveedor);
                }

                datos.Add(nombreProveedor);
                datos.Add(telefono);
                datos.Add(fax);
                datos.Add(contactoProveedor);

                return datos;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
       
        /// <summary>
        /// Returns the first non-empty contact name in the container's order, or an empty string
        /// when there is none.
        /// </summary>
        private String getContactoProveedor(String codProvedor)
        {
            try
            {
                ProContaDataBaseContainer procontaDataBaseContainer = new ProContaDataBaseContainer(dataBaseAccess);
                procontaDataBaseContainer.getContactoProveedor(Int32.Parse(codProvedor));

                for (int i = 0; i < procontaDataBaseContainer.Count; i++)
                {
                    ProContaDataBase procontaDataBase = (ProContaDataBase)procontaDataBaseContainer[i];
                    if (!procontaDataBase.getPRRCNOM().Equals(String.Empty))
                        return procontaDataBase.getPRRCNOM();
                }

                return string.Empty;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

    }
}
