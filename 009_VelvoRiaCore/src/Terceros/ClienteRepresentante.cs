/*
 * Links a customer, within a company, to a representative code as a business object whose identity
 * is all three values. Each persistent setter reports a real change to the base class as a
 * modification. Because every field belongs to the key, each such change also flags the key as
 * changed. Equals and GetHashCode both use the three fields. Copy goes through the setters, so
 * copying marks the target modified. IsValid clears external errors before running the base
 * validation.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;


namespace VelvoRia.Core.Terceros
{
    /// <summary>
    /// Representantes de cliente
    /// </summary>
    [DataContract(IsReference = true)]
    public class ClienteRepresentante : BusinessObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ClienteRepresentante()
        {
            // Direct field assignment: a fresh object starts with no modified state and no key
            // change recorded.
            codigo = 0;
            empresa = string.Empty;
            codRepres = 0;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ClienteRepresentante(int codigo, string empresa, int codRepres)
        {
            // Fields are assigned directly, so building from stored values records no
            // modification.
            this.codigo = codigo;
            this.empresa = empresa;
            this.codRepres = codRepres;
        }

        #region Atributos persistentes
        private int codigo = 0;
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int Codigo
        {
            get { return codigo; }
            set
            {
                // Setting an equal value is ignored, so no state change is recorded.
                if (codigo != value)
                {
                    codigo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        private string empresa = string.Empty;
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Empresa
        {
            get { return empresa; }
            set
            {
                if (empresa != value)
                {
                    empresa = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
                }
            }
        }

        private int codRepres = 0;
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        public int CodRepres
        {
            get { return codRepres; }
            set
            {
                if (codRepres != value)
                {
                    // The representative code is part of the key too, so a change also sets
                    // IsKeyChanged.
                    codRepres = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodRepres");
                }
            }
        }
        #endregion

        #region Atributos derivados
        /// <summary>
        /// Display-only values with no persistence tracking; filling them does not mark the record
        /// modified.
        /// </summary>
        private string nombreRepresentante = string.Empty;
        public string NombreRepresentante
        {
            get { return this.nombreRepresentante; }
            set
            {
                if (nombreRepresentante != value)
                {
                    nombreRepresentante = value;
                }
            }
        }

        private string descripcionEmpresa = string.Empty;
        public string DescripcionEmpresa
        {
            get { return this.descripcionEmpresa; }
            set
            {
                if (descripcionEmpresa != value)
                {
                    descripcionEmpresa = value;
                }
            }
        }
        #endregion

        public override bool Equals(object obj)
        {
            // Equal only when customer, company and representative all match; e.g. (12, "E1", 3)
            // differs from (12, "E1", 4).
            return (obj is ClienteRepresentante
                          && this.codigo.Equals(((ClienteRepresentante)obj).Codigo)
                          && this.empresa.Equals(((ClienteRepresentante)obj).Empresa)
                          && this.codRepres.Equals(((ClienteRepresentante)obj).CodRepres));
        }


        public override int GetHashCode()
        {
            // Sums the hashes of the same three fields Equals uses, with the integers hashed via
            // their string form, so equal objects hash alike.
            return (this.codigo.ToString().GetHashCode()
                         + this.empresa.GetHashCode()
                         + this.codRepres.ToString().GetHashCode());
        }

        public ClienteRepresentante Clone()
        {
            return (ClienteRepresentante)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException if objBO is another BusinessObject type; the setters
            // then record each differing field as a modification.
            ClienteRepresentante clienteRepres = (ClienteRepresentante)objBO;
            this.Codigo = clienteRepres.Codigo;
            this.Empresa = clienteRepres.Empresa;
            this.CodRepres = clienteRepres.CodRepres;
        }

        public override bool IsValid()
        {
            // Clears external errors so that only the base validation of the current values
            // decides the result.
            this.CleanExternalErrors();
            return base.IsValid();
        }
    }
}
