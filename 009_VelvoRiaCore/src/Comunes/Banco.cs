namespace VelvoRia.Core.Comunes
{
    using System;
    using System.Runtime.Serialization;
    using EvilAttributes;

    /// <summary>
    /// Entidad Banco
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class Banco : BusinessObject
    {
        /// <summary>
        /// Código
        /// </summary>
        private string codigo;

        /// <summary>
        /// Denominación
        /// </summary>
        private string denominacion;

        /// <summary>
        /// Código de país
        /// </summary>
        private string codPais;

        /// <summary>
        /// Código BIC
        /// </summary>
        private string bic;

        /// <summary>
        /// Hijos
        /// </summary>
        private BusinessContainer<Agencia> child;


        /// <summary>
        /// Constructor
        /// </summary>
        public Banco()
        {
            // Start every text field empty rather than null, because Equals and GetHashCode call
            // methods on codigo directly.
            this.codigo = string.Empty;
            this.denominacion = string.Empty;
            this.codPais = string.Empty;
            this.bic = string.Empty;

            // Each bank owns its own branch container from construction, so Agencias is never null
            // unless a caller assigns null.
            this.child = new BusinessContainer<Agencia>();

        }

        /// <summary>
        /// Constructor internal
        /// </summary>
        /// <param name="codigo">codigo</param>
        /// <param name="denominacion">denominación</param>
        /// <param name="codPais">Código de país</param>
        /// <param name="bic">Código BIC</param>
        internal Banco(string codigo, string denominacion, string codPais, string bic)
        {
            // This constructor takes the values as given: a null codigo here makes Equals and
            // GetHashCode throw.
            this.codigo = codigo;
            this.denominacion = denominacion;
            this.codPais = codPais;
            this.bic = bic;

            this.child = new BusinessContainer<Agencia>();
        }


        #region Propiedades Públicas


        /// <summary>
        /// Getter/Setter de código
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Codigo
        {
            set
            {
                // Assigning the same value again leaves the persistence state untouched, so
                // reloading a value does not mark the bank dirty.
                if (this.codigo != value)
                {
                    this.codigo = value;
                    // Codigo is the key used by Equals, so changing it is flagged apart from an
                    // ordinary edit.
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
            get
            {
                return this.codigo;
            }
        }

        /// <summary>
        /// Getter/Setter de la denominación
        /// </summary>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        [ValidateNotBlankString("La denominación no puede quedar en blanco.")]
        public string Denominacion
        {
            set
            {
                if (this.denominacion != value)
                {
                    this.denominacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Denominacion");
                }
            }
            get
            {
                return this.denominacion;
            }
        }

        /// <summary>
        /// Getter/Setter del código de país
        /// </summary>
        public string CodPais
        {
            set
            {
                if (this.codPais != value)
                {
                    this.codPais = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPais");
                }
            }
            get
            {
                return this.codPais;
            }
        }

        /// <summary>
        /// Getter/Setter del código BIC
        /// </summary>
        public string Bic
        {
            set
            {
                if (this.bic != value)
                {
                    this.bic = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Bic");
                }
            }
            get
            {
                return this.bic;
            }
        }

        /// <summary>
        /// Getter/Setter de la colección de agencias
        /// </summary>
        public BusinessContainer<Agencia> Agencias
        {
            // Replacing the container does not change the persistence state of the bank.
            set
            {
                this.child = value;
            }
            get
            {
                return this.child;
            }
        }

        #endregion

        #region Métodos Públicos


        /// <summary>
        /// Sobrecarga del Equals
        /// <remarks>
        /// Dos bancos son iguales si su código coincide.
        /// </remarks>
        /// </summary>
        /// <param name="obj">Objeto</param>
        /// <returns>True: son el mismo objeto, False: son diferentes.</returns>
        public override bool Equals(object obj)
        {
            // Identity depends only on the code: two banks with the same code and different names
            // compare equal.
            return (
                    obj is Banco &&
                    this.codigo.Equals(((Banco)obj).Codigo)
                    );
        }

        /// <summary>
        /// Sobrecarga del GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // Must stay consistent with Equals, so it hashes only the code. Changing Codigo while
            // the bank sits in a hash-based collection makes it unreachable there.
            return this.codigo.GetHashCode();
        }


        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Instancia de banco copia</returns>
        public Banco Clone()
        {
            return (Banco)this.GetClone();
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="objBO">Instancia del BO del que se copian los valores</param>
        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException if objBO is not a Banco.
            Banco bo = (Banco)objBO;
            // Copying goes through the setters, so every field that differs marks the bank
            // modified. A different code also sets IsKeyChanged.
            this.Codigo = bo.Codigo;
            this.Denominacion = bo.Denominacion;
            this.CodPais = bo.CodPais;
            this.Bic = bo.Bic;
        }

        #endregion
    }
}
