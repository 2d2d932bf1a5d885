/*
 * Launches the external programs behind the collections and payments menu options, one process per
 * option, from the folder returned by getExecutionPath(). Each of the three methods compares the
 * option text it receives with a fixed set of strings read from OpcionesDelMenu and runs the first
 * branch that matches. A text that matches nothing does nothing. Started processes are kept in the
 * shared objHashtableProcesos table under the option text, so choosing the same option again
 * starts its program only after the earlier run has exited. Two payment options open forms inside
 * this application instead of starting a separate program.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Collections;
using Hashtable = System.Collections.Hashtable;

namespace ORATHOR.MenuPrincipal
{
    public partial class LanzadorEjecutables
    {

        #region ******** EjecutarReclamacionesCobros ******** 
        /// <summary>
        /// EjecutarReclamacionesCobros
        /// </summary>
        /// <param name="sNomOpcion">Nombre de Opción</param>
        private static void EjecutarReclamacionesCobros(String sNomOpcion)
        {
            // The four option texts are read on every call. Each text serves both as the value
            // that sNomOpcion is compared against and as the key of the option's entry in
            // objHashtableProcesos, which is how an option finds its process again on later calls.
            String sEfectosDesc = OpcionesDelMenu.ModuloCartera.CarteraCobros.Reclamaciones.EfectosDesc;
            string sRec_Efec_Reclamados = OpcionesDelMenu.ModuloCartera.CarteraCobros.Reclamaciones.RecEfecReclamados;
            String sEfectosEnPignoracion = OpcionesDelMenu.ModuloCartera.CarteraCobros.Reclamaciones.EfecPignorados;
            string sEfecPigRecibidos = OpcionesDelMenu.ModuloCartera.CarteraCobros.Reclamaciones.RecEfecPignorados;

            // String.Equals(String) is an ordinal, case-sensitive comparison, so the caller must
            // pass the option text exactly as OpcionesDelMenu returns it. A null sNomOpcion throws
            // NullReferenceException. A text that matches none of the four branches leaves the
            // table unchanged.
            if (sNomOpcion.Equals(sEfectosDesc))
            {
                // This is the first request for this option. Process.Start launches the program
                // and its Process object is stored. If the launch throws, for example
                // Win32Exception when the executable is missing, Add never runs, so the next
                // request tries the whole launch again.
                if (objHashtableProcesos.ContainsKey(sEfectosDesc) == false)
                {
                    // The Process returned here is the object that the later HasExited checks and
                    // restarts act on. Storing it under sEfectosDesc is what ties this option to
                    // its program from then on.
                    objHashtableProcesos.Add(sEfectosDesc, Process.Start(getExecutionPath() + @"\UWRecDtoCC.exe"));
                }
                else
                {
                    // The entry already exists, so HasExited tells whether the stored program has
                    // finished. Only then is Start() called on the same Process object, which
                    // launches the executable again from the StartInfo it kept. The table entry
                    // therefore stays the one to check next time. While the program is still
                    // running, the request is ignored and no second copy starts.
                    if (((Process)objHashtableProcesos[sEfectosDesc]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[sEfectosDesc]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sRec_Efec_Reclamados))
            {
                // sRec_Efec_Reclamados launches UWRemAnuDCC.exe, while sEfecPigRecibidos further
                // down launches UWRemAnuCC.exe. The two file names differ by one letter, so check
                // which branch a change is meant for.
                if (objHashtableProcesos.ContainsKey(sRec_Efec_Reclamados) == false)
                {
                    objHashtableProcesos.Add(sRec_Efec_Reclamados, Process.Start(getExecutionPath() + @"\UWRemAnuDCC.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[sRec_Efec_Reclamados]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[sRec_Efec_Reclamados]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sEfectosEnPignoracion))
            {
                // sEfectosEnPignoracion starts UWRecPigCC.exe, the counterpart of the
                // UWRecDtoCC.exe started for sEfectosDesc above.
                if (objHashtableProcesos.ContainsKey(sEfectosEnPignoracion) == false)
                {
                    objHashtableProcesos.Add(sEfectosEnPignoracion, Process.Start(getExecutionPath() + @"\UWRecPigCC.exe"));
                }
                else
                {
                    // While the stored program is running, choosing the option again leaves it
                    // alone. Nothing in this branch brings its window forward or signals the user.
                    if (((Process)objHashtableProcesos[sEfectosEnPignoracion]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[sEfectosEnPignoracion]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(sEfecPigRecibidos))
            {
                // This is the last branch of this chain. Any other text, including option names
                // handled by the other two methods, falls through with no effect here.
                if (objHashtableProcesos.ContainsKey(sEfecPigRecibidos) == false)
                {

                    objHashtableProcesos.Add(sEfecPigRecibidos, Process.Start(getExecutionPath() + @"\UWRemAnuCC.exe"));

                }
                else
                {
                    if (((Process)objHashtableProcesos[sEfecPigRecibidos]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[sEfecPigRecibidos]).Start();
                    }

                }
            }
        }
        #endregion EjecutarReclamacionesCobros 

        #region ******** EjecutarListadosCobros ******** 
        /// <summary>
        /// EjecutarListadosCobros
        /// </summary>
        /// <param name="sNomOpcion">Nombre de Opción</param>
        private static void EjecutarListadosCobros(String sNomOpcion)
        {
            #region variables
            // All 23 option texts of the listings submenu are read first. Each has exactly one
            // branch below, and every one of those branches follows the same start-once,
            // restart-after-exit pattern against objHashtableProcesos.
            string strEfecPteCaja = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.SituacionCaja;
            string strEfecDtoBanco = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.EfecDesDomiciliacion;
            String strEfecPigBanco = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.EfecPigDomiciliacion;
            string strEfecAceptNoRec = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.EfecAcepNoRec;
            String strDocsNoRecibidos = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.DocNoRecibidos;
            string strEfecPteEnviarCarta = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.EfecPtesEnviarCartas;
            string strEfecPteRecibir = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.EfecPtesRecibir;
            string strEfecPteRemesar = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.EfecPtesRemesar;
            string strEfecDesc = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.EfecDescontados;
            string strEfecDtoReclamado = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.EfecDtoReclamados;
            string strEfecDtoAnulado = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.EfecDtoAnulados;
            string strEfecPigNoRec = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.EfecPigNoRec;
            string strEfecPigRec = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.EfecPigRec;
            string strEfecPigAnu = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.EfecPigAnu;
            string strEfecBloq = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.EfecBloq;
            string strPrevRemMes = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.PrevRemMensuales;
            string strHistCli = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.HistoricoCli;
            string strSitRiesCli = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.SituacionRiesgosCli;
            string strSitRiesEmp = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.SituacionRiesgosEmp;
            string strDistRiesEmpDia = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.DistRiesEmpresa;
            string strCtrlImp = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.ControlDeImpagados;
            string strEftosPignorados = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.EfectosPignorados;
            string strEftosDistrRiesgoDomi = OpcionesDelMenu.ModuloCartera.CarteraCobros.Listados.DistRiesDomi;
            #endregion

            // Branches are tested in order and the chain stops at the first match, so if two of
            // these texts were ever equal, only the earlier branch would run. The test order
            // differs from the declaration order: strEftosPignorados is tested before
            // strEfecPigNoRec, and strEftosDistrRiesgoDomi before strDistRiesEmpDia.
            if (sNomOpcion.Equals(strEfecPteCaja))
            {
                if (objHashtableProcesos.ContainsKey(strEfecPteCaja) == false)
                {
                    // The file name, with its leading backslash, is appended to whatever
                    // getExecutionPath() returns, so every program launched in this file is looked
                    // for in that one folder.
                    objHashtableProcesos.Add(strEfecPteCaja, Process.Start(getExecutionPath() + @"\UWEfePteC.exe"));
                }
                else
                {
                    // Worked case: the first choice of this listing stores process P. Choosing it
                    // again while P runs does nothing. After P closes, HasExited is true and
                    // P.Start() relaunches UWEfePteC.exe, with P still the stored entry.
                    if (((Process)objHashtableProcesos[strEfecPteCaja]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strEfecPteCaja]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strEfecDtoBanco))
            {
                if (objHashtableProcesos.ContainsKey(strEfecDtoBanco) == false)
                {
                    // strEfecDtoBanco and strEfecPigBanco run the UWL-prefixed programs
                    // UWLDtoCob.exe and UWLPigCob.exe, unlike the UWEf listings that follow.
                    objHashtableProcesos.Add(strEfecDtoBanco, Process.Start(getExecutionPath() + @"\UWLDtoCob.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strEfecDtoBanco]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strEfecDtoBanco]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strEfecPigBanco))
            {
                if (objHashtableProcesos.ContainsKey(strEfecPigBanco) == false)
                {
                    objHashtableProcesos.Add(strEfecPigBanco, Process.Start(getExecutionPath() + @"\UWLPigCob.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strEfecPigBanco]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strEfecPigBanco]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strEfecAceptNoRec))
            {
                if (objHashtableProcesos.ContainsKey(strEfecAceptNoRec) == false)
                {
                    objHashtableProcesos.Add(strEfecAceptNoRec, Process.Start(getExecutionPath() + @"\UWEfeAcNRec.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strEfecAceptNoRec]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strEfecAceptNoRec]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strDocsNoRecibidos))
            {
                // No code in this file removes an entry from objHashtableProcesos. An exited
                // program's Process object stays in the table and is restarted in place rather
                // than replaced.
                if (objHashtableProcesos.ContainsKey(strDocsNoRecibidos) == false)
                {
                    objHashtableProcesos.Add(strDocsNoRecibidos, Process.Start(getExecutionPath() + @"\UWDocNRec.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strDocsNoRecibidos]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strDocsNoRecibidos]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strEfecPteEnviarCarta))
            {
                if (objHashtableProcesos.ContainsKey(strEfecPteEnviarCarta) == false)
                {
                    objHashtableProcesos.Add(strEfecPteEnviarCarta, Process.Start(getExecutionPath() + @"\UWEfPteEC.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strEfecPteEnviarCarta]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strEfecPteEnviarCarta]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strEfecPteRecibir))
            {
                if (objHashtableProcesos.ContainsKey(strEfecPteRecibir) == false)
                {
                    objHashtableProcesos.Add(strEfecPteRecibir, Process.Start(getExecutionPath() + @"\UWEfPteRe.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strEfecPteRecibir]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strEfecPteRecibir]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strEfecPteRemesar))
            {
                if (objHashtableProcesos.ContainsKey(strEfecPteRemesar) == false)
                {
                    objHashtableProcesos.Add(strEfecPteRemesar, Process.Start(getExecutionPath() + @"\UWEfPteRm.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strEfecPteRemesar]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strEfecPteRemesar]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strEfecDesc))
            {
                // strEfecDesc, strEfecDtoReclamado and strEfecDtoAnulado map to UWEfDto.exe,
                // UWEfDtoRe.exe and UWEfDtoAn.exe. The group that follows maps in the same way:
                // strEftosPignorados, strEfecPigNoRec, strEfecPigRec and strEfecPigAnu go to
                // UWEfPig, UWEfPigNo, UWEfPigRe and UWEfPigAn.
                if (objHashtableProcesos.ContainsKey(strEfecDesc) == false)
                {
                    objHashtableProcesos.Add(strEfecDesc, Process.Start(getExecutionPath() + @"\UWEfDto.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strEfecDesc]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strEfecDesc]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strEfecDtoReclamado))
            {
                if (objHashtableProcesos.ContainsKey(strEfecDtoReclamado) == false)
                {
                    objHashtableProcesos.Add(strEfecDtoReclamado, Process.Start(getExecutionPath() + @"\UWEfDtoRe.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strEfecDtoReclamado]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strEfecDtoReclamado]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strEfecDtoAnulado))
            {
                if (objHashtableProcesos.ContainsKey(strEfecDtoAnulado) == false)
                {
                    objHashtableProcesos.Add(strEfecDtoAnulado, Process.Start(getExecutionPath() + @"\UWEfDtoAn.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strEfecDtoAnulado]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strEfecDtoAnulado]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strEftosPignorados))
            {
                if (objHashtableProcesos.ContainsKey(strEftosPignorados) == false)
                {
                    objHashtableProcesos.Add(strEftosPignorados, Process.Start(getExecutionPath() + @"\UWEfPig.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strEftosPignorados]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strEftosPignorados]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strEfecPigNoRec))
            {
                if (objHashtableProcesos.ContainsKey(strEfecPigNoRec) == false)
                {
                    objHashtableProcesos.Add(strEfecPigNoRec, Process.Start(getExecutionPath() + @"\UWEfPigNo.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strEfecPigNoRec]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strEfecPigNoRec]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strEfecPigRec))
            {
                if (objHashtableProcesos.ContainsKey(strEfecPigRec) == false)
                {
                    objHashtableProcesos.Add(strEfecPigRec, Process.Start(getExecutionPath() + @"\UWEfPigRe.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strEfecPigRec]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strEfecPigRec]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strEfecPigAnu))
            {
                if (objHashtableProcesos.ContainsKey(strEfecPigAnu) == false)
                {
                    objHashtableProcesos.Add(strEfecPigAnu, Process.Start(getExecutionPath() + @"\UWEfPigAn.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strEfecPigAnu]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strEfecPigAnu]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strEfecBloq))
            {
                // strEfecBloq runs UWCCEfeBlo.exe, whose name does not follow the UWEf pattern of
                // the branches just above, so match it by this literal rather than by pattern.
                if (objHashtableProcesos.ContainsKey(strEfecBloq) == false)
                {
                    objHashtableProcesos.Add(strEfecBloq, Process.Start(getExecutionPath() + @"\UWCCEfeBlo.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strEfecBloq]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strEfecBloq]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strPrevRemMes))
            {
                if (objHashtableProcesos.ContainsKey(strPrevRemMes) == false)
                {
                    // strPrevRemMes launches UWPrevRMenv.exe and is the last branch before the
                    // Nuevos Listados group.
                    objHashtableProcesos.Add(strPrevRemMes, Process.Start(getExecutionPath() + @"\UWPrevRMenv.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strPrevRemMes]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strPrevRemMes]).Start();
                    }
                }
            }

            #region Nuevos Listados

            else if (sNomOpcion.Equals(strHistCli))
            {
                // The Nuevos Listados branches use the same table and pattern. Because they are
                // further links in the same else-if chain, they are reached only when none of the
                // earlier texts matched.
                if (objHashtableProcesos.ContainsKey(strHistCli) == false)
                {
                    objHashtableProcesos.Add(strHistCli, Process.Start(getExecutionPath() + @"\UWHistCC.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strHistCli]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strHistCli]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strSitRiesCli))
            {
                if (objHashtableProcesos.ContainsKey(strSitRiesCli) == false)
                {
                    // strSitRiesCli and strSitRiesEmp start different programs, UWLisSitCli.exe
                    // and UWLisSitEmp.exe, and each gets its own table entry. The key is the
                    // option text, not the program, so two options launching the same file would
                    // still be tracked separately.
                    objHashtableProcesos.Add(strSitRiesCli, Process.Start(getExecutionPath() + @"\UWLisSitCli.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strSitRiesCli]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strSitRiesCli]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strSitRiesEmp))
            {
                if (objHashtableProcesos.ContainsKey(strSitRiesEmp) == false)
                {
                    objHashtableProcesos.Add(strSitRiesEmp, Process.Start(getExecutionPath() + @"\UWLisSitEmp.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strSitRiesEmp]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strSitRiesEmp]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strEftosDistrRiesgoDomi))
            {
                if (objHashtableProcesos.ContainsKey(strEftosDistrRiesgoDomi) == false)
                {
                    // The two risk-distribution listings run programs with the UR prefix,
                    // URDisRieDom.exe and URDisRieEmp.exe, rather than UW. Keep those exact names
                    // when editing.
                    objHashtableProcesos.Add(strEftosDistrRiesgoDomi, Process.Start(getExecutionPath() + @"\URDisRieDom.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strEftosDistrRiesgoDomi]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strEftosDistrRiesgoDomi]).Start();

                    }
                }
            }
            else if (sNomOpcion.Equals(strDistRiesEmpDia))  
            {
                if (objHashtableProcesos.ContainsKey(strDistRiesEmpDia) == false)
                {
                    objHashtableProcesos.Add(strDistRiesEmpDia, Process.Start(getExecutionPath() + @"\URDisRieEmp.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strDistRiesEmpDia]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strDistRiesEmpDia]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strCtrlImp))
            {
                if (objHashtableProcesos.ContainsKey(strCtrlImp) == false)
                {
                    // This is the last branch of the listings chain. An unmatched text leaves the
                    // method with no process started and nothing stored.
                    objHashtableProcesos.Add(strCtrlImp, Process.Start(getExecutionPath() + @"\UWCtrlImp.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strCtrlImp]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strCtrlImp]).Start();
                    }
                }
            }

            #endregion Nuevos Listados

        }
        #endregion EjecutarListadosCobros


        #region ******** EjecutarProcesosPagos ******** 
        /// <summary>
        /// EjecutarProcesosPagos
        /// </summary>
        /// <param name="sNomOpcion">Nombre de Opción</param>
        private static void EjecutarProcesosPagos(String sNomOpcion)
        {
            #region variables
            // There are 18 texts for the payment-processes submenu, including the Pagares and
            // Transferencias subgroups. Sixteen of them launch programs through
            // objHashtableProcesos. strGenEImpPag and strCuaderno68Confirming instead open forms
            // in this process.
            string strModEfec = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.ModEfectosCP;
            string strAceptEfec = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.AcepEfectos;
            string strPagoEfec = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.PagoEfectos;
            string strDomEfec = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.DomEfectos;
            string strAgrupEfec = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.AgrupEfectos;
            string strDesAgrupEfec = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.DesAgrupEfectos;
            string strLiqRet = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.LiqRetenciones;
            string strConfFac = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.ConfFacturas;
            string strGenPag = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.Pagares.PagaresManuales;
            string strDomPag = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.Pagares.DomPagares;
            string strGenImpPag = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.Pagares.GenImpPagares;
            string strGenEImpPag = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.Pagares.GenEImpPagares;
            string strObs_PN = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.Pagares.ReimpresionPagares;
            string strConPag = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.Pagares.ContPagares;
            string strAPAPEmi = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.Pagares.AnulacionPagareEmi;
            string strGenTrans = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.Transferencias.DomTrans;
            string strRecTrans = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.Transferencias.RecTransEmi;
            string strCuaderno68Confirming = OpcionesDelMenu.ModuloCartera.CarteraPagos.Procesos.Pagares.Cuaderno68Confirming;
            #endregion

            // This uses the same start-once pattern as the other methods. Because the key is the
            // option text, a restart reuses the stored Process object instead of adding a second
            // entry, which Hashtable.Add would reject with ArgumentException.
            if (sNomOpcion.Equals(strModEfec))
            {
                if (objHashtableProcesos.ContainsKey(strModEfec) == false)
                {
                    // UTModCP.exe is the only program in this file with the UT prefix.
                    objHashtableProcesos.Add(strModEfec, Process.Start(getExecutionPath() + @"\UTModCP.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strModEfec]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strModEfec]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strAceptEfec))
            {
                if (objHashtableProcesos.ContainsKey(strAceptEfec) == false)
                {
                    objHashtableProcesos.Add(strAceptEfec, Process.Start(getExecutionPath() + @"\UWAcePEf.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strAceptEfec]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strAceptEfec]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strPagoEfec))
            {
                if (objHashtableProcesos.ContainsKey(strPagoEfec) == false)
                {
                    objHashtableProcesos.Add(strPagoEfec, Process.Start(getExecutionPath() + @"\UWPagEfCP.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strPagoEfec]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strPagoEfec]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strDomEfec))
            {
                if (objHashtableProcesos.ContainsKey(strDomEfec) == false)
                {
                    objHashtableProcesos.Add(strDomEfec, Process.Start(getExecutionPath() + @"\UWDomEfCP.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strDomEfec]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strDomEfec]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strAgrupEfec))
            {
                if (objHashtableProcesos.ContainsKey(strAgrupEfec) == false)
                {
                    // strAgrupEfec and strDesAgrupEfec are separate options with separate entries,
                    // so their programs UWAgrEFCP.exe and UWDAgruCP.exe can run at the same time.
                    // Each one blocks only a repeat of itself.
                    objHashtableProcesos.Add(strAgrupEfec, Process.Start(getExecutionPath() + @"\UWAgrEFCP.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strAgrupEfec]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strAgrupEfec]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strDesAgrupEfec))
            {
                if (objHashtableProcesos.ContainsKey(strDesAgrupEfec) == false)
                {
                    objHashtableProcesos.Add(strDesAgrupEfec, Process.Start(getExecutionPath() + @"\UWDAgruCP.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strDesAgrupEfec]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strDesAgrupEfec]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strLiqRet))
            {
                if (objHashtableProcesos.ContainsKey(strLiqRet) == false)
                {
                    // strLiqRet starts UWAltModRet.exe. The option-to-file mapping exists only in
                    // these literals, so a renamed executable has to be changed here.
                    objHashtableProcesos.Add(strLiqRet, Process.Start(getExecutionPath() + @"\UWAltModRet.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strLiqRet]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strLiqRet]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strConfFac))
            {
                if (objHashtableProcesos.ContainsKey(strConfFac) == false)
                {
                    objHashtableProcesos.Add(strConfFac, Process.Start(getExecutionPath() + @"\UWConfac.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strConfFac]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strConfFac]).Start();
                    }
                }
            }
                #region Administración de Pagarés
            else if (sNomOpcion.Equals(strGenPag))
            {
                // The Pagares branches start here. The region marker has no effect on control
                // flow, and these are still links in the same else-if chain, tested after every
                // branch above.
                if (objHashtableProcesos.ContainsKey(strGenPag) == false)
                {
                    objHashtableProcesos.Add(strGenPag, Process.Start(getExecutionPath() + @"\UWGenPagM.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strGenPag]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strGenPag]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strDomPag))
            {
                if (objHashtableProcesos.ContainsKey(strDomPag) == false)
                {
                    objHashtableProcesos.Add(strDomPag, Process.Start(getExecutionPath() + @"\UWDomPagCP.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strDomPag]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strDomPag]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strGenImpPag))
            {
                if (objHashtableProcesos.ContainsKey(strGenImpPag) == false)
                {
                    // strGenImpPag runs UWImpPagCP.exe. The reprint option strObs_PN further down
                    // runs UWRImpPagCP.exe, which differs only by the extra R.
                    objHashtableProcesos.Add(strGenImpPag, Process.Start(getExecutionPath() + @"\UWImpPagCP.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strGenImpPag]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strGenImpPag]).Start();
                    }
                }

            }
            else if (sNomOpcion.Equals(strGenEImpPag))
            {
                // This option does not use objHashtableProcesos. It calls Show() on the form
                // returned by getFormGeneracionEimpresionPagares(), so what happens on repeated
                // choices depends on what that getter returns, not on a HasExited check.
                ORATHOR.Comunicacion.ModuloCartera.ModuloCarteraPagos.getFormGeneracionEimpresionPagares().Show();
            }
            else if (sNomOpcion.Equals(strObs_PN))
            {
                if (objHashtableProcesos.ContainsKey(strObs_PN) == false)
                {
                    // strObs_PN is read from ReimpresionPagares. Its running program, like every
                    // other tracked one, blocks only a repeat of the same option.
                    objHashtableProcesos.Add(strObs_PN, Process.Start(getExecutionPath() + @"\UWRImpPagCP.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strObs_PN]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strObs_PN]).Start();
                    }
                }

            }
            else if (sNomOpcion.Equals(strConPag))
            {
                if (objHashtableProcesos.ContainsKey(strConPag) == false)
                {
                    objHashtableProcesos.Add(strConPag, Process.Start(getExecutionPath() + @"\UWConPCP.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strConPag]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strConPag]).Start();
                    }
                }

            }
            else if (sNomOpcion.Equals(strAPAPEmi))
            {
                if (objHashtableProcesos.ContainsKey(strAPAPEmi) == false)
                {
                    // strAPAPEmi, read from AnulacionPagareEmi, is the last Pagares option that
                    // starts an external program.
                    objHashtableProcesos.Add(strAPAPEmi, Process.Start(getExecutionPath() + @"\UWAnuPCp.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strAPAPEmi]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strAPAPEmi]).Start();
                    }
                }
            }

            else if (sNomOpcion.Equals(strGenTrans))
            {
                if (objHashtableProcesos.ContainsKey(strGenTrans) == false)
                {
                    // The Transferencias branches share the table with the effects and Pagares
                    // options. A transfer program that is still running does not prevent any other
                    // option from starting its own program.
                    objHashtableProcesos.Add(strGenTrans, Process.Start(getExecutionPath() + @"\UWGenTrans.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strGenTrans]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strGenTrans]).Start();
                    }
                }

            }
            else if (sNomOpcion.Equals(strRecTrans))
            {
                if (objHashtableProcesos.ContainsKey(strRecTrans) == false)
                {
                    // MReceTra.exe is the only program in this file whose name does not begin with
                    // U.
                    objHashtableProcesos.Add(strRecTrans, Process.Start(getExecutionPath() + @"\MReceTra.exe"));
                }
                else
                {
                    if (((Process)objHashtableProcesos[strRecTrans]).HasExited == true)
                    {
                        ((Process)objHashtableProcesos[strRecTrans]).Start();
                    }
                }
            }
            else if (sNomOpcion.Equals(strCuaderno68Confirming))
            {
                // Each selection constructs a fresh Cuaderno68ConfirmingForm, with no entry in
                // objHashtableProcesos, and hands it to addFormMDI on the main menu form. The cast
                // to IFormMenuPrincipal throws InvalidCastException if getFormMenuPrincipal()
                // returns an object that does not implement that interface.
                VelvoRia.WinForms.Cartera.Pagos.Pagares.Cuaderno68ConfirmingForm formCuaderno68 = new VelvoRia.WinForms.Cartera.Pagos.Pagares.Cuaderno68ConfirmingForm();
                ((IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).addFormMDI(formCuaderno68);
            }

            #endregion Administración de Pagarés

        }
        #endregion EjecutarProcesosPagos 
    }
}
