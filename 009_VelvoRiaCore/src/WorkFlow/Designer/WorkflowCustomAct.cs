using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using VelvoRia.Utils;
using System.Resources;
using EvilAttributes;


namespace VelvoRia.Core.WorkFlow.Designer
{
    /// <summary>
    ///Descripcion: WorkflowCustomAct es entidad del negocio que representa
    ///la tabla CMN_AUT_CUSTOMACT 
    /// </summary> 
    [DataContract(IsReference = true)]
    public class WorkflowCustomAct : BusinessObject
    {

        /// <summary>
        /// Unlike WfDesigner, this entity's setters do not track changes, so changing a field here
        /// never sets the persistence state or IsKeyChanged.
        /// </summary>
        private string codigoWf;
        private string customActNom;
        private string customActTipo;
        private int ordenEjecucion;
        private string descripcion;
        private string tareaAdministrativa;
        private string aplicacionExterna;
        private string formModulo;
        private string formScreenId;
        private int nivelEjecucion;
        private string branchId;
        private string esRamaPrincipal;
        private List<WorkflowCustomActRol> customActRolList;


        #region Constructor

        public WorkflowCustomAct()
            : base()
        {
            this.codigoWf = "";
            this.customActNom = "";
            this.customActTipo = "";
            this.ordenEjecucion = 0;
            this.descripcion = "";
            this.tareaAdministrativa = "";
            this.aplicacionExterna = "";
            this.formModulo = "";
            this.formScreenId = "";
            this.nivelEjecucion= 0;
            this.branchId = "";
            // A new activity starts on the main branch, marked by "Y", with no roles.
            this.esRamaPrincipal = "Y";
            this.customActRolList = new List<WorkflowCustomActRol>();
        }

        /// <summary>
        /// The role list is stored as given. A null list makes the role methods and
        /// actividadesConRolesAsignados throw.
        /// </summary>
        public WorkflowCustomAct(string codigoWf, string customActNom, string customActTipo, int ordenEjecucion, string descripcion, string tareaAdministrativa, string aplicacionExterna, string formModulo, string formScreenId, int nivelEjecucion, string branchId, string esRamaPrincipal, List<WorkflowCustomActRol> customActRolList)
        {
            this.codigoWf = codigoWf;
            this.customActNom = customActNom;
            this.customActTipo = customActTipo;
            this.ordenEjecucion = ordenEjecucion;
            this.descripcion = descripcion;
            this.tareaAdministrativa = tareaAdministrativa;
            this.aplicacionExterna = aplicacionExterna;
            this.formModulo = formModulo;
            this.formScreenId = formScreenId;
            this.nivelEjecucion = nivelEjecucion;
            this.branchId = branchId;
            this.esRamaPrincipal = esRamaPrincipal;
            this.customActRolList = customActRolList;
           
        }

        #endregion

        #region getters y setters

       


        /// <summary>
        /// Set CodigoWf.
        /// </summary>
        /// <param name = "codigoWf"> CodigoWf</param>
        public void setCodigoWf(string codigoWf)
        {
            this.codigoWf = codigoWf;
        }

        /// <summary>
        /// Set CustomActNom.
        /// </summary>
        /// <param name = "customActNom"> CustomActNom</param>
        public void setCustomActNom(string customActNom)
        {
            this.customActNom = customActNom;
        }

        /// <summary>
        /// Set CustomActTipo.
        /// </summary>
        /// <param name = "customActTipo"> CustomActTipo</param>
        public void setCustomActTipo(string customActTipo)
        {
            this.customActTipo = customActTipo;
        }

        /// <summary>
        /// Set OrdenEjecucion.
        /// </summary>
        /// <param name = "ordenEjecucion"> OrdenEjecucion</param>
        public void setOrdenEjecucion(int ordenEjecucion)
        {
            this.ordenEjecucion = ordenEjecucion;
        }

        /// <summary>
        /// Set Descripcion.
        /// </summary>
        /// <param name = "descripcion"> Descripcion</param>
        public void setDescripcion(string descripcion)
        {
            this.descripcion = descripcion;
        }


        /// <summary>
        /// Set CustomActRolList.
        /// </summary>
        /// <param name = "customActRolList"> CustomActRolList</param>
        public void setCustomActRolList(List<WorkflowCustomActRol> customActRolList)
        {
            // The list reference is kept as given, so later changes made through the caller's
            // reference are visible here too.
            this.customActRolList = customActRolList;
        }

        /// <summary>
        /// Set TareaAdministrativa.
        /// </summary>
        /// <param name = "tareaAdministrativa"> TareaAdministrativa</param>
        public void setTareaAdministrativa(string tareaAdministrativa)
        {
            this.tareaAdministrativa = tareaAdministrativa;
        }

        /// <summary>
        /// Set AplicacionExterna.
        /// </summary>
        /// <param name = "aplicacionExterna"> AplicacionExterna</param>
        public void setAplicacionExterna(string aplicacionExterna)
        {
            this.aplicacionExterna = aplicacionExterna;
        }

        /// <summary>
        /// Set FormModulo.
        /// </summary>
        /// <param name = "formModulo"> FormModulo</param>
        public void setFormModulo(string formModulo)
        {
            this.formModulo = formModulo;
        }

        /// <summary>
        /// Set FormScreenId.
        /// </summary>
        /// <param name = "formScreenId"> FormScreenId</param>
        public void setFormScreenId(string formScreenId)
        {
            this.formScreenId = formScreenId;
        }

        /// <summary>
        /// Set NivelEjecucion.
        /// </summary>
        /// <param name = "nivelEjecucion"> NivelEjecucion</param>
        public void setNivelEjecucion(int nivelEjecucion)
        {
            this.nivelEjecucion = nivelEjecucion;
        }

        /// <summary>
        /// Set BranchId.
        /// </summary>
        /// <param name = "branchId"> BranchId</param>
        public void setBranchId(string branchId)
        {
            this.branchId = branchId;
        }

        /// <summary>
        /// Set EsRamaPrincipal.
        /// </summary>
        /// <param name = "esRamaPrincipal"> EsRamaPrincipal</param>
        public void setEsRamaPrincipal(string esRamaPrincipal)
        {
            this.esRamaPrincipal = esRamaPrincipal;
        }


        /// <summary>
        /// Get CodigoWf.
        /// </summary>
        /// <returns> CodigoWf</returns>
        public string getCodigoWf()
        {
            return this.codigoWf;
        }

        /// <summary>
        /// Get CustomActNom.
        /// </summary>
        /// <returns> CustomActNom</returns>
        public string getCustomActNom()
        {
            return this.customActNom;
        }

        /// <summary>
        /// Get CustomActTipo.
        /// </summary>
        /// <returns> CustomActTipo</returns>
        public string getCustomActTipo()
        {
            return this.customActTipo;
        }

        /// <summary>
        /// Get OrdenEjecucion.
        /// </summary>
        /// <returns> OrdenEjecucion</returns>
        public int getOrdenEjecucion()
        {
            return this.ordenEjecucion;
        }

        /// <summary>
        /// Get Descripcion.
        /// </summary>
        /// <returns> Descripcion</returns>
        public string getDescripcion()
        {
            return this.descripcion;
        }

        /// <summary>
        /// Get TareaAdministrativa.
        /// </summary>
        /// <returns> TareaAdministrativa</returns>
        public string getTareaAdministrativa()
        {
            return this.tareaAdministrativa;
        }

        /// <summary>
        /// Get AplicacionExterna.
        /// </summary>
        /// <returns> AplicacionExterna</returns>
        public string getAplicacionExterna()
        {
            return this.aplicacionExterna;
        }

        /// <summary>
        /// Get FormModulo.
        /// </summary>
        /// <returns> FormModulo</returns>
        public string getFormModulo()
        {
            return this.formModulo;
        }

        /// <summary>
        /// Get FormScreenId.
        /// </summary>
        /// <returns> FormScreenId</returns>
        public string getFormScreenId()
        {
            return this.formScreenId;
        }

        /// <summary>
        /// Get NivelEjecucion.
        /// </summary>
        /// <returns> NivelEjecucion</returns>
        public int getNivelEjecucion()
        {
            return this.nivelEjecucion;
        }

        /// <summary>
        /// Get BranchId.
        /// </summary>
        /// <returns> BranchId</returns>
        public string getBranchId()
        {
            return this.branchId;
        }

        /// <summary>
        /// Get EsRamaPrincipal.
        /// </summary>
        /// <returns> EsRamaPrincipal</returns>
        public string getEsRamaPrincipal()
        {
            return this.esRamaPrincipal;
        }

        /// <summary>
        /// Get CustomActRolList.
        /// </summary>
        /// <returns> CustomActRolList</returns>
        public List<WorkflowCustomActRol> getCustomActRolList()
        {
            // This returns the live list, so callers who change it change this activity's roles.
            return this.customActRolList;
        }

        /// <summary>
        /// addCustomActivityRol
        /// </summary>
        public void addCustomActivityRol(WorkflowCustomActRol customActRol) { 
            // A duplicate is not checked for, so the same role can be added twice.
            this.customActRolList.Add(customActRol);
        }

        /// <summary>
        /// containsCustomActivityRol
        /// </summary>
        public Boolean containsCustomActivityRol(string rol)
        {
            Boolean result = false;
            foreach (var customActRol in customActRolList){

                // A null rol throws here, but only once the list has at least one entry.
                if (rol.Equals(customActRol.IdRol)){
                    result = true;
                    break;
                }
            }
            return result;
        }
        
        /// <summary>
        /// removeCustomActivityRol
        /// </summary>
        public void removeCustomActivityRol(string rol)
        {
            // Only the first entry with a matching IdRol is removed. The break after Remove is
            // required, because if the foreach kept going after the list changed it would throw.
            foreach (var customActRol in customActRolList)
            {

                if (rol.Equals(customActRol.IdRol))
                {
                    customActRolList.Remove(customActRol);
                    break;
                }
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Compara por código de workflow y nombre de actividad.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            // Equality uses the workflow code together with the activity name, the same key that
            // the container's getByKey uses.
            return obj is WorkflowCustomAct && this.codigoWf.Equals(((WorkflowCustomAct)obj).getCodigoWf()) && this.customActNom.Equals(((WorkflowCustomAct)obj).getCustomActNom());
        }

        public override Int32 GetHashCode()
        {
            return ((this.codigoWf == null ? 0 : this.codigoWf.GetHashCode()) * 397) ^ (this.customActNom == null ? 0 : this.customActNom.GetHashCode());
        }

        public WorkflowCustomAct Clone()
        {
            return (WorkflowCustomAct)GetClone();
        }


        public override void Copy(BusinessObject objBO)
        {
        }

      

        #endregion

    } //Fin de la clase.
}//Fin del Namespace
