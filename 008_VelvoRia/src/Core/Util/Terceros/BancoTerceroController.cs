namespace VelvoRia.Core.Util.Terceros
{
    using System;
    using System.Collections;

    using VelvoRia.Core.Terceros;

    using VelvoRia.Persistence;
    using VelvoRia.Persistence.Terceros;
    using VelvoRia.Persistence.Access;


    /// <summary>Managing use cases associated with BancoTercero.</summary>
    internal class BancoTerceroController : BaseController
    {


        public BancoTerceroController(DataBaseAccess dataBaseAccess, Instances.CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }



        public BancoTercero createBancoTercero()
        {
            return new BancoTercero();
        }


        /// <pdGenerated>Default Exists Action</pdGenerated>
        public Boolean existsBancoTercero(Int32 codBanco)
        {
            try
            {
                // We build the corresponding Persistence object
                TeBanDataBase teBanDataBase = new TeBanDataBase(dataBaseAccess);
                teBanDataBase.setBARCOD(codBanco);

                // We call the Persistence's exists method
                return teBanDataBase.exists();
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        public BancoTerceroContainer createBancoTerceroContainer()
        {
            return new BancoTerceroContainer();
        }

        /// <pdGenerated>Default Read Action</pdGenerated>
        public BancoTercero readBancoTercero(Int32 BARCOD)
        {
            try
            {
                // We build the corresponding Persistence object.
                TeBanDataBase teBanDataBase = new TeBanDataBase(dataBaseAccess);
                teBanDataBase.setBARCOD(BARCOD);

                // We call the read method.
                if (!teBanDataBase.read())
                {
                    return null;
                }

                //make db object an object of the new class
                BancoTercero bancoTercero = objectDataBaseToObject(teBanDataBase);

                return bancoTercero;

            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Lookup rows of four strings laid out as {code, denomination, bank, branch}. The numeric
        /// code is turned into text, so a code of 12 appears as "12" in column 0. No match gives a
        /// zero-length array, not null.
        /// </summary>
        public String[][] getBancoTerceroByFilter(String filter, Int32 rows)
        {
            TeBanDataBaseContainer teBanDataBaseContainer;
            String[][] bancos;

            try
            {
                // We build the corresponding TeBanDataBaseContainer
                teBanDataBaseContainer = new TeBanDataBaseContainer(dataBaseAccess);

                // We read the descripcion
                teBanDataBaseContainer.readByFilter(filter, rows);

                // Inicializo las columnas de la matriz
                bancos = new String[teBanDataBaseContainer.Count][];

                // We iterate the TeBanDataBaseContainer to build the result rows.
                Int32 contFila = 0;
                IEnumerator bancosEnumeration = teBanDataBaseContainer.GetEnumerator();

                while (bancosEnumeration.MoveNext())
                {
                    // Get the current TeBanDataBase
                    TeBanDataBase bancoDataBase = (TeBanDataBase)bancosEnumeration.Current;

                    //Inicializo las filas de la matriz
                    String[] banco = new String[4];

                    banco[0] = bancoDataBase.getBARCOD().ToString();
                    banco[1] = bancoDataBase.getBARDEN();
                    banco[2] = bancoDataBase.getBARBANC();
                    banco[3] = bancoDataBase.getBARAGEC();

                    //Agregamos las filas
                    bancos[contFila] = banco;
                    contFila++;
                }

                return bancos;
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
        /// Converts TeBanDataBase to BancoTercero.
        /// </summary>
        /// <param name="teBanDataBase">the corresponding DB object</param>
        /// <returns>a BancoTercero</returns>
        private BancoTercero objectDataBaseToObject(TeBanDataBase teBanDataBase)
        {
            // Copies all six stored fields, including the counter-table code. The lookup rows of
            // getBancoTerceroByFilter leave that code out.
            BancoTercero bancoTercero = new BancoTercero();

            // Copy properties from Persistence object.

            bancoTercero.setCodBanco(teBanDataBase.getBARCOD());
            bancoTercero.setDenominacion(teBanDataBase.getBARDEN());
            bancoTercero.setBanco(teBanDataBase.getBARBANC());
            bancoTercero.setAgencia(teBanDataBase.getBARAGEC());
            bancoTercero.setContDomiciliacion(teBanDataBase.getBARCONT());

            bancoTercero.setCodTablaContadores(teBanDataBase.getCONTCOD());

            //Return the new BancoTercero
            return bancoTercero;
        }


    }//end BancoTerceroController

}
