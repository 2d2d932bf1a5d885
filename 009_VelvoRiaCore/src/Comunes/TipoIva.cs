/*
 * Holds one tax rate as a business object: a two-character code, a description, four percentage
 * values and a one-character flag. It is serialized under the contract name TaxRegime in namespace
 * Core, with most members given an English name and an explicit Order, so the wire format does not
 * follow the C# names. Setters store only changed values and report them through
 * ChangePersistenceState, with Codigo also raising IsKeyChanged since Equals and GetHashCode
 * compare codes only. EstadoIvaNoDeduc exposes the flag as a bool, and NombreCompuesto is
 * recomputed from Descripcion and Codigo on each read.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Comunes
{
    /// <summary>
    /// Changing Name or Namespace here, or the Name of any DataMember below, changes the serialized
    /// contract that peers must match.
    /// </summary>
    [DataContract(IsReference = true, Name = "TaxRegime", Namespace = "Core")]
    public class TipoIva : BusinessObject
    {

        #region Campos Datamembers

        private String codigo;
        private String descripcion;
        private decimal porcentaje;
        private decimal recargo;
        private decimal iGIC;
        /// <summary>
        /// Holds "S" or "N" when written through EstadoIvaNoDeduc, though the IvaNoDeduc setter
        /// itself stores any string it is given.
        /// </summary>
        private String ivaNoDeduc;
        private decimal retencion;
        private bool estadoIvaNoDeduc; //vale true o false


        #endregion

        #region Campos auxiliares

        private string _NombreCompuesto = "";

        #endregion

        #region Constructores

        /// <summary>
        /// Assigns fields directly, so a new instance has no recorded changes; ivaNoDeduc starts
        /// empty, which EstadoIvaNoDeduc reads as false.
        /// </summary>
        public TipoIva()
        {
            this.codigo = "";
            this.descripcion = "";
            this.porcentaje = 0;
            this.recargo = 0;
            this.iGIC = 0;
            this.ivaNoDeduc = "";
            this.retencion = 0;
        }

        /// <summary>
        /// Stores each argument as given without running the setters, so no change tracking or
        /// IsKeyChanged flag is involved.
        /// </summary>
        public TipoIva(String codigo, String descripcion, decimal porcentaje, decimal recargo, decimal iGIC, String ivaNoDeduc, decimal retencion)
        {
            this.codigo = codigo;
            this.descripcion = descripcion;
            this.porcentaje = porcentaje;
            this.recargo = recargo;
            this.iGIC = iGIC;
            this.ivaNoDeduc = ivaNoDeduc;
            this.retencion = retencion;
        }

        #endregion

        #region Propiedades

        [ValidateNotBlankString("El Código no puede quedar en blanco")]
        [DataMember(Name = "TaxId", Order = 10)]
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public String Codigo
        {
            get
            {
                return codigo;
            }

            set
            {
                // Codigo is the identity used by Equals and GetHashCode, so a differing value also
                // sets IsKeyChanged; an equal value does nothing.
                if (this.codigo != value)
                {
                    this.codigo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        [DataMember(Name = "Description", Order = 20)]
        [ValidateNotBlankString("La Descripción no puede quedar en blanco")]
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public String Descripcion
        {
            get
            {
                return descripcion;
            }

            set
            {
                if (this.descripcion != value)
                {
                    this.descripcion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        /// <summary>
        /// The attributes declare a non-negative value of at most 100; the same pair appears on
        /// Recargo, IGIC and Retencion, while each setter itself stores any decimal.
        /// </summary>
        [DataMember(Name = "Percent", Order = 30)]
        [ValidateMaxLength(6, "El largo no puede superar 5 dígitos.")]
        [ValidatePositiveNumber(true, "El porcentaje no puede ser negativo")]
        [ValidateMaxValue(100, "El porcentaje asignado está fuera del rango permitido")]
        public decimal Porcentaje
        {
            get
            {
                return porcentaje;
            }

            set
            {
                if (this.porcentaje != value)
                {
                    this.porcentaje = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Porcentaje");
                }
            }
        }

        [DataMember(Name = "Surcharge", Order = 40)]
        [ValidateMaxLength(6, "El largo no puede superar 5 dígitos.")]
        [ValidatePositiveNumber(true, "El recargo no puede ser negativo")]
        [ValidateMaxValue(100, "El recargo asignado está fuera del rango permitido")]
        public decimal Recargo
        {
            get
            {
                return recargo;
            }

            set
            {
                if (this.recargo != value)
                {
                    this.recargo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Recargo");
                }
            }
        }

        [DataMember(Name = "IGIC", Order = 50)]
        [ValidateMaxLength(6, "El largo no puede superar 5 dígitos.")]
        [ValidatePositiveNumber(true, "El IGIC no puede ser negativo")]
        [ValidateMaxValue(100, "El IGIC asignado está fuera del rango permitido")]
        public decimal IGIC
        {
            get
            {
                return iGIC;
            }

            set
            {
                if (this.iGIC != value)
                {
                    this.iGIC = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IGIC");
                }
            }
        }

        [DataMember(Name = "Deduction", Order = 60)]
        [ValidateMaxLength(6, "El largo no puede superar 5 dígitos.")]
        [ValidatePositiveNumber(true, "La retención no puede ser negativa")]
        [ValidateMaxValue(100, "La retención asignada está fuera del rango permitido")]
        public decimal Retencion
        {
            get
            {
                return retencion;
            }

            set
            {
                if (this.retencion != value)
                {
                    this.retencion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Retencion");
                }
            }
        }

        [DataMember(Name = "VatNotDeductible", Order = 70)]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public String IvaNoDeduc
        {
            get
            {
                return ivaNoDeduc;
            }

            set
            {
                if (this.ivaNoDeduc != value)
                {
                    this.ivaNoDeduc = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IvaNoDeduc");
                }
            }
        }

        /// <summary>
        /// true si es 'S', false si es 'N'
        /// </summary>
        [DataMember()]
        public bool EstadoIvaNoDeduc
        {
            // Declared without a Name or Order, so it is serialized under its own name and, under
            // DataContractSerializer rules, ahead of the members that carry an explicit Order.
            get
            {
                // Only exactly "S" reads as true; "N", the empty string and any other value read
                // as false.
                if (ivaNoDeduc.Equals("S"))
                    return true;
                return false;
            }
            set
            {
                // Always writes "S" or "N" and always reports a change, even when the flag already
                // held that value, under the name EstadoIvaNoDeduc.
                if (value == true)
                    ivaNoDeduc = "S";
                else
                    ivaNoDeduc = "N";
                ChangePersistenceState(PersistenceStateEnum.Modified, "EstadoIvaNoDeduc");
            }
        }


        /// <summary>
        /// Propiedad usada para representar el contenido de un item de lista, combo, etc en el cual
        /// no es conveniente que se muestre sólo el código de la entidad, sino que se muestren varios
        /// atributos concatenados (eg: [10] Cuenta 10). Es un dato calculado, razón por la cual debe seguir
        /// esta regla: nombre compuesto = atributo1 + algún separador + atributo2 + algun separador + atributo3...
        /// Ej: cuenta.NombreCompuesto = id + " " + cuenta.Nombre
        /// </summary>
        [DataMember(Name = "readonly_FullNameAndId", Order = 21)]
        public string NombreCompuesto
        {
            get
            {
                // Serialized as readonly_FullNameAndId with Order 21, between Description (20) and
                // Percent (30); for Descripcion "General" and Codigo "G1" it yields "General
                // [G1]".
                _NombreCompuesto = Descripcion + " [" + Codigo + "]";
                return _NombreCompuesto;
            }
            set
            {
                // The stored value is overwritten by the next read, so assignment, including
                // during deserialization, does not change what the getter returns.
                _NombreCompuesto = value;
            }
        }

        /// <summary>
        /// Si es que se redefine el Equals a la clase, hay que redefinir el HashCode y no hace falta redefinir el operator==, 
        /// ya hace lo que queremos por defecto(compara referencias) en este caso.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            Boolean valor;
            // Non-TipoIva arguments, null included, give false; otherwise codes are compared with
            // ordinal, case-sensitive equality.
            if (obj is TipoIva)
                valor = this.codigo.Equals(((TipoIva)obj).Codigo);
            else
                valor = false;
            return valor;
        }

        public override int GetHashCode()
        {
            // Matches Equals by hashing only the code.
            return this.codigo.GetHashCode();
        }

        public TipoIva Clone()
        {
            return (TipoIva)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for any other type; values go through the
            // setters, so only differing ones are reported. Copying IvaNoDeduc also carries
            // EstadoIvaNoDeduc, which is computed from it.
            TipoIva objBOTrueno = (TipoIva)objBO;
            this.Codigo = objBOTrueno.Codigo;
            this.Descripcion = objBOTrueno.Descripcion;
            this.Porcentaje = objBOTrueno.Porcentaje;
            this.Recargo = objBOTrueno.Recargo;
            this.IGIC = objBOTrueno.IGIC;
            this.IvaNoDeduc = objBOTrueno.IvaNoDeduc;
            this.Retencion = objBOTrueno.Retencion;
        }
        #endregion
    }
}
