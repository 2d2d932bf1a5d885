/*
 * Represents one role assignment of a custom workflow activity, keyed by workflow code, activity
 * name and role id. Each property setter acts only when the value changes: it stores the value,
 * sets IsKeyChanged and then calls ChangePersistenceState with Modified and the property name.
 * Equals and GetHashCode both use all three keys. Copy moves the keys from another instance
 * through these setters, so the target is marked modified for each key that differs.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;
using System.Resources;
using EvilAttributes;


namespace VelvoRia.Core.WorkFlow.Designer
{
    /// <summary>
    ///Descripcion: WorkflowCustomActRol es entidad del negocio que representa
    ///la tabla CMN_AUT_CUSTOMACTROL 
    /// </summary> 
    [DataContract(IsReference = true)]
    public class WorkflowCustomActRol : BusinessObject
    {

        private string codigoWf;
        private string customActNom;
        private string idRol;

        #region Constructor

        /// <summary>
        /// Empty strings rather than null let Equals and GetHashCode run on a fresh instance
        /// without dereferencing null.
        /// </summary>
        public WorkflowCustomActRol()
            : base()
        {
            this.codigoWf = string.Empty;
            this.customActNom = string.Empty;
            this.idRol = string.Empty;
        }

        /// <summary>
        /// The keys are written straight to the fields, bypassing the setters, so no
        /// ChangePersistenceState call is made while constructing.
        /// </summary>
        public WorkflowCustomActRol(string codigoWf, string customActNom, string idRol)
        {
            this.codigoWf = codigoWf;
            this.customActNom = customActNom;
            this.idRol = idRol;
         }
        #endregion


        #region getters y setters

        /// <summary>
        /// CodigoWf.
        /// </summary>
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco")]
        public string CodigoWf
        {
            get
            {
                return codigoWf;
            }
            set
            {
                // The value is stored before ChangePersistenceState is called, so anything that
                // reads CodigoWf during that call already sees the new code.
                if (codigoWf != value)
                {
                    codigoWf = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoWf");
                }
            }
        }

        /// <summary>
        /// CustomActNom.
        /// </summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco")]
        [ValidateRequired("Campo obligatorio.")]  
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string CustomActNom
        {
            get
            {
                return customActNom;
            }
            set
            {
                if (customActNom != value)
                {
                    customActNom = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CustomActNom");
                }
            }
        }

        /// <summary>
        /// IdRol.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco")]
        [ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
        public string IdRol
        {
            get
            {
                return idRol;
            }
            set
            {
                if (idRol != value)
                {
                    idRol = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdRol");
                }
            }
        }

       

        #endregion

        #region General

        /// <summary>
        /// Compara por código de workflow, nombre de actividad y rol.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            // All three keys must match under ordinal equality. The same role on two activities,
            // or the same activity in two workflows, counts as two different assignments.
            return obj is WorkflowCustomActRol && this.codigoWf.Equals(((WorkflowCustomActRol)obj).CodigoWf) && this.customActNom.Equals(((WorkflowCustomActRol)obj).CustomActNom) && this.idRol.Equals(((WorkflowCustomActRol)obj).IdRol);
        }

        public override Int32 GetHashCode()
        {
            // Adds the three string hashes; in the default unchecked context an overflow wraps.
            // Objects that are equal have equal keys and therefore equal sums, which keeps hashing
            // consistent with Equals.
            return codigoWf.GetHashCode() + customActNom.GetHashCode() + idRol.GetHashCode();
        }

        public WorkflowCustomActRol Clone()
        {
            return (WorkflowCustomActRol)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException if objBO is another BusinessObject type. Going through
            // the properties rather than the fields means each differing key also sets
            // IsKeyChanged and marks this object Modified.
            WorkflowCustomActRol onewCustomActRol = (WorkflowCustomActRol)objBO;
            CodigoWf = onewCustomActRol.CodigoWf;
            CustomActNom = onewCustomActRol.CustomActNom;
              IdRol = onewCustomActRol.IdRol;
        }

        #endregion

     } //Fin de la clase.
}//Fin del Namespace
