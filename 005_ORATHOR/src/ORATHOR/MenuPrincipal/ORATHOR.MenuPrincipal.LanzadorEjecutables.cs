/*
 * Turns the name of a selected menu option into the launch of a separate executable from the
 * folder given by getExecutionPath(), or in three cases into showing a form inside this process.
 * Each method covers one menu group: it reads that group's option names from OpcionesDelMenu,
 * compares the incoming name against them in an else-if chain and acts on the first match only.
 * Launched processes are kept in the shared objHashtableProcesos, keyed by option name, so a later
 * selection restarts the stored Process only once it has exited and leaves a running one alone. A
 * name that matches no option in the group does nothing.
 */
using System;
using Microsoft.Win32;
using VelvoRia.Config;
using Infragistics.Win.UltraWinTree;
using System.ServiceProcess;

namespace ORATHOR.MenuPrincipal
{
	/// <summary>
	/// Summary description for LanzadorEjecutables.
	/// </summary>
	public partial class LanzadorEjecutables
	{
		#region Metodos

		/// <summary>
		/// Handles the 28 listado options of the FMaestros section of ModuloPromotora, each bound
		/// to a different executable. sNomOpcion must not be null, because Equals is called on it.
		/// The comparison is ordinal and case-sensitive, so an option text that differs only in
		/// letter case from the property value matches nothing and the call has no effect.
		/// </summary>
		private static void EjecutarMaestrosListados(string sNomOpcion)
		{
            // The option texts are read on each call and serve both for matching and as the table
            // keys, so a process is stored under exactly the option text; if two of these
            // properties returned the same string, only the earlier branch in the chain could ever
            // be reached.
            string stEmpresa = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.LEmpresa;
            string stArquitectos = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.LArquitectos;
			string stFases = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.LFases;
			string stZonas = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.LZonas;
			string stGruposVend = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.LGruposVend;
			string stVendedores = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.LVendedores;
            string stClientes = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.LClientes;
            string stClientesII = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.LClientesII;
            string stConsultaResCont = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.ConsultaResCont;
			string stTipoProm = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.LProdTipoProm;
            string stTipoPro = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.LProdTipo;
			string stProdDetPro = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.LProdDet;
            string stFichNot = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.FichaNotaria;
            string stGrTra = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.LGarajesTrast;
            string stExcel = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.ExcelProm;
            string stExcelHoja = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.GenerarHojaExcel;
            string stExcelInfPlan = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.ExcelInfPlanta;
            string stExcelPlanCom = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.ExcelPlanCom;
            string stExcelInfCom = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.ExcelInfCom;
            string stSolSub = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.SolicitudSubv;
            string stListadoIAE = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.ListadoIAE;
            string stListCifraNeg = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.ListCifraNeg;
            string stListInventario = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.ListInventario;
            string stListProm = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.ListProm;
            string stListInvMedia = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.ListInvMedia;
            string stListProd = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.ListProd;
            string stListEvCont = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.ListEvContAlq;
            string stListEstDev = OpcionesDelMenu.ModuloPromotora.FMaestros.Listados.ListEstDev;

            // The launch-or-restart pattern used by every tracked option: on the first selection
            // the key is absent, so the executable is started and its Process stored; on later
            // selections the stored Process is checked and restarted only if it has exited.
            if(sNomOpcion.Equals(stEmpresa))
            {
                if(!objHashtableProcesos.ContainsKey(stEmpresa))
                {
                    // The path is getExecutionPath() followed by a backslash and the file name. If
                    // Process.Start throws, for example because the file is not found, the
                    // exception leaves this method before Add runs, so no entry is stored and the
                    // next selection tries the launch again.
                    objHashtableProcesos.Add(stEmpresa,System.Diagnostics.Process.Start(getExecutionPath()+"\\URLEmIB.exe"));
                }
                else
                {
                    // The collection holds values as object, hence the cast. The instance Start()
                    // reruns the program from the StartInfo that the static Process.Start(string)
                    // filled in, reusing the same Process object, so the key keeps its entry and
                    // no second Add is attempted. Its boolean result is ignored.
                    if( ((System.Diagnostics.Process)objHashtableProcesos[stEmpresa]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stEmpresa]).Start();
                }
            }
            else if(sNomOpcion.Equals(stArquitectos))
            {
                // Trace for this option: the first click stores URLARQUI.exe under stArquitectos;
                // a second click while that window is open finds the key, sees HasExited false and
                // returns having done nothing, so no second copy starts and the open window is not
                // brought forward.
                if(!objHashtableProcesos.ContainsKey(stArquitectos))
                {
                    objHashtableProcesos.Add(stArquitectos,System.Diagnostics.Process.Start(getExecutionPath()+"\\URLARQUI.exe"));
                }
                else
                {
                    // Once the user closes URLARQUI.exe, HasExited turns true and the next click
                    // restarts it through the same stored Process object.
                    if(((System.Diagnostics.Process)objHashtableProcesos[stArquitectos]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stArquitectos]).Start();
                }
            }
            else if(sNomOpcion.Equals(stFases))
            {
                if(!objHashtableProcesos.ContainsKey(stFases))
                {
                    objHashtableProcesos.Add(stFases,System.Diagnostics.Process.Start(getExecutionPath()+"\\URLFases.exe"));
                }
                else
                {
                    if(((System.Diagnostics.Process)objHashtableProcesos[stFases]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stFases]).Start();
                }
            }
            else if(sNomOpcion.Equals(stZonas))
            {
                // Nothing in these methods removes entries from objHashtableProcesos, so once
                // URLZonas.exe has been launched its key stays for the rest of the session and
                // every later selection goes through the else path.
                if(!objHashtableProcesos.ContainsKey(stZonas))
                {
                    objHashtableProcesos.Add(stZonas,System.Diagnostics.Process.Start(getExecutionPath()+"\\URLZonas.exe"));
                }
                else
                {
                    if(((System.Diagnostics.Process)objHashtableProcesos[stZonas]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stZonas]).Start();
                }
            }
            else if(sNomOpcion.Equals(stGruposVend))
            {
                if(!objHashtableProcesos.ContainsKey(stGruposVend))
                {
                    // Guarded by ContainsKey, Add is only reached for a key not yet present, so
                    // the duplicate-key exception of Add does not occur on this path.
                    objHashtableProcesos.Add(stGruposVend,System.Diagnostics.Process.Start(getExecutionPath()+"\\URPGrupVd.exe"));
                }
                else
                {
                    if(((System.Diagnostics.Process)objHashtableProcesos[stGruposVend]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stGruposVend]).Start();
                }
            }
            else if(sNomOpcion.Equals(stVendedores))
            {
                // Each option has its own key, so URVendedores.exe can run at the same time as any
                // other launched program; only a second copy of the same option is held back.
                if(!objHashtableProcesos.ContainsKey(stVendedores))
                {
                    objHashtableProcesos.Add(stVendedores,System.Diagnostics.Process.Start(getExecutionPath()+"\\URVendedores.exe"));
                }
                else
                {
                    if(((System.Diagnostics.Process)objHashtableProcesos[stVendedores]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stVendedores]).Start();
                }
            }
            else if(sNomOpcion.Equals(stClientes))
            {
                // The two client listings, stClientes and stClientesII, start different programs
                // (UWLisCliPro.exe and UWEtiquetas.exe) and are tracked under separate keys, so
                // both can be open together.
                if (!objHashtableProcesos.ContainsKey(stClientes))
                {
                    objHashtableProcesos.Add(stClientes, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLisCliPro.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stClientes]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stClientes]).Start();
                }
            }
            else if(sNomOpcion.Equals(stClientesII))
            {
                if (!objHashtableProcesos.ContainsKey(stClientesII))
                {
                    objHashtableProcesos.Add(stClientesII, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWEtiquetas.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stClientesII]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stClientesII]).Start();
                }
            }
            else if(sNomOpcion.Equals(stConsultaResCont))
            {
                // Branches are tested in declaration order, so reaching this one takes eight
                // failed Equals calls first; the order matters only when two option texts
                // coincide.
                if (!objHashtableProcesos.ContainsKey(stConsultaResCont))
                {
                    objHashtableProcesos.Add(stConsultaResCont, System.Diagnostics.Process.Start(getExecutionPath() + "\\MCoReCo.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stConsultaResCont]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stConsultaResCont]).Start();
                }
            }
			else if(sNomOpcion.Equals(stTipoProm))
			{
				// Same pattern for UWSelProm.exe: absent key means launch and store, present key
				// means restart only after exit.
				if(!objHashtableProcesos.ContainsKey(stTipoProm))
				{
					objHashtableProcesos.Add(stTipoProm,System.Diagnostics.Process.Start(getExecutionPath()+"\\UWSelProm.exe"));
				}
				else
				{
					if(((System.Diagnostics.Process)objHashtableProcesos[stTipoProm]).HasExited)
						((System.Diagnostics.Process)objHashtableProcesos[stTipoProm]).Start();
				}
            }
            else if(sNomOpcion.Equals(stTipoPro))
            {
                if (!objHashtableProcesos.ContainsKey(stTipoPro))
                {
                    objHashtableProcesos.Add(stTipoPro, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLisTipPro.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stTipoPro]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stTipoPro]).Start();
                }
            }
			else if(sNomOpcion.Equals(stProdDetPro))
			{
				// The key is the option text, not the executable name, so which file an option
				// starts is decided only in this branch.
				if(!objHashtableProcesos.ContainsKey(stProdDetPro))
				{
					objHashtableProcesos.Add(stProdDetPro,System.Diagnostics.Process.Start(getExecutionPath()+"\\UWProdSel.exe"));
				}
				else
				{
					if(((System.Diagnostics.Process)objHashtableProcesos[stProdDetPro]).HasExited)
						((System.Diagnostics.Process)objHashtableProcesos[stProdDetPro]).Start();
				}
            }
            else if (sNomOpcion.Equals(stFichNot))
            {
                // Changing the file name used here does not affect an entry already stored in the
                // table: a Process stored earlier keeps restarting from its original StartInfo
                // until the application itself is restarted.
                if (!objHashtableProcesos.ContainsKey(stFichNot))
                {
                    objHashtableProcesos.Add(stFichNot, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLSitDeuda.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stFichNot]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stFichNot]).Start();
                }
            }
            else if (sNomOpcion.Equals(stGrTra))
            {
                // UWPromGT.exe follows the same pattern; a failed launch leaves no key behind, so
                // the option remains selectable.
                if (!objHashtableProcesos.ContainsKey(stGrTra))
                {
                    objHashtableProcesos.Add(stGrTra, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWPromGT.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stGrTra]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stGrTra]).Start();
                }
            }
            else if (sNomOpcion.Equals(stExcel))
            {
                // If the started program's process ends right away, HasExited is true at once, and
                // every later selection of this option starts UWResPro.exe again.
                if (!objHashtableProcesos.ContainsKey(stExcel))
                {
                    objHashtableProcesos.Add(stExcel, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWResPro.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stExcel]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stExcel]).Start();
                }
            }
            else if (sNomOpcion.Equals(stExcelHoja))
            {
                // The executable started for stExcelHoja is UWVenSel.exe; when tracing which menu
                // entry opens which program, follow the option constant to this branch rather than
                // matching on names.
                if (!objHashtableProcesos.ContainsKey(stExcelHoja))
                {
                    objHashtableProcesos.Add(stExcelHoja, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWVenSel.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stExcelHoja]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stExcelHoja]).Start();
                }
            }
            else if (sNomOpcion.Equals(stExcelInfPlan))
            {
                if (!objHashtableProcesos.ContainsKey(stExcelInfPlan))
                {
                    objHashtableProcesos.Add(stExcelInfPlan, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWPorPlanta.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stExcelInfPlan]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stExcelInfPlan]).Start();
                }
            }
            else if (sNomOpcion.Equals(stExcelPlanCom))
            {
                // UWPlanGV.exe is stored under stExcelPlanCom, distinct from the stExcelInfPlan
                // key above, so the two Excel options are tracked independently.
                if (!objHashtableProcesos.ContainsKey(stExcelPlanCom))
                {
                    objHashtableProcesos.Add(stExcelPlanCom, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWPlanGV.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stExcelPlanCom]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stExcelPlanCom]).Start();
                }
            }
            else if (sNomOpcion.Equals(stExcelInfCom))
            {
                if (!objHashtableProcesos.ContainsKey(stExcelInfCom))
                {
                    objHashtableProcesos.Add(stExcelInfCom, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWCV07.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stExcelInfCom]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stExcelInfCom]).Start();
                }
            }
            else if (sNomOpcion.Equals(stSolSub))
            {
                // This listado option starts UWSubvAlq.exe, which is a different file from the
                // UWAlqSub.exe started by EjecutarSubvencionesAlquileresReservas, and the two are
                // tracked under different keys.
                if (!objHashtableProcesos.ContainsKey(stSolSub))
                {
                    objHashtableProcesos.Add(stSolSub, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWSubvAlq.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stSolSub]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stSolSub]).Start();
                }
            }
            else if (sNomOpcion.Equals(stListadoIAE))
            {
                if (!objHashtableProcesos.ContainsKey(stListadoIAE))
                {
                    objHashtableProcesos.Add(stListadoIAE, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWListIAE.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stListadoIAE]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stListadoIAE]).Start();
                }
            }
            else if (sNomOpcion.Equals(stListCifraNeg))
            {
                // UWLCNE.exe is started from the folder returned by getExecutionPath(); if that
                // call returns a different folder later, a stored Process still restarts from the
                // path it was first given.
                if (!objHashtableProcesos.ContainsKey(stListCifraNeg))
                {
                    objHashtableProcesos.Add(stListCifraNeg, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLCNE.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stListCifraNeg]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stListCifraNeg]).Start();
                }
            }
            else if (sNomOpcion.Equals(stListInventario))
            {
                if (!objHashtableProcesos.ContainsKey(stListInventario))
                {
                    objHashtableProcesos.Add(stListInventario, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWListInv.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stListInventario]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stListInventario]).Start();
                }
            }
            else if (sNomOpcion.Equals(stListProm))
            {
                // UWLISTPRO.exe here and UWLisProd.exe under stListProd below are separate files
                // with separate keys.
                if (!objHashtableProcesos.ContainsKey(stListProm))
                {
                    objHashtableProcesos.Add(stListProm, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLISTPRO.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stListProm]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stListProm]).Start();
                }
            }
            else if (sNomOpcion.Equals(stListInvMedia))
            {
                if (!objHashtableProcesos.ContainsKey(stListInvMedia))
                {
                    objHashtableProcesos.Add(stListInvMedia, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLINVMED.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stListInvMedia]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stListInvMedia]).Start();
                }
            }
            else if (sNomOpcion.Equals(stListProd))
            {
                if (!objHashtableProcesos.ContainsKey(stListProd))
                {
                    objHashtableProcesos.Add(stListProd, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLisProd.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stListProd]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stListProd]).Start();
                }
            }
            else if (sNomOpcion.Equals(stListEvCont))
            {
                if (!objHashtableProcesos.ContainsKey(stListEvCont))
                {
                    objHashtableProcesos.Add(stListEvCont, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWEvoCAlq.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stListEvCont]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stListEvCont]).Start();
                }
            }
            else if (sNomOpcion.Equals(stListEstDev))
            {
                // This is the last branch of the chain; with no final else, an option name that
                // matches none of the 28 texts leaves the method without launching anything.
                if (!objHashtableProcesos.ContainsKey(stListEstDev))
                {
                    objHashtableProcesos.Add(stListEstDev, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWEstDev.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stListEstDev]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stListEstDev]).Start();
                }
            }
        }

        /// <summary>
        /// Handles the four informe options of FMaestros, all launched as tracked executables.
        /// Their keys share objHashtableProcesos with every other group, so if an informe text
        /// equalled a listado text, selecting one would find the other's Process in the table and
        /// restart that program instead of its own.
        /// </summary>
        private static void EjecutarMaestrosInformes(string sNomOpcion)
        {
            string stCarPro = OpcionesDelMenu.ModuloPromotora.FMaestros.Informes.CaracProd;
            string stFicPro = OpcionesDelMenu.ModuloPromotora.FMaestros.Informes.FichasProd;
            string stCarPromotora = OpcionesDelMenu.ModuloPromotora.FMaestros.Informes.CaracProm;
            string stInfAgrup = OpcionesDelMenu.ModuloPromotora.FMaestros.Informes.InfAgrup;

            // Only one branch runs per call; the same option text arriving twice runs this check
            // twice and starts at most one copy.
            if (sNomOpcion.Equals(stCarPro))
            {
                if (!objHashtableProcesos.ContainsKey(stCarPro))
                {
                    objHashtableProcesos.Add(stCarPro, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWEIBD74.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stCarPro]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stCarPro]).Start();
                }
            }
            else if (sNomOpcion.Equals(stFicPro))
            {
                if (!objHashtableProcesos.ContainsKey(stFicPro))
                {
                    objHashtableProcesos.Add(stFicPro, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWFicpro.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stFicPro]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stFicPro]).Start();
                }
            }
            else if (sNomOpcion.Equals(stCarPromotora))
            {
                // UWEIBD75.exe belongs to stCarPromotora, while stCarPro above starts
                // UWEIBD74.exe; the file names differ only in their number, so check the branch
                // before editing either.
                if (!objHashtableProcesos.ContainsKey(stCarPromotora))
                {
                    objHashtableProcesos.Add(stCarPromotora, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWEIBD75.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stCarPromotora]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stCarPromotora]).Start();
                }
            }
            else if (sNomOpcion.Equals(stInfAgrup))
            {
                // stInfAgrup starts UWEIBD101.exe, the last informe option; unmatched names fall
                // out of the method silently.
                if (!objHashtableProcesos.ContainsKey(stInfAgrup))
                {
                    objHashtableProcesos.Add(stInfAgrup, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWEIBD101.exe"));
                }
                else
                {
                    if (((System.Diagnostics.Process)objHashtableProcesos[stInfAgrup]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stInfAgrup]).Start();
                }
            }
        }

		/// <summary>
		/// Handles the single Potenciales option of the Comercial section, launching UTComCli.exe
		/// under the stPotenciales key.
		/// </summary>
		private static void EjecutarPotencialesComercial(string sNomOpcion)
		{
            string stPotenciales = OpcionesDelMenu.ModuloPromotora.Comercial.Potenciales.ClientesPotenciales;

            if(sNomOpcion.Equals(stPotenciales))
            {
                if(!objHashtableProcesos.ContainsKey(stPotenciales))
                {
                    objHashtableProcesos.Add(stPotenciales,System.Diagnostics.Process.Start(getExecutionPath()+"\\UTComCli.exe"));
                }
                else
                {
                    if(((System.Diagnostics.Process)objHashtableProcesos[stPotenciales]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stPotenciales]).Start();
                }
            }
		}

		/// <summary>
		/// Handles the four Comercial listados options, each launching its own tracked executable.
		/// </summary>
		private static void EjecutarListadosComercial(string sNomOpcion)
		{
			string stClientes = OpcionesDelMenu.ModuloPromotora.Comercial.ListadosC.LCClientes;
      string stMail = OpcionesDelMenu.ModuloPromotora.Comercial.ListadosC.RealizMail;
      string stClientesPZ = OpcionesDelMenu.ModuloPromotora.Comercial.ListadosC.SelecPotZona;
      string stClientesPH = OpcionesDelMenu.ModuloPromotora.Comercial.ListadosC.SelecPotHab;
      if(sNomOpcion.Equals(stClientes))
			{
        if(!objHashtableProcesos.ContainsKey(stClientes))
        {
            objHashtableProcesos.Add(stClientes,System.Diagnostics.Process.Start(getExecutionPath()+"\\UWCClientes.exe"));
        }
        else
        {
            if(((System.Diagnostics.Process)objHashtableProcesos[stClientes]).HasExited)
              ((System.Diagnostics.Process)objHashtableProcesos[stClientes]).Start();
        }
			}
      else if(sNomOpcion.Equals(stMail))
      {
        // stMail starts UWCNeMail.exe; as with the others, a running copy blocks a second launch
        // until it exits.
        if(!objHashtableProcesos.ContainsKey(stMail))
        {
          objHashtableProcesos.Add(stMail,System.Diagnostics.Process.Start(getExecutionPath()+"\\UWCNeMail.exe"));
        }
        else
        {
          if(((System.Diagnostics.Process)objHashtableProcesos[stMail]).HasExited)
            ((System.Diagnostics.Process)objHashtableProcesos[stMail]).Start();
        }
      }
      else if(sNomOpcion.Equals(stClientesPZ))
			{
				if(!objHashtableProcesos.ContainsKey(stClientesPZ))
				{
					objHashtableProcesos.Add(stClientesPZ,System.Diagnostics.Process.Start(getExecutionPath()+"\\UWCLIPOTZONA.exe"));
				}
				else
				{
					if(((System.Diagnostics.Process)objHashtableProcesos[stClientesPZ]).HasExited)
						((System.Diagnostics.Process)objHashtableProcesos[stClientesPZ]).Start();
				}
			}
			else if(sNomOpcion.Equals(stClientesPH))
			{
				// UWCPNHZONA.exe is tracked under stClientesPH, separately from UWCLIPOTZONA.exe
				// under stClientesPZ, so both selections can be open together.
				if(!objHashtableProcesos.ContainsKey(stClientesPH))
				{
					objHashtableProcesos.Add(stClientesPH,System.Diagnostics.Process.Start(getExecutionPath()+"\\UWCPNHZONA.exe"));
				}
				else
				{
					if(((System.Diagnostics.Process)objHashtableProcesos[stClientesPH]).HasExited)
						((System.Diagnostics.Process)objHashtableProcesos[stClientesPH]).Start();
				}
			}

		}
		/// <summary>
		/// Handles the two client options of the Reservas section. Only the AltasMod option depends
		/// on VelvoRia.Config.Configuration.DevelopmentMode; the listing always launches an
		/// executable.
		/// </summary>
		private static void EjecutarClientesReservas(string sNomOpcion)
		{
            string stAltasMod = OpcionesDelMenu.ModuloPromotora.Reservas.RClientes.AltasMod;
            string stListado = OpcionesDelMenu.ModuloPromotora.Reservas.RClientes.Listado;

            if(sNomOpcion.Equals(stAltasMod))
            {
                // When DevelopmentMode is false, UTReCli.exe is launched and tracked. When it is
                // true, the clients form is shown inside this process and nothing is stored in the
                // table.
                if(!VelvoRia.Config.Configuration.DevelopmentMode)
                {
                    if(!objHashtableProcesos.ContainsKey(stAltasMod))
                    {
                        objHashtableProcesos.Add(stAltasMod,System.Diagnostics.Process.Start(getExecutionPath()+"\\UTReCli.exe"));
                    }
                    else
                    {
                        if(((System.Diagnostics.Process)objHashtableProcesos[stAltasMod]).HasExited)
                            ((System.Diagnostics.Process)objHashtableProcesos[stAltasMod]).Start();
                    }
                }
                else
                {
                    // Every selection in development mode calls getFormClientesPromotora().Show()
                    // again; whether this opens a new window or reuses one depends on what
                    // getFormClientesPromotora returns.
                    ORATHOR.Comunicacion.ModuloPromotora.Clientes.getFormClientesPromotora().Show();
                }
            }
            else if(sNomOpcion.Equals(stListado))
            {
                // UWLCliRe.exe is also started by EjecutarClientesContratos under its own
                // stListado; if the two option texts differ, each menu entry tracks a separate
                // copy and both can run at once.
                if(!objHashtableProcesos.ContainsKey(stListado))
                {
                    objHashtableProcesos.Add(stListado,System.Diagnostics.Process.Start(getExecutionPath()+"\\UWLCliRe.exe"));
                }
                else
                {
                    if(((System.Diagnostics.Process)objHashtableProcesos[stListado]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stListado]).Start();
                }
            }
		}

        /// <summary>
        /// Handles the eight reservation options of the Reservas section: six launch tracked
        /// executables and two show forms inside this process.
        /// </summary>
        private static void EjecutarReservasReservas(string sNomOpcion)
		{
			string stAltasModReal = OpcionesDelMenu.ModuloPromotora.Reservas.Reser.AltaMod;
			string stRenovAnular = OpcionesDelMenu.ModuloPromotora.Reservas.Reser.RenovAnu;
			string stModContAlquiler = OpcionesDelMenu.ModuloPromotora.Reservas.Reser.ModContAlq;
			string stListSituacionRes = OpcionesDelMenu.ModuloPromotora.Reservas.Reser.ListSitu;
			string stListCuadroSegui = OpcionesDelMenu.ModuloPromotora.Reservas.Reser.CuadroSeg;
			string stInfoReservas = OpcionesDelMenu.ModuloPromotora.Reservas.Reser.InfReservas;
			string stDisponibilidades = OpcionesDelMenu.ModuloPromotora.Reservas.Reser.Disponibilidades;
			string stModificacionReservas = OpcionesDelMenu.ModuloPromotora.Reservas.Reser.ModReservas;

			if(sNomOpcion.Equals(stAltasModReal))
			{
				if(!objHashtableProcesos.ContainsKey(stAltasModReal))
				{
					// stAltasModReal starts UWReAnuCan.exe, while stRenovAnular below starts
					// UWRenovAlq.exe; the two options are tracked under different keys.
					objHashtableProcesos.Add(stAltasModReal,System.Diagnostics.Process.Start(getExecutionPath()+"\\UWReAnuCan.exe"));
				}
				else
				{
                    if(((System.Diagnostics.Process)objHashtableProcesos[stAltasModReal]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stAltasModReal]).Start();
				}
			}
            else if(sNomOpcion.Equals(stRenovAnular))
            {
                if(!objHashtableProcesos.ContainsKey(stRenovAnular))
                {
                    objHashtableProcesos.Add(stRenovAnular,System.Diagnostics.Process.Start(getExecutionPath()+"\\UWRenovAlq.exe"));
                }
                else
                {
                    if(((System.Diagnostics.Process)objHashtableProcesos[stRenovAnular]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stRenovAnular]).Start();
                }
            }
			else if(sNomOpcion.Equals(stModContAlquiler))
			{
				if(!objHashtableProcesos.ContainsKey(stModContAlquiler))
				{
					objHashtableProcesos.Add(stModContAlquiler,System.Diagnostics.Process.Start(getExecutionPath()+"\\UWModConAlq.exe"));
				}
				else
				{
					if(((System.Diagnostics.Process)objHashtableProcesos[stModContAlquiler]).HasExited)
						((System.Diagnostics.Process)objHashtableProcesos[stModContAlquiler]).Start();
				}
			}
			else if(sNomOpcion.Equals(stListSituacionRes))
			{
				// UWL21.exe is started for the situation listing; restart after exit reuses the
				// same Process object.
				if(!objHashtableProcesos.ContainsKey(stListSituacionRes))
				{
					objHashtableProcesos.Add(stListSituacionRes,System.Diagnostics.Process.Start(getExecutionPath()+"\\UWL21.exe"));
				}
				else
				{
					if(((System.Diagnostics.Process)objHashtableProcesos[stListSituacionRes]).HasExited)
						((System.Diagnostics.Process)objHashtableProcesos[stListSituacionRes]).Start();
				}
			}
            else if(sNomOpcion.Equals(stListCuadroSegui))
            {
                if(!objHashtableProcesos.ContainsKey(stListCuadroSegui))
                {
                    objHashtableProcesos.Add(stListCuadroSegui,System.Diagnostics.Process.Start(getExecutionPath()+"\\UWReListados.exe"));
                }
                else
                {
                    if(((System.Diagnostics.Process)objHashtableProcesos[stListCuadroSegui]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stListCuadroSegui]).Start();
                }
            }
            else if(sNomOpcion.Equals(stInfoReservas))
            {
                // stInfoReservas starts UWInfRes.exe, the last tracked executable in this group
                // before the in-process forms.
                if(!objHashtableProcesos.ContainsKey(stInfoReservas))
                {
                    objHashtableProcesos.Add(stInfoReservas,System.Diagnostics.Process.Start(getExecutionPath()+"\\UWInfRes.exe"));
                }
                else
                {
                    if(((System.Diagnostics.Process)objHashtableProcesos[stInfoReservas]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stInfoReservas]).Start();
                }
            }
			else if(sNomOpcion.Equals(stDisponibilidades))
			{
                // Disponibilidades is shown as a form in this process with no DevelopmentMode
                // check, so it behaves the same in both modes and never enters
                // objHashtableProcesos; each selection calls Show() again.
                ORATHOR.Comunicacion.ModuloPromotora.Reservas.getFormDisponibilidades().Show();
			}
            else if(sNomOpcion.Equals(stModificacionReservas))
            {
                // Modificación de reservas is likewise shown in-process and untracked; repeated
                // selections call getFormModificacionReservas().Show() each time.
                ORATHOR.Comunicacion.ModuloPromotora.Reservas.getFormModificacionReservas().Show();
            }
		}

		/// <summary>
		/// Handles the single option of the rental-subsidy group of Reservas, launching
		/// UWAlqSub.exe under the stAltasModSub key.
		/// </summary>
		private static void EjecutarSubvencionesAlquileresReservas(string sNomOpcion)
		{
			string stAltasModSub = OpcionesDelMenu.ModuloPromotora.Reservas.SubAlq.AltaConsMod;

            if(sNomOpcion.Equals(stAltasModSub))
            {
                if(!objHashtableProcesos.ContainsKey(stAltasModSub))
                {
                    objHashtableProcesos.Add(stAltasModSub,System.Diagnostics.Process.Start(getExecutionPath()+"\\UWAlqSub.exe"));
                }
                else
                {
                    if(((System.Diagnostics.Process)objHashtableProcesos[stAltasModSub]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stAltasModSub]).Start();
                }
            }
		}

        /// <summary>
        /// Handles the two client options of the Contratos section. They start the same files as
        /// EjecutarClientesReservas, UTReCli.exe and UWLCliRe.exe, but with no DevelopmentMode
        /// check: in development mode this entry launches the executable while the Reservas entry
        /// shows the form.
        /// </summary>
        private static void EjecutarClientesContratos(string sNomOpcion)
		{
            string stCAltasMod = OpcionesDelMenu.ModuloPromotora.Contratos.ClientesCon.CAltasMod;
            string stListado = OpcionesDelMenu.ModuloPromotora.Contratos.ClientesCon.CListado;

            if(sNomOpcion.Equals(stCAltasMod))
            {
                // If stCAltasMod equals the Reservas AltasMod text, both menu entries share one
                // key and one stored Process, and selecting either reuses it; if the texts differ,
                // two copies of UTReCli.exe can run side by side.
                if(!objHashtableProcesos.ContainsKey(stCAltasMod))
                {
                    objHashtableProcesos.Add(stCAltasMod,System.Diagnostics.Process.Start(getExecutionPath()+"\\UTReCli.exe"));
                }
                else
                {
                    if( ((System.Diagnostics.Process)objHashtableProcesos[stCAltasMod]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stCAltasMod]).Start();
                }
            }
            else if(sNomOpcion.Equals(stListado))
            {
                // Same sharing rule for UWLCliRe.exe: a shared key only if the Contratos and
                // Reservas listing texts are equal.
                if(!objHashtableProcesos.ContainsKey(stListado))
                {
                    objHashtableProcesos.Add(stListado,System.Diagnostics.Process.Start(getExecutionPath()+"\\UWLCliRe.exe"));
                }
                else
                {
                    if(((System.Diagnostics.Process)objHashtableProcesos[stListado]).HasExited)
                        ((System.Diagnostics.Process)objHashtableProcesos[stListado]).Start();
                }
            }
		}

		#endregion Metodos

	}
}
