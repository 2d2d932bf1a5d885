/*
 * Holds one contact type, made of a string code and a description, with setters that track
 * changes. Identity is the code alone, so Equals and GetHashCode ignore the description entirely.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.CRM
{
    [DataContract(IsReference = true)]
    public class CrmTipoContacto : BusinessObject
    {
        #region Declaraciones

        private string codTipoContacto;
        private string descripcion;

        #endregion

        #region Constructor

        /// <summary>
        /// Empty strings rather than null let Equals, which calls Equals on codTipoContacto, work
        /// on a freshly built instance.
        /// </summary>
        public CrmTipoContacto()
        {
            this.codTipoContacto = string.Empty;
            this.descripcion = string.Empty;
        }

        public CrmTipoContacto(string codTipoContacto, string descripcion)
        {
            this.codTipoContacto = codTipoContacto;
            this.descripcion = descripcion;
        }
        #endregion
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        public string CodTipoContacto
        {
            get { return codTipoContacto; }
            set
            {
                // != compares string contents, not references, so setting an equal string again
                // skips the flag and the Modified notice.
                if (codTipoContacto != value)
                {
                    codTipoContacto = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodTipoContacto");
                }
            }
        }

        public string Descripcion
        {
            get { return descripcion; }
            set
            {
                if (descripcion != value)
                {
                    descripcion = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        public override bool Equals(object obj)
        {
            return ((obj is CrmTipoContacto) && (codTipoContacto.Equals(((CrmTipoContacto)obj).CodTipoContacto)));
        }

        public override int GetHashCode()
        {
            // A null code hashes to 0. A non-null code uses the string hash, which agrees with the
            // ordinal comparison in Equals.
            return codTipoContacto == null ? 0 : codTipoContacto.GetHashCode();
        }

        public CrmTipoContacto Clone()
        {
            return (CrmTipoContacto)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {

        }

    }
}
