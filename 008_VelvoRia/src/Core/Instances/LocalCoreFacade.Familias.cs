using System;
using System.Collections;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Core.Costos;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Service.ImputacionCostos.EmpleadosService;

namespace VelvoRia.Core.Instances
{
    /// <summary>
    /// Service management class to create consumers and providers
    /// </summary>
    internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
    {

        //-------------------------------------------------LAZY FUNCTIONS--------------------------------------------       

        // optimizacion de consultas para Evolución de Certificaciones
        public decimal getImporteVentaMedicionActual(string sCodigoObra, string sPTpreCod, decimal dMedcercod, bool bForzarConsulta)
        {
            // These four certification-evolution amounts are passed to a controller returned by
            // getEvolucionCertificacionesController, using the same work, budget and measurement
            // keys. bForzarConsulta is passed through unchanged.
            return getEvolucionCertificacionesController().getImporteVentaMedicionActual(sCodigoObra, sPTpreCod, dMedcercod, bForzarConsulta);
        }

        // optimizacion de consultas para Evolución de Certificaciones
        public decimal getImporteVentaMedicionesAnteriores(string sCodigoObra, string sPTpreCod, decimal dMedcercod, bool bForzarConsulta)
        {
            return getEvolucionCertificacionesController().getImporteVentaMedicionesAnteriores(sCodigoObra, sPTpreCod, dMedcercod, bForzarConsulta);
        }

        // optimizacion de consultas para Evolución de Certificaciones
        public decimal getImporteVentaAOrigen(string sCodigoObra, string sPTpreCod, decimal dMedcercod, bool bForzarConsulta)
        {
            return getEvolucionCertificacionesController().getImporteVentaAOrigen(sCodigoObra, sPTpreCod, dMedcercod, bForzarConsulta);
        }

        // optimizacion de consultas para Evolución de Certificaciones
        public decimal getImporteVentaPorejecutar(string sCodigoObra, string sPTpreCod, decimal dMedcercod, bool bForzarConsulta)
        {
            return getEvolucionCertificacionesController().getImporteVentaPorejecutar(sCodigoObra, sPTpreCod, dMedcercod, bForzarConsulta);
        }
        //----------------------------------------------FamiliaDescompuesto----------------------------------------



        public FamiliaDescompuestoController getFamiliaDescompuestoController()
        {
            // The controller is created on first use and cached under its type name, so every
            // later call in this session reuses the same instance and any state it keeps, such as
            // the keys of its last read. The key string must match the one passed to Add below, or
            // each call would build a fresh controller.
            if (controllersInstances.Contains("FamiliaDescompuestoController"))
                return (FamiliaDescompuestoController)controllersInstances["FamiliaDescompuestoController"];
            else
            {
                // The controller gets this facade's database access and common attributes, so it
                // works on the same connection and session settings as every other controller
                // created here.
                FamiliaDescompuestoController fController = new FamiliaDescompuestoController(this.dataBaseAccess, this.commonAttributes);
                // The key is added only after the Contains check has failed, so each name is
                // stored at most once for each facade instance.
                controllersInstances.Add("FamiliaDescompuestoController", fController);
                return fController;
            }
        }

        /// <summary >
        ///  Create new instance of FamiliaDescompuesto
        ///.</summary >
        public FamiliaDescompuesto createFamiliaDescompuesto()
        {
            return getFamiliaDescompuestoController().createFamiliaDescompuesto();
        }

        /// <summary >
        ///  Read FamiliaDescompuesto
        ///.</summary >
        /// <return > true if FamiliaDescompuesto is present  </return>
        public Boolean existsFamiliaDescompuesto(String famDesCod)
        {

            return getFamiliaDescompuestoController().existsFamiliaDescompuesto(famDesCod);
        }


        /// <summary >
        /// Read FamiliaDescompuesto
        ///.</summary >
        public FamiliaDescompuesto readFamiliaDescompuesto(String famDesCod)
        {
            return getFamiliaDescompuestoController().readFamiliaDescompuesto(famDesCod);
        }



        /// <summary >
        ///  Update FamiliaDescompuesto
        ///.</summary >
        public void updateFamiliaDescompuesto(FamiliaDescompuesto familiaDescompuesto)
        {
            getFamiliaDescompuestoController().updateFamiliaDescompuesto(familiaDescompuesto);
        }


        /// <summary >
        ///  Insert FamiliaDescompuesto
        ///.</summary >
        public void writeFamiliaDescompuesto(FamiliaDescompuesto familiaDescompuesto)
        {
            getFamiliaDescompuestoController().writeFamiliaDescompuesto(familiaDescompuesto);
        }


        /// <summary >
        ///  Delete FamiliaDescompuesto
        ///.</summary >
        public void deleteFamiliaDescompuesto(String famDesCod)
        {
            getFamiliaDescompuestoController().deleteFamiliaDescompuesto(famDesCod);
        }


        /// <summary >
        ///  Delete FamiliaDescompuesto
        ///.</summary >
        public void deleteFamiliaDescompuesto(FamiliaDescompuesto familiaDescompuesto)
        {
            getFamiliaDescompuestoController().deleteFamiliaDescompuesto(familiaDescompuesto);
        }


        /// <summary >
        /// Check if a record can be updated
        ///.</summary >
        public LockingResult lockFamiliaDescompuesto(FamiliaDescompuesto familiaDescompuesto, bool bUpdate)
        {
            return getFamiliaDescompuestoController().lockFamiliaDescompuesto(familiaDescompuesto, bUpdate);
        }




        /// <Summary >
        ///  Read FamiliaDescompuestos
        ///.</Summary >
        public BusinessContainer<FamiliaDescompuesto> readFamiliaDescompuesto(String searchText, int rows)
        {
            return getFamiliaDescompuestoController().readFamiliaDescompuesto(searchText, rows);
        }

        /// <Summary >
        ///  Read FamiliaDescompuestos
        ///.</Summary >
        public String[][] getFamiliaDescompuestoByDesc(String searchText, int rows)
        {
            return getFamiliaDescompuestoController().getFamiliaDescompuestoByDesc(searchText, rows);
        }

        /// <Summary >
        ///  Get keys to iterate a FamiliaDescompuesto from result last executation
        ///.</Summary >
        public String[][] getKeysFamiliaDescompuesto()
        {
            // The keys come from the controller's most recent FamiliaDescompuesto read. Because
            // that controller is cached, they reflect whichever read last ran through this facade,
            // not one tied to the caller.
            return getFamiliaDescompuestoController().getKeysFamiliaDescompuesto();
        }

        //----------------------------------------------SubFamiliaDescompuesto----------------------------------------

        /// <summary >
        ///  Create new instance of SubFamiliaDescompuesto
        ///.</summary >
        public SubFamiliaDescompuesto createSubFamiliaDescompuesto()
        {
            // Subfamilies share the FamiliaDescompuesto controller rather than having their own
            // cached entry, so subfamily reads and family reads affect the same controller
            // instance.
            return getFamiliaDescompuestoController().createSubFamiliaDescompuesto();
        }


        /// <summary >
        ///  Read SubFamiliaDescompuesto
        ///.</summary >
        /// <return > true if SubFamiliaDescompuesto is present  </return>
        public Boolean existsSubFamiliaDescompuesto(String famDesCod, String famSDesCod)
        {

            // A subfamily is identified by the pair of family code and subfamily code, so the same
            // subfamily code can appear under different families.
            return getFamiliaDescompuestoController().existsSubFamiliaDescompuesto(famDesCod, famSDesCod);
        }


        /// <summary >
        /// Read SubFamiliaDescompuesto
        ///.</summary >
        public SubFamiliaDescompuesto readSubFamiliaDescompuesto(String famDesCod, String famSDesCod)
        {
            return getFamiliaDescompuestoController().readSubFamiliaDescompuesto(famDesCod, famSDesCod);
        }



        /// <summary >
        ///  Update SubFamiliaDescompuesto
        ///.</summary >
        public void updateSubFamiliaDescompuesto(SubFamiliaDescompuesto subFamiliaDescompuesto)
        {
            getFamiliaDescompuestoController().updateSubFamiliaDescompuesto(subFamiliaDescompuesto);
        }


        /// <summary >
        ///  Insert SubFamiliaDescompuesto
        ///.</summary >
        public void writeSubFamiliaDescompuesto(SubFamiliaDescompuesto subFamiliaDescompuesto)
        {
            getFamiliaDescompuestoController().writeSubFamiliaDescompuesto(subFamiliaDescompuesto);
        }


        /// <summary >
        ///  Delete SubFamiliaDescompuesto
        ///.</summary >
        public void deleteSubFamiliaDescompuesto(String famDesCod, String famSDesCod)
        {
            getFamiliaDescompuestoController().deleteSubFamiliaDescompuesto(famDesCod, famSDesCod);
        }


        /// <summary >
        ///  Delete SubFamiliaDescompuesto
        ///.</summary >
        public void deleteSubFamiliaDescompuesto(SubFamiliaDescompuesto subFamiliaDescompuesto)
        {
            getFamiliaDescompuestoController().deleteSubFamiliaDescompuesto(subFamiliaDescompuesto);
        }


        /// <summary >
        /// Check if a record can be updated
        ///.</summary >
        public LockingResult lockSubFamiliaDescompuesto(SubFamiliaDescompuesto subFamiliaDescompuesto, bool bUpdate)
        {
            return getFamiliaDescompuestoController().lockSubFamiliaDescompuesto(subFamiliaDescompuesto, bUpdate);
        }

        /// <Summary >
        ///  Read SubFamiliaDescompuestos
        ///.</Summary >
        public BusinessContainer<SubFamiliaDescompuesto> readSubFamiliaDescompuesto(String searchText, int rows)
        {
            return getFamiliaDescompuestoController().readSubFamiliaDescompuesto(searchText, rows);
        }

        /// <Summary >
        ///  Read SubFamiliaDescompuestos
        ///.</Summary >
        public BusinessContainer<SubFamiliaDescompuesto> readSubFamiliaDescompuesto(String sFamDesCod, String searchText, int rows)
        {
            // This overload limits the search to subfamilies of the family sFamDesCod. The
            // two-argument overload above does not take a family code.
            return getFamiliaDescompuestoController().readSubFamiliaDescompuesto(sFamDesCod,searchText, rows);
        }

        /// <Summary >
        ///  Read SubFamiliaDescompuestos
        ///.</Summary >
        public String[][] getSubFamiliaDescompuestoByDesc(String sFamDesCod, String searchText, int rows)
        {
            return getFamiliaDescompuestoController().getSubFamiliaDescompuestoByDesc(sFamDesCod, searchText, rows);
        }

        /// <Summary >
        ///  Get keys to iterate a SubFamiliaDescompuesto from result last executation
        ///.</Summary >
        public String[][] getKeysSubFamiliaDescompuesto()
        {
            // These keys come from the last SubFamiliaDescompuesto read on the shared family
            // controller.
            return getFamiliaDescompuestoController().getKeysSubFamiliaDescompuesto();
        }


        //----------------------------------------------FamiliaUnitario----------------------------------------

        public FamiliaUnitarioController getFamiliaUnitarioController()
        {
            // The controller is built lazily and cached in the same way as
            // FamiliaDescompuestoController, under its own key.
            if (controllersInstances.Contains("FamiliaUnitarioController"))
                return (FamiliaUnitarioController)controllersInstances["FamiliaUnitarioController"];
            else
            {
                FamiliaUnitarioController fController = new FamiliaUnitarioController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("FamiliaUnitarioController", fController);
                return fController;
            }
        }

        /// <summary >
        ///  Create new instance of FamiliaUnitario
        ///.</summary >
        public FamiliaUnitario createFamiliaUnitario()
        {
            return getFamiliaUnitarioController().createFamiliaUnitario();
        }


        /// <summary >
        ///  Read FamiliaUnitario
        ///.</summary >
        /// <return > true if FamiliaUnitario is present  </return>
        public Boolean existsFamiliaUnitario(String famUniCod)
        {

            return getFamiliaUnitarioController().existsFamiliaUnitario(famUniCod);
        }


        /// <summary >
        /// Read FamiliaUnitario
        ///.</summary >
        public FamiliaUnitario readFamiliaUnitario(String famUniCod)
        {
            return getFamiliaUnitarioController().readFamiliaUnitario(famUniCod);
        }

        /// <Summary >
        ///  Read FamiliaUnitarios
        ///.</Summary >
        public String[][] getFamiliaUnitarioByDesc(String searchText, int rows)
        {
            return getFamiliaUnitarioController().getFamiliaUnitarioByDesc(searchText, rows);
        }



        /// <summary >
        ///  Update FamiliaUnitario
        ///.</summary >
        public void updateFamiliaUnitario(FamiliaUnitario familiaUnitario)
        {
            getFamiliaUnitarioController().updateFamiliaUnitario(familiaUnitario);
        }


        /// <summary >
        ///  Insert FamiliaUnitario
        ///.</summary >
        public void writeFamiliaUnitario(FamiliaUnitario familiaUnitario)
        {
            getFamiliaUnitarioController().writeFamiliaUnitario(familiaUnitario);
        }


        /// <summary >
        ///  Delete FamiliaUnitario
        ///.</summary >
        public void deleteFamiliaUnitario(String famUniCod)
        {
            getFamiliaUnitarioController().deleteFamiliaUnitario(famUniCod);
        }


        /// <summary >
        ///  Delete FamiliaUnitario
        ///.</summary >
        public void deleteFamiliaUnitario(FamiliaUnitario familiaUnitario)
        {
            getFamiliaUnitarioController().deleteFamiliaUnitario(familiaUnitario);
        }


        /// <summary >
        /// Check if a record can be updated
        ///.</summary >
        public LockingResult lockFamiliaUnitario(FamiliaUnitario familiaUnitario, bool bUpdate)
        {
            return getFamiliaUnitarioController().lockFamiliaUnitario(familiaUnitario, bUpdate);
        }




        /// <Summary >
        ///  Read FamiliaUnitarios
        ///.</Summary >
        public BusinessContainer<FamiliaUnitario> readFamiliaUnitario(String searchText, int rows)
        {
            return getFamiliaUnitarioController().readFamiliaUnitario(searchText, rows);
        }

        /// <Summary >
        ///  Get keys to iterate a FamiliaUnitario from result last executation
        ///.</Summary >
        public String[][] getKeysFamiliaUnitario()
        {
            // The keys reflect the last FamiliaUnitario read on the cached controller.
            return getFamiliaUnitarioController().getKeysFamiliaUnitario();
        }

        //----------------------------------------------SubFamiliaUnitario----------------------------------------

        /// <summary >
        ///  Create new instance of SubFamiliaUnitario
        ///.</summary >
        public SubFamiliaUnitario createSubFamiliaUnitario()
        {
            // Unit subfamilies are also served by the family controller instead of a separate
            // cached controller.
            return getFamiliaUnitarioController().createSubFamiliaUnitario();
        }


        /// <summary >
        ///  Read SubFamiliaUnitario
        ///.</summary >
        /// <return > true if SubFamiliaUnitario is present  </return>
        public Boolean existsSubFamiliaUnitario(String famUniCod, String famSUniCod)
        {

            // A unit subfamily is identified by its family code together with its subfamily code.
            return getFamiliaUnitarioController().existsSubFamiliaUnitario(famUniCod, famSUniCod);
        }


        /// <summary >
        /// Read SubFamiliaUnitario
        ///.</summary >
        public SubFamiliaUnitario readSubFamiliaUnitario(String famUniCod, String famSUniCod)
        {
            return getFamiliaUnitarioController().readSubFamiliaUnitario(famUniCod, famSUniCod);
        }

        /// <Summary >
        ///  Read SubFamiliaUnitarios
        ///.</Summary >
        public String[][] getSubFamiliaUnitarioByDesc(String sFamCod, String searchText, int rows)
        {
            return getFamiliaUnitarioController().getSubFamiliaUnitarioByDesc(sFamCod, searchText, rows);
        }

        /// <summary >
        ///  Update SubFamiliaUnitario
        ///.</summary >
        public void updateSubFamiliaUnitario(SubFamiliaUnitario subFamiliaUnitario)
        {
            getFamiliaUnitarioController().updateSubFamiliaUnitario(subFamiliaUnitario);
        }


        /// <summary >
        ///  Insert SubFamiliaUnitario
        ///.</summary >
        public void writeSubFamiliaUnitario(SubFamiliaUnitario subFamiliaUnitario)
        {
            getFamiliaUnitarioController().writeSubFamiliaUnitario(subFamiliaUnitario);
        }


        /// <summary >
        ///  Delete SubFamiliaUnitario
        ///.</summary >
        public void deleteSubFamiliaUnitario(String famUniCod, String famSUniCod)
        {
            getFamiliaUnitarioController().deleteSubFamiliaUnitario(famUniCod, famSUniCod);
        }


        /// <summary >
        ///  Delete SubFamiliaUnitario
        ///.</summary >
        public void deleteSubFamiliaUnitario(SubFamiliaUnitario subFamiliaUnitario)
        {
            getFamiliaUnitarioController().deleteSubFamiliaUnitario(subFamiliaUnitario);
        }


        /// <summary >
        /// Check if a record can be updated
        ///.</summary >
        public LockingResult lockSubFamiliaUnitario(SubFamiliaUnitario subFamiliaUnitario, bool bUpdate)
        {
            return getFamiliaUnitarioController().lockSubFamiliaUnitario(subFamiliaUnitario, bUpdate);
        }

        /// <Summary >
        ///  Read SubFamiliaUnitarios
        ///.</Summary >
        public BusinessContainer<SubFamiliaUnitario> readSubFamiliaUnitario(String searchText, int rows)
        {
            return getFamiliaUnitarioController().readSubFamiliaUnitario(searchText, rows);
        }

        /// <Summary >
        ///  Get keys to iterate a SubFamiliaUnitario from result last executation
        ///.</Summary >
        public String[][] getKeysSubFamiliaUnitario()
        {
            // These keys come from the last SubFamiliaUnitario read on the shared FamiliaUnitario
            // controller.
            return getFamiliaUnitarioController().getKeysSubFamiliaUnitario();
        }

        //----------------------------------------------GastoIngresoCabecera----------------------------------------

        /// <summary >
        ///  Create new instance of GastoIngresoCabecera
        ///.</summary >
        public GastoIngresoCabecera createGastoIngresoCabecera()
        {
            // Headers and lines of expenses and income share one cached GastoIngresoController,
            // which is created on first use by getGastoIngresoController further down.
            return getGastoIngresoController().createGastoIngresoCabecera();
        }


        /// <summary >
        ///  Read GastoIngresoCabecera
        ///.</summary >
        /// <return > true if GastoIngresoCabecera is present  </return>
        public Boolean existsGastoIngresoCabecera(String codEmpresa, int contador)
        {

            // A header is identified by company code and counter. Lines add a third line counter
            // to this same pair.
            return getGastoIngresoController().existsGastoIngresoCabecera(codEmpresa, contador);
        }


        /// <summary >
        /// Read GastoIngresoCabecera
        ///.</summary >
        public GastoIngresoCabecera readGastoIngresoCabecera(String codEmpresa, int contador)
        {
            return getGastoIngresoController().readGastoIngresoCabecera(codEmpresa, contador);
        }



        /// <summary >
        ///  Update GastoIngresoCabecera
        ///.</summary >
        public void updateGastoIngresoCabecera(GastoIngresoCabecera gastosIngresoCabecera)
        {
            getGastoIngresoController().updateGastoIngresoCabecera(gastosIngresoCabecera);
        }


        /// <summary >
        ///  Insert GastoIngresoCabecera
        ///.</summary >
        public void writeGastoIngresoCabecera(GastoIngresoCabecera gastosIngresoCabecera)
        {
            getGastoIngresoController().writeGastoIngresoCabecera(gastosIngresoCabecera);
        }


        /// <summary >
        ///  Delete GastoIngresoCabecera
        ///.</summary >
        public void deleteGastoIngresoCabecera(String codEmpresa, int contador)
        {
            getGastoIngresoController().deleteGastoIngresoCabecera(codEmpresa, contador);
        }


        /// <summary >
        ///  Delete GastoIngresoCabecera
        ///.</summary >
        public void deleteGastoIngresoCabecera(GastoIngresoCabecera gastosIngresoCabecera)
        {
            getGastoIngresoController().deleteGastoIngresoCabecera(gastosIngresoCabecera);
        }


        /// <summary >
        /// Check if a record can be updated
        ///.</summary >
        public LockingResult lockGastoIngresoCabecera(GastoIngresoCabecera gastosIngresoCabecera, bool bUpdate)
        {
            return getGastoIngresoController().lockGastoIngresoCabecera(gastosIngresoCabecera, bUpdate);
        }

        /// <Summary >
        ///  Read GastosIngresoCabecera
        ///.</Summary >
        public BusinessContainer<GastoIngresoCabecera> readGastosIngresoCabecera(String searchText, int rows)
        {
            return getGastoIngresoController().readGastosIngresoCabecera(searchText, rows);
        }

        /// <Summary >
        ///  Get keys to iterate a GastoIngresoCabecera from result last executation
        ///.</Summary >
        public String[][] getKeysGastoIngresoCabecera()
        {
            // The keys reflect the last header read made through the cached
            // GastoIngresoController.
            return getGastoIngresoController().getKeysGastoIngresoCabecera();
        }

        /// <summary>
        /// Checks whether payroll costs are already recorded for this company, registration date
        /// and period. Callers can use it before GenerarCostosNominas to avoid importing the same
        /// period twice.
        /// </summary>
        public Boolean existeCostoNominas(string empresa,DateTime fechaAlta, string periodo)
        {
            return getGastoIngresoController().existeCostoNominas(empresa,fechaAlta,periodo);
        }

        /// <summary>
        /// Returns the counter stored for the payroll cost header of this company, registration
        /// date and period. It uses the same three-part lookup as existeCostoNominas.
        /// </summary>
        public int getNumeroCont(string empresa, DateTime fechaAlta, string periodo)
        {
            return getGastoIngresoController().getNumeroCont(empresa, fechaAlta, periodo);
        }

        /// <summary>
        /// This controller is cached under the key "GastoIngresoController" and serves both the
        /// header and line methods of this region.
        /// </summary>
        public GastoIngresoController getGastoIngresoController()
        {
            if (controllersInstances.Contains("GastoIngresoController"))
                return (GastoIngresoController)controllersInstances["GastoIngresoController"];
            else
            {
                GastoIngresoController fController = new GastoIngresoController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("GastoIngresoController", fController);
                return fController;
            }
        }

        //----------------------------------------------GastoIngreso----------------------------------------

        /// <summary >
        ///  Create new instance of GastoIngreso
        ///.</summary >
        public GastoIngreso createGastoIngreso()
        {
            // Lines are created by the same controller that handles headers, so both use the one
            // cached instance.
            return getGastoIngresoController().createGastoIngreso();
        }


        /// <summary >
        ///  Read GastoIngreso
        ///.</summary >
        /// <return > true if GastoIngreso is present  </return>
        public Boolean existsGastoIngreso(String giEmp, int giCont, int giLCont)
        {

            // A line is keyed by company, header counter and line counter, so giEmp and giCont
            // must match an existing header.
            return getGastoIngresoController().existsGastoIngreso(giEmp, giCont, giLCont);
        }


        /// <summary >
        /// Read GastoIngreso
        ///.</summary >
        public GastoIngreso readGastoIngreso(String giEmp, int giCont, int giLCont)
        {
            return getGastoIngresoController().readGastoIngreso(giEmp, giCont, giLCont);
        }



        /// <summary >
        ///  Update GastoIngreso
        ///.</summary >
        public void updateGastoIngreso(GastoIngreso cosGiol)
        {
            getGastoIngresoController().updateGastoIngreso(cosGiol);
        }


        /// <summary >
        ///  Insert GastoIngreso
        ///.</summary >
        public void writeGastoIngreso(GastoIngreso cosGiol)
        {
            getGastoIngresoController().writeGastoIngreso(cosGiol);
        }


        /// <summary >
        ///  Delete GastoIngreso
        ///.</summary >
        public void deleteGastoIngreso(String giEmp, int giCont, int giLCont)
        {
            getGastoIngresoController().deleteGastoIngreso(giEmp, giCont, giLCont);
        }


        /// <summary >
        ///  Delete GastoIngreso
        ///.</summary >
        public void deleteGastoIngreso(GastoIngreso cosGiol)
        {
            getGastoIngresoController().deleteGastoIngreso(cosGiol);
        }

        /// <summary >
        ///  Delete Particular GastoIngreso
        ///.</summary >
        public void deleteParticularGastoIngreso(String giEmp, int giCont)
        {
            // Takes only the company and header counter, without a line counter. It works on the
            // lines of that header as a group, unlike the three-key delete above.
            getGastoIngresoController().deleteParticularGastoIngreso(giEmp, giCont);
        }


        /// <summary >
        /// Check if a record can be updated
        ///.</summary >
        public LockingResult lockGastoIngreso(GastoIngreso cosGiol, bool bUpdate)
        {
            return getGastoIngresoController().lockGastoIngreso(cosGiol, bUpdate);
        }

        /// <Summary >
        ///  Read GastosIngreso
        ///.</Summary >
        public BusinessContainer<GastoIngreso> readGastoIngreso(String searchText, int rows)
        {
            return getGastoIngresoController().readGastoIngreso(searchText, rows);
        }

        /// <Summary >
        ///  Read GastosIngreso diferenciando Obra y Unitario
        ///.</Summary >
        public BusinessContainer<GastoIngreso> readGastoIngreso(string sObra, string sUnitario)
        {
            // This overload filters by work code and unit code. It differs from the (searchText,
            // rows) overload only in its parameter meaning, because both take two arguments.
            return getGastoIngresoController().readGastoIngreso(sObra, sUnitario);
        }

        /// <Summary >
        ///  Read Costos GastosIngreso
        ///.</Summary >
        public BusinessContainer<GastoIngreso> readCostoGastoIngreso(String sObrCod, String sTPreCod, String sCapCod, String sDesCod, System.DateTime fechaIni, System.DateTime fechaFin, string tipoCosto)
        {
            // Returns the matching lines for one work, budget, chapter and breakdown within the
            // date range, filtered by cost type.
            return getGastoIngresoController().readCostoGastoIngreso(sObrCod, sTPreCod, sCapCod, sDesCod, fechaIni, fechaFin, tipoCosto);
        }

        /// <Summary >
        ///  Read importe de Costos GastosIngreso
        ///.</Summary >
        public decimal readCostoGastoIngreso(String sObrCod, String sTPreCod, System.DateTime fechaIni, System.DateTime fechaFin, string tipoCosto)
        {
            // This overload leaves out the chapter and breakdown codes and returns a single amount
            // instead of the lines themselves.
            return getGastoIngresoController().readCostoGastoIngreso(sObrCod, sTPreCod, fechaIni, fechaFin, tipoCosto);
        }

        /// <Summary >
        ///  Read GastosIngreso de nóminas
        ///.</Summary >
        public BusinessContainer<GastoIngreso> readGastoIngresoNomina(String sEmpresa, String[] aNomina)
        {
            // aNomina holds the payroll identifiers to look up for the given company.
            return getGastoIngresoController().readGastoIngresoNomina(sEmpresa, aNomina);
        }

        /// <Summary >
        ///  Read Costos GastosIngreso (N2) por N1 y N2 de Obras de CartParamObras
        ///.</Summary >
        public decimal getGastoEstructN2GastoIngreso(string codN1, string codN2, System.DateTime fechaIni, System.DateTime fechaFin)
        {
            // Returns a summed amount for one N1/N2 structural cost pair over the date range. It
            // is the counterpart of getGastoEstructN2Intercambios.
            return getGastoIngresoController().getGastoEstructN2GastoIngreso(codN1, codN2, fechaIni, fechaFin);
        }

        /// <Summary >
        ///  Get keys to iterate a GastoIngreso from result last executation
        ///.</Summary >
        public String[][] getKeysGastoIngreso()
        {
            // The keys reflect the last GastoIngreso line read on the cached controller.
            return getGastoIngresoController().getKeysGastoIngreso();
        }

        /// <summary >
        /// Obtiene las líneas de gastos e ingresos .</summary >        
        public ArrayList getGastosEIngresos(String tipoCentroCostos, String codCentroCostos, System.DateTime fechaIni, System.DateTime fechaFin, bool bContabilizados, string empresaCC)
        {
            // bContabilizados and empresaCC are passed through to the controller unchanged. The
            // result is an untyped ArrayList, so callers must cast its elements.
            return getGastoIngresoController().getGastosEIngresos(tipoCentroCostos, codCentroCostos, fechaIni, fechaFin, bContabilizados,empresaCC);

        }

        /// <Summary >
        ///  Genera Costos de los datos de nóminas
        ///.</Summary >
        public BusinessContainer<GastoIngreso> GenerarCostosNominas(String empresa, DateTime fecha, String periodo, BusinessContainer<ResultadoValidacion> objContainerValidos,DataSet dsDatosNomina)
        {
            // This is the last step of payroll import. It takes the rows already checked by
            // ValidarDatosExcel in objContainerValidos, together with the DataSet they came from,
            // so both should come from the same load.
            return getGastoIngresoController().GenerarCostosNominas(empresa, fecha, periodo, objContainerValidos, dsDatosNomina);
        }

        /// <Summary >
        ///  Carga los datos del XML
        ///.</Summary >
        public DataSet getInfoXML(string sRuta)
        {
            // sRuta is a file path that the controller reads on the side where this facade runs.
            // Under .NET Remoting this may not be the client machine.
            return getGastoIngresoController().getInfoXML(sRuta);
        }

        /// <Summary >
        ///  Carga los datos del Excel
        ///.</Summary >
        public DataSet getInfoExcel(string sRuta, string sheet)
        {
            // Reads the named sheet of the workbook at sRuta into a DataSet. The same note about
            // the path applies as for getInfoXML.
            return getGastoIngresoController().getInfoExcel(sRuta, sheet);
        }

        /// <Summary >
        ///  Carga los datos del listado para validarlos
        ///.</Summary >
        public BusinessContainer<ResultadoValidacion> ValidarDatosExcel(DataSet dsDatosNomina)
        {
            // Validates a DataSet loaded by getInfoXML or getInfoExcel. The result is intended as
            // the objContainerValidos argument of GenerarCostosNominas.
            return getGastoIngresoController().ValidarDatosExcel(dsDatosNomina);
        }

        //----------------------------------------------HojaFinalCertificacion----------------------------------------

        public HojaFinalCertificacionController getHojaFinalCertificacionController()
        {
            // The certification sheet controller is created lazily and cached under its own key
            // for the life of this facade.
            if (controllersInstances.Contains("HojaFinalCertificacionController"))
                return (HojaFinalCertificacionController)controllersInstances["HojaFinalCertificacionController"];
            else
            {
                HojaFinalCertificacionController fController = new HojaFinalCertificacionController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("HojaFinalCertificacionController", fController);
                return fController;
            }
        }

        /// <summary >
        ///  Create new instance of HojaFinalCertificacion
        ///.</summary >
        public HojaFinalCertificacion createHojaFinalCertificacion()
        {
            return getHojaFinalCertificacionController().createHojaFinalCertificacion();
        }


        /// <summary >
        ///  Read HojaFinalCertificacion
        ///.</summary >
        /// <return > true if HojaFinalCertificacion is present  </return>
        public Boolean existsHojaFinalCertificacion(String obra, String presupuesto, int codigo, int linea)
        {

            // A sheet line is identified by work, budget, certification code and line number.
            return getHojaFinalCertificacionController().existsHojaFinalCertificacion(obra, presupuesto,codigo,linea);
        }


        /// <summary >
        /// Read HojaFinalCertificacion
        ///.</summary >
        public HojaFinalCertificacion readHojaFinalCertificacion(String obra, String presupuesto, int codigo, int linea)
        {
            return getHojaFinalCertificacionController().readHojaFinalCertificacion(obra, presupuesto,codigo,linea);
        }



        /// <summary >
        ///  Update HojaFinalCertificacion
        ///.</summary >
        public void updateHojaFinalCertificacion(HojaFinalCertificacion hojaFinalCertificacion)
        {
            getHojaFinalCertificacionController().updateHojaFinalCertificacion(hojaFinalCertificacion);
        }


        /// <summary >
        ///  Insert HojaFinalCertificacion
        ///.</summary >
        public void writeHojaFinalCertificacion(HojaFinalCertificacion hojaFinalCertificacion)
        {
            getHojaFinalCertificacionController().writeHojaFinalCertificacion(hojaFinalCertificacion);
        }


        /// <summary >
        ///  Delete HojaFinalCertificacion
        ///.</summary >
        public void deleteHojaFinalCertificacion(String obra, String presupuesto, int codigo, int linea)
        {
            getHojaFinalCertificacionController().deleteHojaFinalCertificacion(obra, presupuesto, codigo, linea);
        }


        /// <summary >
        ///  Delete HojaFinalCertificacion
        ///.</summary >
        public void deleteHojaFinalCertificacion(HojaFinalCertificacion hojaFinalCertificacion)
        {
            getHojaFinalCertificacionController().deleteHojaFinalCertificacion(hojaFinalCertificacion);
        }


        /// <summary >
        /// Check if a record can be updated
        ///.</summary >
        public LockingResult lockHojaFinalCertificacion(HojaFinalCertificacion hojaFinalCertificacion, bool bUpdate)
        {
            return getHojaFinalCertificacionController().lockHojaFinalCertificacion(hojaFinalCertificacion, bUpdate);
        }

        /// <Summary >
        ///  Read HojaFinalCertificacions
        ///.</Summary >
        public BusinessContainer<HojaFinalCertificacion> readHojaFinalCertificacion(String searchText, int rows)
        {
            return getHojaFinalCertificacionController().readHojaFinalCertificacion(searchText, rows);
        }

        /// <Summary >
        ///  Get keys to iterate a HojaFinalCertificacion from result last executation
        ///.</Summary >
        public String[][] getKeysHojaFinalCertificacion()
        {
            // The keys reflect the last HojaFinalCertificacion read on the cached controller.
            return getHojaFinalCertificacionController().getKeysHojaFinalCertificacion();
        }

        /// <Summary >
        ///  Lee la HojaFinalCertificacion de una certificación
        ///.</Summary >
        public BusinessContainer<HojaFinalCertificacion> readHojaFinalCertificacion(string sObra, String sPresupuesto, int iCertificacion)
        {
            // Reads every line of one certification, identified by work, budget and certification
            // number without a line number.
            return getHojaFinalCertificacionController().readHojaFinalCertificacion(sObra, sPresupuesto, iCertificacion);
        }

        /// <Summary >
        ///  Almacena la HojaFinalCertificacion.
        ///.</Summary >
        public void writePrimeraHojaFinalCertificacion(string sObra, String sPresupuesto, int iCertificacion)
        {
            // Writes the initial sheet for a certification. writeNuevaHojaFinalCertificacion below
            // adds a further record for the same key.
            getHojaFinalCertificacionController().writePrimeraHojaFinalCertificacion(sObra, sPresupuesto, iCertificacion);
        }

        /// <Summary >
        ///  Nuevo registro en la HojaFinalCertificacion.
        ///.</Summary >
        public void writeNuevaHojaFinalCertificacion(string sObra, String sPresupuesto, int iCertificacion)
        {
            getHojaFinalCertificacionController().writeNuevaHojaFinalCertificacion(sObra, sPresupuesto, iCertificacion);
        }

        /// <Summary >
        ///  Almacena el BusinessContainer de HojaFinalCertificacion.
        ///.</Summary >
        public void writeHojaFinalCertificacion(BusinessContainer<HojaFinalCertificacion> objContainer)
        {
            getHojaFinalCertificacionController().writeHojaFinalCertificacion(objContainer);
        }

        /// <Summary >
        ///  Delete HojaFinalCertificacion
        ///.</Summary >
        public void deleteHojaFinalCertificacion(String obra, String presupuesto, int codigo)
        {
            // Without a line number this overload covers the whole certification, unlike the
            // four-key delete above.
            getHojaFinalCertificacionController().deleteHojaFinalCertificacion(obra, presupuesto, codigo);
        }

        /// <Summary >
        ///  Actualiza los totales de la HojaFinalCertificacion.
        ///.</Summary >
        public void updateTotalesHojaFinalCertificacion(string sObra, String sPresupuesto, int iCertificacion, int iPresicion)
        {
            // iPresicion is the rounding precision passed to the controller when it recalculates
            // the totals.
            getHojaFinalCertificacionController().updateTotalesHojaFinalCertificacion(sObra, sPresupuesto, iCertificacion, iPresicion);
        }

        /// <summary>
        /// Article transfers use their own cached controller, which is created on first call.
        /// </summary>
        public IntercambioArticuloController getIntercambioArticuloController()
        {
            if (controllersInstances.Contains("IntercambioArticuloController"))
                return (IntercambioArticuloController)controllersInstances["IntercambioArticuloController"];
            else
            {
                IntercambioArticuloController fController = new IntercambioArticuloController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("IntercambioArticuloController", fController);
                return fController;
            }
        }
        //----------------------------------------------IntercambioArticulo----------------------------------------

        /// <summary >
        ///  Create new instance of IntercambioArtCab
        ///.</summary >
        public IntercambioArtCab createIntercambioCab()
        {
            return getIntercambioArticuloController().createIntercambioCab();
        }

        /// <summary >
        ///  Create new instance of IntercambioArticulo
        ///.</summary >
        public IntercambioArticulo createIntercambioArticulo()
        {
            return getIntercambioArticuloController().createIntercambioArticulo();
        }

        /// <summary>
        /// Returns the transfer counter as a long. The transfer keys below pair this counter with
        /// an article code.
        /// </summary>
        public long getContadorIntercambio()
        {
            return getIntercambioArticuloController().getContadorIntercambio();
        }

        /// <summary >
        ///  Read IntercambioArticulo
        ///.</summary >
        /// <return > true if IntercambioArticulo is present  </return>
        public Boolean existsIntercambioArticulo(long contador, String codArticulo)
        {

            return getIntercambioArticuloController().existsIntercambioArticulo(contador, codArticulo);
        }


        /// <summary >
        /// Read IntercambioArticulo
        ///.</summary >
        public IntercambioArticulo readIntercambioArticulo(long contador, String codArticulo)
        {
            return getIntercambioArticuloController().readIntercambioArticulo(contador, codArticulo);
        }



        /// <summary >
        ///  Update IntercambioArticulo
        ///.</summary >
        public void updateIntercambioArticulo(IntercambioArticulo intercambioArticulo)
        {
            getIntercambioArticuloController().updateIntercambioArticulo(intercambioArticulo);
        }


        /// <summary >
        ///  Insert IntercambioArticulo
        ///.</summary >
        public void writeIntercambioArticulo(IntercambioArticulo intercambioArticulo)
        {
            getIntercambioArticuloController().writeIntercambioArticulo(intercambioArticulo);
        }

        /// <summary >
        ///  Insert IntercambioDet
        ///.</summary >
        public void writeInternalIntercambioArticulo(IntercambioArticulo intercambiosDet)
        {
            // Takes a single IntercambioArticulo detail object but is kept separate from
            // writeIntercambioArticulo, so the controller can handle the two writes differently.
            getIntercambioArticuloController().writeInternalIntercambioArticulo(intercambiosDet);
        }

        /// <summary >
        ///  Delete IntercambioArticulo
        ///.</summary >
        public void deleteIntercambioArticulo(long contador, String codArticulo)
        {
            getIntercambioArticuloController().deleteIntercambioArticulo(contador, codArticulo);
        }


        /// <summary >
        ///  Delete IntercambioArticulo
        ///.</summary >
        public void deleteIntercambioArticulo(IntercambioArticulo intercambioArticulo)
        {
            getIntercambioArticuloController().deleteIntercambioArticulo(intercambioArticulo);
        }


        /// <summary >
        /// Check if a record can be updated
        ///.</summary >
        public LockingResult lockIntercambioArticulo(IntercambioArticulo intercambioArticulo, bool bUpdate)
        {
            return getIntercambioArticuloController().lockIntercambioArticulo(intercambioArticulo, bUpdate);
        }

        /// <Summary >
        ///  Read Intercambioarticulos
        ///.</Summary >
        public BusinessContainer<IntercambioArticulo> readIntercambioArticulo(String searchText, int rows)
        {
            return getIntercambioArticuloController().readIntercambioArticulo(searchText, rows);
        }

        /// <Summary >
        ///  Read Costos Intercambios obra origen
        ///.</Summary >
        public BusinessContainer<IntercambioArticulo> readIntercambioArticuloObraOrigen(String sObrCod, String TPreCod, String sCapCod, String sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            // Returns transfers that left the given work and budget within the date range.
            return getIntercambioArticuloController().readIntercambioArticuloObraOrigen(sObrCod, TPreCod, sCapCod, sDesCod, fechaIni, fechaFin, tipoCosto);
        }

        /// <Summary >
        ///  Read Costos Intercambios obra destino
        ///.</Summary >
        public BusinessContainer<IntercambioArticulo> readIntercambioArticuloObraDestino(String sObrCod, String TPreCod, String sCapCod, String sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            // Returns transfers that arrived at the given work and budget within the date range.
            return getIntercambioArticuloController().readIntercambioArticuloObraDestino(sObrCod, TPreCod, sCapCod, sDesCod, fechaIni, fechaFin, tipoCosto);
        }

        /// <Summary >
        ///  Read importe de Costos Intercambios de la obra
        ///.</Summary >
        public decimal readCostoIntercambiosObra(String sObrCod, String TPreCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            // Returns a single amount for the work's transfers and has no chapter or breakdown
            // filter.
            return getIntercambioArticuloController().readCostoIntercambiosObra(sObrCod, TPreCod, fechaIni, fechaFin, tipoCosto);
        }

       

        /// <Summary >
        ///  Get keys to iterate a IntercambioArticulo from result last executation
        ///.</Summary >
        public String[][] getKeysIntercambioArticulo()
        {
            // The keys reflect the last IntercambioArticulo read on the cached controller.
            return getIntercambioArticuloController().getKeysIntercambioArticulo();
        }


        /// <summary >
        /// Obtiene las líneas de intercambios de entrada y salida .</summary >        
        public ArrayList getIntercambiosEntradaSalida(String tipoCentroCostos, String codCentroCostos, System.DateTime fechaIni, System.DateTime fechaFin,string empresaCC)
        {
            // The result is an untyped ArrayList of incoming and outgoing lines, so callers must
            // cast its elements.
            return getIntercambioArticuloController().getIntercambiosEntradaSalida(tipoCentroCostos, codCentroCostos, fechaIni, fechaFin, empresaCC);

        }

        /// <Summary >
        ///  Read Costos IntercambioArticulos (N2) por N1 y N2 de Obras de CartParamObras
        ///.</Summary >
        public decimal getGastoEstructN2Intercambios(string codN1, string codN2, System.DateTime fechaIni, System.DateTime fechaFin)
        {
            return getIntercambioArticuloController().getGastoEstructN2Intercambios(codN1, codN2, fechaIni, fechaFin);
        }
    }
}
