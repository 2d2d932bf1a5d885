/*
 * Represents one account record keyed by CodEmpresa, CodEjercicio and CodCuenta. It also carries a
 * description, four one-character indicators and three integer third-party numbers. Every setter
 * writes only on a real change, then sets IsKeyChanged and records Modified under the property
 * name. Equals treats two accounts as the same when all three key codes match. Length and value
 * limits are declared only as attributes, so neither the constructors nor the setters enforce
 * them. Clone returns the GetClone result cast to PlanCuentas.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.Contabilidad
{
    /// <summary>
    /// Objeto de las cuentas definidas por el usuario
    /// </summary>
    [DataContract(IsReference = true)]
    public class PlanCuentas : BusinessObject
    {

        #region Declaraciones

        /// <summary>
        /// The first three code fields together form the key that Equals compares; the remaining
        /// fields are plain attributes.
        /// </summary>
        private string codEmpresa;
        private string codEjercicio;
        private string codCuenta;
        private string descripcion;
        private string analitica;
        private string presupuestaria;
        private string costos;
        private string tipo;
        /// <summary>
        /// The three ints default to 0 and are capped at 99999 through ValidateMaxValue. No lower
        /// bound is declared, so that attribute lets negative values through.
        /// </summary>
        private int clienteTerceros;
        private int proveedorTerceros;
        private int bancoTerceros;
        #endregion

        #region Constructor

        /// <summary>
        /// Every string starts as empty rather than null, which Equals depends on because it calls
        /// Equals on each key field.
        /// </summary>
        public PlanCuentas()
        {
            this.codEmpresa = "";
            this.codEjercicio = "";
            this.codCuenta = "";
            this.descripcion = "";
            this.analitica = "";
            this.presupuestaria = "";
            this.costos = "";
            this.tipo = "";
            this.clienteTerceros = 0;
            this.proveedorTerceros = 0;
            this.bancoTerceros = 0;
        }

        /// <summary>
        /// Arguments are stored directly, bypassing the setters. Construction therefore raises no
        /// Modified change, leaves IsKeyChanged untouched and checks none of the length limits, and
        /// null strings are kept as given.
        /// </summary>
        public PlanCuentas(string codEmpresa, string codEjercicio, string codCuenta, string descripcion, 
                           string analitica, string presupuestaria, string costos, string tipo, 
                           int clienteTerceros, int proveedorTerceros, int bancoTerceros)
        {
            this.codEmpresa = codEmpresa;
            this.codEjercicio = codEjercicio;
            this.codCuenta = codCuenta;
            this.descripcion = descripcion;
            this.analitica = analitica;
            this.presupuestaria = presupuestaria;
            this.costos = costos;
            this.tipo = tipo;
            this.clienteTerceros = clienteTerceros;
            this.proveedorTerceros = proveedorTerceros;
            this.bancoTerceros = bancoTerceros;
        }
        #endregion

        /// <summary>
        /// The key parts have different length limits: up to 10 characters for CodEmpresa, 2 for
        /// CodEjercicio and 15 for CodCuenta. Each must also be present and not blank.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        public string CodEmpresa
        {
            get { return codEmpresa; }
            set
            {
                // != compares string contents, so reassigning an equal string leaves the tracked
                // state as it was. A different value sets IsKeyChanged and records Modified under
                // "CodEmpresa".
                if (codEmpresa != value)
                {
                    codEmpresa = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
        }

        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        public string CodEjercicio
        {
            get { return codEjercicio; }
            set
            {
                if (codEjercicio != value)
                {
                    codEjercicio = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodEjercicio");
                }
            }
        }

        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string CodCuenta
        {
            get { return codCuenta; }
            set
            {
                if (codCuenta != value)
                {
                    codCuenta = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodCuenta");
                }
            }
        }

        /// <summary>
        /// Descripcion allows up to 60 characters. Unlike the key codes, it carries no required or
        /// not-blank rule, so an empty description passes its checks.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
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

        /// <summary>
        /// Analitica, Presupuestaria, Costos and Tipo each hold at most one character, as declared
        /// by ValidateMaxLength(1).
        /// </summary>
        [EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string Analitica
        {
            get { return analitica; }
            set
            {
                if (analitica != value)
                {
                    analitica = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Analitica");
                }
            }
        }

        [EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string Presupuestaria
        {
            get { return presupuestaria; }
            set
            {
                if (presupuestaria != value)
                {
                    presupuestaria = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Presupuestaria");
                }
            }
        }

        [EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
            public string Costos
        {
            get { return costos; }
            set
            {
                if (costos != value)
                {
                    costos = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Costos");
                }
            }
        }

        [EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string Tipo
        {
            get { return tipo; }
            set
            {
                if (tipo != value)
                {
                    tipo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }
            }
        }

        /// <summary>
        /// ValidateMaxValue caps the value at 99999, the largest five-digit number, which is what
        /// the message refers to. So 99999 passes and 100000 fails.
        /// </summary>
        [EvilAttributes.ValidateMaxValue(99999, "El largo no puede superar los 5 dígitos.")]
        public int ClienteTerceros
        {
            get { return clienteTerceros; }
            set
            {
                // Ints compare by value, so only a different number sets the flag and records
                // Modified.
                if (clienteTerceros != value)
                {
                    clienteTerceros = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ClienteTerceros");
                }
            }
        }

        [EvilAttributes.ValidateMaxValue(99999, "El largo no puede superar los 5 dígitos.")]
        public int ProveedorTerceros
        {
            get { return proveedorTerceros; }
            set
            {
                if (proveedorTerceros != value)
                {
                    proveedorTerceros = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProveedorTerceros");
                }
            }
        }

        [EvilAttributes.ValidateMaxValue(99999, "El largo no puede superar los 5 dígitos.")]
        public int BancoTerceros
        {
            get { return bancoTerceros; }
            set
            {
                if (bancoTerceros != value)
                {
                    bancoTerceros = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "BancoTerceros");
                }
            }
        }

        #region Overridden Methods

        public override bool Equals(object obj)
        {
            // All three key codes must match for two accounts to be equal. The same CodCuenta
            // under a different CodEmpresa or CodEjercicio is a different account, and Descripcion
            // and the other attributes are ignored. The && chain stops at the first mismatch, so
            // later codes are not compared.
            return ((obj is PlanCuentas) && (codEmpresa.Equals(((PlanCuentas)obj).CodEmpresa))
                                         && (codEjercicio.Equals(((PlanCuentas)obj).CodEjercicio))
                                         && (codCuenta.Equals(((PlanCuentas)obj).CodCuenta)));
        }

        #endregion

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        
        
        public PlanCuentas Clone()
        {
            return (PlanCuentas)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {

            
        }
    }
}
