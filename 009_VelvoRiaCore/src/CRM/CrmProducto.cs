/*
 * Holds one product, made of a string code and a description, with setters that report each real
 * change through ChangePersistenceState. Equality and hashing use only the code, compared as an
 * ordinal, case-sensitive string. So "A1" and "a1" are different products, while two instances
 * with the same code but different descriptions are equal.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.CRM
{
    [DataContract(IsReference = true)]
    public class CrmProducto : BusinessObject
    {
        #region Declaraciones

        private string sCodProducto;
        private string sDescripcion;

        #endregion

        #region Constructor

        /// <summary>
        /// Both fields start as empty strings rather than null, so Equals can call
        /// sCodProducto.Equals on a freshly built instance.
        /// </summary>
        public CrmProducto()
        {
            this.sCodProducto = string.Empty;
            this.sDescripcion = string.Empty;
        }

        public CrmProducto(string sCodProducto, string sDescripcion)
        {
            this.sCodProducto = sCodProducto;
            this.sDescripcion = sDescripcion;
        }
        #endregion

        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string CodProducto
        {
            get { return sCodProducto; }
            set
            {
                // != on strings compares contents, so assigning an equal string again skips both
                // the flag and the Modified notice.
                if (sCodProducto != value)
                {
                    sCodProducto = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodProducto");
                }
            }
        }

        public string Descripcion
        {
            get { return sDescripcion; }
            set
            {
                if (sDescripcion != value)
                {
                    sDescripcion = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        public override bool Equals(object obj)
        {
            return ((obj is CrmProducto) && (sCodProducto.Equals(((CrmProducto)obj).CodProducto)));
        }

        /// <summary>
        /// A null code hashes the same as the empty string, so this method never dereferences null.
        /// </summary>
        public override int GetHashCode()
        {
            return (sCodProducto ?? string.Empty).GetHashCode();
        }

        public CrmProducto Clone()
        {
            return (CrmProducto)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {

        }

    }
}
