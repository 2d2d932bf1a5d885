using System;
using System.Windows.Forms;
using System.Collections;
using Orathor.Workflow.AgendaDeTareas;
using VelvoRia.Core;
using VelvoRia.Core.WorkFlow.TiposResultado;
using VelvoRia.Core.WorkFlow.Designer;
using VelvoRia.Core.Workflow.Tareas;
using Zalvovex.Interfaces.Util;
using VelvoRia.WinForms.Workflow.AgendaDeTareas.Loaders;
using VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas;
using System.IO;
using System.Diagnostics;
using System.Reflection;

namespace VelvoRia.WinForms.Workflow.AgendaDeTareas
{
    /// <summary>
    /// Runs one assigned workflow task according to its activity type. It returns true only for the
    /// external-program and administrative-file branches.
    /// </summary>
    public static class ProcessActivityWorkflow
    {      public static bool processActivity(ICore coreFactory, WorkflowEngine.Core.WfCoreFactory wfCoreFactory, String actividad, TareaAsignada tareaAsig, ref ArrayList parametros)
        { 
            bool retorno = false;       
            
            // An unknown activity type falls through, but the execution count is still incremented
            // and saved below.
            switch (actividad)
            {
                case "BusinessActivity":

                    WorkflowCustomAct customAct = coreFactory.getCustomActivity(tareaAsig.getWcode(), tareaAsig.getNumeroTarea()); 
                    Form form = WFLoader.getForm(customAct.getFormScreenId(), customAct.getFormModulo(), tareaAsig.getInput());

                    // With no workflow screen registered, the task is marked successful first and
                    // the plain menu option is opened. Its parameters are never read back.
                    if (form == null) {
                        tareaAsig.setEjecExitosa(true);
                        coreFactory.updateParametrosTareaAsignada(tareaAsig);

                        try
                        {
                            MenuPrincipal.Loaders.Loader.execute(customAct.getFormScreenId(), customAct.getFormModulo());
                        }
                        catch
                        {
                            ZalvovexMessageBox.Show("¡Opción de menú inexistente!", "Error", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error_);
                        }
                        break;
                    }

                    ArrayList inputs = new ArrayList();
                    ArrayList outputs = new ArrayList();
                    TipoResultado resultado = new TipoResultado();
                    bool ejecucionExitosa = false;
                       
                    // Output parameters are copied only from screens that implement IWorkflow. Any
                    // other form just closes, leaving the task unchanged.
                    using (form)
                    {                        
                        form.ShowDialog();

                        if (form is IWorkflow)
                        {
                            inputs = ((IWorkflow)form).getParametrosEntrada();
                            outputs = ((IWorkflow)form).getParametrosSalida();
                            resultado = ((IWorkflow)form).getTipoResultado();                                                                        
                            ejecucionExitosa = ((IWorkflow)form).getEjecucionExitosa();

                            tareaAsig.setInput(inputs);
                            tareaAsig.setOutput(outputs);
                            tareaAsig.setTipoResultado(resultado);
                            tareaAsig.setEjecExitosa(ejecucionExitosa);

                            coreFactory.updateParametrosTareaAsignada(tareaAsig);
                        }
                    }

                    break;
                case "AplicacionExternaActivity":
                    String aplicacion = coreFactory.getCustomActivity(tareaAsig.getWcode(), tareaAsig.getNumeroTarea()).getAplicacionExterna();

                    if (File.Exists(aplicacion))                    
                    {
                        // Process.Start also opens documents through their associated program, not
                        // only executables.
                        Process proceso = Process.Start(aplicacion);            
                    }
                    else
                    {                        
                        ZalvovexMessageBox.Show("El archivo " + aplicacion + " no existe.", "Error", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error_);
                    }

                    // Independientemente de que exista aplicación o no se da por terminada la tarea.
                    tareaAsig.setEjecExitosa(true);
                    coreFactory.updateTareaAsignada(tareaAsig);
                    retorno = true; 
                    break;
                case "TareaAdministrativaActivity":

                    TareasAdministrativas tareaAdmin = coreFactory.readTareaAdministrativaByActivity(tareaAsig.getWcode(), tareaAsig.getNumeroTarea());

                    if (tareaAdmin == null)
                    {                      
                        break;
                    }                   

                    using (FormFicherosTareasAdmin formFicheros = new FormFicherosTareasAdmin(tareaAsig.getGuid(), tareaAsig.getNumeroTarea(), tareaAdmin.Codigo))
                    {
                        formFicheros.ShowDialog();
                        // The execution count is raised once, by the shared tail below.
                        tareaAsig.setEjecExitosa(true);
                        coreFactory.updateTareaAsignada(tareaAsig);
                        retorno = true;                        
                    }

                    break;
            }

            // Every path through the switch reaches this point, including unknown activities and
            // missing administrative tasks.
            tareaAsig.setNroEjecuciones(tareaAsig.getNroEjecuciones() + 1);
            coreFactory.updateTareaAsignada(tareaAsig);

            return retorno;
        }
        

        /// <summary>
        /// Returns true only when the form type has both a public getParametrosSalida returning
        /// ArrayList and a public getTipoResultado returning TipoResultado. Both are matched by
        /// name only.
        /// </summary>
        private static bool hasOutputParameters(Type formType)
        {
            bool ret = false;

            // Devuelve el óarray de metodos de la clase pasada como parámetro.
            MethodInfo[] miThekingInfo = formType.GetMethods();
            // Espera de recibir los parámetros de salida.
            bool metodoSalEncontrado = false;

            // Recibe todos los métodos de la clase que se le pasa como parámetro.
            foreach (MethodInfo mInfo in miThekingInfo)
            {
                //Comprueva que el método es publico y que devuelve un "ArrayList", además de que el nombre sea  correcto.
                if (mInfo.IsPublic && mInfo.ReturnType.Name.Equals("ArrayList") && mInfo.Name.Equals("getParametrosSalida"))
                {
                    //si es correcto establece la variable a true.
                    metodoSalEncontrado = true;
                    break;//sale del bucle.
                }
            }


            //Espera de recibir los el tipo de resultado.
            bool metodoRetEncontrado = false;

            // Recibe todos los métodos de la clase que se le pasa como parámetro.
            foreach (MethodInfo mInfo in miThekingInfo)
            {
                //Comprueva que el método es publico y que devuelve un "TipoResultado", además de que el nombre sea  correcto.
                if (mInfo.IsPublic && mInfo.ReturnType.Name.Equals("TipoResultado") && mInfo.Name.Equals("getTipoResultado"))
                {
                    //si es correcto establece la variable a true.
                    metodoRetEncontrado = true;
                    break;//sale del bucle.
                }
            }


            if (metodoSalEncontrado == true)
                ret = metodoRetEncontrado;

            return ret;
        }
    }
}
