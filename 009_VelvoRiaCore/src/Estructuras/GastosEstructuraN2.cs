/*
 * Identity is the pair CodPrimerNivel and CodSegundoNivel: Equals compares both and GetHashCode
 * mixes their string hashes, while the other six fields are ignored. Every setter writes only when
 * the value differs, then sets IsKeyChanged and records Modified under the property name. Length
 * limits for each field are declared only through attributes, so neither the constructors nor the
 * setters enforce them.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.Estructuras
{
    /// <summary>
    /// Entidad de negocio que representa una entrada resultante de la consulta filtrada de los Gastos 2ª Estructuras
    /// </summary>
    [DataContract(IsReference = true)]
    public class GastosEstructuraN2 : BusinessObject
    {
        /// <summary>
        /// codPrimerNivel and codSegundoNivel form the key. The other six fields are descriptive or
        /// reference codes that play no part in equality.
        /// </summary>
        private string codPrimerNivel;
        private string codSegundoNivel;
        private string descrSegundoNivel;
        private string codCuentaContable;
        private string descCuentaContable;
        private string codFormaPago;
        private string descFormaPago;
        private string codIva;


        /// <summary>
        /// Empty strings rather than null give a freshly built instance key fields that Equals can
        /// call Equals on.
        /// </summary>
        public GastosEstructuraN2()
        {
            this.codPrimerNivel = String.Empty;
            this.codSegundoNivel = String.Empty;
            this.descrSegundoNivel = String.Empty;
            this.codCuentaContable = String.Empty;
            this.descCuentaContable = String.Empty;
            this.codFormaPago = String.Empty;
            this.descFormaPago = String.Empty;
            this.codIva = String.Empty;
        }

        /// <summary>
        /// Arguments go straight into the fields, so a newly built row has raised no Modified
        /// change and has had none of its length limits checked.
        /// </summary>
        public GastosEstructuraN2(string codPrimerNivel, string codSegundoNivel, string descrSegundoNivel, string
                        codCuentaContable, string descCuentaContable, string codFormaPago, string descFormaPago, string codIva)
        {
            this.codPrimerNivel = codPrimerNivel;
            this.codSegundoNivel = codSegundoNivel;
            this.descrSegundoNivel = descrSegundoNivel;
            this.codCuentaContable = codCuentaContable;
            this.descCuentaContable = descCuentaContable;
            this.codFormaPago = codFormaPago;
            this.descFormaPago = descFormaPago;
            this.codIva = codIva;
        }
        /// <summary>
        /// CodPrimerNivel allows 5 characters and CodSegundoNivel 10. Both are required and may not
        /// be blank.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string CodPrimerNivel
        {
            get { return this.codPrimerNivel; }
            set
            {
                // Reassigning an equal string does nothing, because != on strings compares
                // contents.
                if (this.codPrimerNivel != value)
                {
                    this.codPrimerNivel = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodPrimerNivel");
                }
            }

        }
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        public string CodSegundoNivel
        {
            get { return this.codSegundoNivel; }
            set
            {
                if (this.codSegundoNivel != value)
                {
                    this.codSegundoNivel = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodSegundoNivel");
                }
            }
        }
        /// <summary>
        /// DescrSegundoNivel may hold up to 40 characters and is neither required nor checked for
        /// blanks.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string DescrSegundoNivel
        {
            get { return this.descrSegundoNivel; }
            set
            {
                if (this.descrSegundoNivel != value)
                {
                    this.descrSegundoNivel = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescrSegundoNivel");
                }
            }
        }
        /// <summary>
        /// CodCuentaContable and CodFormaPago allow 15 characters, DescCuentaContable and
        /// DescFormaPago 60, and CodIva 2. None of these is marked required.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodCuentaContable
        {
            get { return this.codCuentaContable; }
            set
            {
                if (this.codCuentaContable != value)
                {
                    this.codCuentaContable = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodCuentaContable");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string DescCuentaContable
        {
            get { return this.descCuentaContable; }
            set
            {
                if (this.descCuentaContable != value)
                {
                    this.descCuentaContable = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescCuentaContable");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodFormaPago
        {
            get { return this.codFormaPago; }
            set
            {
                if (this.codFormaPago != value)
                {
                    this.codFormaPago = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodFormaPago");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string DescFormaPago
        {
            get { return this.descFormaPago; }
            set
            {
                if (this.descFormaPago != value)
                {
                    this.descFormaPago = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescFormaPago");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string CodIva
        {
            get { return this.codIva; }
            set
            {
                if (this.codIva != value)
                {
                    this.codIva = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodIva");
                }
            }
        }

        public override bool Equals(object obj)
        {
            // Both key codes must match for equality. The && chain stops at the first mismatch, so
            // a row whose CodPrimerNivel differs is rejected without comparing CodSegundoNivel.
            return ((obj is GastosEstructuraN2) && (codPrimerNivel.Equals(((GastosEstructuraN2)obj).CodPrimerNivel) && (codSegundoNivel.Equals(((GastosEstructuraN2)obj).CodSegundoNivel))));
        }

        public override int GetHashCode()
        {
            // A null key part hashes to 0 instead of throwing.
            int h1 = codPrimerNivel == null ? 0 : codPrimerNivel.GetHashCode();
            int h2 = codSegundoNivel == null ? 0 : codSegundoNivel.GetHashCode();
            // Multiplying h1 by 397 before the XOR makes the order of the two parts matter. With
            // h1 = 2 and h2 = 5 the result is 794 ^ 5 = 799, while h1 = 5 and h2 = 2 give 1985 ^ 2
            // = 1987, where a plain XOR would give 7 for both. The unchecked keyword lets the
            // multiplication wrap on overflow instead of throwing, even in a checked build.
            return unchecked((h1 * 397) ^ h2);
        }

        public override void Copy(BusinessObject objBO)
        {

        }

    }
}
