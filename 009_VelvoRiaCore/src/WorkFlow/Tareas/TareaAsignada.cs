using System;
using System.Runtime.Serialization;
using System.Collections;
using VelvoRia.Utils;
using VelvoRia.Core.WorkFlow.TiposResultado;

namespace VelvoRia.Core.Workflow.Tareas
{
    /// <summary>
    /// Busienss Object que representa una tarea de workflow asignada a un rol o a una persona.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TareaAsignada : BusinessObject
    {
        /// <summary>
        /// Unlike the other business objects, this one exposes plain get and set methods, which
        /// record no change of persistence state.
        /// </summary>
        private string wcode;
        private int numeroTarea;
        private string guid;
        private int nroProceso;
        private string persona;
        private string rol; 
        private DateTime fechaAsig;
        private String asignadoPor;
        /// <summary>
        /// estado is the only field the constructor leaves unset, so getEstado returns null until
        /// setEstado is called.
        /// </summary>
        private String estado;
        private String comentario;
        private ArrayList input;
        private ArrayList output;
        private TipoResultado tipoResultado;
        private int nivel;
        private int nroEjecuciones;
        private bool revertido;
        private bool ejecExitosa;
        private TareaAsignadaTrackingContainer tareaAsignadaTrackingContainer;

        /// <summary>
        ///  Constructor por defecto..
        /// </summary>
        public TareaAsignada()
        {
            this.nroProceso = 0;
            this.persona = string.Empty;
            this.rol = string.Empty;
            this.wcode = string.Empty;
            // DateTime.MinValue means the task has not been assigned yet.
            this.fechaAsig = DateTime.MinValue;
            this.numeroTarea = 0;
            this.asignadoPor = string.Empty;
            this.comentario = string.Empty;
            this.guid = string.Empty;
            this.input = new ArrayList();
            this.output = new ArrayList();
            // The result and the tracking container start as empty instances, so callers can use
            // them without checking for null.
            this.tipoResultado = new TipoResultado();
            this.nivel = 0;
            this.nroEjecuciones = 0;
            this.revertido = false;
            this.ejecExitosa = false;
            this.tareaAsignadaTrackingContainer = new TareaAsignadaTrackingContainer();
        }

        /// <summary>
        ///  Obtiene el número de proceso activo en workflow.
        /// </summary>
        /// <returns>Número de proceso en Workflow.</returns>
        public int getNroProceso()
        {
            return this.nroProceso;
        }

        /// <summary>
        /// Obtiene la persona asignada a la tarea.
        /// </summary>
        /// <returns>Persona asignada en Workflow para la tarea.</returns>
        public string getPersona()
        {
            return this.persona;
        }

        /// <summary>
        /// Obtiene el rol asignado.
        /// </summary>
        /// <returns>Rol asignado a la tarea en Workflow.</returns>
        public string getRol()
        {
            return this.rol;
        }

        /// <summary>
        /// Obtiene el Wcode asociado a la tarea en Workflow.
        /// </summary>
        /// <returns>Wcode de la tarea.</returns>
        public string getWcode()
        {
            return this.wcode;
        }

        /// <summary>
        /// Obtiene la fecha en que fue asignada la tarea.
        /// </summary>
        /// <returns>Fecha de asignación de tarea.</returns>
        public DateTime getFechaAsignacion()
        {
            return this.fechaAsig;
        }

        /// <summary>
        ///  Obtiene el número de tarea en workflow.
        /// </summary>
        /// <returns>Número de tarea asignada en workflow.</returns>
        public int getNumeroTarea()
        {
            return this.numeroTarea;
        }

        /// <summary>
        /// Obtiene el nombre de la persona a la que se le asignó la tarea. Si fue
        /// el sistema, retorna SYSTEM
        /// </summary>
        /// <returns>Asignado por.</returns>
        public string getAsignadoPor()
        {
            return this.asignadoPor;
        }

        /// <summary>
        /// Obtiene el estado de la tarea (Pendiente o Aprobada).
        /// </summary>
        /// <returns>Estado de la tarea.</returns>
        public string getEstado()
        {
            return this.estado;
        }

        /// <summary>
        /// Obtiene el comentario asociado a la tarea asignada.
        /// </summary>
        /// <returns>Comentario de la tarea.</returns>
        public string getComentario()
        {
            return this.comentario;
        }

        /// <summary>
        /// Obtiene el guid asignado a la tarea en Workflow.
        /// </summary>
        /// <returns>Guid de la tarea.</returns>
        public string getGuid()
        {
            return this.guid;
        }

        /// <summary>
        /// Obtiene los parámetros de entrada de la tarea.
        /// </summary>
        /// <returns>Parámetros de entrada de la tarea..</returns>
        public ArrayList getInput()
        {
            // The list itself is returned, not a copy, so changes by the caller show up in this
            // object.
            return this.input;
        }

        /// <summary>
        /// Obtiene los parámetros de salida de la tarea.
        /// </summary>
        /// <returns>Parámetros de salida de la tarea..</returns>
        public ArrayList getOutput()
        {
            return this.output;
        }

        /// <summary>
        /// Contiene el objeto entregado por la actividad al actualizar o completar el item de workflow
        /// </summary>
        /// <returns>Tipo de resultado que retorna la tarea.</returns>
        public TipoResultado getTipoResultado()
        {
            return this.tipoResultado;
        }

        /// <summary>
        /// Obtiene el nivel de procesamiento de la tarea.
        /// </summary>
        /// <returns>Nivel del proceso.</returns>
        public int getNivel()
        {
            return this.nivel;
        }

        /// <summary>
        /// Obtiene el número de ejecuciones que se han realizado para la tarea.
        /// </summary>
        /// <returns>Número de ejecuciones.</returns>
        public int getNroEjecuciones()
        {
            return this.nroEjecuciones;
        }

        /// <summary>
        /// Obtiene si la tarea tiene característica revertido.
        /// </summary>
        /// <returns>Si la tarea fue revertida previamente</returns>
        public bool getRevertido()
        {
            return this.revertido;
        }

        /// <summary>
        /// Obtiene si la última ejecución del proceso fue exitosa.
        /// </summary>
        /// <returns>Si la última ejecución de la instancia de proceso fue exitosa o no</returns>
        public bool getEjecExitosa()
        {
            return this.ejecExitosa;
        }

        /// <summary>
        /// Returns the container of tracking events for this task, the same instance that was
        /// created or assigned.
        /// </summary>
        public TareaAsignadaTrackingContainer getTareaAsignadaTrackingContainer()
        {
            return this.tareaAsignadaTrackingContainer;
        }

        // Métodos SET
        /// <summary>
        /// Permite definir el número de proceso de Workflow. 
        /// </summary>
        /// <param name="nroProceso">Número de proceso.</param>
        public void setNroProceso(int nroProceso)
        {
            this.nroProceso = nroProceso;
        }
        
        /// <summary>
        /// Asigna una persona a la tarea.
        /// </summary>
        /// <param name="persona">Nombre de persona.</param>
        public void setPersona(string persona)
        {
            this.persona = persona;
        }
        
        /// <summary>
        /// Define el rol a asignar a la tarea.
        /// </summary>
        /// <param name="rol">Rol a asignar.</param>
        public void setRol(string rol)
        {
            this.rol = rol;
        }
        
        /// <summary>
        /// Asigna el wcode.
        /// </summary>
        /// <param name="wcode">Código de la tarea en Workflow.</param>
        public void setWcode(string wcode)
        {
            this.wcode = wcode;
        }
        
        /// <summary>
        /// Permite setear la fecha en que fue asiganda la tarea.
        /// </summary>
        /// <param name="fechaAsig">Fecha de asignación de la tarea.</param>
        public void setFechaAsignacion(DateTime fechaAsig)
        {
            this.fechaAsig = fechaAsig;
        }

        /// <summary>
        /// Asigna el número de tarea en Workflow.
        /// </summary>
        /// <param name="numeroTarea">Número de la Tarea.</param>
        public void setNumeroTarea(int numeroTarea)
        {
            this.numeroTarea = numeroTarea;
        }

        /// <summary>
        /// Permite setear  el nombre de quién asignó la tarea.
        /// </summary>
        /// <param name="asignadoPor">Nombre de quién asignó.</param>
        public void setAsignadoPor(String asignadoPor)
        {
            this.asignadoPor = asignadoPor;
        }

        /// <summary>
        /// Setea el estado de la tarea.
        /// </summary>
        /// <param name="estado">Estado de la tarea.</param>
        public void setEstado(String estado)
        {
            this.estado = estado;
        }

        /// <summary>
        /// Setea el comentario para la tarea. 
        /// </summary>
        public void setComentario(String comentario)
        {
            this.comentario = comentario;
        }

        /// <summary>
        /// Asigna el guid del item de proceso.
        /// </summary>
        /// <param name="guid">Guid del item de proceso.</param>
        public void setGuid(String guid)
        {
            this.guid = guid;
        }

        /// <summary>
        /// Asigna los parámetros de entrada a la tarea.
        /// </summary>
        /// <param name="input">Lista de parámetros de entrada.</param>
        public void setInput(ArrayList input)
        {
            this.input = input;
        }

        /// <summary>
        /// Asigna los parámetros de salida a la tarea.
        /// </summary>
        /// <param name="output">Lista de parámetros de salida.</param>
        public void setOutput(ArrayList output)
        {
            this.output = output;
        }

        public void setTipoResultado(TipoResultado tipoResultado)
        {
            this.tipoResultado = tipoResultado;
        }

        /// <summary>
        /// Asigna el nivel de procesamiento de la tarea.
        /// </summary>
        /// <param name="nivel">Nivel de procesamiento.</param>
        public void setNivel(int nivel)
        {
            this.nivel = nivel;
        }

        /// <summary>
        /// Asigna el número de ejecuciones de la instancia de proceso actual.
        /// </summary>
        /// <param name="nroEjecuciones">Número de ejecuciones.</param>
        public void setNroEjecuciones(int nroEjecuciones)
        {
            this.nroEjecuciones = nroEjecuciones;
        }

        /// <summary>
        /// Define si la tarea fue revertida previamente.
        /// </summary>
        /// <param name="revertido">Indica si la tarea fue revertida previamente.</param>
        public void setRevertido(bool revertido)
        {
            this.revertido = revertido;
        }

        /// <summary>
        /// Define si la ejecución del proceso parar la tarea fue exitosa o no.
        /// </summary>
        /// <param name="ejecExitosa">Indica si la última ejecución de la instancia de proceso fue exitosa o no</param>
        public void setEjecExitosa(bool ejecExitosa)
        {
            this.ejecExitosa = ejecExitosa;
        }

        /// <summary>
        /// Asigna el tarea asignada tracking.
        /// </summary>
        /// <param name="tareaAsignadaTrackingContainer">Trecking.</param>
        public void setTareaAsignadaTracking(TareaAsignadaTrackingContainer tareaAsignadaTrackingContainer)
        {
            this.tareaAsignadaTrackingContainer = tareaAsignadaTrackingContainer;
        }

        /// <summary>
        /// Copy is empty, so copying into a TareaAsignada leaves it unchanged.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
        }

    }
}
