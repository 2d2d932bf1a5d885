/*
 * Loads order line rows from the persistence layer through three filtered queries, turns each row
 * into a PediLin business object and adds the supplier's full name, looked up by the row's
 * PeLPRRCod code. Each query method creates a new PediLinDataBaseContainer and asks it to load
 * rows for the given filter keys. It then walks the container, maps each row with
 * objectDataBaseToObject and collects the results in a BusinessContainer. objectToObjectDataBase
 * does the reverse, building a persistence row from a business object with the same field pairs.
 * Database access and shared attributes reach the base class through the constructor, and any
 * failure is rethrown as OrathorException.
 */
using System;
using System.Collections;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Persistence;
using VelvoRia.Core.Terceros;

namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// Controller for PediLin lines, mapping between PediLinDataBase rows and PediLin objects and
    /// serving filtered reads of them.
    /// </summary>
    class  PediLinController: BaseController
    {
        /// <summary>
        /// Both arguments go straight to BaseController; this class keeps no state of its own, and
        /// the searches later use the inherited dataBaseAccess.
        /// </summary>
        public PediLinController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }
		
        #region O/R Mappear

        /// <summary>
        /// Copies every column from the row into a new PediLin through the matching getter and
        /// property, one field at a time, and does not fill NombreEmpresa.
        /// </summary>
        private PediLin objectDataBaseToObject(PediLinDataBase pediLinDataBase)
        {

            PediLin pediLin = new PediLin();
            pediLin.PeEmp = pediLinDataBase.getpeEmp();
            pediLin.PeCont = pediLinDataBase.getpeCont();
            pediLin.PeLCont = pediLinDataBase.getpeLCont();
            pediLin.PeLPRRCod = pediLinDataBase.getpeLPRRCod();
            pediLin.PeLFP = pediLinDataBase.getpeLFP();
            pediLin.PeLFecEnt = pediLinDataBase.getpeLFecEnt();
            pediLin.PeLCodArt = pediLinDataBase.getpeLCodArt();
            pediLin.PeLCosto = pediLinDataBase.getpeLCosto();
            pediLin.PeLCenDes = pediLinDataBase.getpeLCenDes();
            pediLin.PeLObrCod = pediLinDataBase.getpeLObrCod();
            pediLin.PeLCap = pediLinDataBase.getpeLCap();
            pediLin.PeLDes = pediLinDataBase.getpeLDes();
            pediLin.PeLCodUni = pediLinDataBase.getpeLCodUni();
            pediLin.PeLUniDes = pediLinDataBase.getpeLUniDes();
            // The property PelDL pairs with the getpeLDL accessor, and objectToObjectDataBase uses
            // the same pair in reverse.
            pediLin.PelDL = pediLinDataBase.getpeLDL();
            pediLin.PeLPrecio = pediLinDataBase.getpeLPrecio();
            pediLin.PeLDto = pediLinDataBase.getpeLDto();
            pediLin.PeLIvac = pediLinDataBase.getpeLIvac();
            pediLin.PeLImporte = pediLinDataBase.getpeLImporte();
            pediLin.PeLUni = pediLinDataBase.getpeLUni();
            pediLin.PeLRec = pediLinDataBase.getpeLRec();
            pediLin.PeLContra = pediLinDataBase.getpeLContra();
            pediLin.PeLAD1 = pediLinDataBase.getpeLAD1();
            pediLin.PeLAD2 = pediLinDataBase.getpeLAD2();
            pediLin.PeLAD3 = pediLinDataBase.getpeLAD3();
            pediLin.PeLAD4 = pediLinDataBase.getpeLAD4();
            pediLin.PeLProm = pediLinDataBase.getpeLProm();
            pediLin.PeLPr = pediLinDataBase.getpeLPr();
            pediLin.PeLPar = pediLinDataBase.getpeLPar();
            pediLin.PeLSub = pediLinDataBase.getpeLSub();
            pediLin.PeLInmo = pediLinDataBase.getpeLInmo();
            pediLin.PeLFec = pediLinDataBase.getpeLFec();
            pediLin.ContrCod = pediLinDataBase.getcontrCod();
            pediLin.PeLReCon = pediLinDataBase.getpeLReCon();
            pediLin.PeLInq = pediLinDataBase.getpeLInq();
            pediLin.PeLAlqPro = pediLinDataBase.getpeLAlqPro();
            pediLin.PeLGE1 = pediLinDataBase.getpeLGE1();
            pediLin.PeLGE2 = pediLinDataBase.getpeLGE2();
            pediLin.PeLGE3 = pediLinDataBase.getpeLGE3();
            pediLin.PeLGE4 = pediLinDataBase.getpeLGE4();
            pediLin.PeLGE5 = pediLinDataBase.getpeLGE5();
            pediLin.PeLGPT = pediLinDataBase.getpeLGPT();
            pediLin.PeLGP = pediLinDataBase.getpeLGP();
            pediLin.PeLCTA1 = pediLinDataBase.getpeLCTA1();


            // The state is set after all property assignments, so the object handed back is marked
            // Unchanged whatever those setters may have done to it.
            pediLin.PersistenceState = PersistenceStateEnum.Unchanged;
            return (pediLin);
        }

        /// <summary>
        /// Builds a new PediLinDataBase bound to this controller's dataBaseAccess and copies each
        /// PediLin property back through its setter. The field list mirrors objectDataBaseToObject,
        /// so a column added to one mapper needs adding to the other for a full round trip.
        /// </summary>
        private PediLinDataBase objectToObjectDataBase(PediLin pediLin)
        {

            PediLinDataBase pediLinDataBase = new PediLinDataBase(dataBaseAccess);

            pediLinDataBase.setpeEmp(pediLin.PeEmp);
            pediLinDataBase.setpeCont(pediLin.PeCont);
            pediLinDataBase.setpeLCont(pediLin.PeLCont);
            pediLinDataBase.setpeLPRRCod(pediLin.PeLPRRCod);
            pediLinDataBase.setpeLFP(pediLin.PeLFP);
            pediLinDataBase.setpeLFecEnt(pediLin.PeLFecEnt);
            pediLinDataBase.setpeLCodArt(pediLin.PeLCodArt);
            pediLinDataBase.setpeLCosto(pediLin.PeLCosto);
            pediLinDataBase.setpeLCenDes(pediLin.PeLCenDes);
            pediLinDataBase.setpeLObrCod(pediLin.PeLObrCod);
            pediLinDataBase.setpeLCap(pediLin.PeLCap);
            pediLinDataBase.setpeLDes(pediLin.PeLDes);
            pediLinDataBase.setpeLCodUni(pediLin.PeLCodUni);
            pediLinDataBase.setpeLUniDes(pediLin.PeLUniDes);
            pediLinDataBase.setpeLDL(pediLin.PelDL);
            pediLinDataBase.setpeLPrecio(pediLin.PeLPrecio);
            pediLinDataBase.setpeLDto(pediLin.PeLDto);
            pediLinDataBase.setpeLIvac(pediLin.PeLIvac);
            pediLinDataBase.setpeLImporte(pediLin.PeLImporte);
            pediLinDataBase.setpeLUni(pediLin.PeLUni);
            pediLinDataBase.setpeLRec(pediLin.PeLRec);
            pediLinDataBase.setpeLContra(pediLin.PeLContra);
            pediLinDataBase.setpeLAD1(pediLin.PeLAD1);
            pediLinDataBase.setpeLAD2(pediLin.PeLAD2);
            pediLinDataBase.setpeLAD3(pediLin.PeLAD3);
            pediLinDataBase.setpeLAD4(pediLin.PeLAD4);
            pediLinDataBase.setpeLProm(pediLin.PeLProm);
            pediLinDataBase.setpeLPr(pediLin.PeLPr);
            pediLinDataBase.setpeLPar(pediLin.PeLPar);
            pediLinDataBase.setpeLSub(pediLin.PeLSub);
            pediLinDataBase.setpeLInmo(pediLin.PeLInmo);
            pediLinDataBase.setpeLFec(pediLin.PeLFec);
            pediLinDataBase.setcontrCod(pediLin.ContrCod);
            pediLinDataBase.setpeLReCon(pediLin.PeLReCon);
            pediLinDataBase.setpeLInq(pediLin.PeLInq);
            pediLinDataBase.setpeLAlqPro(pediLin.PeLAlqPro);
            pediLinDataBase.setpeLGE1(pediLin.PeLGE1);
            pediLinDataBase.setpeLGE2(pediLin.PeLGE2);
            pediLinDataBase.setpeLGE3(pediLin.PeLGE3);
            pediLinDataBase.setpeLGE4(pediLin.PeLGE4);
            pediLinDataBase.setpeLGE5(pediLin.PeLGE5);
            pediLinDataBase.setpeLGPT(pediLin.PeLGPT);
            pediLinDataBase.setpeLGP(pediLin.PeLGP);
            pediLinDataBase.setpeLCTA1(pediLin.PeLCTA1);

            return (pediLinDataBase);
        }

        #endregion

        #region Busquedas


        /// <summary>
        /// Returns the lines matching the two keys sObra and sUnitario, each carrying its
        /// supplier's name; if no rows match, the result is an empty container.
        /// </summary>
        public BusinessContainer<PediLin> getPediLinbyUnitario(String sObra, String sUnitario)
        {
            try
            {
                // A new container is made on every call, so rows from earlier searches never carry
                // over.
                PediLinDataBaseContainer dataBaseContainer = new PediLinDataBaseContainer(this.dataBaseAccess);
                dataBaseContainer.readPediLinbyAcopNeceGlobal(sObra, sUnitario);
                PediLin objectx = null;
                BusinessContainer<PediLin> pediLinContainer = new BusinessContainer<PediLin>();
                // The enumerator is non-generic, so each Current is cast to PediLinDataBase; an
                // item of another type would throw InvalidCastException, which the general catch
                // wraps.
                IEnumerator pediLinEnumerator = dataBaseContainer.GetEnumerator();
                while (pediLinEnumerator.MoveNext())
                {
                    ProveedorOrathor proveedorOrathor = new ProveedorOrathor();
                    PediLinDataBase pediLinDataBase = (PediLinDataBase)pediLinEnumerator.Current;
                    objectx = objectDataBaseToObject(pediLinDataBase);
                    // The supplier is read once per row, so a result of n rows makes n lookups
                    // even when several rows share a supplier code. The returned object replaces
                    // the empty ProveedorOrathor created just above.
                    proveedorOrathor = getInstance().readProveedorOrathor(objectx.PeLPRRCod);
                    // NombreEmpresa is filled only here, because the row mapper leaves it unset.
                    objectx.NombreEmpresa = proveedorOrathor.NombreCompleto;
                    pediLinContainer.Add(objectx);
                }
                return (pediLinContainer);

            }
            catch (PersistenceException persistenceException)
            {

                // The persistence layer's message is kept, and the original exception becomes the
                // inner exception.
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {

                // Every other exception is wrapped the same way, including one that is already an
                // OrathorException, such as one thrown by the supplier lookup, so callers may get
                // it nested one level deeper.
                throw new OrathorException(exception.Message, exception);
            }
        }


        /// <summary>
        /// Same flow as getPediLinbyUnitario, narrowed by a third key, sCapitulo, passed with the
        /// other two to readPediLinbyAcopNeceCapitulo.
        /// </summary>
        public BusinessContainer<PediLin> getPediLinbyCapitulo(String sObra, String sUnitario, String sCapitulo)
        {
            try
            {
                PediLinDataBaseContainer dataBaseContainer = new PediLinDataBaseContainer(this.dataBaseAccess);
                // Keys go to the loader in the order obra, unitario, capitulo; swapping the string
                // arguments would not fail to compile but would filter on the wrong columns.
                dataBaseContainer.readPediLinbyAcopNeceCapitulo(sObra, sUnitario, sCapitulo);
                PediLin objectx = null;
                BusinessContainer<PediLin> pediLinContainer = new BusinessContainer<PediLin>();
                IEnumerator pediLinEnumerator = dataBaseContainer.GetEnumerator();
                while (pediLinEnumerator.MoveNext())
                {
                    ProveedorOrathor proveedorOrathor = new ProveedorOrathor();
                    PediLinDataBase pediLinDataBase = (PediLinDataBase)pediLinEnumerator.Current;
                    objectx = objectDataBaseToObject(pediLinDataBase);
                    // One supplier lookup per line here as well, keyed by the mapped PeLPRRCod
                    // value.
                    proveedorOrathor = getInstance().readProveedorOrathor(objectx.PeLPRRCod);
                    objectx.NombreEmpresa = proveedorOrathor.NombreCompleto;
                    pediLinContainer.Add(objectx);
                }
                return (pediLinContainer);

            }
            catch (PersistenceException persistenceException)
            {

                // Persistence failures keep their message and become the inner exception, as in
                // the other searches.
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {

                // General failures are wrapped the same way as in the other two searches.
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Narrowest of the three searches, taking five string keys that are passed unchanged and
        /// in the same order to readPediLinbyAcopNeceUnidObra.
        /// </summary>
        public BusinessContainer<PediLin> getPediLinbyUnidadObra(String sObra, String sUnitario, String sCapitulo, 
            String sDescomp, String sContrato)
        {
            try
            {
                PediLinDataBaseContainer dataBaseContainer = new PediLinDataBaseContainer(this.dataBaseAccess);
                // All five values are strings, so the compiler cannot catch a wrong order;
                // sDescomp must come before sContrato, as in this method's own signature.
                dataBaseContainer.readPediLinbyAcopNeceUnidObra(sObra, sUnitario, sCapitulo, sDescomp, sContrato);
                PediLin objectx = null;
                BusinessContainer<PediLin> pediLinContainer = new BusinessContainer<PediLin>();
                IEnumerator pediLinEnumerator = dataBaseContainer.GetEnumerator();
                while (pediLinEnumerator.MoveNext())
                {
                    ProveedorOrathor proveedorOrathor = new ProveedorOrathor();
                    PediLinDataBase pediLinDataBase = (PediLinDataBase)pediLinEnumerator.Current;
                    objectx = objectDataBaseToObject(pediLinDataBase);
                    // Each mapped line gets its own supplier read before its name is attached.
                    proveedorOrathor = getInstance().readProveedorOrathor(objectx.PeLPRRCod);
                    objectx.NombreEmpresa = proveedorOrathor.NombreCompleto;
                    pediLinContainer.Add(objectx);
                }
                return (pediLinContainer);

            }
            catch (PersistenceException persistenceException)
            {

                // A PersistenceException is caught first; C# needs this more specific catch ahead
                // of the general one, though both wrap in the same way.
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {

                // Anything else, including a failed cast or lookup, leaves as an OrathorException
                // with the original as its inner exception.
                throw new OrathorException(exception.Message, exception);
            }
        }

        #endregion

        
    }
}
