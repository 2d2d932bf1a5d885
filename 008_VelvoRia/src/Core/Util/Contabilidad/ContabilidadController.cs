/*
 * Creates and maintains ledger accounts in the chart of accounts (PlanCtas), computes late-payment
 * interest, converts account codes through a mapping table read from XML, and writes
 * provisional-opening, regularisation, closing and opening journal entries. Every read and write
 * goes through persistence objects built on the inherited dataBaseAccess. Most writing entry
 * points open a transaction through getInstance() and do their work through private or internal
 * helpers that expect a transaction to be open already. They then commit, or roll back and rethrow
 * the failure as OrathorException. The mapping is cached in a static Hashtable shared by every
 * instance, and several entry points reset it to null so the next lookup reads the file again.
 * Codes the mapping cannot resolve are gathered into an ArrayList, which most conversion callers
 * use to choose between commit and rollback and then return to their caller.
 */
using System;
using System.IO;
using System.Collections;
using System.Xml;

using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Persistence.PresupuestosObra.Obras;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence.Contabilidad;
using VelvoRia.Persistence.GestionComercial;
using VelvoRia.Persistence.Terceros;
using VelvoRia.Persistence.Estructuras;
using VelvoRia.Persistence.Cartera.Pagos;
using VelvoRia.Persistence.Cartera.Cobros;
using VelvoRia.Persistence.Cartera;
using VelvoRia.Persistence.Gestion;
using VelvoRia.Persistence.SistemaLicencias;
using VelvoRia.Persistence.Inmovilizados;
using VelvoRia.Core.Contabilidad;
using VelvoRia.Core.Instances;
using VelvoRia.Config;
using VelvoRia.Utils;

namespace VelvoRia.Core.Util.Contabilidad
{
    /// <summary>
    /// Every persistence object in this class is built on the dataBaseAccess field that comes from
    /// BaseController. Transactions are opened, committed and rolled back through getInstance() or
    /// through dataBaseAccess. Public methods that write open their own transaction. Private and
    /// internal writers such as writeCuentaInternal, escribirAsientoProvApertura and
    /// actualizarConfiguracionesInterno do not, and rely on the caller's transaction.
    /// </summary>
    class ContabilidadController : BaseController
    {

        /// <summary>
        /// Cache of the account-mapping table, keyed by the old account code (cuentaActual), with
        /// RelacionCuentas objects as values. It is static, so all controller instances share one
        /// copy. Null means it has not been loaded yet. cargarTablaRelacionCuentas fills it on
        /// first use. generacionAsientoProvApertura, generacionAsientoCierreYApertura and
        /// copiarPlanDeCtas set it back to null, so their run reads the XML file again.
        /// </summary>
        static private Hashtable hashTableRelacionCuentas = null;

        /// <summary>
        /// Hands both dependencies to the base controller. No instance state is set here, since
        /// this class's only field is static and is filled lazily by cargarTablaRelacionCuentas.
        /// </summary>
        public ContabilidadController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes) { }

        #region Métodos Obsoletos
        /// <summary>
        /// Returns a new Cuenta with nothing set. generarCuentasProveedor and generarCuentasCliente
        /// fill in its code, year, company, third party, description and type, and then pass it to
        /// writeCuentaInternal.
        /// </summary>
        public Cuenta createCuenta()
        {
            return new Cuenta();
        }

        public bool existsCuenta(String cuenta)
        {
            try
            {
               return true;                 
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public Cuenta readCuenta(String cuenta)
        {
            Cuenta objeto = null;            
            return (objeto);
        }

        public void updateCuenta(Cuenta cuenta)
        {
        }

        /// <summary>
        /// Inserts or updates one account row in PlanCtas for the company and year carried by the
        /// Cuenta, after making sure all of its prefix levels exist. It opens no transaction of its
        /// own: writeCuenta and both generation methods call it inside theirs, so the level rows
        /// and the account row are committed or rolled back together. Type "S" stores the third
        /// party in the supplier field (CtaTPro). Any other type stores it in the client field
        /// (CtaTCli).
        /// </summary>
        internal void writeCuentaInternal(Cuenta cuenta)
        {

            String empresa = cuenta.getEmpresa();
            String ejercicio = cuenta.getEjercicio();
            String cuentaCod = cuenta.getCodigo();
            String descripcion = cuenta.getDescripcion();
            String tipoCuenta = cuenta.getTipoCuenta();
            int tercero = cuenta.getTercero();
            // Descriptions longer than 60 characters are cut to their first 59, so a 75-character
            // name is stored as 59 characters, while one of exactly 60 is kept whole. A null
            // description would throw at this point, before anything is written.
            if (descripcion.Length > (60))
            {
                descripcion = descripcion.Substring(0, 59);
            }

            // Runs before the account row is touched, so that every prefix of the code already has
            // its own PlanCtas row and its relation rows when the detail account is saved. See
            // actualizarTablasBalance for which prefixes are registered.
            this.actualizarTablasBalance(cuentaCod, empresa, ejercicio);
            
            // The key is company, year and account code. read() returning false means no row has
            // that key, which sends the code into the insert branch below.
            PlanCtasDataBase planCtasDataBase = new PlanCtasDataBase(this.dataBaseAccess);

            planCtasDataBase.setEMIBCOD(empresa);
            planCtasDataBase.setEjCod(ejercicio);
            planCtasDataBase.setCtaCod(cuentaCod);

            if (!planCtasDataBase.read())
            {
                // Insert branch. The analytic, budget and cost fields get a single space rather
                // than empty text, and the bank field starts at zero, matching the placeholders
                // insertarCtaEnNivel writes for prefix rows.
                planCtasDataBase.setCtaDes(descripcion);
                planCtasDataBase.setCtaAna(" ");
                planCtasDataBase.setCtaPre(" ");
                planCtasDataBase.setCtaCos(" ");
                planCtasDataBase.setCtaITip(tipoCuenta);
                // For a supplier account ("S") the client field is zero and the supplier field
                // holds the third party. For any other type it is the other way round.
                // generarCuentasProveedor passes "S" and generarCuentasCliente passes "R".
                if (tipoCuenta.Equals("S"))
                {
                    planCtasDataBase.setCtaTCli(0);
                    planCtasDataBase.setCtaTPro(tercero);
                }
                else
                {
                    planCtasDataBase.setCtaTCli(tercero);
                    planCtasDataBase.setCtaTPro(0);
                }
                planCtasDataBase.setCtaTBan(0);
                // write() inserts a new row with the key set before read() and the fields set just
                // above.
                planCtasDataBase.write();
            }
            else
            {
                // Update branch. A blank incoming description leaves the stored one in place, so
                // regenerating an account for a third party with an empty name keeps the text the
                // row already had.
                if (!descripcion.Trim().Equals(""))
                {
                    planCtasDataBase.setCtaDes(descripcion);
                }

                // Only the third-party field that matches the type is overwritten. The opposite
                // field keeps whatever the stored row held, whereas the insert branch sets it to
                // zero.
                planCtasDataBase.setCtaITip(tipoCuenta);
                if (tipoCuenta.Equals("S"))
                {
                    planCtasDataBase.setCtaTPro(tercero);
                }
                else
                {
                    planCtasDataBase.setCtaTCli(tercero);
                }
                // update() saves the row loaded by read() with the fields changed in this branch.
                planCtasDataBase.update();
            }
        }

        /// <summary>
        /// Registers the balance hierarchy for an account code. Fixed levels 1 to 4 use its first
        /// one to four characters. Each extra level configured for the company and year uses a
        /// prefix whose length is stored on that level's row. For "43000025" the first loop
        /// registers "4", "43", "430" and "4300" at levels 1, 2, 3 and 4.
        /// </summary>
        private void actualizarTablasBalance(String cuentaCod, String empresa, String ejercicio)
        {
            int j;
            // A code shorter than four characters only gets the levels it has characters for, so
            // "43" yields levels 1 and 2 and nothing from the first loop beyond that.
            for (j = 1; j < 5; j++)
            {
                if (cuentaCod.Length >= (j))
                {
                    string rel = cuentaCod.Substring(0, j);
                    this.insertarCtaEnNivel(empresa, ejercicio, rel, j, cuentaCod);
                }
            }

            // The extra levels come from the NivelCta rows of the company and year, read through
            // readByEmpresaEjercicio.
            NivelCtaDataBaseContainer nivelCtaDataBaseContainer = new NivelCtaDataBaseContainer(this.dataBaseAccess);
            nivelCtaDataBaseContainer.readByEmpresaEjercicio(empresa, ejercicio);

            for (j = 0; j < nivelCtaDataBaseContainer.Count; j++)
            {
                NivelCtaDataBase nivelCtaDataBase = (NivelCtaDataBase)nivelCtaDataBaseContainer[j];

                // Level numbers are offset by 4 so that they follow the fixed levels. A row with
                // EjNNro 1 and EjNLon 6 becomes level 5, and since "43000025" has at least 5
                // characters, its first 6 characters "430000" are registered at level 5.
                int nivel = 4 + nivelCtaDataBase.getEjNNro();
                int largo = nivelCtaDataBase.getEjNLon();

                if (cuentaCod.Length >= nivel)
                {
                    string rel = cuentaCod.Substring(0, largo);
                    this.insertarCtaEnNivel(empresa, ejercicio, rel, nivel, cuentaCod);
                }

            }

        }

        /// <summary>
        /// Makes sure one prefix (cuenta) is known at a given level, across three tables, writing
        /// only what is missing, so repeated calls for the same prefix add nothing. PlanCtas gets a
        /// placeholder row with blank text and zero third parties. RelCta links the level to the
        /// prefix. RelCta1 links the prefix to the full detail account (cuentaPrincipal), so one
        /// prefix can be linked to many detail accounts.
        /// </summary>
        private void insertarCtaEnNivel(String empresa, String ejercicio, String cuenta, int nivel, String cuentaPrincipal)
        {
            PlanCtasDataBase planCtasDataBase = new PlanCtasDataBase(this.dataBaseAccess);
            planCtasDataBase.setEMIBCOD(empresa);
            planCtasDataBase.setEjCod(ejercicio);
            planCtasDataBase.setCtaCod(cuenta);
            // An existing PlanCtas row with this code is left untouched, so when a prefix is
            // itself a real account with its own description, nothing about it changes here.
            if (!planCtasDataBase.read())
            {
                planCtasDataBase.setCtaDes(" ");
                planCtasDataBase.setCtaAna(" ");
                planCtasDataBase.setCtaPre(" ");
                planCtasDataBase.setCtaCos(" ");
                planCtasDataBase.setCtaITip(" ");
                planCtasDataBase.setCtaTCli(0);
                planCtasDataBase.setCtaTPro(0);
                planCtasDataBase.setCtaTBan(0);
                planCtasDataBase.write();
            }

            RelCtaDataBase relCtaDataBase = new RelCtaDataBase(this.dataBaseAccess);
            relCtaDataBase.setEMIBCOD(empresa);
            relCtaDataBase.setEjCod(ejercicio);
            relCtaDataBase.setCtaNiv(nivel);
            relCtaDataBase.setCtaRel(cuenta);
            // Keyed by company, year, level and prefix. The exists() check stops duplicate inserts
            // when many accounts share the same prefix, as every account starting with "430" does
            // at level 3.
            if (!relCtaDataBase.exists())
            {
                relCtaDataBase.write();
            }

            RelCta1DataBase relCtaDataBase1 = new RelCta1DataBase(this.dataBaseAccess);
            relCtaDataBase1.setEMIBCOD(empresa);
            relCtaDataBase1.setEjCod(ejercicio);
            relCtaDataBase1.setCtaRel(cuenta);
            relCtaDataBase1.setCtaDet(cuentaPrincipal);
            // One RelCta1 row per prefix and detail-account pair. After two accounts "43000025"
            // and "43000026" are written, the prefix "430" has two such rows.
            if (!relCtaDataBase1.exists())
            {
                relCtaDataBase1.write();
            }
        }


        /// <summary>
        /// Public entry point. It wraps writeCuentaInternal in its own transaction and rolls back
        /// on any failure, wrapping the exception in a OrathorException.
        /// </summary>
        public void writeCuenta(Cuenta cuenta)
        {
            try
            {
                // The transaction opened here covers the prefix rows and the account row together.
                // If any step fails, the catch blocks roll all of them back and rethrow the error
                // wrapped in OrathorException, with the original as inner exception.
                getInstance().beginTransaction();

                writeCuentaInternal(cuenta);

                getInstance().commitTransaction();

            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }
        
        public void deleteCuenta(String cuenta)
        {
         }


        /// <summary>
        /// Generates a supplier account ("S") for one supplier in every active year of each company
        /// listed in empresas, and returns a status message. With nivel1 set, the supplier must
        /// have no accounts yet and a non-zero default start account (PRRIDEF), which is then used
        /// for every company. Without nivel1, each company's start comes from the supplier's
        /// TeProCta row for that company, falling back to PRRIDEF. Companies that end up with no
        /// start are counted as discarded. Everything runs in one transaction.
        /// </summary>
        public String generarCuentasProveedor(int codProveedor, ArrayList empresas, bool nivel1)
        {
            try
            {
                getInstance().beginTransaction();
                string mensaje = string.Empty;
                
                // The supplier row provides the account description (getNombreCompleto) and the
                // default start account PRRIDEF used by both paths below.
                ReProDataBase reProDataBase = new ReProDataBase(base.dataBaseAccess);
                reProDataBase.setPRRCOD(codProveedor);
                reProDataBase.read();
                
                string descripcion = reProDataBase.getNombreCompleto();

                TeProCtaDataBaseContainer teProCtaDataBaseContainer = new TeProCtaDataBaseContainer(base.dataBaseAccess);
                // Counts the supplier's existing TeProCta rows. Only the nivel1 path looks at the
                // count.
                int cantCuentas = teProCtaDataBaseContainer.getCantCuentas(codProveedor);
                
                bool err = false;
                bool esNuevo = true;
                long inicioCta = 0;
                int cantEmpresasDescartadas = 0;
                
                // nivel1 path. When the supplier already has accounts, or PRRIDEF is zero, err is
                // set with its message. The loop then never runs, no account is written, and the
                // still-empty transaction is committed normally.
                if (nivel1)
                {
                    if (cantCuentas == 0 && reProDataBase.getPRRIDEF() != 0)
                    {
                        inicioCta = reProDataBase.getPRRIDEF();
                    }
                    else
                    {
                        err = true;
                        mensaje = "No se creará ninguna cuenta, no se ha definido cuenta de inicio.";
                    }
                }
                else
                {
                    // Without nivel1, esNuevo is false, so the loop below works out the start
                    // account separately for each company.
                    esNuevo = false;
                }

                if (!err)
                {
                    for (int i = 0; i < empresas.Count; i++)
                    {
                        string empresa = (string)empresas[i];

                        if (!esNuevo)
                        {
                            // Per-company start. The company-specific PRRCICO is preferred, then
                            // the supplier's own PRRIDEF, and zero when neither row can be read.
                            TeProCtaDataBase teProCtaDataBase = new TeProCtaDataBase(base.dataBaseAccess);
                            teProCtaDataBase.setPRRCOD(codProveedor);
                            teProCtaDataBase.setPRRCIEM(empresa);
                            if (teProCtaDataBase.read())
                            {
                                inicioCta = teProCtaDataBase.getPRRCICO();
                            }
                            else if (reProDataBase.read())
                            {
                                inicioCta = reProDataBase.getPRRIDEF();
                            } else
                            {
                                inicioCta = 0;
                            }
                        }

                        // A zero start means the company cannot be given an account. It is skipped
                        // and counted in cantEmpresasDescartadas, which is reported in the final
                        // message.
                        if (inicioCta != 0)
                        {
                            EjerciciDataBaseContainer ejerciciDataBaseContainer = new EjerciciDataBaseContainer(base.dataBaseAccess);
                            // Only active years get accounts. A company with a start but no active
                            // year adds nothing and is not counted as discarded.
                            ArrayList ejercicios = ejerciciDataBaseContainer.getEjerciciosActivos(empresa);

                            for (int j = 0; j < ejercicios.Count; j++)
                            {
                                string ejercicio = (string)ejercicios[j];
                                // Each year can have its own account length, so the same supplier
                                // can get codes of different lengths in different years of one
                                // company.
                                int largoCuenta = ejerciciDataBaseContainer.getLargoCta(empresa, ejercicio);

                                Cuenta cuenta = this.createCuenta();
                                // armarNumeroCta returns "-1" when the start plus the zero-padded
                                // supplier code cannot fit the year's length. Such years are
                                // skipped without any message.
                                string nroCuenta = armarNumeroCta(inicioCta, codProveedor, largoCuenta);
                                if (!nroCuenta.Equals("-1"))
                                {
                                    cuenta.setCodigo(nroCuenta);
                                    cuenta.setEjercicio(ejercicio);
                                    cuenta.setEmpresa(empresa);
                                    cuenta.setTercero(codProveedor);
                                    cuenta.setDescripcion(descripcion);
                                    cuenta.setTipoCuenta("S");
                                    
                                    // The internal writer is used so that every account shares
                                    // this method's transaction, instead of each opening one as
                                    // writeCuenta would.
                                    this.writeCuentaInternal(cuenta);
                                }

                            }
                        }
                        else
                        {
                            cantEmpresasDescartadas++;
                        }
                    }
                    // The message is set only when err is false. With 2 discarded companies it
                    // gains a second line saying that 2 companies were discarded during the run.
                    mensaje = "Proceso de generación de cuentas finalizado.";
                    if (cantEmpresasDescartadas > 0)
                    {
                        mensaje = mensaje + "\nSe descartaron " + cantEmpresasDescartadas.ToString() + " empresas(s) durante el proceso.";
                    }
                }

                // Commit runs on both paths. On the error path it only closes the transaction and
                // commits no changes, and the error text is returned as the message.
                getInstance().commitTransaction();
                return mensaje;
            }
            catch (PersistenceException e)
            {
                // Rollback goes through dataBaseAccess here, and the failure is rethrown as
                // OrathorException with the original kept as inner exception.
                this.dataBaseAccess.rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                this.dataBaseAccess.rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }


        /// <summary>
        /// Builds an account code of largoCuenta digits: the start account followed by the
        /// third-party code, left-padded with zeros to fill the remaining digits. Start 430, code
        /// 25 and length 8 give cantNros = 8 - 3 = 5 and the result "430" + "00025" = "43000025".
        /// The two callers treat "-1" as "no code possible" and skip that year.
        /// </summary>
        private string armarNumeroCta(long inicioCta, int codTercero, int largoCuenta)
        {
            string retorno = string.Empty;
            string inicio = inicioCta.ToString();
            string codigo = codTercero.ToString();
            int cantNros = largoCuenta - inicio.Length;


            // When the start already has the full length it is returned as it is, and the
            // third-party code plays no part: start 43000000 with length 8 gives "43000000" for
            // every third party.
            if (inicio.Length == largoCuenta)
            {
                retorno = inicio;
            }
            else if (cantNros - codigo.Length < 0)
            {
                retorno = "-1";
            }
            else
            {
                // PadLeft only adds zeros when the code is shorter than cantNros. When the lengths
                // are equal, as with start 4300 and code 1234 at length 8, the result is
                // "43001234".
                retorno = inicio + codigo.PadLeft(cantNros, '0');
            }
            return retorno;
        }


        /// <summary>
        /// Generates a client account ("R") for one client in every active year of each company in
        /// empresas, skipping years whose account length is not positive. Each company's start
        /// comes from the client's row for that company (clrCiCo), or from the client's default
        /// cltIDef when that is zero or missing. The first company with no start at all stops the
        /// run with an error message. Accounts already written for earlier companies are still
        /// committed, because the commit below runs in both cases.
        /// </summary>
        public string generarCuentasCliente(int codCliente, ArrayList empresas)
        {
            try
            {
                getInstance().beginTransaction();
                string mensaje = string.Empty;
                TeCliDataBase teCliDataBase = new TeCliDataBase(base.dataBaseAccess);
                teCliDataBase.setcltCod(codCliente);
                // The client row supplies the description. It is read again inside the loop
                // whenever a company needs the default start.
                teCliDataBase.read();

                string descripcion = teCliDataBase.getNombreCompleto();

                bool err = false;
                long inicioCta = 0;
                for (int i = 0; i < empresas.Count; i++)
                {
                    // err acts as a stop flag. Once it is set, the remaining companies are passed
                    // over without any work, but the loop still runs to the end of the list.
                    if (!err)
                    {
                        string empresa = (string)empresas[i];
                        // Reset for each company, so that a start found for the previous company
                        // is not carried over.
                        inicioCta = 0;

                        TeCliCtaDataBase teCliCtaDataBase = new TeCliCtaDataBase(base.dataBaseAccess);
                        teCliCtaDataBase.setcltCod(codCliente);
                        teCliCtaDataBase.setclrCiEm(empresa);
                        // A company-specific row wins. Its start is used even when the client also
                        // has a default.
                        if (teCliCtaDataBase.read())
                        {
                            inicioCta = teCliCtaDataBase.getclrCiCo();
                        }

                        if (inicioCta == 0)
                        {
                            // Fallback to the client's default start (cltIDef) when the company
                            // row is missing or holds zero.
                            if (teCliDataBase.read())
                            {
                                inicioCta = teCliDataBase.getcltIDef();
                            }
                        }

                        if (inicioCta != 0)
                        {
                            EjerciciDataBaseContainer ejerciciDataBaseContainer = new EjerciciDataBaseContainer(base.dataBaseAccess);
                            ArrayList ejercicios = ejerciciDataBaseContainer.getEjerciciosActivos(empresa);

                            for (int j = 0; j < ejercicios.Count; j++)
                            {
                                string ejercicio = (string)ejercicios[j];
                                int largoCuenta = ejerciciDataBaseContainer.getLargoCta(empresa, ejercicio);
                                // Years whose account length is zero or negative are skipped
                                // entirely, before armarNumeroCta is called.
                                if (largoCuenta > 0)
                                {
                                    Cuenta cuenta = this.createCuenta();
                                    string nroCuenta = armarNumeroCta(inicioCta, codCliente, largoCuenta);
                                    if (!nroCuenta.Equals("-1"))
                                    {
                                        cuenta.setCodigo(nroCuenta);
                                        cuenta.setEjercicio(ejercicio);
                                        cuenta.setEmpresa(empresa);
                                        cuenta.setTercero(codCliente);
                                        cuenta.setDescripcion(descripcion);
                                        cuenta.setTipoCuenta("R");

                                        this.writeCuentaInternal(cuenta);
                                    }

                                }
                            }
                            // Set after every company that had a start, so a later company without
                            // one replaces it with the error text, and the returned message
                            // reflects the last company processed.
                            mensaje = "Proceso de generación de cuentas finalizado.";
                        }
                        else
                        {
                            // From here on the err flag stops the loop body for the remaining
                            // companies. Accounts already written remain in the transaction and
                            // are committed below.
                            err = true;
                            mensaje = "No se creará ninguna cuenta, no se ha definido cuenta de inicio.";
                        }
                    }
                }

                // The commit runs whether or not err was set, so a partial run keeps the accounts
                // of every company before the failing one.
                getInstance().commitTransaction();
                return mensaje;
            }
            catch (PersistenceException e)
            {
                this.dataBaseAccess.rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                this.dataBaseAccess.rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Computes late-payment interest on total for a payment method (formaPago), at the rate in
        /// force from IntMora. A negative rate is returned unchanged instead of an interest amount,
        /// and an unknown payment method gives 0. Methods whose FPIGU is "S" split total into equal
        /// instalments. The others take each instalment's share from the FPagoVto percentages. Each
        /// instalment earns simple interest over its days to maturity on a 360-day year, and the
        /// per-instalment results are added up.
        /// </summary>
        public decimal calculaInteres(string formaPago, decimal total)
        {
            decimal importe = 0m;
            try
            {
                IntMoraDataBaseContainer intMoraDataBaseContainer = new IntMoraDataBaseContainer(this.dataBaseAccess);            
                // The rate is read once and applies to every instalment of this calculation.
                decimal porcVigente = intMoraDataBaseContainer.getImporteVigente();
                
                // A negative rate passes straight through as the result, so the caller receives
                // that value rather than an interest amount and has to tell the two apart.
                if (porcVigente < 0)
                {
                    importe = porcVigente;
                }
                else
                {

                    FPagoDataBase fpagoDataBase = new FPagoDataBase(this.dataBaseAccess);
                    fpagoDataBase.setFPCOD(formaPago);

                    // The instalment count, the days to the first maturity and the days between
                    // later maturities all come from this one payment-method row.
                    if (fpagoDataBase.read())
                    {
                        // Debe haber solo un registro
                        int cantVencimientos = fpagoDataBase.getFPNVTOS();
                        int diasAlprimerVencimiento = fpagoDataBase.getFPDPVTO();
                        int diasAlRestoVencimientos = fpagoDataBase.getFPDEVTO();
                        string codIGU = fpagoDataBase.getFPIGU();

                        // Equal instalments. Total 1000 in 3 instalments, 30 days to the first and
                        // 30 between the others, at rate 12: each instalment is 333.33, and the
                        // interest is 3.3333 + 6.6666 + 9.9999 = 19.9998.
                        if (codIGU.Equals("S"))
                        {
                            decimal totalporVto = calculaMontoPorVencimiento(total, cantVencimientos);
                            importe = calculaInteresPorVencimientos(totalporVto, porcVigente, diasAlprimerVencimiento, diasAlRestoVencimientos, cantVencimientos);

                        }
                        else
                        {
                            // Unequal instalments. getVencimientos loads this method's maturity
                            // rows, and each row's percentage of total becomes one instalment,
                            // taken in the container's order.
                            FPagoVtoDataBaseContainer fpagoVtoDataBaseContainer = new FPagoVtoDataBaseContainer(this.dataBaseAccess);
                            fpagoVtoDataBaseContainer.getVencimientos(formaPago);

                            decimal totalActual = new decimal(0);
                            for (int i = 0; i < fpagoVtoDataBaseContainer.Count; i++)
                            {
                                FPagoVtoDataBase fpagoVtoDataBase = (FPagoVtoDataBase)fpagoVtoDataBaseContainer[i];

                                // Shares are percentages, so a share of 25 on a total of 1000 is
                                // 250.
                                decimal totalporVto = total * fpagoVtoDataBase.getFPPor() / 100;
                                totalActual = totalActual + totalporVto;
                                // The last instalment absorbs any gap between the sum of the
                                // shares and total. Shares of 33.33, 33.33 and 33.33 on 1000 give
                                // 333.3 each, 999.9 in all, and the last becomes 333.3 + 0.1 =
                                // 333.4.
                                if (((i + 1) == fpagoVtoDataBaseContainer.Count) && totalActual != total)
                                {
                                    totalporVto = totalporVto + (total - totalActual);
                                }

                                // Days accumulate in the parameter itself. The first instalment
                                // falls at the first-maturity days, and each later one adds the
                                // spacing, so 30 and 30 put the instalments at 30, 60 and 90 days.
                                if (i > 0)
                                {
                                    diasAlprimerVencimiento = diasAlprimerVencimiento + diasAlRestoVencimientos;
                                }

                                // Calls the private three-argument overload, not this method
                                // again.
                                importe = importe + calculaInteres(totalporVto, porcVigente, diasAlprimerVencimiento);
                            }
                        }
                    }
                }

                // Zero stays the result when the payment method is not found, or when FPagoVto has
                // no rows for it.
                return importe;
                
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        

        /// <summary>
        /// Sums simple interest for cantVencimientos instalments of the same amount, the i-th
        /// falling at diasAlPrimerVencimiento + (i - 1) * diasAlRestoVenc days. A count of zero or
        /// less skips the loop and returns 0.
        /// </summary>
        private decimal calculaInteresPorVencimientos(decimal monto, decimal porcentaje, int diasAlPrimerVencimiento, int diasAlRestoVenc, int cantVencimientos)
        {
            decimal interes = new decimal(0);

            int dias = diasAlPrimerVencimiento;
            for (int i = 1; i <= cantVencimientos; i++)
            {
                if (i > 1)
                {
                    dias = dias + diasAlRestoVenc;
                }

                interes = interes + calculaInteres(monto, porcentaje, dias);
            }
            return interes;
        }

        /// <summary>
        /// Simple interest with the rate as a percentage and a 360-day year: 1000 at 12 for 30 days
        /// is 1000 * 12 * 30 / 36000 = 10. Nothing is rounded here, so fractions carry into the
        /// sums made by the callers.
        /// </summary>
        private decimal calculaInteres(decimal monto, decimal porcentaje, int dias)
        {
            decimal montoInteres = (monto * porcentaje * dias) / 36000;
            return montoInteres;
        }

        /// <summary>
        /// Splits monto into equal instalments. An exact division is kept as it is. Otherwise the
        /// share is rounded to two decimals, so 1000 over 3 gives 333.33 each and the instalments
        /// add up to 999.99. decimal.Round rounds halves to even, so a share of 0.125 becomes 0.12.
        /// A count of zero throws DivideByZeroException, which the public calculaInteres wraps as
        /// OrathorException.
        /// </summary>
        private decimal calculaMontoPorVencimiento(decimal monto, int cantVencimientos)
        {
            decimal totalporVto = 0;
            if ((monto % cantVencimientos) == 0)
            {
                totalporVto = monto / cantVencimientos;
            }
            else
            {
                totalporVto = monto / cantVencimientos;
                totalporVto = decimal.Round(totalporVto, 2);
            }
            return totalporVto;

        }

        #endregion

        #region Conversion del Plan Contable (PYME --> PGC2007) - España

        /// <summary>
        /// Returns the shared cache as it stands. That is null until cargarTablaRelacionCuentas has
        /// run, and again after one of the callers that reset it.
        /// </summary>
        public Hashtable getTablaRelacionCuentas()
        {
            return ContabilidadController.hashTableRelacionCuentas;
        }
        
        /// <summary>
        /// Loads the account-mapping XML into the shared cache on first use, and returns the cached
        /// table on every later call without touching the file. Each direct child of the document
        /// root is one mapping, and its attributes cuentaNueva, descripcion, cuentaActual and
        /// descripcion1 are read, a missing attribute counting as empty text. Children without
        /// cuentaActual are ignored. When two share the same cuentaActual only the first is kept,
        /// because the later one fails the Contains check.
        /// </summary>
        public Hashtable cargarTablaRelacionCuentas()
        {
            try
            {
                // Once the cache is loaded, this returns at once, so changes to the file are only
                // seen after a caller sets the field back to null.
                if (hashTableRelacionCuentas != null)
                {
                    return hashTableRelacionCuentas;
                }

                // Cargo el Hashtable con toda la configuración 
                hashTableRelacionCuentas = new Hashtable();         
                
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver set, XmlDocument does not fetch external resources the document
                // refers to, such as an external DTD, while loading.
                xmlDoc.XmlResolver = null;
                // The path comes from Configuration.getRutaTablaRelacionCuentas. A missing or
                // malformed file throws here and is rethrown as OrathorException by the handler
                // below.
                xmlDoc.Load(Configuration.getRutaTablaRelacionCuentas());
                // Only the direct children of the root are read. Elements nested deeper are not
                // looked at.
                for (int i = 0; i < xmlDoc.DocumentElement.ChildNodes.Count; i++)
                {
                    XmlNode nodo = xmlDoc.DocumentElement.ChildNodes[i];

                    string cuentaNueva = string.Empty;
                    if (nodo.Attributes["cuentaNueva"] != null)
		            {
			            cuentaNueva = nodo.Attributes["cuentaNueva"].Value;
		            }

                    string descripcion = string.Empty;
		            if (nodo.Attributes["descripcion"] != null)
		            {
			            descripcion = nodo.Attributes["descripcion"].Value;
		            }                    
                    
                    string cuentaActual = string.Empty;
		            if (nodo.Attributes["cuentaActual"] != null)
		            {
			            cuentaActual = nodo.Attributes["cuentaActual"].Value;
		            }

                    string descripcion1 = string.Empty;
		            if (nodo.Attributes["descripcion1"] != null)
		            {
			            descripcion1 = nodo.Attributes["descripcion1"].Value;
		            }
                    // The key is the old code exactly as written in the file, with no trimming.
                    // getCuentaCorrespondiente looks up codes and prefixes that must match it
                    // character for character.
                    if (!cuentaActual.Equals(string.Empty) && !hashTableRelacionCuentas.Contains(cuentaActual))
                    {
                        // The four values go to the constructor in the order they were read from
                        // the attributes.
                        RelacionCuentas relacionCuentas = new RelacionCuentas(cuentaNueva, descripcion, cuentaActual, descripcion1);
                        hashTableRelacionCuentas.Add(cuentaActual, relacionCuentas);
                    }                     
                }

                return hashTableRelacionCuentas;
                
            }

            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Maps one old account code to its new code through the cached table, loading the table
        /// first when needed. Codes of up to 3 characters need an exact match. Longer codes match
        /// on their first 4 characters, then on their first 3, and the new code is rebuilt by
        /// keeping the unmatched tail of the old one. When nothing matches, the old code comes back
        /// as both new and current code with the result "ERROR". Callers use that marker to collect
        /// unresolved codes.
        /// </summary>
        public RelacionCuentas getCuentaCorrespondiente(string cuentaActual)
        {
            try
            {
                this.cargarTablaRelacionCuentas();
                RelacionCuentas objeto = new RelacionCuentas();

                // Short codes. A blank code comes back unchanged without "ERROR", so an empty
                // configuration field never counts as unresolved, while a non-blank code missing
                // from the table does.
                if (cuentaActual.Length <= 3)
                {
                    if (hashTableRelacionCuentas.Contains(cuentaActual))
                    {
                        objeto = (RelacionCuentas)hashTableRelacionCuentas[cuentaActual];                        
                    }                    
                    else if (!cuentaActual.Trim().Equals(""))
                    {
                        objeto.setCuentaNueva(cuentaActual);
                        objeto.setCuentaActual(cuentaActual);
                        objeto.setCodResultado("ERROR");
                    }
                    else
                    {
                        objeto.setCuentaNueva(cuentaActual);
                        objeto.setCuentaActual(cuentaActual);
                    }
                }
                else
                {
                    /*Busco hasta 4 digitos*/
                    bool encontro = false;

                    // The four-character prefix is tried first, so a specific entry such as "4300"
                    // wins over a broader "430" for an old code like "43000025".
                    string codSearch = cuentaActual.Substring(0, 4);

                    if (hashTableRelacionCuentas.Contains(codSearch))
                    {
                        encontro = true;
                        RelacionCuentas relacionCuentas = (RelacionCuentas)hashTableRelacionCuentas[codSearch];
                        string cuentaNueva = relacionCuentas.getCuentaNueva();
                        string completaHasta = "";
                        
                        // Rebuild when the new code has 4 or more characters: its first 4
                        // characters, then the old code from position 4. Old "43000025" with key
                        // "4300" mapped to "4310" gives "4310" + "0025" = "43100025", the same
                        // length as before.
                        if (cuentaNueva.Length >= 4)
                        {
                            completaHasta = cuentaActual.Substring(4, cuentaActual.Length - 4);
                            cuentaNueva = cuentaNueva.Substring(0, 4) + completaHasta;
                        }
                        else
                        {
                            // Rebuild when the new code is shorter: the new code, then the old
                            // code from the new code's length. With key "4300" mapped to "431",
                            // old "43000025" gives "431" + "00025" = "43100025".
                            completaHasta = cuentaActual.Substring(cuentaNueva.Length);
                            cuentaNueva = cuentaNueva + completaHasta;
                        }

                        // The mapping's fields are copied into a fresh object instead of returning
                        // the cached entry, so the rebuilt code never changes the shared table.
                        objeto.setCodResultado(relacionCuentas.getCodResultado());
                        objeto.setCuentaActual(relacionCuentas.getCuentaActual());
                        objeto.setCuentaActualDescr(relacionCuentas.getCuentaActualDescr());
                        objeto.setCuentaNuevaDescr(relacionCuentas.getCuentaNuevaDescr());
                        objeto.setCuentaNueva(cuentaNueva);
                    }

                    if (!encontro)
                    {
                        /*Busco hasta 3 digitos*/
                        codSearch = cuentaActual.Substring(0, 3);

                        // Three-character fallback with the same rebuild. With key "430" mapped to
                        // "4310", old "43050025" gives "4310" + "0025", so the old fourth
                        // character is replaced by the new code's fourth. Mapped to "431", it
                        // gives "431" + "50025".
                        if (hashTableRelacionCuentas.Contains(codSearch))
                        {
                            encontro = true;
                            RelacionCuentas relacionCuentas = (RelacionCuentas)hashTableRelacionCuentas[codSearch];
                            string cuentaNueva = relacionCuentas.getCuentaNueva();
                            string completaHasta = "";

                            if (cuentaNueva.Length >= 4)
                            {
                                completaHasta = cuentaActual.Substring(4, cuentaActual.Length - 4);
                                cuentaNueva = cuentaNueva.Substring(0, 4) + completaHasta;
                            }
                            else
                            {
                                completaHasta = cuentaActual.Substring(cuentaNueva.Length);
                                cuentaNueva = cuentaNueva + completaHasta;
                            }

                            objeto.setCodResultado(relacionCuentas.getCodResultado());
                            objeto.setCuentaActual(relacionCuentas.getCuentaActual());
                            objeto.setCuentaActualDescr(relacionCuentas.getCuentaActualDescr());
                            objeto.setCuentaNuevaDescr(relacionCuentas.getCuentaNuevaDescr());
                            objeto.setCuentaNueva(cuentaNueva);
                        }
                    }

                    // Neither prefix matched. The old code is echoed as both new and current code
                    // and marked "ERROR", which logConfiguracion and
                    // updateConfiguracionInmovilizados turn into entries in their unresolved
                    // lists.
                    if (!encontro)
                    {
                        objeto.setCuentaNueva(cuentaActual);
                        objeto.setCuentaActual(cuentaActual);
                        objeto.setCodResultado("ERROR");
                    }
                                        
                }
                // A new-account description that is empty is filled from the old account's
                // description, so the log shows that text instead of nothing.
                if (objeto.getCuentaNuevaDescr().Equals(string.Empty))
                {
                    objeto.setCuentaNuevaDescr(objeto.getCuentaActualDescr());
                }
                return objeto;
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Decides whether the chart-of-accounts conversion applies to a company. It does only when
        /// the company row exists, its country code equals codPais, and tienePlanCuentaDefinido
        /// reports no plan defined for the given year start. Every caller in this class passes
        /// "ES".
        /// </summary>
        public bool aplicarConversionPlanContable(string codEmpresa, DateTime fechaEjercicioIni, string codPais)
        {
            try
            {
                bool convertir = false;
                EmpresasDataBase empresasDataBase = new EmpresasDataBase(this.dataBaseAccess);
                
                empresasDataBase.setEMIBCOD(codEmpresa);
                if (empresasDataBase.read())
                {
                    // Country codes are compared exactly, with no trimming or case folding.
                    if (empresasDataBase.getEMIBPAIS().Equals(codPais))
                    {
                        convertir = true;
                    }
                }

                // A defined plan always overrides the country match, so the result is false
                // whenever tienePlanCuentaDefinido is true, even for a company in the matching
                // country.
                if (tienePlanCuentaDefinido(codEmpresa, fechaEjercicioIni) == true)
                {
                    convertir = false;
                }

                return convertir;
            }

            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Builds the provisional opening entry (entry 1) of the destination year from the origin
        /// year's balances, optionally copying and converting the chart of accounts first. When the
        /// copy reports unresolved codes, nothing in this transaction is kept, and the list of
        /// those codes is returned for the caller to report. An empty list means the entry was
        /// written and committed. The active-user timestamp is refreshed afterwards in a second
        /// transaction in both cases.
        /// </summary>
        public ArrayList generacionAsientoProvApertura(string codEmpresa, string codEjercicioOrigen, string codEjercicioDest, 
                                                       string nroDocumento, string ctaResultado, 
                                                       DateTime fechaEjercicioIni, bool copiarPlan, string usuario, 
                                                       ArrayList datosUser)
        {
            try
            {
                getInstance().beginTransaction();

                // The destination year's start date feeds the conversion decision. If the year row
                // cannot be read, the date stays DateTime.MinValue.
                DateTime fechaEjercicioDest = DateTime.MinValue;
                EjerciciDataBase ejerciciDataBase = new EjerciciDataBase(this.dataBaseAccess);
                ejerciciDataBase.setEMIBCOD(codEmpresa);
                ejerciciDataBase.setEjCod(codEjercicioDest);
                if (ejerciciDataBase.read())
                {
                    fechaEjercicioDest = ejerciciDataBase.getEjFIni();
                }

                // Conversion is decided for Spain ("ES") only, through
                // aplicarConversionPlanContable.
                bool conversionPlanContable = aplicarConversionPlanContable(codEmpresa, fechaEjercicioDest, "ES");
                
                // Clears the shared mapping cache, so that any lookup during this run reads the
                // XML file again.
                hashTableRelacionCuentas = null;
                ArrayList unidentifiedAccountList = new ArrayList();
                // The log file name is built from the company and the current time. The "/" date
                // separators become "-" and the ":" time separators are removed, so the text can
                // serve as a file name. The same name is passed to every step that logs.
                string nombreArchivo = "LOG_PGC2007_" + codEmpresa + "_" + DateTime.Now.ToString() + ".txt";
                nombreArchivo = nombreArchivo.Replace("/", "-");
                nombreArchivo = nombreArchivo.Replace(":", "");
                bool err = false;
                
                if (copiarPlan)
                {
                    // copiarPlanDeCtasInterno, reached through getInstance(), copies the origin
                    // plan into the destination year, converting codes when asked. It returns the
                    // unresolved codes and sets err through the ref argument. Without copiarPlan,
                    // the list stays a new empty ArrayList and the entry is rebuilt against the
                    // plan already in place.
                    unidentifiedAccountList = getInstance().copiarPlanDeCtasInterno(codEmpresa, codEjercicioOrigen, codEmpresa, codEjercicioDest, conversionPlanContable, usuario, nombreArchivo, ref err);
                }

                if (unidentifiedAccountList != null && unidentifiedAccountList.Count == 0)
                {
                    // Eliminar Asiento Provisional si es que existe
                    MovimienDataBase mDB = new MovimienDataBase(this.dataBaseAccess);
                    mDB.setAsiEmp(codEmpresa);
                    mDB.setAsiEje(codEjercicioDest);
                    mDB.setAsiNro(1);
                    // Any earlier provisional entry 1 is removed first, movements through
                    // deleteAsientoProvisional and then the header. Otherwise the new header and
                    // movements would collide with the same entry number.
                    mDB.deleteAsientoProvisional();

                    AsientosDataBase asientosDataBase = new AsientosDataBase(this.dataBaseAccess);
                    asientosDataBase.setAsiEmp(codEmpresa);
                    asientosDataBase.setAsiEje(codEjercicioDest);
                    asientosDataBase.setAsiNro(1);
                    asientosDataBase.delete();

                    DateTime fechaIniActual = DateTime.MinValue;

                    EjerciciDataBase ej = new EjerciciDataBase(this.dataBaseAccess);
                    ej.setEMIBCOD(codEmpresa);
                    ej.setEjCod(codEjercicioDest);
                    if (ej.read())
                    {
                        fechaIniActual = ej.getEjFIni();
                    }

                    // The entry is dated at the destination year's start, read again here from the
                    // same year row.
                    escribirAsientoProvApertura(codEmpresa, codEjercicioOrigen, codEjercicioDest, conversionPlanContable, nroDocumento, ctaResultado, fechaIniActual);
                }

                // Account references in the configuration tables are converted only when the plan
                // conversion applied and every code resolved. Any codes it cannot resolve are
                // added to the same list, which then decides the commit below.
                if ((conversionPlanContable == true) && (unidentifiedAccountList.Count == 0))
                {
                    actualizarConfiguracionesInterno(codEmpresa,codEjercicioDest, usuario, nombreArchivo, unidentifiedAccountList);
                }

                // err from the copy only adds a notice to the log file. Whether the work is
                // committed depends on the list, not on err.
                if (err == true)
                {
                    string mensaje = "Los datos no se actualizaron en la base de datos pues hay inconsistencias, ver el archivo de errores.";
                    LogContable.logEscribirMensaje(mensaje, nombreArchivo);
                }                

                // Commit only when no code was left unresolved. Otherwise the copied plan, the new
                // entry and the configuration changes are all rolled back together.
                if (unidentifiedAccountList.Count == 0)
                {
                    getInstance().commitTransaction();
                }
                else
                {
                    getInstance().rollbackTransaction();
                }

                // Runs after the commit or rollback, in its own transaction, so the user's
                // timestamp is refreshed even when the work was undone. datosUser must hold the
                // four strings that actualizarUsuarioActivo reads.
                getInstance().beginTransaction();
                actualizarUsuarioActivo(datosUser);
                getInstance().commitTransaction();
                
                return unidentifiedAccountList;
                
            }
            catch (PersistenceException e)
            {
                // A failure anywhere above, including inside the helpers, rolls back and is
                // rethrown wrapped. On this path the active-user refresh does not happen.
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Writes provisional opening entry 1 of the destination year: one movement per account
        /// balance of the origin year, plus one movement on ctaResultado that makes total debits
        /// equal total credits. A positive balance is posted as debit and a negative one as credit.
        /// With conversion on, each code is first mapped through getCuentaCorrespondiente. The
        /// caller must already have removed any earlier entry 1 and opened a transaction.
        /// </summary>
        private void escribirAsientoProvApertura(string codEmpresa, string codEjercicioOrigen, string codEjercicioDest, 
                                                 bool conversionPlanContable, string nroDocumento, string ctaResultado,
                                                 DateTime fechaEjerIni)
        {
            try
            {
                AsientosDataBase asientosDataBase = new AsientosDataBase(this.dataBaseAccess);
                asientosDataBase.setAsiEmp(codEmpresa);
                asientosDataBase.setAsiEje(codEjercicioDest);
                asientosDataBase.setAsiNro(1);
                asientosDataBase.setAsiFec(fechaEjerIni);
                // The header marker "%" is also written as MovTip on every movement below, which
                // is the type existsAsiento checks for.
                asientosDataBase.setAsiAut("%");
                asientosDataBase.setAsiNroAux(0);
                asientosDataBase.setAsiDiPer(" ");
                asientosDataBase.setAsiDiTip(" ");
                asientosDataBase.setAsiDiEje(" ");
                asientosDataBase.write();

                ArrayList cuentaConSaldos = new ArrayList();

                MovimienDataBaseContainer movimienDataBaseContainer = new MovimienDataBaseContainer(this.dataBaseAccess);

                // The flag given to getSaldosEjercicio is true only when no conversion applies and
                // existsEnPlanCtas finds the company in EmpGCCue. Both other cases pass false.
                if (conversionPlanContable)
                {
                    cuentaConSaldos = movimienDataBaseContainer.getSaldosEjercicio(codEmpresa, codEjercicioOrigen, false);
                }

                else
                {
                    EmpGCCueDataBase ctaDataBase = new EmpGCCueDataBase(this.dataBaseAccess);
                    if (ctaDataBase.existsEnPlanCtas(codEmpresa))
                    {
                        cuentaConSaldos = movimienDataBaseContainer.getSaldosEjercicio(codEmpresa, codEjercicioOrigen, true);
                    }
                    else
                    {
                        cuentaConSaldos = movimienDataBaseContainer.getSaldosEjercicio(codEmpresa, codEjercicioOrigen, false);
                    }
                }

                // Firs Debe
                decimal totalHabForCta = 0;
                decimal totalDbeForCta = 0;

                for (int i = 0; i < cuentaConSaldos.Count; i++)
                {
                    // Each row is a pair of strings: the account code, then its balance as text,
                    // which decimal.Parse reads using the current culture's number format.
                    string[] row = (string[])cuentaConSaldos[i];
                    string codCta = row[0];
                    decimal sumaForCta = decimal.Parse(row[1]);
                    string cuentaConvertida = codCta;
                    if (conversionPlanContable)
                    {
                        // Only the movement's account is converted. The amounts and their sides
                        // come from the origin balance unchanged.
                        cuentaConvertida = getCuentaCorrespondiente(codCta).getCuentaNueva();
                    }

                    MovimienDataBase movimienDataBase = new MovimienDataBase(this.dataBaseAccess);
                    movimienDataBase.setAsiEmp(codEmpresa);
                    movimienDataBase.setAsiEje(codEjercicioDest);
                    movimienDataBase.setAsiNro(1);
                    // Movement numbers run from 1 to n in the order the balances came back, and
                    // the result movement takes n + 1.
                    movimienDataBase.setMovNro(i + 1);
                    movimienDataBase.setMovEmp(codEmpresa);
                    movimienDataBase.setMovEje(codEjercicioDest);
                    movimienDataBase.setMovCtaC(cuentaConvertida);

                    movimienDataBase.setMovHab(new decimal(0));
                    // A zero balance still gets a movement, with both debit and credit at zero,
                    // and adds nothing to either total.
                    if (sumaForCta < 0)
                    {
                        movimienDataBase.setMovHab(sumaForCta * -1);
                        totalHabForCta = totalHabForCta + (sumaForCta * -1);
                    }

                    movimienDataBase.setMovDeb(new decimal(0));
                    if (sumaForCta > 0)
                    {
                        movimienDataBase.setMovDeb(sumaForCta);
                        totalDbeForCta = totalDbeForCta + sumaForCta;
                    }

                    movimienDataBase.setMovDoc(nroDocumento);
                    movimienDataBase.setMovCon("Asiento Provisional de Apertura");

                    movimienDataBase.setMovTip("%");
                    // The date fields not used by this entry get whatever DateUtil.parseDate
                    // returns for "01/01/0001". Only MovFAsi carries the entry date.
                    movimienDataBase.setMovFPun(DateUtil.parseDate("01/01/0001", 0));
                    movimienDataBase.setMovFVal(DateUtil.parseDate("01/01/0001", 0));
                    movimienDataBase.setMovFBan(DateUtil.parseDate("01/01/0001", 0));
                    movimienDataBase.setMovFAsi(fechaEjerIni);
                    movimienDataBase.setMovFepRet(DateUtil.parseDate("01/01/0001", 0));

                    movimienDataBase.setMovLiPer(" ");
                    movimienDataBase.setMovLiEje(" ");
                    movimienDataBase.setMovLiTip(" ");

                    movimienDataBase.write();

                }

                // Second: Apertura Cuenta de Resultado
                MovimienDataBase movimienDataBaseResultado = new MovimienDataBase(this.dataBaseAccess);
                movimienDataBaseResultado.setAsiEmp(codEmpresa);
                movimienDataBaseResultado.setAsiEje(codEjercicioDest);
                movimienDataBaseResultado.setAsiNro(1);                
                // Numbered after the last balance movement, so with 5 balances the result movement
                // is number 6.
                movimienDataBaseResultado.setMovNro(cuentaConSaldos.Count + 1);
                
                movimienDataBaseResultado.setMovEmp(codEmpresa);
                movimienDataBaseResultado.setMovEje(codEjercicioDest);
                movimienDataBaseResultado.setMovCtaC(ctaResultado);

                movimienDataBaseResultado.setMovDoc(nroDocumento);
                movimienDataBaseResultado.setMovCon("Asiento Provisional de Apertura");

                movimienDataBaseResultado.setMovTip("%");
                movimienDataBaseResultado.setMovFPun(DateUtil.parseDate("01/01/0001", 0));
                movimienDataBaseResultado.setMovFVal(DateUtil.parseDate("01/01/0001", 0));
                movimienDataBaseResultado.setMovFBan(DateUtil.parseDate("01/01/0001", 0));
                movimienDataBaseResultado.setMovFAsi(fechaEjerIni);
                movimienDataBaseResultado.setMovFepRet(DateUtil.parseDate("01/01/0001", 0));

                movimienDataBaseResultado.setMovLiPer(" ");
                movimienDataBaseResultado.setMovLiEje(" ");
                movimienDataBaseResultado.setMovLiTip(" ");

                // Balancing. Balances +500 and -300 give debits of 500 and credits of 300, so the
                // result account takes a credit of 200. If credits exceed debits, the difference
                // goes to its debit instead. Equal totals give a credit of zero.
                if (totalHabForCta > totalDbeForCta)
                {
                    decimal valorCtaResul = totalHabForCta - totalDbeForCta;
                    movimienDataBaseResultado.setMovDeb(valorCtaResul);
                }
                else
                {
                    movimienDataBaseResultado.setMovHab(totalDbeForCta - totalHabForCta);
                }
                movimienDataBaseResultado.write();

            }
            catch (PersistenceException e)
            {                
                // Failures are only wrapped here. The rollback belongs to the calling entry point.
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {                
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns EmpGCCueDataBaseContainer.tienePlanCuentaDefinido for the company and year
        /// start, wrapping any failure. aplicarConversionPlanContable uses the answer to block the
        /// conversion.
        /// </summary>
        public bool tienePlanCuentaDefinido(string sCodEmpresa, DateTime ejercicioFIni)
        {
            try
            {
                EmpGCCueDataBaseContainer empFcCueDataBaseContainer = new EmpGCCueDataBaseContainer(this.dataBaseAccess);
                return empFcCueDataBaseContainer.tienePlanCuentaDefinido(sCodEmpresa, ejercicioFIni);
                
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        
        #region Revisar si tiene amortizaciones de inmovilizar
        /// <summary>
        /// Returns AmortizaDataBaseContainer.tieneAmortizacionInmovilizado for the company,
        /// wrapping any failure as OrathorException.
        /// </summary>
        public bool tieneAmortizacionInmovilizado(string sCodEmpresa)
        {
            try
            {
                AmortizaDataBaseContainer empFcCueDataBaseContainer = new AmortizaDataBaseContainer(this.dataBaseAccess);
                return empFcCueDataBaseContainer.tieneAmortizacionInmovilizado(sCodEmpresa);

            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        #endregion

        /**
         * Verifica si existe un asiento para la empresa y el ejercicio seleccionados
         * @param string empresa 
         * @param string ejercicio
         * @param string tipo
         * @param int nroAsiento
         * @retorna true si existe el asiento en la empresa y el ejercicio seleccionados, false caso contrario
         */
        public bool existsAsiento(string empresa, string ejercicio, string tipo, int nroAsiento)
        {
            try
            {
                MovimienDataBase movimienDataBase = new MovimienDataBase(this.dataBaseAccess);
                movimienDataBase.setAsiEmp(empresa);
                movimienDataBase.setAsiEje(ejercicio);
                // The type is set on the movement, so the check also depends on MovTip, together
                // with company, year and entry number.
                movimienDataBase.setMovTip(tipo);
                movimienDataBase.setAsiNro(nroAsiento);
                return movimienDataBase.existsAsiento();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Writes the regularisation entry (type "$") for a company and year. Each account balance
        /// becomes one movement on the side opposite to its sign, and the result account takes a
        /// movement for the net amount. Only one such entry may exist per company and year.
        /// Everything, including the active-user refresh, runs in one transaction.
        /// </summary>
        public void generacionAsientoRegularizacion(string empresa, string ejercicio, string cuentaResultados, DateTime fecha, string documento, ArrayList datosUser)
        {
            try
            {
                getInstance().beginTransaction();

                MovimienDataBase movimienDataBase = new MovimienDataBase(this.dataBaseAccess);
                movimienDataBase.setAsiEmp(empresa);
                movimienDataBase.setAsiEje(ejercicio);
                movimienDataBase.setMovTip("$");

                // The check here is keyed by company, year and type only, so any existing "$"
                // movement blocks a second entry. The OrathorException thrown is caught by the
                // general handler below and reaches the caller wrapped in another OrathorException
                // with the same message.
                if (movimienDataBase.existsAsiento())
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException("Ya existe Asiento Regularizacion !!!!");
                }

                EmpGCCueDataBaseContainer empGCCueDataBaseContainer = new EmpGCCueDataBaseContainer(this.dataBaseAccess);
                MovimienDataBaseContainer movimienDataBaseContainer = new MovimienDataBaseContainer(this.dataBaseAccess);
                // The flag tells getSaldosEjercicioRegularizacion whether the company has a
                // Spanish plan defined, as tienePlanCuentaDefinidoEspana reports it.
                ArrayList cuentaConSaldos = movimienDataBaseContainer.getSaldosEjercicioRegularizacion(empresa, ejercicio, empGCCueDataBaseContainer.tienePlanCuentaDefinidoEspana(empresa));

                decimal totalHabSumas = new decimal(0);
                decimal totalDbeSumas = new decimal(0);

                AsientosDataBase asientosDataBase = new AsientosDataBase(this.dataBaseAccess);
                asientosDataBase.setAsiEmp(empresa);
                asientosDataBase.setAsiEje(ejercicio);
                // The entry number comes from getNroAsientoInt for this company and year. The
                // header is only written when there is at least one balance, so with no balances
                // nothing at all is written.
                asientosDataBase.setAsiNro(getInstance().getNroAsientoInt(empresa, ejercicio));
                asientosDataBase.setAsiFec(fecha);
                asientosDataBase.setAsiAut("$");
                asientosDataBase.setAsiNroAux(0);
                asientosDataBase.setAsiDiPer(" ");
                asientosDataBase.setAsiDiTip(" ");
                asientosDataBase.setAsiDiEje(" ");
                if (cuentaConSaldos.Count > 0)
                {
                    asientosDataBase.write();
                }            
                
                int j;
                for (j = 0; j < cuentaConSaldos.Count; j++)
                {
                    string[] row = (string[])cuentaConSaldos[j];
                    string codCta = row[0];
                    decimal sumaForCta = decimal.Parse(row[1]);

                    MovimienDataBase movimienDataBase1 = new MovimienDataBase(this.dataBaseAccess);
                    movimienDataBase1.setAsiEmp(empresa);
                    movimienDataBase1.setAsiEje(ejercicio);
                    // Every movement takes the number held by the header object, the same one set
                    // from getNroAsientoInt above.
                    movimienDataBase1.setAsiNro(asientosDataBase.getAsiNro());
                    movimienDataBase1.setMovNro(j + 1);
                    movimienDataBase1.setMovEmp(empresa);
                    movimienDataBase1.setMovEje(ejercicio);
                    movimienDataBase1.setMovCtaC(codCta);

                    

                    movimienDataBase1.setMovHab(new decimal(0));
                    movimienDataBase1.setMovDeb(new decimal(0));
                    // Positive balances go to credit, and zero or negative ones to debit as their
                    // absolute value, so a zero balance becomes a debit of zero. Balances 800 and
                    // -500 give credits of 800 and debits of 500.
                    if (sumaForCta > 0)
                    {
                        movimienDataBase1.setMovHab(sumaForCta);
                        totalHabSumas += sumaForCta;
                    }
                    else
                    {
                        sumaForCta = sumaForCta * -1;
                        movimienDataBase1.setMovDeb(sumaForCta);
                        totalDbeSumas += sumaForCta;
                    }
                    
                    // The document, concept, type "$" and date are the same on every movement of
                    // this entry.
                    movimienDataBase1.setMovDoc(documento);
                    movimienDataBase1.setMovCon("Asiento de Regularizacion");
                    movimienDataBase1.setMovTip("$");
                    movimienDataBase1.setMovFPun(DateUtil.parseDate("01/01/0001", 0));
                    movimienDataBase1.setMovFVal(DateUtil.parseDate("01/01/0001", 0));
                    movimienDataBase1.setMovFBan(DateUtil.parseDate("01/01/0001", 0));
                    movimienDataBase1.setMovFAsi(fecha);
                    movimienDataBase1.setMovFepRet(DateUtil.parseDate("01/01/0001", 0));

                    movimienDataBase1.setMovLiPer(" ");
                    movimienDataBase1.setMovLiEje(" ");
                    movimienDataBase1.setMovLiTip(" ");

                    movimienDataBase1.write();

                }

                // Apertura Cuenta de Resultado
                if (totalHabSumas  > totalDbeSumas )
                {
                    // Credits above debits. With credits 800 and debits 500 the result account
                    // gets a debit of 300, numbered j + 1, where j equals the number of balances
                    // once the loop ends.
                    MovimienDataBase movimienDataBase2 = new MovimienDataBase(this.dataBaseAccess);
                    movimienDataBase2.setAsiEmp(empresa);
                    movimienDataBase2.setAsiEje(ejercicio);
                    movimienDataBase2.setAsiNro(asientosDataBase.getAsiNro());
                    movimienDataBase2.setMovNro(j + 1);
                    movimienDataBase2.setMovEmp(empresa);
                    movimienDataBase2.setMovEje(ejercicio);
                    movimienDataBase2.setMovCtaC(cuentaResultados);
                    movimienDataBase2.setMovHab(new decimal(0));
                    movimienDataBase2.setMovDeb(totalHabSumas - totalDbeSumas);
                    movimienDataBase2.setMovDoc(documento);
                    movimienDataBase2.setMovCon("Asiento de Regularizacion");
                    movimienDataBase2.setMovTip("$");
                    movimienDataBase2.setMovFPun(DateUtil.parseDate("01/01/0001", 0));
                    movimienDataBase2.setMovFVal(DateUtil.parseDate("01/01/0001", 0));
                    movimienDataBase2.setMovFBan(DateUtil.parseDate("01/01/0001", 0));
                    movimienDataBase2.setMovFAsi(fecha);
                    movimienDataBase2.setMovFepRet(DateUtil.parseDate("01/01/0001", 0));

                    movimienDataBase2.setMovLiPer(" ");
                    movimienDataBase2.setMovLiEje(" ");
                    movimienDataBase2.setMovLiTip(" ");

                    movimienDataBase2.write();
                }

                if (totalHabSumas < totalDbeSumas)
                {
                    // Debits above credits: the difference goes to the result account as credit.
                    // Equal totals write no result movement at all.
                    MovimienDataBase movimienDataBase2 = new MovimienDataBase(this.dataBaseAccess);
                    movimienDataBase2.setAsiEmp(empresa);
                    movimienDataBase2.setAsiEje(ejercicio);
                    movimienDataBase2.setAsiNro(asientosDataBase.getAsiNro());
                    movimienDataBase2.setMovNro(j + 1);
                    movimienDataBase2.setMovEmp(empresa);
                    movimienDataBase2.setMovEje(ejercicio);
                    movimienDataBase2.setMovCtaC(cuentaResultados);                    
                    movimienDataBase2.setMovHab(totalDbeSumas - totalHabSumas);
                    movimienDataBase2.setMovDeb(new decimal(0));
                    movimienDataBase2.setMovDoc(documento);
                    movimienDataBase2.setMovCon("Asiento de Regularizacion");
                    movimienDataBase2.setMovTip("$");
                    movimienDataBase2.setMovFPun(DateUtil.parseDate("01/01/0001", 0));
                    movimienDataBase2.setMovFVal(DateUtil.parseDate("01/01/0001", 0));
                    movimienDataBase2.setMovFBan(DateUtil.parseDate("01/01/0001", 0));
                    movimienDataBase2.setMovFAsi(fecha);
                    movimienDataBase2.setMovFepRet(DateUtil.parseDate("01/01/0001", 0));
                    movimienDataBase2.setMovLiPer(" ");
                    movimienDataBase2.setMovLiEje(" ");
                    movimienDataBase2.setMovLiTip(" ");
                    movimienDataBase2.write();

                }
                // The timestamp refresh shares this transaction, so a failure in it also undoes
                // the entry.
                actualizarUsuarioActivo(datosUser);
                getInstance().commitTransaction();
                
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Closes the origin year and opens the destination year in one transaction. The chart of
        /// accounts is copied, converted when aplicarConversionPlanContable allows it, any
        /// provisional entry 1 of the destination is removed, and the closing and opening entries
        /// are written from the origin balances. On success the origin year is marked inactive,
        /// with its closing date set to its end date. Unresolved codes from the copy roll
        /// everything back and are returned. The active-user timestamp is refreshed afterwards in a
        /// separate transaction.
        /// </summary>
        public ArrayList generacionAsientoCierreYApertura(string codEmpresa, string codEjercicioOrigen, string codEjercicioDest,                                                        
                                                           DateTime fechaEjercicioIni, 
                                                           string nroDocumentoCierre, string nroDocumentoApertura,
                                                           string usuario, ArrayList datosUser)
        {
            try
            {
                getInstance().beginTransaction();

                DateTime fechaEjercicioDest = DateTime.MinValue;
                EjerciciDataBase ejerciciDataBase = new EjerciciDataBase(this.dataBaseAccess);
                ejerciciDataBase.setEMIBCOD(codEmpresa);
                ejerciciDataBase.setEjCod(codEjercicioDest);
                if (ejerciciDataBase.read())
                {
                    fechaEjercicioDest = ejerciciDataBase.getEjFIni();
                }

                // The destination start date read just above decides the conversion, for "ES"
                // only.
                bool conversionPlanContable = aplicarConversionPlanContable(codEmpresa, fechaEjercicioDest, "ES");

                // Cache reset, so the mapping file is read again if conversion needs it during
                // this run.
                hashTableRelacionCuentas = null;
                string nombreArchivo = "LOG_PGC2007_" + codEmpresa + "_" + DateTime.Now.ToString() + ".txt";
                nombreArchivo = nombreArchivo.Replace("/", "-");
                nombreArchivo = nombreArchivo.Replace(":", "");
                bool err = false;
                // The plan is always copied here. The returned list both decides the commit and is
                // returned to the caller.
                ArrayList unidentifiedAccountList = getInstance().copiarPlanDeCtasInterno(codEmpresa, codEjercicioOrigen, codEmpresa, 
                                                        codEjercicioDest, conversionPlanContable, usuario, nombreArchivo, ref err);
                
                
                if (unidentifiedAccountList.Count == 0)
                {
                    // Eliminar Asiento Provisional si es que existe
                    MovimienDataBase mDB = new MovimienDataBase(this.dataBaseAccess);
                    mDB.setAsiEmp(codEmpresa);
                    mDB.setAsiEje(codEjercicioDest);
                    mDB.setAsiNro(1);
                    // Provisional entry 1 of the destination is removed, movements then header,
                    // because the opening entry written next also takes number 1.
                    mDB.deleteAsientoProvisional();

                    AsientosDataBase asientosDataBase = new AsientosDataBase(this.dataBaseAccess);
                    asientosDataBase.setAsiEmp(codEmpresa);
                    asientosDataBase.setAsiEje(codEjercicioDest);
                    asientosDataBase.setAsiNro(1);
                    asientosDataBase.delete();

                    escribirAsientoCierreYApertura(codEmpresa, codEjercicioOrigen, codEjercicioDest, nroDocumentoCierre, nroDocumentoApertura, conversionPlanContable);

                    // EjAct "N", and EjFCie equal to EjFFin, mark the origin year as closed. This
                    // happens only when no code was left unresolved and both entries were written.
                    EjerciciDataBase ejerciciOrigen = new EjerciciDataBase(dataBaseAccess);
                    ejerciciOrigen.setEMIBCOD(codEmpresa);
                    ejerciciOrigen.setEjCod(codEjercicioOrigen);
                    if (ejerciciOrigen.read())
                    {
                        ejerciciOrigen.setEjAct("N");
                        ejerciciOrigen.setEjFCie(ejerciciOrigen.getEjFFin());
                        ejerciciOrigen.update();
                    }
                }

                // err only adds a notice to the log file. The list decides the commit.
                if (err == true)
                {
                    string mensaje = "Los datos no se actualizaron en la base de datos pues hay inconsistencias, ver el archivo de errores.";
                    LogContable.logEscribirMensaje(mensaje, nombreArchivo);
                }

                if (unidentifiedAccountList.Count == 0)
                {
                    getInstance().commitTransaction();
                }
                else
                {                    
                    getInstance().rollbackTransaction();
                }

                // Separate transaction after the commit or rollback, so the timestamp is refreshed
                // even when the year closing was undone.
                getInstance().beginTransaction();
                actualizarUsuarioActivo(datosUser);
                getInstance().commitTransaction();

                return unidentifiedAccountList;

            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Writes two entries from the same origin balances. A closing entry in the closing year
        /// reverses every balance. Opening entry 1 in the opening year restores it, on the
        /// converted code when conversion applies. A balance of +500 is credited 500 on closing and
        /// debited 500 on opening. A balance of -300 is debited on closing and credited on opening.
        /// No result-account movement is added to either entry.
        /// </summary>
        private void escribirAsientoCierreYApertura(string codEmpresa, string codEjercicioCierre, string codEjercicioApertura,                                                    
                                                    string nroDocumentoCierre, string nroDocumentoApertura,
                                                    bool conversionPlanContable)
        {
            // The closing entry number is taken from getNroAsientoInt before anything is written
            // to the closing year.
            int nroAsientoCierre = getInstance().getNroAsientoInt(codEmpresa, codEjercicioCierre);
            DateTime fechaEjercicioCierre = DateTime.MinValue;
            DateTime fechaEjercicioApertura = DateTime.MinValue;
            EjerciciDataBase ejercicioCierre = new EjerciciDataBase(this.dataBaseAccess);
            ejercicioCierre.setEMIBCOD(codEmpresa);
            ejercicioCierre.setEjCod(codEjercicioCierre);
            // Both dates stay DateTime.MinValue if their year row is missing. The closing entry is
            // dated at the closing year's end, and the opening entry at the opening year's start.
            if (ejercicioCierre.read())
            {
                fechaEjercicioCierre = ejercicioCierre.getEjFFin();
            }

            EjerciciDataBase ejercicioApertura = new EjerciciDataBase(this.dataBaseAccess);
            ejercicioApertura.setEMIBCOD(codEmpresa);
            ejercicioApertura.setEjCod(codEjercicioApertura);
            if (ejercicioApertura.read())
            {
                fechaEjercicioApertura = ejercicioApertura.getEjFIni();
            }

            AsientosDataBase asientosDataBaseCierre = new AsientosDataBase(this.dataBaseAccess);
            asientosDataBaseCierre.setAsiEmp(codEmpresa);
            asientosDataBaseCierre.setAsiEje(codEjercicioCierre);
            asientosDataBaseCierre.setAsiNro(nroAsientoCierre);
            asientosDataBaseCierre.setAsiFec(fechaEjercicioCierre);
            // Markers: "&" for the closing entry and "*" for the opening entry. The same
            // characters are written into MovTip of each of their movements.
            asientosDataBaseCierre.setAsiAut("&");
            asientosDataBaseCierre.setAsiNroAux(0);
            asientosDataBaseCierre.setAsiDiPer(" ");
            asientosDataBaseCierre.setAsiDiTip(" ");
            asientosDataBaseCierre.setAsiDiEje(" ");
            asientosDataBaseCierre.write();

            AsientosDataBase asientosDataBaseApertura = new AsientosDataBase(this.dataBaseAccess);
            asientosDataBaseApertura.setAsiEmp(codEmpresa);
            asientosDataBaseApertura.setAsiEje(codEjercicioApertura);
            asientosDataBaseApertura.setAsiNro(1);
            asientosDataBaseApertura.setAsiFec(fechaEjercicioApertura);
            asientosDataBaseApertura.setAsiAut("*");
            asientosDataBaseApertura.setAsiNroAux(0);
            asientosDataBaseApertura.setAsiDiPer(" ");
            asientosDataBaseApertura.setAsiDiTip(" ");
            asientosDataBaseApertura.setAsiDiEje(" ");
            asientosDataBaseApertura.write();


            

            ArrayList cuentaConSaldos = new ArrayList();

            MovimienDataBaseContainer movimienDataBaseContainer = new MovimienDataBaseContainer(this.dataBaseAccess);
            // Balances are requested with the flag false in every case here, whatever the
            // conversion or the company's plan.
            cuentaConSaldos = movimienDataBaseContainer.getSaldosEjercicio(codEmpresa, codEjercicioCierre, false);
            

            // Firs Debe
            decimal totalHabForCta = 0;
            decimal totalDbeForCta = 0;

            for (int i = 0; i < cuentaConSaldos.Count; i++)
            {
                string[] row = (string[])cuentaConSaldos[i];
                string codCta = row[0];
                decimal sumaForCta = decimal.Parse(row[1]);                

                MovimienDataBase movimienDataBase = new MovimienDataBase(this.dataBaseAccess);
                movimienDataBase.setAsiEmp(codEmpresa);
                movimienDataBase.setAsiEje(codEjercicioCierre);
                movimienDataBase.setAsiNro(nroAsientoCierre);
                // The two movements for one balance share number i + 1 in their own entries, so
                // the line numbers of closing and opening match.
                movimienDataBase.setMovNro(i + 1);
                movimienDataBase.setMovEmp(codEmpresa);
                movimienDataBase.setMovEje(codEjercicioCierre);
                movimienDataBase.setMovCtaC(codCta);

                movimienDataBase.setMovHab(new decimal(0));
                // Closing side. A positive balance is credited and a negative one debited, so a
                // zero balance writes zeros on both sides.
                if (sumaForCta > 0)
                {
                    movimienDataBase.setMovHab(sumaForCta);                    
                }

                movimienDataBase.setMovDeb(new decimal(0));
                if (sumaForCta < 0)
                {
                    movimienDataBase.setMovDeb(sumaForCta * -1);                    
                }

                movimienDataBase.setMovDoc(nroDocumentoCierre);
                movimienDataBase.setMovCon("Asiento de Cierre");
                
                movimienDataBase.setMovTip("&");
                movimienDataBase.setMovFPun(DateUtil.parseDate("01/01/0001", 0));
                movimienDataBase.setMovFVal(DateUtil.parseDate("01/01/0001", 0));
                movimienDataBase.setMovFBan(DateUtil.parseDate("01/01/0001", 0));
                movimienDataBase.setMovFAsi(fechaEjercicioCierre);
                movimienDataBase.setMovFepRet(DateUtil.parseDate("01/01/0001", 0));

                movimienDataBase.setMovLiPer(" ");
                movimienDataBase.setMovLiEje(" ");
                movimienDataBase.setMovLiTip(" ");

                movimienDataBase.write();


                // Cuenta de Apertura
                string ctaActual = string.Empty;
                
                // Only the opening side is converted. The closing side keeps the old code of the
                // closing year.
                if (conversionPlanContable)
                {
                    ctaActual = getCuentaCorrespondiente(codCta).getCuentaNueva();
                }
                else
                {
                    ctaActual = codCta;
                }

                MovimienDataBase movimienDataBaseApertura = new MovimienDataBase(this.dataBaseAccess);
                movimienDataBaseApertura.setAsiEmp(codEmpresa);
                movimienDataBaseApertura.setAsiEje(codEjercicioApertura);
                movimienDataBaseApertura.setAsiNro(1);
                movimienDataBaseApertura.setMovNro(i + 1);
                movimienDataBaseApertura.setMovEmp(codEmpresa);
                movimienDataBaseApertura.setMovEje(codEjercicioApertura);
                movimienDataBaseApertura.setMovCtaC(ctaActual);

                movimienDataBaseApertura.setMovHab(new decimal(0));
                // Opening side. A negative balance becomes a credit and a positive one a debit,
                // restoring each balance under its possibly new code.
                if (sumaForCta < 0)
                {
                    movimienDataBaseApertura.setMovHab(sumaForCta * -1);
                    totalHabForCta = totalHabForCta + (sumaForCta * -1);
                }

                movimienDataBaseApertura.setMovDeb(new decimal(0));
                if (sumaForCta > 0)
                {
                    movimienDataBaseApertura.setMovDeb(sumaForCta);
                    totalDbeForCta = totalDbeForCta + sumaForCta;
                }

                movimienDataBaseApertura.setMovDoc(nroDocumentoApertura);
                movimienDataBaseApertura.setMovCon("Asiento de Apertura");

                movimienDataBaseApertura.setMovTip("*");
                movimienDataBaseApertura.setMovFPun(DateUtil.parseDate("01/01/0001", 0));
                movimienDataBaseApertura.setMovFVal(DateUtil.parseDate("01/01/0001", 0));
                movimienDataBaseApertura.setMovFBan(DateUtil.parseDate("01/01/0001", 0));
                movimienDataBaseApertura.setMovFAsi(fechaEjercicioApertura);
                movimienDataBaseApertura.setMovFepRet(DateUtil.parseDate("01/01/0001", 0));

                movimienDataBaseApertura.setMovLiPer(" ");
                movimienDataBaseApertura.setMovLiEje(" ");
                movimienDataBaseApertura.setMovLiTip(" ");

                movimienDataBaseApertura.write();

            }
        }


        /// <summary>
        /// Copies the chart of accounts from one company and year to another, possibly a different
        /// company. Codes are converted only when the destination company qualifies in
        /// aplicarConversionPlanContable, the origin year starts in 2007 and the destination year
        /// starts in 2008. Every other case copies without conversion. Unresolved codes roll the
        /// copy back and are returned. An empty list means the copy was committed. The active-user
        /// timestamp is refreshed afterwards in a second transaction.
        /// </summary>
        public ArrayList copiarPlanDeCtas(string codEmpresaOrigen, string codEmpresaDestino, string codEjercicioOrigen, 
                                          string codEjercicioDest, DateTime fechaIniEjercicio, string usuario,
                                          ArrayList datosUser)
        {
            bool conversionPlanContable;
            try
            {
                getInstance().beginTransaction();
                // The company check uses the destination company and the start date passed in by
                // the caller, not the start date stored on the destination year.
                conversionPlanContable = aplicarConversionPlanContable(codEmpresaDestino, fechaIniEjercicio, "ES");
                hashTableRelacionCuentas = null;
            
                if (conversionPlanContable)
                {
                    EjerciciDataBase ejercicioOrigen = new EjerciciDataBase(this.dataBaseAccess);
                    ejercicioOrigen.setEMIBCOD(codEmpresaOrigen);
                    ejercicioOrigen.setEjCod(codEjercicioOrigen);
                    ejercicioOrigen.read();

                    EjerciciDataBase ejercicioDestino = new EjerciciDataBase(this.dataBaseAccess);
                    ejercicioDestino.setEMIBCOD(codEmpresaDestino);
                    ejercicioDestino.setEjCod(codEjercicioDest);
                    ejercicioDestino.read();

                    // Conversion survives only for a copy from a year starting in 2007 into one
                    // starting in 2008. Any other pair of start years turns it off.
                    if (ejercicioOrigen.getEjFIni().Year == 2007)
                    {
                        if (ejercicioDestino.getEjFIni().Year == 2008)
                        {
                            conversionPlanContable = true;
                        }
                        else
                        {
                            conversionPlanContable = false;
                        }
                    }
                    else
                    {
                         conversionPlanContable = false;
                    }
                         
                }
                else
                {
                    conversionPlanContable = false;  
                }
                string mensaje;
                // The log file is named after the origin company, unlike the other entry points,
                // which use their single company.
                string nombreArchivo = "LOG_PGC2007_" + codEmpresaOrigen + "_" + DateTime.Now.ToString() + ".txt";
                nombreArchivo = nombreArchivo.Replace("/", "-");
                nombreArchivo = nombreArchivo.Replace(":", "");
                bool err = false;
                
                // Origin and destination are passed separately here, so the internal copy can move
                // a plan between companies.
                ArrayList unidentifiedAccountList = getInstance().copiarPlanDeCtasInterno(codEmpresaOrigen,
                                                                     codEjercicioOrigen,
                                                                     codEmpresaDestino,
                                                                     codEjercicioDest,
                                                                     conversionPlanContable,
                                                                     usuario,
                                                                     nombreArchivo, ref err);
                if (err == true)
                {
                    mensaje = 
                        "Los datos no se actualizaron en la base de datos pues hay inconsistencias, ver el archivo de errores.";
                    LogContable.logEscribirMensaje(mensaje, nombreArchivo);
                }

                // Commit only when the list is empty. Otherwise the copied plan is discarded and
                // the list is returned so the caller can report the codes.
                if (unidentifiedAccountList.Count == 0)
                {
                    getInstance().commitTransaction();
                }
                else
                {
                    getInstance().rollbackTransaction();
                }
                getInstance().beginTransaction();
                actualizarUsuarioActivo(datosUser);
                getInstance().commitTransaction();
                return unidentifiedAccountList;
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Converts the account references in every configuration table of one company and year,
        /// when conversion applies, in a transaction of its own. It returns the codes that could
        /// not be resolved.
        /// </summary>
        public ArrayList actualizarConfiguraciones(string codEmpresa, string codEjercicio,string usuario)
        {
            try
            {
                getInstance().beginTransaction();

                // Same log file name scheme as the other entry points: company plus current time,
                // with "/" and ":" replaced or removed.
                string nombreArchivo = "LOG_PGC2007_" + codEmpresa + "_" + DateTime.Now.ToString() + ".txt";
                nombreArchivo = nombreArchivo.Replace("/", "-");
                nombreArchivo = nombreArchivo.Replace(":", "");
                ArrayList unidentifiedAccountList = new ArrayList();

                // DateTime.MinValue is passed as the year start, so the plan check inside
                // aplicarConversionPlanContable is made against that value rather than against a
                // real year date.
                if (this.aplicarConversionPlanContable(codEmpresa, DateTime.MinValue, "ES") == true)
                {
                    actualizarConfiguracionesInterno(codEmpresa, codEjercicio, usuario, nombreArchivo, unidentifiedAccountList);
                }

                // Commits even when codes were left unresolved. The list is returned so the caller
                // can report them, for example through generarReporteCtasDescartadas.
                getInstance().commitTransaction();

                return unidentifiedAccountList;

            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Rewrites the account codes stored in the configuration tables Ejercici, Empresas,
        /// EmpCart, CarCobro, DocCc, EmpCart1, CarPago, DocCp, EmpAso1, EmibCFLi, EmConfG, Obras,
        /// ObrCtaFa, GArticul, TeTabNoz, Admon1, Admon11, CCConfG and GEstru2 to GEstru5, all
        /// through getCuentaCorrespondiente. Each change is logged, and unresolved codes are added
        /// to ctasNoProcesadas. It runs only while the company's EMACTEJE is blank, and stamps it
        /// with the date and user when done, so a second call for the same company does nothing.
        /// </summary>
        internal void actualizarConfiguracionesInterno(string codEmpresa, string codEjercicio, string usuario, 
                                                        string nombreArchivo, ArrayList ctasNoProcesadas)
        {
            EmpresasDataBase empresasDataBase = new EmpresasDataBase(this.dataBaseAccess);
            empresasDataBase.setEMIBCOD(codEmpresa);
            if (empresasDataBase.read())
            {
                // EMACTEJE acts as a run-once marker. Either a single space or empty text counts
                // as not yet converted.
                if (empresasDataBase.getEMACTEJE().Equals(" ") ||
                    empresasDataBase.getEMACTEJE().Equals(string.Empty))
                {
                    EjerciciDataBase ejerciciDataBase = new EjerciciDataBase(this.dataBaseAccess);
                    ejerciciDataBase.setEMIBCOD(empresasDataBase.getEMIBCOD());
                    ejerciciDataBase.setEjCod(codEjercicio);
                    // The year row is read once and passed to updateTablaEjercicios, which saves
                    // it. The later helpers only take the year code from it for their logs.
                    ejerciciDataBase.read();

                    updateTablaEjercicios(empresasDataBase, ejerciciDataBase, usuario, nombreArchivo, ctasNoProcesadas);

                    // updateTablaEmpresas changes fields on the same EmpresasDataBase object that
                    // the stamp below is written to afterwards.
                    updateTablaEmpresas(empresasDataBase, ejerciciDataBase, usuario, nombreArchivo, ctasNoProcesadas);

                    updateCuentasCarteraCobros(empresasDataBase, ejerciciDataBase, usuario, nombreArchivo, ctasNoProcesadas);

                    updateCuentasCarteraPagos(empresasDataBase, ejerciciDataBase, usuario, nombreArchivo, ctasNoProcesadas);
                    
                    updateCuentasEmpresasAsociadas(empresasDataBase, ejerciciDataBase, usuario, nombreArchivo, ctasNoProcesadas);

                    updateCuentasContabilizacionFacturas(empresasDataBase, ejerciciDataBase, usuario, nombreArchivo, ctasNoProcesadas);

                    updateCuentasConfiguracionGastos(empresasDataBase, ejerciciDataBase, usuario, nombreArchivo, ctasNoProcesadas);
             
                    updateCuentasObras(empresasDataBase, ejerciciDataBase, usuario, nombreArchivo, ctasNoProcesadas);
                    
                    updateCuentasArticulos(empresasDataBase, ejerciciDataBase, usuario, nombreArchivo, ctasNoProcesadas);
                    
                    updateCuentasPromociones(empresasDataBase, ejerciciDataBase, usuario, nombreArchivo, ctasNoProcesadas);

                    updateCuentasCentrosCostos(empresasDataBase, ejerciciDataBase, usuario, nombreArchivo, ctasNoProcesadas);

                    updateCuentasGastosEstructura(empresasDataBase, ejerciciDataBase, usuario, nombreArchivo, ctasNoProcesadas);
                    
                    // EMACTEJE becomes the short date and the user name joined by "-". Later calls
                    // see it as non-blank and skip every update.
                    empresasDataBase.setEMACTEJE(System.DateTime.Now.ToShortDateString() + "-" + usuario);
                    empresasDataBase.update();
                }                
            }
        }

        /// <summary>
        /// Converts the account field of the rows in GEstru2, GEstru3, GEstru4 and GEstru5 for the
        /// company, each table loaded through readActualizarCtas. Every row is saved whether or not
        /// its account was blank. The log key is "[company][year]" for all of them, so the log does
        /// not identify the individual row.
        /// </summary>
        private void updateCuentasGastosEstructura(EmpresasDataBase empresasDataBase, EjerciciDataBase ejerciciDataBase, 
                                                   string usuario, string nombreArchivo, ArrayList ctasNoProcesadas)
        {
            string empresa = empresasDataBase.getEMIBCOD();
            string ejercicio = ejerciciDataBase.getEjCod();

            string tabla = "GEstru2";
            // Key format "[company][year]". With company 01 and year 2008 it reads "[01][2008]".
            string key = "[" + empresa + "][" + ejercicio + "]";

            RelacionCuentas relacionCuentas = null;
            string cuentaNueva = "";
            string atributo = "";

            GEstru2DataBaseContainer gEstruDataBase2DataBaseContainer = new GEstru2DataBaseContainer(this.dataBaseAccess);
            gEstruDataBase2DataBaseContainer.readActualizarCtas(empresa);
            for(int i = 0; i < gEstruDataBase2DataBaseContainer.Count ; i++)
            {
                GEstru2DataBase gEstru2DataBase = (GEstru2DataBase)gEstruDataBase2DataBaseContainer[i];

                if (!gEstru2DataBase.getGE2Cta().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(gEstru2DataBase.getGE2Cta());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    // The setter runs before logConfiguracion, so the code logged as current is
                    // already the converted one. For an unresolved code the two are equal, since
                    // the mapping echoes it, and ctasNoProcesadas still gets the original.
                    gEstru2DataBase.setGE2Cta(cuentaNueva);
                    atributo = "GE2Cta";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            gEstru2DataBase.getGE2Cta(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                }               

                // update() is outside the blank check, so rows with no account are written back
                // unchanged.
                gEstru2DataBase.update();
            }

            GEstru3DataBaseContainer gEstruDataBase3DataBaseContainer = new GEstru3DataBaseContainer(this.dataBaseAccess);
            gEstruDataBase3DataBaseContainer.readActualizarCtas(empresa);

            // tabla is switched before each table's loop, so every log line carries the table the
            // change belongs to.
            tabla = "GEstru3";
            for (int i = 0; i < gEstruDataBase3DataBaseContainer.Count; i++)
            {
                GEstru3DataBase gEstru3DataBase = (GEstru3DataBase)gEstruDataBase3DataBaseContainer[i];

                if (!gEstru3DataBase.getGE3Cta().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(gEstru3DataBase.getGE3Cta());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    gEstru3DataBase.setGE3Cta(cuentaNueva);
                    atributo = "GE3Cta";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            gEstru3DataBase.getGE3Cta(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                }

                gEstru3DataBase.update();
            }

            GEstru4DataBaseContainer gEstruDataBase4DataBaseContainer = new GEstru4DataBaseContainer(this.dataBaseAccess);
            gEstruDataBase4DataBaseContainer.readActualizarCtas(empresa);

            tabla = "GEstru4";
            for (int i = 0; i < gEstruDataBase4DataBaseContainer.Count; i++)
            {
                GEstru4DataBase gEstru4DataBase = (GEstru4DataBase)gEstruDataBase4DataBaseContainer[i];

                if (!gEstru4DataBase.getGE4Cta().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(gEstru4DataBase.getGE4Cta());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    gEstru4DataBase.setGE4Cta(cuentaNueva);
                    atributo = "GE4Cta";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            gEstru4DataBase.getGE4Cta(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                }

                gEstru4DataBase.update();
            }

            GEstru5DataBaseContainer gEstruDataBase5DataBaseContainer = new GEstru5DataBaseContainer(this.dataBaseAccess);
            gEstruDataBase5DataBaseContainer.readActualizarCtas(empresa);

            tabla = "GEstru5";

            for (int i = 0; i < gEstruDataBase5DataBaseContainer.Count; i++)
            {
                GEstru5DataBase gEstru5DataBase = (GEstru5DataBase)gEstruDataBase5DataBaseContainer[i];

                if (!gEstru5DataBase.getGE5Cta().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(gEstru5DataBase.getGE5Cta());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    gEstru5DataBase.setGE5Cta(cuentaNueva);
                    atributo = "GE5Cta";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            gEstru5DataBase.getGE5Cta(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                }

                gEstru5DataBase.update();
            }
        }

        /// <summary>
        /// Converts the account fields of Admon1 (ADCCOD and ADVCOD), Admon11 (ADCTACOD) and
        /// CCConfG (ADCTAG) for the company. Admon1 is read with readPorEmpresa, while the other
        /// two use readActualizarCtas. In every table the setter runs before the log call, and each
        /// row is saved even when none of its fields changed.
        /// </summary>
        private void updateCuentasCentrosCostos(EmpresasDataBase empresasDataBase, EjerciciDataBase ejerciciDataBase, 
                                                string usuario, string nombreArchivo, 
                                                ArrayList ctasNoProcesadas)
        {
            string empresa = empresasDataBase.getEMIBCOD();
            string ejercicio = ejerciciDataBase.getEjCod();

            string tabla = "Admon1";
            string key = "[" + empresa + "][" + ejercicio + "]";

            RelacionCuentas relacionCuentas = null;
            string cuentaNueva = "";
            string atributo = "";

            Admon1DataBaseContainer admon1DataBaseContainer = new Admon1DataBaseContainer(this.dataBaseAccess);
            admon1DataBaseContainer.readPorEmpresa(empresa);
            for (int i = 0; i < admon1DataBaseContainer.Count; i++)
            {
                Admon1DataBase admon1DataBase = (Admon1DataBase)admon1DataBaseContainer[i];

                if (!admon1DataBase.getADCCOD().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(admon1DataBase.getADCCOD());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    admon1DataBase.setADCCOD(cuentaNueva);
                    atributo = "AdCCod";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            admon1DataBase.getADCCOD(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                }

                // Each field is resolved and logged separately, so one row can add two different
                // codes to ctasNoProcesadas.
                if (!admon1DataBase.getADVCOD().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(admon1DataBase.getADVCOD());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    admon1DataBase.setADVCOD(cuentaNueva);
                    atributo = "AdVCod";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            admon1DataBase.getADVCOD(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                }

                admon1DataBase.update();
            }

            Admon11DataBaseContainer admon11DataBaseContainer = new Admon11DataBaseContainer(this.dataBaseAccess);
            admon11DataBaseContainer.readActualizarCtas(empresa);

            // tabla changes here so that Admon11 changes are logged under their own table name.
            tabla = "Admon11";            
            for (int i = 0; i < admon11DataBaseContainer.Count; i++)
            {
                Admon11DataBase admon11DataBase = (Admon11DataBase)admon11DataBaseContainer[i];

                if (!admon11DataBase.getADCTACOD().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(admon11DataBase.getADCTACOD());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    admon11DataBase.setADCTACOD(cuentaNueva);
                    atributo = "AdCtaCod";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            admon11DataBase.getADCTACOD(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                }                                

                admon11DataBase.update();
            }

            CCConfGDataBaseContainer cCConfGDataBaseContainer = new CCConfGDataBaseContainer(this.dataBaseAccess);
            cCConfGDataBaseContainer.readActualizarCtas(empresa);

            tabla = "CCConfG";
            for (int i = 0; i < cCConfGDataBaseContainer.Count; i++)
            {
                CCConfGDataBase cCConfGDataBase = (CCConfGDataBase)cCConfGDataBaseContainer[i];
                
                if (!cCConfGDataBase.getADCTAG().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(cCConfGDataBase.getADCTAG());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    cCConfGDataBase.setADCTAG(cuentaNueva);
                    atributo = "AdCtaG";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            cCConfGDataBase.getADCTAG(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                }

                cCConfGDataBase.update();
            }
        }

        /// <summary>
        /// Converts the single account field CLRCTCT of each TeTabNoz row that readActualizarCtas
        /// returns for the company. The row is saved even when its field was blank.
        /// </summary>
        private void updateCuentasPromociones(EmpresasDataBase empresasDataBase, EjerciciDataBase ejerciciDataBase, 
                                              string usuario, string nombreArchivo, 
                                              ArrayList ctasNoProcesadas)
        {
            string empresa = empresasDataBase.getEMIBCOD();
            string ejercicio = ejerciciDataBase.getEjCod();

            string tabla = "TeTabNoz";
            string key = "[" + empresa + "][" + ejercicio + "]";

            RelacionCuentas relacionCuentas = null;
            string cuentaNueva = "";
            string atributo = "";

            TeTabNozDataBaseContainer tabNozDataBaseContainer = new TeTabNozDataBaseContainer(this.dataBaseAccess);
            tabNozDataBaseContainer.readActualizarCtas(empresa);
            for (int i = 0; i < tabNozDataBaseContainer.Count; i++)
            {
                TeTabNozDataBase tabNozDataBase = (TeTabNozDataBase)tabNozDataBaseContainer[i];

                if (!tabNozDataBase.getCLRCTCT().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(tabNozDataBase.getCLRCTCT());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    tabNozDataBase.setCLRCTCT(cuentaNueva);
                    atributo = "ClrCtCt";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            tabNozDataBase.getCLRCTCT(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                }

                tabNozDataBase.update();
            }
        }

        /// <summary>
        /// Converts ARTCTAVTA and ARTCTACOM on each GArticul row of the company, read with
        /// readPorEmpresa.
        /// </summary>
        private void updateCuentasArticulos(EmpresasDataBase empresasDataBase, EjerciciDataBase ejerciciDataBase, 
                                            string usuario, string nombreArchivo, 
                                            ArrayList ctasNoProcesadas)
        {
            string empresa = empresasDataBase.getEMIBCOD();
            string ejercicio = ejerciciDataBase.getEjCod();

            string tabla = "GArticul";
            string key = "[" + empresa + "][" + ejercicio + "]";

            RelacionCuentas relacionCuentas = null;
            string cuentaNueva = "";
            string atributo = "";

            GArticulDataBaseContainer gArticulDataBaseContainer = new GArticulDataBaseContainer(this.dataBaseAccess);
            gArticulDataBaseContainer.readPorEmpresa(empresa);
            for (int i = 0; i < gArticulDataBaseContainer.Count; i++)
            {
                GArticulDataBase gArticulDataBase = (GArticulDataBase)gArticulDataBaseContainer[i];
                
                if (!gArticulDataBase.getARTCTAVTA().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(gArticulDataBase.getARTCTAVTA());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "ArtCtaVta";
                    // Here the log call comes before the setter, so the original code is logged as
                    // current, and its PlanCtas description is looked up under that original code.
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            gArticulDataBase.getARTCTAVTA(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    gArticulDataBase.setARTCTAVTA(cuentaNueva);
                }

                if (!gArticulDataBase.getARTCTACOM().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(gArticulDataBase.getARTCTACOM());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "ArtCtaCom";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            gArticulDataBase.getARTCTACOM(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    gArticulDataBase.setARTCTACOM(cuentaNueva);
                }
                
                // One update per row saves both converted fields together.
                gArticulDataBase.update();
            }
        }

        /// <summary>
        /// Converts ObrCtaG and ObrVCtaC on each Obras row of the company, then ObrFamCtas on each
        /// ObrCtaFa row returned by readActualizarCtas. In both tables the original code is logged
        /// before it is replaced.
        /// </summary>
        private void updateCuentasObras(EmpresasDataBase empresasDataBase, EjerciciDataBase ejerciciDataBase, 
                                        string usuario, string nombreArchivo, 
                                        ArrayList ctasNoProcesadas)
        {
            string empresa = empresasDataBase.getEMIBCOD();
            string ejercicio = ejerciciDataBase.getEjCod();

            string tabla = "Obras";
            string key = "[" + empresa + "][" + ejercicio + "]";

            RelacionCuentas relacionCuentas = null;
            string cuentaNueva = "";
            string atributo = "";

            ObrasDataBaseContainer obrasDataBaseContainer = new ObrasDataBaseContainer(this.dataBaseAccess);
            obrasDataBaseContainer.readPorEmpresa(empresa);
            for (int i = 0; i < obrasDataBaseContainer.Count; i++)
            {
                ObrasDataBase obrasDataBase = (ObrasDataBase)obrasDataBaseContainer[i];

                if (!obrasDataBase.getObrCtaG().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(obrasDataBase.getObrCtaG());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "ObrCtaG";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            obrasDataBase.getObrCtaG(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);

                    obrasDataBase.setObrCtaG(cuentaNueva);
                }

                if (!obrasDataBase.getObrVCtaC().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(obrasDataBase.getObrVCtaC());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "ObrVCtaC";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            obrasDataBase.getObrVCtaC(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);

                    obrasDataBase.setObrVCtaC(cuentaNueva);
                }

                obrasDataBase.update();
            }

            ObrCtaFaDataBaseContainer obrCtaFaDataBaseContainer = new ObrCtaFaDataBaseContainer(this.dataBaseAccess);
            obrCtaFaDataBaseContainer.readActualizarCtas(empresa);

            // ObrCtaFa rows come from readActualizarCtas rather than from the per-company read
            // used for Obras.
            tabla = "ObrCtaFa";
            for (int i = 0; i < obrCtaFaDataBaseContainer.Count; i++)
            {
                ObrCtaFaDataBase obrCtaFaDataBase = (ObrCtaFaDataBase)obrCtaFaDataBaseContainer[i];

                if (!obrCtaFaDataBase.getObrFamCtas().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(obrCtaFaDataBase.getObrFamCtas());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "ObrFamCtas";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            obrCtaFaDataBase.getObrFamCtas(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);

                    obrCtaFaDataBase.setObrFamCtas(cuentaNueva);
                }   

                obrCtaFaDataBase.update();
            }
        }

        /// <summary>
        /// Converts CTAGOBR on each EmConfG row of the company. The original code is logged first,
        /// then replaced, and every row is saved.
        /// </summary>
        private void updateCuentasConfiguracionGastos(EmpresasDataBase empresasDataBase, EjerciciDataBase ejerciciDataBase, 
                                                      string usuario, string nombreArchivo, 
                                                      ArrayList ctasNoProcesadas)
        {
            string empresa = empresasDataBase.getEMIBCOD();
            string ejercicio = ejerciciDataBase.getEjCod();

            string tabla = "EmConfG";
            string key = "[" + empresa + "][" + ejercicio + "]";

            RelacionCuentas relacionCuentas = null;
            string cuentaNueva = "";
            string atributo = "";

            EmConfGDataBaseContainer emConfGDataBaseContainer = new EmConfGDataBaseContainer(this.dataBaseAccess);
            emConfGDataBaseContainer.readPorEmpresa(empresa);
            for (int i = 0; i < emConfGDataBaseContainer.Count; i++)
            {
                EmConfGDataBase emConfGDataBase = (EmConfGDataBase)emConfGDataBaseContainer[i];

                if (!emConfGDataBase.getCTAGOBR().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(emConfGDataBase.getCTAGOBR());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "CtaGObr";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            emConfGDataBase.getCTAGOBR(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    emConfGDataBase.setCTAGOBR(cuentaNueva);
                }

                emConfGDataBase.update();
            }
           
       }

        /// <summary>
        /// Converts EMIBCTAL on each EmibCFLi row of the company, read with readByEmpresa. The
        /// original code is logged before the setter runs.
        /// </summary>
        private void updateCuentasContabilizacionFacturas(EmpresasDataBase empresasDataBase, EjerciciDataBase ejerciciDataBase, 
                                                          string usuario, string nombreArchivo, 
                                                          ArrayList ctasNoProcesadas)
        {
            string empresa = empresasDataBase.getEMIBCOD();
            string ejercicio = ejerciciDataBase.getEjCod();

            string tabla = "EmibCFLi";
            string key = "[" + empresa + "][" + ejercicio + "]";

            RelacionCuentas relacionCuentas = null;
            string cuentaNueva = "";
            string atributo = "";

            EmibCFLiDataBaseContainer emibCFLiDataBaseContainer = new EmibCFLiDataBaseContainer(this.dataBaseAccess);
            emibCFLiDataBaseContainer.readByEmpresa(empresa);
            for (int i = 0; i < emibCFLiDataBaseContainer.Count; i++)
            {
                EmibCFLiDataBase eMBCFLiDataBase = (EmibCFLiDataBase)emibCFLiDataBaseContainer[i];

                if (!eMBCFLiDataBase.getEMIBCTAL().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(eMBCFLiDataBase.getEMIBCTAL());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "EmibCtaL";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            eMBCFLiDataBase.getEMIBCTAL(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    eMBCFLiDataBase.setEMIBCTAL(cuentaNueva);
                }                                

                eMBCFLiDataBase.update();
            }
        }

        /// <summary>
        /// Converts four account fields of each EmpAso1 row: CTAASO, CTAECO, CTAGCO and CTAVTO. The
        /// setter runs before each log call, so the logged current code is the converted one,
        /// except for unresolved codes, which come back unchanged.
        /// </summary>
        private void updateCuentasEmpresasAsociadas(EmpresasDataBase empresasDataBase, EjerciciDataBase ejerciciDataBase, 
                                                    string usuario, string nombreArchivo, 
                                                    ArrayList ctasNoProcesadas)
        {
            string empresa = empresasDataBase.getEMIBCOD();
            string ejercicio = ejerciciDataBase.getEjCod();

            string tabla = "EmpAso1";
            string key = "[" + empresa + "][" + ejercicio + "]";

            RelacionCuentas relacionCuentas = null;
            string cuentaNueva = "";
            string atributo = "";

            EmpAso1DataBaseContainer empAso1DataBaseContainer = new EmpAso1DataBaseContainer(this.dataBaseAccess);
            empAso1DataBaseContainer.readByEmpresa(empresa);
            for (int i = 0; i < empAso1DataBaseContainer.Count; i++)
            {
                EmpAso1DataBase empAso1DataBase = (EmpAso1DataBase)empAso1DataBaseContainer[i];

                if (!empAso1DataBase.getCTAASO().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(empAso1DataBase.getCTAASO());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    empAso1DataBase.setCTAASO(cuentaNueva);
                    atributo = "CtaAso";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            empAso1DataBase.getCTAASO(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                }

                if (!empAso1DataBase.getCTAECO().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(empAso1DataBase.getCTAECO());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    empAso1DataBase.setCTAECO(cuentaNueva);
                    atributo = "CtaECo";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            empAso1DataBase.getCTAECO(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                }

                if (!empAso1DataBase.getCTAGCO().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(empAso1DataBase.getCTAGCO());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    empAso1DataBase.setCTAGCO(cuentaNueva);
                    atributo = "CtaGCo";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            empAso1DataBase.getCTAGCO(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                }

                if (!empAso1DataBase.getCTAVTO().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(empAso1DataBase.getCTAVTO());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    empAso1DataBase.setCTAVTO(cuentaNueva);
                    atributo = "CtaVto";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            empAso1DataBase.getCTAVTO(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                }

                empAso1DataBase.update();
            }
        }

        /// <summary>
        /// Converts account fields in three tables for the company: five on EmpCart1 (EmCPOri,
        /// EmCPAce, EmCRPPro, EmCRTPro, EmCPAlb), two on CarPago (CPCTAORI, CPCTAACEP) and two on
        /// DocCp (DCPCTAORI, DCPCTAREC). The original code is logged before each replacement, and
        /// each row is saved once after all of its fields.
        /// </summary>
        private void updateCuentasCarteraPagos(EmpresasDataBase empresasDataBase, EjerciciDataBase ejerciciDataBase, 
                                               string usuario, string nombreArchivo, 
                                               ArrayList ctasNoProcesadas)
        {
            string empresa = empresasDataBase.getEMIBCOD();
            string ejercicio = ejerciciDataBase.getEjCod();

            string tabla = "EmpCart1";
            string key = "[" + empresa + "][" + ejercicio + "]";

            RelacionCuentas relacionCuentas = null;
            string cuentaNueva = "";
            string atributo = "";

            EmpCart1DataBaseContainer empCart1DataBaseContainer = new EmpCart1DataBaseContainer(this.dataBaseAccess);
            empCart1DataBaseContainer.readPorEmpresa(empresa);
            for (int i = 0; i < empCart1DataBaseContainer.Count; i++)
            {
                EmpCart1DataBase empCart1DataBase = (EmpCart1DataBase)empCart1DataBaseContainer[i];

                if (!empCart1DataBase.getEmCPOri().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(empCart1DataBase.getEmCPOri());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "EmCPOri";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            empCart1DataBase.getEmCPOri(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    empCart1DataBase.setEmCPOri(cuentaNueva);
                }

                if (!empCart1DataBase.getEmCPAce().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(empCart1DataBase.getEmCPAce());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "EmCPAce";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            empCart1DataBase.getEmCPAce(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    empCart1DataBase.setEmCPAce(cuentaNueva);
                }

                if (!empCart1DataBase.getEmCRPPro().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(empCart1DataBase.getEmCRPPro());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "EmCRPPro";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            empCart1DataBase.getEmCRPPro(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    empCart1DataBase.setEmCRPPro(cuentaNueva);
                }

                if (!empCart1DataBase.getEmCRTPro().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(empCart1DataBase.getEmCRTPro());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "EmCRTPro";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            empCart1DataBase.getEmCRTPro(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    empCart1DataBase.setEmCRTPro(cuentaNueva);
                }

                if (!empCart1DataBase.getEmCPAlb().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(empCart1DataBase.getEmCPAlb());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "EmCPAlb";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            empCart1DataBase.getEmCPAlb(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    empCart1DataBase.setEmCPAlb(cuentaNueva);
                }

                empCart1DataBase.update();
            }

            // CarPago and DocCp rows come from readActualizarCtas rather than from a plain
            // per-company read.
            CarPagoDataBaseContainer carPagoDataBaseContainer = new CarPagoDataBaseContainer(this.dataBaseAccess);
            carPagoDataBaseContainer.readActualizarCtas(empresa);

            tabla = "CarPago";            
            for (int i = 0; i < carPagoDataBaseContainer.Count; i++)
            {
                CarPagoDataBase carPagoDataBase = (CarPagoDataBase)carPagoDataBaseContainer[i];

                if (!carPagoDataBase.getCPCTAORI().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(carPagoDataBase.getCPCTAORI());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "CPCTAORI";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            carPagoDataBase.getCPCTAORI(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    
                    carPagoDataBase.setCPCTAORI(cuentaNueva);
                }

                if (!carPagoDataBase.getCPCTAACEP().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(carPagoDataBase.getCPCTAACEP());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "CPCtaAcep";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            carPagoDataBase.getCPCTAACEP(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);

                    carPagoDataBase.setCPCTAACEP(cuentaNueva);
                }                

                carPagoDataBase.update();
            }

            DocCpDataBaseContainer docCpDataBaseContainer = new DocCpDataBaseContainer(this.dataBaseAccess);
            docCpDataBaseContainer.readActualizarCtas(empresa);

            tabla = "DocCp";
            for (int i = 0; i < docCpDataBaseContainer.Count; i++)
            {
                DocCpDataBase docCpDataBase = (DocCpDataBase)docCpDataBaseContainer[i];

                if (!docCpDataBase.getDCPCTAORI().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(docCpDataBase.getDCPCTAORI());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "DCPCtaOri";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            docCpDataBase.getDCPCTAORI(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);

                    docCpDataBase.setDCPCTAORI(cuentaNueva);
                }

                if (!docCpDataBase.getDCPCTAREC().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(docCpDataBase.getDCPCTAREC());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "DCPCtaRec";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            docCpDataBase.getDCPCTAREC(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);

                    docCpDataBase.setDCPCTAREC(cuentaNueva);
                }                

                docCpDataBase.update();
            }
        }

        /// <summary>
        /// Converts eight account fields of EmpCart, four of CarCobro and three of DocCc for the
        /// company. The original code is logged before each replacement, and each row is saved once
        /// after all of its fields. tabla is switched before each table's loop.
        /// </summary>
        private void updateCuentasCarteraCobros(EmpresasDataBase empresasDataBase, EjerciciDataBase ejerciciDataBase, 
                                                string usuario, string nombreArchivo, 
                                                ArrayList ctasNoProcesadas)
        {
            string empresa = empresasDataBase.getEMIBCOD();
            string ejercicio = ejerciciDataBase.getEjCod();

            string tabla = "EmpCart";
            string key = "[" + empresa + "][" + ejercicio + "]";

            RelacionCuentas relacionCuentas = null;
            string cuentaNueva = "";
            string atributo = "";

            EmpCartDataBaseContainer empCart1DataBaseContainer = new EmpCartDataBaseContainer(this.dataBaseAccess);
            empCart1DataBaseContainer.readPorEmpresa(empresa);
            for (int i = 0; i < empCart1DataBaseContainer.Count; i++)
            {
                EmpCartDataBase empCart1DataBase = (EmpCartDataBase)empCart1DataBaseContainer[i];

                if (!empCart1DataBase.getEMCCORI().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(empCart1DataBase.getEMCCORI());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "EmCCOri";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            empCart1DataBase.getEMCCORI(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    empCart1DataBase.setEMCCORI(cuentaNueva);
                }

                if (!empCart1DataBase.getEMCCACE().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(empCart1DataBase.getEMCCACE());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "EmCCAce";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            empCart1DataBase.getEMCCACE(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    empCart1DataBase.setEMCCACE(cuentaNueva);
                }

                if (!empCart1DataBase.getEMCCVTO().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(empCart1DataBase.getEMCCVTO());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "EmCCVto";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            empCart1DataBase.getEMCCVTO(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    empCart1DataBase.setEMCCVTO(cuentaNueva);
                }

                if (!empCart1DataBase.getEMCCGCO().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(empCart1DataBase.getEMCCGCO());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "EmCCGco";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            empCart1DataBase.getEMCCGCO(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    empCart1DataBase.setEMCCGCO(cuentaNueva);
                }

                if (!empCart1DataBase.getEMCCIMG().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(empCart1DataBase.getEMCCIMG());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "EmCCImg";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            empCart1DataBase.getEMCCIMG(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    empCart1DataBase.setEMCCIMG(cuentaNueva);
                }

                if (!empCart1DataBase.getEMCCREC().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(empCart1DataBase.getEMCCREC());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "EmCCRec";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            empCart1DataBase.getEMCCREC(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    empCart1DataBase.setEMCCREC(cuentaNueva);
                }

                if (!empCart1DataBase.getEMCRPCLI().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(empCart1DataBase.getEMCRPCLI());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "EmCRPCli";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            empCart1DataBase.getEMCRPCLI(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    empCart1DataBase.setEMCRPCLI(cuentaNueva);
                }

                if (!empCart1DataBase.getEMCRTCLI().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(empCart1DataBase.getEMCRTCLI());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "EmCRTCli";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            empCart1DataBase.getEMCRTCLI(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    empCart1DataBase.setEMCRTCLI(cuentaNueva);
                }

                empCart1DataBase.update();
            }

            // tabla is set before the container is created, so every CarCobro change is logged
            // under that name.
            tabla = "CarCobro";
            CarCobroDataBaseContainer carCobroDataBaseContainer = new CarCobroDataBaseContainer(this.dataBaseAccess);
            carCobroDataBaseContainer.readActulizarCtas(empresa);
            for (int i = 0; i < carCobroDataBaseContainer.Count; i++)
            {
                CarCobroDataBase carCobroDataBase = (CarCobroDataBase)carCobroDataBaseContainer[i];

                if (!carCobroDataBase.getCCCtaOri().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(carCobroDataBase.getCCCtaOri());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "CCCtaOri";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            carCobroDataBase.getCCCtaOri(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    carCobroDataBase.setCCCtaOri(cuentaNueva);
                }

                if (!carCobroDataBase.getCCCtaImp().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(carCobroDataBase.getCCCtaImp());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "CCCtaImp";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            carCobroDataBase.getCCCtaImp(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);
                    carCobroDataBase.setCCCtaImp(cuentaNueva);
                }

                if (!carCobroDataBase.getCCCtaAcep().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(carCobroDataBase.getCCCtaAcep());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "CCCtaAcep";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            carCobroDataBase.getCCCtaAcep(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);

                    carCobroDataBase.setCCCtaAcep(cuentaNueva);
                }

                if (!carCobroDataBase.getCCCtaDto().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(carCobroDataBase.getCCCtaDto());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "CCCtaDto";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            carCobroDataBase.getCCCtaDto(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);

                    carCobroDataBase.setCCCtaDto(cuentaNueva);
                }

                carCobroDataBase.update();
            }

            DocCCDataBaseContainer docCCDataBaseContainer = new DocCCDataBaseContainer(this.dataBaseAccess);
            docCCDataBaseContainer.readActualizarCtas(empresa);

            // DocCc rows come from readActualizarCtas, and their three fields are handled in the
            // same way as the fields above.
            tabla = "DocCc";
            for (int i = 0; i < docCCDataBaseContainer.Count; i++)
            {
                DocCCDataBase docCCDataBase = (DocCCDataBase)docCCDataBaseContainer[i];

                if (!docCCDataBase.getDCCCtaRec().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(docCCDataBase.getDCCCtaRec());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "DCCCtaRec";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            docCCDataBase.getDCCCtaRec(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);

                    docCCDataBase.setDCCCtaRec(cuentaNueva);
                }

                if (!docCCDataBase.getDCCCtaDto().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(docCCDataBase.getDCCCtaDto());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "DCCCtaDto";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                            docCCDataBase.getDCCCtaDto(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);

                    docCCDataBase.setDCCCtaDto(cuentaNueva);
                }

                if (!docCCDataBase.getDCCCtaOri().Trim().Equals(string.Empty))
                {
                    relacionCuentas = this.getCuentaCorrespondiente(docCCDataBase.getDCCCtaOri());
                    cuentaNueva = relacionCuentas.getCuentaNueva();
                    atributo = "DCCCtaOri";
                    this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                                                                    docCCDataBase.getDCCCtaOri(), relacionCuentas.getCuentaNueva(),
                                            relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                            ctasNoProcesadas);

                    docCCDataBase.setDCCCtaOri(cuentaNueva);
                }

                docCCDataBase.update();
            }
        }        

        /// <summary>
        /// Converts ten account fields on the year row (CtaIRC, CtaISC, CtaIDRC, CtaIDSC, CtaIFAC,
        /// CtaIFPC, CtaIFTC, CtaIRR, CtaIRS, EjCtaRes) and saves the row once at the end. The
        /// original code is kept in cuentaActual, so it is what gets logged, even though the setter
        /// has already run.
        /// </summary>
        private void updateTablaEjercicios(EmpresasDataBase empresasDataBase, EjerciciDataBase ejerciciDataBase, 
                                           string usuario, string nombreArchivo, 
                                           ArrayList ctasNoProcesadas)
        {
            string empresa = empresasDataBase.getEMIBCOD();
            string ejercicio = ejerciciDataBase.getEjCod();
            
            string tabla = "Ejercici";
            string key = "[" + empresa + "][" + ejercicio + "]";

            RelacionCuentas relacionCuentas = null;
            string cuentaNueva = "";
            string atributo = "";

            // cuentaActual is reused for each field in turn, and each time it holds the value read
            // before that field's conversion.
            string cuentaActual = ejerciciDataBase.getCtaIRC();
            if (!cuentaActual.Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(cuentaActual);
                cuentaNueva = relacionCuentas.getCuentaNueva();
                ejerciciDataBase.setCtaIRC(cuentaNueva);
                atributo = "CtaIRC";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        cuentaActual, relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
            }

            cuentaActual = ejerciciDataBase.getCtaISC();
            if (!cuentaActual.Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(cuentaActual);
                cuentaNueva = relacionCuentas.getCuentaNueva();
                ejerciciDataBase.setCtaISC(cuentaNueva);
                atributo = "CtaISC";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        cuentaActual, relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
            }

            cuentaActual = ejerciciDataBase.getCtaIDRC();
            if (!cuentaActual.Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(cuentaActual);
                cuentaNueva = relacionCuentas.getCuentaNueva();
                ejerciciDataBase.setCtaIDRC(cuentaNueva);
                atributo = "CtaIDRC";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        cuentaActual, relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
            }

            cuentaActual = ejerciciDataBase.getCtaIDSC();
            if (!cuentaActual.Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(cuentaActual);
                cuentaNueva = relacionCuentas.getCuentaNueva();
                ejerciciDataBase.setCtaIDSC(cuentaNueva);
                atributo = "CtaIDSC";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        cuentaActual, relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
            }

            cuentaActual = ejerciciDataBase.getCtaIFAC();
            if (!cuentaActual.Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(cuentaActual);
                cuentaNueva = relacionCuentas.getCuentaNueva();
                ejerciciDataBase.setCtaIFAC(cuentaNueva);
                atributo = "CtaIFAC";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        cuentaActual, relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
            }

            cuentaActual = ejerciciDataBase.getCtaIFPC();
            if (!cuentaActual.Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(cuentaActual);
                cuentaNueva = relacionCuentas.getCuentaNueva();
                ejerciciDataBase.setCtaIFPC(cuentaNueva);
                atributo = "CtaIFPC";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        cuentaActual, relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
            }

            cuentaActual = ejerciciDataBase.getCtaIFTC();
            if (!cuentaActual.Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(cuentaActual);
                cuentaNueva = relacionCuentas.getCuentaNueva();
                ejerciciDataBase.setCtaIFTC(cuentaNueva);
                atributo = "CtaIFTC";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        cuentaActual, relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
            }

            cuentaActual = ejerciciDataBase.getCtaIRR();
            if (!cuentaActual.Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(cuentaActual);
                cuentaNueva = relacionCuentas.getCuentaNueva();
                ejerciciDataBase.setCtaIRR(cuentaNueva);
                atributo = "CtaIRR";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        cuentaActual, relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
            }

            cuentaActual = ejerciciDataBase.getCtaIRS();
            if (!cuentaActual.Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(cuentaActual);
                cuentaNueva = relacionCuentas.getCuentaNueva();
                ejerciciDataBase.setCtaIRS(cuentaNueva);
                atributo = "CtaIRS";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        cuentaActual, relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
            }

            cuentaActual = ejerciciDataBase.getEjCtaRes();
            if (!cuentaActual.Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(cuentaActual);
                cuentaNueva = relacionCuentas.getCuentaNueva();
                ejerciciDataBase.setEjCtaRes(cuentaNueva);
                atributo = "EjCtaRes";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        cuentaActual, relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
            }
            // A single update saves all ten fields. A failure here goes to the caller's
            // transaction handler.
            ejerciciDataBase.update();
        }

        /// <summary>
        /// Converts every non-blank account field of the company row, from EMCDTO through EMCGPSE,
        /// and saves the row once at the end. Each field is logged with its original code before
        /// the setter replaces it, under an attribute name that follows the column name.
        /// </summary>
        private void updateTablaEmpresas(EmpresasDataBase empresasDataBase, EjerciciDataBase ejerciciDataBase, 
                                         string usuario, string nombreArchivo, 
                                         ArrayList ctasNoProcesadas)
        {
            string empresa = empresasDataBase.getEMIBCOD();
            string ejercicio = ejerciciDataBase.getEjCod();

            string tabla = "Empresas";
            string key = "[" + empresa + "][" + ejercicio + "]";

            RelacionCuentas relacionCuentas = null;
            string cuentaNueva = "";
            string atributo = "";

            // Each field follows the same steps: skip it if blank, map it, log the original and
            // the new code, then store the new code.
            if (!empresasDataBase.getEMCDTO().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getEMCDTO());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "EMCDTO";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getEMCDTO(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setEMCDTO(cuentaNueva);
            }

            if (!empresasDataBase.getEMCDIF().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getEMCDIF());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "EMCDif";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getEMCDIF(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setEMCDIF(cuentaNueva);
            }

            if (!empresasDataBase.getEMCDDIFN().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getEMCDDIFN());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "EMCDDifN";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getEMCDDIFN(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setEMCDDIFN(cuentaNueva);
            }

            if (!empresasDataBase.getEMCGREC().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getEMCGREC());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "EMCGRec";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getEMCGREC(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setEMCGREC(cuentaNueva);
            }

            if (!empresasDataBase.getEMCGIMP().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getEMCGIMP());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "EMCGImp";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getEMCGIMP(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setEMCGIMP(cuentaNueva);
            }

            if (!empresasDataBase.getEMCIFIN().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getEMCIFIN());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "EMCIFin";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getEMCIFIN(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setEMCIFIN(cuentaNueva);
            }

            if (!empresasDataBase.getEMCGFIN().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getEMCGFIN());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "EMCGFin";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getEMCGFIN(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setEMCGFIN(cuentaNueva);
            }

            if (!empresasDataBase.getEMCORDEB().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getEMCORDEB());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "EMCorDeb";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getEMCORDEB(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setEMCORDEB(cuentaNueva);
            }

            if (!empresasDataBase.getEMCORHAB().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getEMCORHAB());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "EMCorHab";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getEMCORHAB(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setEMCORHAB(cuentaNueva);
            }

            if (!empresasDataBase.getEMCGCES().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getEMCGCES());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "EMCGCes";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getEMCGCES(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setEMCGCES(cuentaNueva);
            }

            if (!empresasDataBase.getCVENTCUE().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVENTCUE());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVEntCue";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVENTCUE(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVENTCUE(cuentaNueva);
            }

            if (!empresasDataBase.getCVESC().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVESC());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVEsc";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVESC(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVESC(cuentaNueva);
            }

            if (!empresasDataBase.getCVCSPD().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVCSPD());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVCSPD";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVCSPD(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVCSPD(cuentaNueva);
            }

            if (!empresasDataBase.getCVSUBV().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVSUBV());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVSubv";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVSUBV(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVSUBV(cuentaNueva);
            }

            if (!empresasDataBase.getCVCOMVTAS().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVCOMVTAS());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVComVtas";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVCOMVTAS(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVCOMVTAS(cuentaNueva);
            }

            if (!empresasDataBase.getCVFRPT80().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVFRPT80());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVFRPT80";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVFRPT80(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVFRPT80(cuentaNueva);
            }

            if (!empresasDataBase.getCVIPD().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVIPD());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVIPD";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVIPD(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVIPD(cuentaNueva);
            }

            if (!empresasDataBase.getCVTIM().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVTIM());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVTim";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVTIM(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVTIM(cuentaNueva);
            }

            if (!empresasDataBase.getCVINGINT().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVINGINT());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVIngInt";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVINGINT(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVINGINT(cuentaNueva);
            }

            if (!empresasDataBase.getCVPLIB().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVPLIB());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVpLib";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVPLIB(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVPLIB(cuentaNueva);
            }

            if (!empresasDataBase.getCVPVPO().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVPVPO());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVpVpo";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVPVPO(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVPVPO(cuentaNueva);
            }

            if (!empresasDataBase.getCVOTRP().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVOTRP());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVotrP";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVOTRP(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVOTRP(cuentaNueva);
            }

            if (!empresasDataBase.getCVREXIS().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVREXIS());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVRExis";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVREXIS(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVREXIS(cuentaNueva);
            }

            if (!empresasDataBase.getCVEXIS().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVEXIS());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVExis";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVEXIS(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVEXIS(cuentaNueva);
            }

            if (!empresasDataBase.getCVPROV().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVPROV());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVProv";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVPROV(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVPROV(cuentaNueva);
            }

            if (!empresasDataBase.getCVINGPRO().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVINGPRO());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVIngPro";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVINGPRO(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVINGPRO(cuentaNueva);
            }

            if (!empresasDataBase.getCVTRAEI().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVTRAEI());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVTraei";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVTRAEI(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVTRAEI(cuentaNueva);
            }

            if (!empresasDataBase.getCVIND().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCVIND());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CVInd";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCVIND(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCVIND(cuentaNueva);
            }

            if (!empresasDataBase.getCALCTACLI().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCALCTACLI());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CAlCtaCli";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCALCTACLI(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCALCTACLI(cuentaNueva);
            }

            if (!empresasDataBase.getCALPTOL().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCALPTOL());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CAlPtol";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCALPTOL(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCALPTOL(cuentaNueva);
            }

            if (!empresasDataBase.getCALPTOV().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCALPTOV());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CAlPtov";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCALPTOV(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCALPTOV(cuentaNueva);
            }

            if (!empresasDataBase.getCALOTRPROD().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCALOTRPROD());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CAlotrprod";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCALOTRPROD(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCALOTRPROD(cuentaNueva);
            }

            if (!empresasDataBase.getCALSUBINQ().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCALSUBINQ());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CALSUBINQ";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCALSUBINQ(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCALSUBINQ(cuentaNueva);
            }

            if (!empresasDataBase.getCALIMPBI().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCALIMPBI());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CAlImpbi";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCALIMPBI(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCALIMPBI(cuentaNueva);
            }

            if (!empresasDataBase.getCALGACO().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCALGACO());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CAlGaCo";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCALGACO(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCALGACO(cuentaNueva);
            }

            if (!empresasDataBase.getCALOTRGAS().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCALOTRGAS());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CAlOtrGas";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCALOTRGAS(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCALOTRGAS(cuentaNueva);
            }

            if (!empresasDataBase.getCALFILAR().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCALFILAR());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CAlFiLar";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCALFILAR(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCALFILAR(cuentaNueva);
            }

            if (!empresasDataBase.getCALFICOR().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getCALFICOR());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "CAlFiCor";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getCALFICOR(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setCALFICOR(cuentaNueva);
            }

            if (!empresasDataBase.getEMCCCT().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getEMCCCT());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "EmCCCT";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getEMCCCT(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setEMCCCT(cuentaNueva);
            }

            if (!empresasDataBase.getEMCICT().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getEMCICT());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "EmCICT";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getEMCICT(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setEMCICT(cuentaNueva);
            }

            if (!empresasDataBase.getEMCGPSA().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getEMCGPSA());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "EmCGPsa";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getEMCGPSA(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setEMCGPSA(cuentaNueva);
            }

            if (!empresasDataBase.getEMCGPSE().Trim().Equals(string.Empty))
            {
                relacionCuentas = this.getCuentaCorrespondiente(empresasDataBase.getEMCGPSE());
                cuentaNueva = relacionCuentas.getCuentaNueva();
                atributo = "EmCGPse";
                this.logConfiguracion(empresa, ejercicio, System.DateTime.Now, usuario,
                                        empresasDataBase.getEMCGPSE(), relacionCuentas.getCuentaNueva(),
                                        relacionCuentas.getCuentaNuevaDescr(), tabla, atributo, key, nombreArchivo, relacionCuentas,
                                        ctasNoProcesadas);
                empresasDataBase.setEMCGPSE(cuentaNueva);
            }            

            // This saves the same EmpresasDataBase object that actualizarConfiguracionesInterno
            // updates again afterwards with the EMACTEJE stamp.
            empresasDataBase.update();
        }

        /// <summary>
        /// Writes one conversion line to the log file and records unresolved codes. It looks up the
        /// PlanCtas description of cuentaActual for the company and year, which is empty when the
        /// code is not there. For an "ERROR" result it replaces the new code with the text "ERROR"
        /// and adds cuentaActual to ctasNoProcesadas, skipping codes already listed, so each code
        /// appears once.
        /// </summary>
        private void logConfiguracion(string empresa, string ejercicio, System.DateTime dateTime, string usuario, 
                                      string cuentaActual, string cuentaNueva, string descCuentaNueva, 
                                      string tabla, string nombreAtributo, string clave, string nombreArchivo, 
                                      RelacionCuentas relacionCtas, ArrayList ctasNoProcesadas)
        {
            PlanCtasDataBase planCtasDataBase = new PlanCtasDataBase(this.dataBaseAccess);
            planCtasDataBase.setEMIBCOD(empresa);
            planCtasDataBase.setEjCod(ejercicio);
            planCtasDataBase.setCtaCod(cuentaActual);

            string ctaOriginalConvertida = "";            
            planCtasDataBase.setCtaCod(cuentaActual);
            // The description is looked up under the code passed in. For callers that run the
            // setter first, that is the converted code.
            if (planCtasDataBase.read())
            {
                ctaOriginalConvertida = planCtasDataBase.getCtaDes();
            }

            if ("ERROR".Equals(relacionCtas.getCodResultado()))
            {
                cuentaNueva = "ERROR";
                // The Contains check keeps the list free of repeats, even when the same code sits
                // in many rows or fields.
                if (!ctasNoProcesadas.Contains(cuentaActual))
                {
                    ctasNoProcesadas.Add(cuentaActual);
                }
            }            

            // The year passed here is the year code, and the key identifies the company and year
            // rather than the row.
            LogContable.logConfiguracion(empresa, dateTime, usuario, cuentaActual, ctaOriginalConvertida, 
                                         cuentaNueva, descCuentaNueva, ejercicio, tabla, nombreAtributo, clave, nombreArchivo);
        }

        /// <summary>
        /// Converts the eight account fields of each inmovili row and the three of each inmcomp row
        /// for the company, but only when the company has no Spanish plan defined. Rows are updated
        /// and logged one by one, and every unresolved code is added to the returned list once per
        /// occurrence. Any unresolved code rolls back the whole transaction, so the list is both
        /// the error report and the sign that nothing was saved.
        /// </summary>
        public ArrayList updateConfiguracionInmovilizados(string empresa, string usuario, ArrayList datosUser)
        {
            try
            {
                getInstance().beginTransaction();

                bool err = false;
                ArrayList unidentifiedAccountList = new ArrayList();
                // Log file name built the same way as in the other conversion methods, from
                // company and current time.
                string nombreArchivo = "LOG_PGC2007_" + empresa + "_" + DateTime.Now.ToString() + ".txt";
                nombreArchivo = nombreArchivo.Replace("/", "-");
                nombreArchivo = nombreArchivo.Replace(":", "");

                EmpGCCueDataBaseContainer empGCCueDataBaseContainer = new EmpGCCueDataBaseContainer(this.dataBaseAccess);
                // With a Spanish plan already defined, both loops are skipped, the list stays
                // empty and the empty transaction commits.
                if (empGCCueDataBaseContainer.tienePlanCuentaDefinidoEspana(empresa) == false)
                {
                    
                    InmoviliDataBaseContainer inmoviliDataBaseContainer = new InmoviliDataBaseContainer(this.dataBaseAccess);
                    inmoviliDataBaseContainer.readByEmpresa(empresa);
                    foreach (InmoviliDataBase inmoviliDataBase in inmoviliDataBaseContainer)
                    {
                        //Encuentro la cta que debe reemplazarse
                        RelacionCuentas cta1Correspondiente = this.getCuentaCorrespondiente(inmoviliDataBase.getInmCtaCod());
                        RelacionCuentas cta2Correspondiente = this.getCuentaCorrespondiente(inmoviliDataBase.getInmCtaACod());
                        RelacionCuentas cta3Correspondiente = this.getCuentaCorrespondiente(inmoviliDataBase.getInmCtaDCod());
                        RelacionCuentas cta4Correspondiente = this.getCuentaCorrespondiente(inmoviliDataBase.getInmCtaSCod());
                        RelacionCuentas cta5Correspondiente = this.getCuentaCorrespondiente(inmoviliDataBase.getInmCtaRPos());
                        RelacionCuentas cta6Correspondiente = this.getCuentaCorrespondiente(inmoviliDataBase.getInmCtaRCod());
                        RelacionCuentas cta7Correspondiente = this.getCuentaCorrespondiente(inmoviliDataBase.getInmCtaRep());
                        RelacionCuentas cta8Correspondiente = this.getCuentaCorrespondiente(inmoviliDataBase.getInmCtaCon());

                        // All eight lookups run before any setter, so each one uses the row's
                        // original code. Blank fields come back blank without "ERROR", because
                        // getCuentaCorrespondiente echoes blank codes.
                        inmoviliDataBase.setInmCtaCod(cta1Correspondiente.getCuentaNueva());
                        inmoviliDataBase.setInmCtaACod(cta2Correspondiente.getCuentaNueva());
                        inmoviliDataBase.setInmCtaDCod(cta3Correspondiente.getCuentaNueva());
                        inmoviliDataBase.setInmCtaSCod(cta4Correspondiente.getCuentaNueva());
                        inmoviliDataBase.setInmCtaRPos(cta5Correspondiente.getCuentaNueva());
                        inmoviliDataBase.setInmCtaRCod(cta6Correspondiente.getCuentaNueva());
                        inmoviliDataBase.setInmCtaRep(cta7Correspondiente.getCuentaNueva());
                        inmoviliDataBase.setInmCtaCon(cta8Correspondiente.getCuentaNueva());

                        // The row is saved before logging, so the codes logged below as current
                        // are the converted ones.
                        inmoviliDataBase.update();

                        string ctaNueva = cta1Correspondiente.getCuentaNueva();
                        // Unlike logConfiguracion, this path adds the code every time it fails, so
                        // a code used on many rows appears many times in the list.
                        if (cta1Correspondiente.getCodResultado().Equals("ERROR"))
                        {
                            ctaNueva = "ERROR";
                            err = true;
                            unidentifiedAccountList.Add(cta1Correspondiente.getCuentaActual());
                        }
                        // The year argument is empty text, the table is "inmovili" and the key is
                        // the row's InmCod. The old description comes from the row's own
                        // description field, not from PlanCtas.
                        LogContable.logConfiguracion(empresa, DateTime.Now, usuario, inmoviliDataBase.getInmCtaCod(), 
                            inmoviliDataBase.getInmCtaDes(), ctaNueva, cta1Correspondiente.getCuentaNuevaDescr(), 
                            "", "inmovili", "InmCtaCod", inmoviliDataBase.getInmCod(), nombreArchivo);

                        ctaNueva = cta2Correspondiente.getCuentaNueva();
                        if (cta2Correspondiente.getCodResultado().Equals("ERROR"))
                        {
                            ctaNueva = "ERROR";
                            err = true;
                            unidentifiedAccountList.Add(cta2Correspondiente.getCuentaActual());
                        }
                        LogContable.logConfiguracion(empresa, DateTime.Now, usuario, inmoviliDataBase.getInmCtaACod(), 
                            inmoviliDataBase.getInmCtaADes(), ctaNueva, cta2Correspondiente.getCuentaNuevaDescr(), 
                            "", "inmovili", "InmCtaACod", inmoviliDataBase.getInmCod(), nombreArchivo);

                        ctaNueva = cta3Correspondiente.getCuentaNueva();
                        if (cta3Correspondiente.getCodResultado().Equals("ERROR"))
                        {
                            ctaNueva = "ERROR";
                            err = true;
                            unidentifiedAccountList.Add(cta3Correspondiente.getCuentaActual());
                        }
                        LogContable.logConfiguracion(empresa, DateTime.Now, usuario, inmoviliDataBase.getInmCtaDCod(), 
                            inmoviliDataBase.getInmCtaDDes(), ctaNueva, cta3Correspondiente.getCuentaNuevaDescr(), 
                            "", "inmovili", "InmCtaDCod", inmoviliDataBase.getInmCod(), nombreArchivo);

                        ctaNueva = cta4Correspondiente.getCuentaNueva();
                        if (cta4Correspondiente.getCodResultado().Equals("ERROR"))
                        {
                            ctaNueva = "ERROR";
                            err = true;
                            unidentifiedAccountList.Add(cta4Correspondiente.getCuentaActual());
                        }
                        LogContable.logConfiguracion(empresa, DateTime.Now, usuario, inmoviliDataBase.getInmCtaSCod(), 
                            inmoviliDataBase.getInmCtaSDes(), ctaNueva, cta4Correspondiente.getCuentaNuevaDescr(), 
                            "", "inmovili", "InmCtaSCod", inmoviliDataBase.getInmCod(), nombreArchivo);

                        ctaNueva = cta5Correspondiente.getCuentaNueva();
                        if (cta5Correspondiente.getCodResultado().Equals("ERROR"))
                        {
                            ctaNueva = "ERROR";
                            err = true;
                            unidentifiedAccountList.Add(cta5Correspondiente.getCuentaActual());
                        }
                        LogContable.logConfiguracion(empresa, DateTime.Now, usuario, inmoviliDataBase.getInmCtaRPos(), 
                            inmoviliDataBase.getInmCtaRPde(), ctaNueva, cta5Correspondiente.getCuentaNuevaDescr(),
                            "", "inmovili", "InmCtaRPos", inmoviliDataBase.getInmCod(), nombreArchivo);

                        ctaNueva = cta6Correspondiente.getCuentaNueva();
                        if (cta6Correspondiente.getCodResultado().Equals("ERROR"))
                        {
                            ctaNueva = "ERROR";
                            err = true;
                            unidentifiedAccountList.Add(cta6Correspondiente.getCuentaActual());
                        }
                        LogContable.logConfiguracion(empresa, DateTime.Now, usuario, inmoviliDataBase.getInmCtaRCod(), 
                            inmoviliDataBase.getInmCtaRDes(), ctaNueva, cta6Correspondiente.getCuentaNuevaDescr(),
                            "", "inmovili", "InmCtaRCod", inmoviliDataBase.getInmCod(), nombreArchivo);

                        ctaNueva = cta7Correspondiente.getCuentaNueva();
                        if (cta7Correspondiente.getCodResultado().Equals("ERROR"))
                        {
                            ctaNueva = "ERROR";
                            err = true;
                            unidentifiedAccountList.Add(cta7Correspondiente.getCuentaActual());
                        }
                        LogContable.logConfiguracion(empresa, DateTime.Now, usuario, inmoviliDataBase.getInmCtaRep(), 
                            inmoviliDataBase.getInmCtaRepD(), ctaNueva, cta7Correspondiente.getCuentaNuevaDescr(),
                            "", "inmovili", "InmCtaRep", inmoviliDataBase.getInmCod(), nombreArchivo);

                        ctaNueva = cta8Correspondiente.getCuentaNueva();
                        if (cta8Correspondiente.getCodResultado().Equals("ERROR"))
                        {
                            ctaNueva = "ERROR";
                            err = true;
                            unidentifiedAccountList.Add(cta8Correspondiente.getCuentaActual());
                        }
                        LogContable.logConfiguracion(empresa, DateTime.Now, usuario, inmoviliDataBase.getInmCtaCon(), 
                            inmoviliDataBase.getInmCtaConD(), ctaNueva, cta8Correspondiente.getCuentaNuevaDescr(),
                            "", "inmovili", "InmCtaCon", inmoviliDataBase.getInmCod(), nombreArchivo);
                    }

                    InmCompDataBaseContainer inmCompDataBaseContainer = new InmCompDataBaseContainer(this.dataBaseAccess);
                    inmCompDataBaseContainer.readByEmpresa(empresa);
                    foreach (InmCompDataBase inmCompDataBase in inmCompDataBaseContainer)
                    {
                        //Encuentro la cta que debe reemplazarse
                        RelacionCuentas cta1Correspondiente = this.getCuentaCorrespondiente(inmCompDataBase.getInmComCPCo());
                        RelacionCuentas cta2Correspondiente = this.getCuentaCorrespondiente(inmCompDataBase.getInmComCGD());
                        RelacionCuentas cta3Correspondiente = this.getCuentaCorrespondiente(inmCompDataBase.getInmComCGAm());
                        // The three lookups again run before the setters, and the row is saved
                        // before its three log lines.
                        inmCompDataBase.setInmComCPCo(cta1Correspondiente.getCuentaNueva());
                        inmCompDataBase.setInmComCGD(cta2Correspondiente.getCuentaNueva());
                        inmCompDataBase.setInmComCGAm(cta3Correspondiente.getCuentaNueva());
                        inmCompDataBase.update();

                        string cuentaNueva = "";
                        cuentaNueva = cta1Correspondiente.getCuentaNueva();
                        if (cta1Correspondiente.getCodResultado().Equals("ERROR"))
                        {
                            cuentaNueva = "ERROR";
                            err = true;
                            unidentifiedAccountList.Add(cta1Correspondiente.getCuentaActual());
                        }
                        LogContable.logConfiguracion(empresa, DateTime.Now, usuario, inmCompDataBase.getInmComCPCo(),
                            inmCompDataBase.getInmComCPDe(), cuentaNueva, cta1Correspondiente.getCuentaNuevaDescr(),
                            "", "inmcomp", "InmComCPCo", "[" + inmCompDataBase.getInmCod() + ", " + inmCompDataBase.getInmComL().ToString() + "]", nombreArchivo);

                        cuentaNueva = cta2Correspondiente.getCuentaNueva();
                        if (cta2Correspondiente.getCodResultado().Equals("ERROR"))
                        {
                            cuentaNueva = "ERROR";
                            err = true;
                            unidentifiedAccountList.Add(cta2Correspondiente.getCuentaActual());
                        }
                        LogContable.logConfiguracion(empresa, DateTime.Now, usuario, inmCompDataBase.getInmComCGD(),
                            inmCompDataBase.getInmComCGDe(), cuentaNueva, cta2Correspondiente.getCuentaNuevaDescr(),
                            "", "inmcomp", "InmComCGD", "[" + inmCompDataBase.getInmCod() + ", " + inmCompDataBase.getInmComL().ToString() + "]", nombreArchivo);

                        cuentaNueva = cta3Correspondiente.getCuentaNueva();
                        if (cta3Correspondiente.getCodResultado().Equals("ERROR"))
                        {
                            cuentaNueva = "ERROR";
                            err = true;
                            unidentifiedAccountList.Add(cta3Correspondiente.getCuentaActual());
                        }
                        LogContable.logConfiguracion(empresa, DateTime.Now, usuario, inmCompDataBase.getInmComCGAm(),
                            inmCompDataBase.getinmcomCGAd(), cuentaNueva, cta3Correspondiente.getCuentaNuevaDescr(),
                            "", "inmcomp", "InmComCGAm", "[" + inmCompDataBase.getInmCod() + ", " + inmCompDataBase.getInmComL().ToString() + "]", nombreArchivo);
                    }
                }

                // err is set in exactly the same places a code is added to the list, so the log
                // notice and the rollback below always occur together.
                if (err == true)
                {
                    string mensaje = "Los datos no se actualizaron en la base de datos pues hay inconsistencias, ver el archivo de errores.";
                    LogContable.logEscribirMensaje(mensaje, nombreArchivo);
                    
                }        
        
                // Commit only when every code resolved. Otherwise every inmovili and inmcomp
                // update is undone, and the list is returned. No active-user refresh happens here.
                if (unidentifiedAccountList.Count == 0)
                {
                    getInstance().commitTransaction();
                }
                else
                {
                    getInstance().rollbackTransaction();
                }
                
                return unidentifiedAccountList;

            }
            catch (PersistenceException e)
            {
                // Any failure rolls back and is rethrown wrapped, with the original as inner
                // exception.
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }
        
        /// <summary>
        /// Writes a text report of the unresolved codes to a new ERRORES_PGC2007 file under
        /// Configuration.getLogRoot(), and returns a user message with their count and the file
        /// path. The header holds the run date, the company, the year when given, and the user,
        /// followed by one line per code. It runs outside any transaction and does not wrap I/O
        /// errors, which reach the caller as thrown.
        /// </summary>
        public string generarReporteCtasDescartadas(string codEmpresa, string usuario, string codEjercicio, ArrayList ctasNoProcesadas)
        {
            // The name uses the current time with "/" and ":" replaced or removed, so two reports
            // made in the same second share a file.
            string nombreArchivo = "ERRORES_PGC2007_" + codEmpresa + "_" + DateTime.Now.ToString() + ".txt";
            nombreArchivo = nombreArchivo.Replace("/", "-");
            nombreArchivo = nombreArchivo.Replace(":", "");

            string head = "Proceso Ejecutado el dia: " + DateTime.Now.ToLongDateString() + "\r\n" + 
                          "Empresa " + codEmpresa;

            // An empty codEjercicio leaves the year out of the header.
            if (!codEjercicio.Equals(string.Empty))
            {
                head = head +  " Ejercicio " + codEjercicio;
            }

            head = head + " Usuario " + usuario;

            // AppendAllText creates the file when it is missing and appends to it otherwise. The
            // folder and file name are joined with a backslash.
            System.IO.File.AppendAllText(Configuration.getLogRoot() + "\\" + nombreArchivo, head + "\r\n");

            for (int i = 0; i < ctasNoProcesadas.Count; i++)
            {
                // Entries are cast to string, so the list may only hold codes as strings, which is
                // how logConfiguracion and updateConfiguracionInmovilizados fill it.
                string mensaje = "La cuenta " + (string)ctasNoProcesadas[i] + 
                    " no existe en la columna Cuenta_Actual de la tabla de relación";
                System.IO.File.AppendAllText(Configuration.getLogRoot() + "\\" + nombreArchivo, mensaje + "\r\n");
            }

            // With 3 codes the message says 3 accounts were not processed and gives the full path
            // of the report.
            string response = "El Proceso no ha terminado con Exito. No se procesaron " + 
                                ctasNoProcesadas.Count.ToString() + 
                                " cuentas.\r\nSe genero un listado en: " + 
                                Configuration.getLogRoot() + "\\" + nombreArchivo;

            return response;
        }

        /// <summary>
        /// Refreshes the active user's timestamp. datosUser must hold at least four strings, which
        /// are passed in order to readByName. Fewer elements, or entries that are not strings,
        /// throw, and the calling method's handler then rolls back and wraps the error.
        /// </summary>
        private void actualizarUsuarioActivo(ArrayList datosUser)
        {
            Net01UsuariosActivosDataBase net01UsuariosActivosDataBase = new Net01UsuariosActivosDataBase(this.dataBaseAccess);
            net01UsuariosActivosDataBase.readByName((string)datosUser[0], (string)datosUser[1], (string)datosUser[2], (string)datosUser[3]);
            net01UsuariosActivosDataBase.updateTimeStamp();
        }
        #endregion

        /// <summary>
        /// Returns the accounts of a master (sMaestroCta) for a report type as [code, description]
        /// pairs. sSearch and rows are passed straight to the read. The array is sized from the
        /// container's Count and filled in enumeration order, so it is empty when nothing matches.
        /// </summary>
        public string[][] getCuentasContablesByMaestroAndInforme(string sMaestroCta, string sTipoInforme, string sSearch, int rows)
        {
            try
            {
                MaeCuSelDataBaseContainer maeCuSelDataBaseContainer = new MaeCuSelDataBaseContainer(this.dataBaseAccess);
                maeCuSelDataBaseContainer.readByMaestroCtaAndInforme(sMaestroCta, sTipoInforme, sSearch, rows);

                string[][] retorno = new string[maeCuSelDataBaseContainer.Count][];
                int i = 0;
                foreach (MaeCuSelDataBase maeCuSelDataBase in maeCuSelDataBaseContainer)
                {
                    // Index 0 holds the account code (MACUCTA) and index 1 its description
                    // (MACUCDS).
                    string[] unaCuenta = new string[2];
                    unaCuenta[0] = maeCuSelDataBase.getMACUCTA();
                    unaCuenta[1] = maeCuSelDataBase.getMACUCDS();
                    retorno[i] = unaCuenta;
                    i++;
                }
                return retorno;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Same shape as getCuentasContablesByMaestroAndInforme, but the rows come from
        /// readByMaestroCtaAndInformeEspeciales.
        /// </summary>
        public string[][] getCuentasContablesByMaestroAndInformeEspecial(string sMaestroCta, string sTipoInforme, string sSearch, int rows)
        {
            try
            {
                MaeCuSelDataBaseContainer maeCuSelDataBaseContainer = new MaeCuSelDataBaseContainer(this.dataBaseAccess);
                maeCuSelDataBaseContainer.readByMaestroCtaAndInformeEspeciales(sMaestroCta, sTipoInforme, sSearch, rows);

                string[][] retorno = new string[maeCuSelDataBaseContainer.Count][];
                int i = 0;
                foreach (MaeCuSelDataBase maeCuSelDataBase in maeCuSelDataBaseContainer)
                {
                    string[] unaCuenta = new string[2];
                    unaCuenta[0] = maeCuSelDataBase.getMACUCTA();
                    unaCuenta[1] = maeCuSelDataBase.getMACUCDS();
                    retorno[i] = unaCuenta;
                    i++;
                }
                return retorno;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns the stored description of one account in a master, or empty text when that
        /// master and account pair is not found. Any failure is wrapped as OrathorException.
        /// </summary>
        public string getDescripcionCuentaContable(string sMaestroCta, String sCta)
        {
            try
            {
                string retorno = string.Empty;
                MaeCuSelDataBase maeCuSelDataBase = new MaeCuSelDataBase(this.dataBaseAccess);
                maeCuSelDataBase.setMACUCOD(sMaestroCta);
                maeCuSelDataBase.setMACUCTA(sCta);
                if (maeCuSelDataBase.read())
                {
                    retorno = maeCuSelDataBase.getMACUCDS();
                }
                return retorno;
            }           
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// True when getCantidadCuentas counts at least one row for the master, report type and
        /// account. Failures are wrapped as OrathorException.
        /// </summary>
        public bool isCuentaEnMaestro(string sMaestroCuenta, string sTipoInforme, string sCuentaContable)
        {
            bool retorno = false;
            try
            {
                MaeCuSelDataBase maeCuSelDataBase = new MaeCuSelDataBase(this.dataBaseAccess);
                int cantidad = maeCuSelDataBase.getCantidadCuentas(sMaestroCuenta, sTipoInforme, sCuentaContable);
                retorno = cantidad > 0;
                
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return retorno;
        }



        /// <summary>
        /// Adds up getCCImp over the rows that readCobrosFacturasVenta returns for the work code
        /// and date range, giving 0 when there are none. Failures are not wrapped here and reach
        /// the caller as thrown.
        /// </summary>
        public decimal importeCobrosFacturasVenta(string codObra, DateTime fDesde, DateTime fHasta)
        {
            decimal importe = 0;

            CarCobroDataBaseContainer carCobroDataBaseContainer = new CarCobroDataBaseContainer(this.dataBaseAccess);
            carCobroDataBaseContainer.readCobrosFacturasVenta(codObra, fDesde, fHasta);
            foreach (CarCobroDataBase carCobroDataBase in carCobroDataBaseContainer)
            {
                importe = importe + carCobroDataBase.getCCImp();
            }

            return importe;
        }

        /// <summary>
        /// Same sum of getCCImp, over the rows from readEfectosFacturasVenta for the work and date
        /// range.
        /// </summary>
        public decimal importeEfectosFacturasVenta(string codObra, DateTime fDesde, DateTime fHasta)
        {
            decimal importe = 0;

            CarCobroDataBaseContainer carCobroDataBaseContainer = new CarCobroDataBaseContainer(this.dataBaseAccess);
            carCobroDataBaseContainer.readEfectosFacturasVenta(codObra, fDesde, fHasta);
            foreach (CarCobroDataBase carCobroDataBase in carCobroDataBaseContainer)
            {
                importe = importe + carCobroDataBase.getCCImp();
            }

            return importe;
        }
        /// <summary>
        /// Same sum of getCCImp, over the rows from readRetencionesFacturasVenta for the work and
        /// date range.
        /// </summary>
        public decimal importeRetencionesFacturasVenta(string codObra, DateTime fDesde, DateTime fHasta)
        {
            decimal importe = 0;

            CarCobroDataBaseContainer carCobroDataBaseContainer = new CarCobroDataBaseContainer(this.dataBaseAccess);
            carCobroDataBaseContainer.readRetencionesFacturasVenta(codObra, fDesde, fHasta);
            foreach (CarCobroDataBase carCobroDataBase in carCobroDataBaseContainer)
            {
                importe = importe + carCobroDataBase.getCCImp();
            }

            return importe;
        }
        /// <summary>
        /// Adds up getDCCImp over the DocCc rows that readCobrosDocumentos returns for the work and
        /// date range, giving 0 when there are none.
        /// </summary>
        public decimal importeCobrosDocumentos(string codObra, DateTime fDesde, DateTime fHasta)
        {
            decimal importe = 0;

            DocCCDataBaseContainer docCCDataBaseContainer = new DocCCDataBaseContainer(this.dataBaseAccess);
            docCCDataBaseContainer.readCobrosDocumentos(codObra, fDesde, fHasta);
            foreach (DocCCDataBase docCCDataBase in docCCDataBaseContainer)
            {
                importe = importe + docCCDataBase.getDCCImp();
            }

            return importe;
        }

        /// <summary>
        /// Same sum of getDCCImp, over the rows from readEfectosGenerados.
        /// </summary>
        public decimal importeEfectosGenerados(string codObra, DateTime fDesde, DateTime fHasta)
        {
            decimal importe = 0;

            DocCCDataBaseContainer docCCDataBaseContainer = new DocCCDataBaseContainer(this.dataBaseAccess);
            docCCDataBaseContainer.readEfectosGenerados(codObra, fDesde, fHasta);
            foreach (DocCCDataBase docCCDataBase in docCCDataBaseContainer)
            {
                importe = importe + docCCDataBase.getDCCImp();
            }

            return importe;
        }
        /// <summary>
        /// Same sum of getDCCImp, over the rows from readRetencionesGenerados for the work and date
        /// range.
        /// </summary>
        public decimal importeRetencionesGenerados(string codObra, DateTime fDesde, DateTime fHasta)
        {
            decimal importe = 0;

            DocCCDataBaseContainer docCCDataBaseContainer = new DocCCDataBaseContainer(this.dataBaseAccess);
            docCCDataBaseContainer.readRetencionesGenerados(codObra, fDesde, fHasta);
            foreach (DocCCDataBase docCCDataBase in docCCDataBaseContainer)
            {
                importe = importe + docCCDataBase.getDCCImp();
            }

            return importe;
        }

    }
}
