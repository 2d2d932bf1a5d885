/*
 * Holds one workflow designer record: a code, description, date, user, active flag, serialized
 * xoml and rules bytes, a reversible flag and a container of custom activities. Each property
 * setter compares the new value with the stored one. Only when they differ does it call
 * ChangePersistenceState with Modified and the property name, set IsKeyChanged, and then store the
 * value. Equality and hashing use only the code. The business methods walk the custom activity
 * container, either to check that every activity has at least one role or to find an activity by
 * name.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.WorkFlow.Designer
{
    /// <summary>
    ///Descripcion: WfDesigner es entidad del negocio que representa
    ///la tabla CMN_AUT_WORKFLOW 
    /// </summary> 
    [DataContract(IsReference = true)]
    public class WfDesigner : BusinessObject
    {

        /// <summary>
        /// Atributo que guarda el codigo
        /// </summary>
        private string code;
        /// <summary>
        /// Atributo que guarda la descripcion
        /// </summary>
        private string description;
        /// <summary>
        /// Atributo que guarda la fecha
        /// </summary>
        private DateTime dateTime;
        /// <summary>
        /// Atributo que guarda el usuario
        /// </summary>
        private string user;
        /// <summary>
        /// Atributo que guarda el activo
        /// </summary>
        private string active;
        /// <summary>
        /// Atributo que guarda el xoml
        /// </summary>
        private Byte[] xoml;
        /// <summary>
        /// Atributo que guarda las reglas del designer
        /// </summary>
        private Byte[] rules;
        /// <summary>
        /// Atributo que indica si el designer es o no reversible
        /// </summary>
        private Boolean reversible;
        /// <summary>
        /// Atributo que guarda las actividades personalizadas del designer
        /// </summary>
        private WorkflowCustomActContainer customActivities;

        #region Constructor

        /// <summary>
        /// The default state is empty strings, the current local time, Constants.SI as the active
        /// value, empty byte arrays, reversible true and a new empty activity container, so the
        /// activity methods below can be called on a fresh instance.
        /// </summary>
        public WfDesigner() : base()
        {
            this.code = "";
            this.description = "";
            this.dateTime = DateTime.Now;
            this.active = Constants.SI;
            this.xoml = new Byte[] { };
            this.rules = new Byte[] { };
            this.user = "";
            this.reversible = true;
            this.customActivities = new WorkflowCustomActContainer();
        }

        /// <summary>
        /// Stores code, description, date, user, active flag, activitiesData as xoml, rulesData as
        /// rules, reversible and the activity container by reference, so the caller's arrays and
        /// container are shared with this instance and no setter logic runs.
        /// </summary>
        public WfDesigner(String code, String description, DateTime dateTime, String user, String active, Byte[] activitiesData, Byte[] charp, Byte[] rulesData, Boolean reversible, WorkflowCustomActContainer customActivities)
        {
            this.code = code;
            this.description = description;
            this.dateTime = dateTime;
            this.user = user;
            this.active = active;
            this.xoml = activitiesData;
            this.rules = rulesData;
            this.reversible = reversible;
            this.customActivities = customActivities;

        }

        #endregion

        #region getters y setters

        /// <summary>
        /// Obtiene el código.
        /// </summary>
        [ValidateMaxLength(50, "El Código no puede superar los 50 caracteres")]
        [ValidateRequired("Debe ingresar un código")]
        [ValidateNotBlankString("El Código no puede quedar en blanco")]
        public String Codigo
        {
            get
            {
                return code;
            }
            set
            {
                // Setting the same code again leaves persistence state and IsKeyChanged untouched;
                // a different value marks the object Modified under the name Codigo before it is
                // stored.
                if (value != code)
                {
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                    IsKeyChanged = true;
                }
                code = value;
            }
        }
        /// <summary>
        /// Obtiene la descripcion.
        /// </summary>
        [ValidateMaxLength(300, "El Código no puede superar los 300 caracteres")]
        public String Descripcion
        {
            get
            {
                return description;
            }
            set
            {
                // Same pattern as Codigo: only a changed description marks the object Modified and
                // sets IsKeyChanged.
                if (value != description)
                {
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                    IsKeyChanged = true;
                }
                description = value;
            }
        }

        /// <summary>
        /// Obtiene date.
        /// </summary>
        public DateTime Fecha
        {
            get
            {
                return dateTime;
            }
            set
            {
                if (value != dateTime)
                {
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                    IsKeyChanged = true;
                }
                dateTime = value;
            }
        }
        /// <summary>
        /// Obtiene idusuario.
        /// </summary>
        [ValidateMaxLength(10, "El Código no puede superar los 10 caracteres")]
        public String Usuario
        {
            get
            {
                return user;
            }
            set
            {
                if (value != user)
                {
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Usuario");
                    IsKeyChanged = true;
                }
                user = value;
            }
        }

        /// <summary>
        /// Obtiene xoml.
        /// </summary>
        public Byte[] Xoml
        {
            get
            {
                return xoml;
            }
            set
            {
                // Byte arrays are compared by reference here. Assigning a new array with identical
                // contents still counts as a change, while editing the stored array in place never
                // reaches ChangePersistenceState.
                if (value != xoml)
                {
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Xoml");
                    IsKeyChanged = true;
                }
                xoml = value;
            }
        }

        /// <summary>
        /// Obtiene rules.
        /// </summary>
        public Byte[] Rules
        {
            get
            {
                return rules;
            }
            set
            {
                if (value != rules)
                {
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Rules");
                    IsKeyChanged = true;
                }
                rules = value;
            }
        }

        /// <summary>
        /// Obtiene Reversible.
        /// </summary>
        public Boolean Reversible
        {
            get
            {
                return reversible;
            }
            set
            {
                // Boolean.Equals compares the values, so only a real flip of the flag marks the
                // object Modified.
                if (!value.Equals(reversible))
                {
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Reversible");
                    IsKeyChanged = true;
                }
                reversible = value;
            }
        }

        /// <summary>
        /// Obtiene active.
        /// </summary>
        public String Active
        {
            get
            {
                return active;
            }
            set
            {
                if (value != active)
                {
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Active");
                    IsKeyChanged = true;
                }
                active = value;
            }
        }

        /// <summary>
        /// Obtiene customActivities.
        /// </summary>
        public WorkflowCustomActContainer CustomActivities
        {
            get
            {
                return customActivities;
            }
            set
            {
                if (value != customActivities)
                {
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CustomActivities");
                    IsKeyChanged = true;
                }
                customActivities = value;
            }
        }

        /// <summary>
        /// Appends to the container held in customActivities with no duplicate check; if null was
        /// assigned through CustomActivities this call throws NullReferenceException.
        /// </summary>
        public void addCustomActivity(WorkflowCustomAct customAct)
        {
            this.customActivities.Add(customAct);
        }

        /// <summary>
        /// Clears the existing container in place; unlike assigning a new container through
        /// CustomActivities, nothing here calls ChangePersistenceState.
        /// </summary>
        public void removeCustomActivities()
        {
            this.customActivities.Clear();
        }


        #endregion

        #region General

        /// <summary>
        /// Compara por código.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            // Only Codigo is compared: a designer with code A equals any other WfDesigner with
            // code A whatever its description, dates or activities, and any object that is not a
            // WfDesigner gives false.
            return obj is WfDesigner && this.code.Equals(((WfDesigner)obj).Codigo);
        }

        public override Int32 GetHashCode()
        {
            // The hash comes from the code, so designers that are equal by code hash alike.
            return code == null ? 0 : code.GetHashCode();
        }

        /// <summary>
        /// Casts whatever the base GetClone returns to WfDesigner.
        /// </summary>
        public WfDesigner Clone()
        {
            return (WfDesigner)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
        }

        #endregion

        #region Métodos negocio


        /// <summary>
        /// Returns true when every activity has a non-empty role list, and also when the container
        /// is empty; it stops at the first activity with zero roles. Example: role counts 2, 0, 1
        /// give false after checking the second activity.
        /// </summary>
        public Boolean actividadesConRolesAsignados(){
            Boolean result = true;
            foreach (WorkflowCustomAct customAct in customActivities) {
                if (customAct.getCustomActRolList().Count == 0)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Linear search by activity name using ordinal, case-sensitive string equality. The first
        /// match in container order wins, and null means no activity has that name. The workflow
        /// code is not part of the match.
        /// </summary>
        public WorkflowCustomAct getCustomActivityByName(string activityName)
        {
            WorkflowCustomAct result = null;
            foreach (WorkflowCustomAct customAct in customActivities)
            {
                if (customAct.getCustomActNom().Equals(activityName))
                {
                    result = customAct;
                    break;
                }
            }

            return result;
        }




        #endregion


    } //Fin de la clase.
}//Fin del Namespace
