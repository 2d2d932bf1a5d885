/*
 * Holds one payment method as a business object: a short code, descriptions, the count and spacing
 * in days of its due dates, three percentage values, a one-letter type and a document type id.
 * Every property setter compares the incoming value with its field and, only when they differ,
 * stores it and reports the property name to ChangePersistenceState as Modified; Codigo also
 * raises IsKeyChanged. Identity rests on Codigo alone, which Equals and GetHashCode both read.
 * Tipo drives the derived DescripcionTipo, and Copy pushes another instance's values through the
 * same setters so its changes are tracked like edits.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Comunes
{
    [DataContract(IsReference = true)]
    public class FormaDePago : BusinessObject
    {
        #region Campos Datamembers

        /// <summary>
        /// Sole identity of the instance: Equals and GetHashCode both read this field, so two
        /// payment methods with the same code compare equal whatever their other values.
        /// </summary>
        private String codigo;
        private String descripcion;
        /// <summary>
        /// Together with diasPrimerVto and diasEntreVto this describes the due-date schedule; the
        /// class only stores these values and computes nothing from them.
        /// </summary>
        private int nroVencimientos;
        private int diasPrimerVto;
        private int diasEntreVto;
        private decimal ptjeRecApla;
        private decimal ptjeDescuentoPP;
        private decimal ptjeGtosFinancieros;
        /// <summary>
        /// One-letter code whose setter also fills descripcionTipo; the two fields are kept in step
        /// only through the Tipo property.
        /// </summary>
        private String tipo;
        private String descripcionTipo;
        /// <summary>
        /// Stored as a one-character flag; IsRecibosIguales reads and writes it as a bool, treating
        /// only "S" as true.
        /// </summary>
        private String recibosIguales;
        private String descripcionLarga;
        private long idTipoDocumento;

        #endregion

        #region Campos auxiliares

        /// <summary>
        /// Backing value for NombreCompuesto, rebuilt on every read, so whatever is assigned
        /// through its setter is replaced at the next get.
        /// </summary>
        private string _NombreCompuesto = "";

        #endregion

        #region Constructores

        /// <summary>
        /// Fields are set directly rather than through the properties, so building an instance
        /// raises no ChangePersistenceState call and no IsKeyChanged flag. Both day spacings start
        /// at 30 while nroVencimientos starts at 0.
        /// </summary>
        public FormaDePago()
        {
            this.codigo = "";
            this.descripcion = "";
            this.nroVencimientos = 0;
            this.diasPrimerVto = 30;
            this.diasEntreVto = 30;
            this.ptjeRecApla = 0;
            this.ptjeDescuentoPP = 0;
            this.ptjeGtosFinancieros = 0;
            this.tipo = "";
            this.descripcionTipo = "";
            this.recibosIguales = "";
            this.idTipoDocumento = 0;
        }

        /// <summary>
        /// Copies each argument straight into its field, bypassing the setters: descTipo is taken
        /// as given and is not derived from tipo, and the int idTipoDocumento is widened to the
        /// long field. No change tracking happens here.
        /// </summary>
        public FormaDePago(String codigo, String descripcion, int nroVencimientos, int diasPrimerVto, int diasEntreVto, decimal ptjeRecApla,
                                    decimal ptjeDescuentoPP, decimal ptjeGtosFinancieros, String tipo, String descTipo, String recibosIguales, int idTipoDocumento)
        {
            this.codigo = codigo;
            this.descripcion = descripcion;
            this.nroVencimientos = nroVencimientos;
            this.diasPrimerVto = diasPrimerVto;
            this.diasEntreVto = diasEntreVto;
            this.ptjeRecApla = ptjeRecApla;
            this.ptjeDescuentoPP = ptjeDescuentoPP;
            this.ptjeGtosFinancieros = ptjeGtosFinancieros;
            this.tipo = tipo;
            this.descripcionTipo = descTipo;
            this.recibosIguales = recibosIguales;
            this.idTipoDocumento = idTipoDocumento;
        }

        #endregion

        #region Propiedades

        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [DataMember]
        public String Codigo
        {
            get
            {
                return codigo;
            }

            set
            {
                // Same pattern as every comparing setter in the class: assigning an equal value
                // does nothing, a different one stores it and reports the change. Codigo
                // additionally sets IsKeyChanged because Equals and GetHashCode depend on it;
                // changing the code of an instance already held in a hash-based collection changes
                // its hash.
                if (this.codigo != value)
                {
                    this.codigo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        [ValidateNotBlankString("Ingrese descripción.")]
        [DataMember]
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

        [ValidateMinValue(1, "El numero de vencimientos debe ser mayor a 0.")]
        [ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        [DataMember]
        public int NroVencimientos
        {
            get
            {
                return nroVencimientos;
            }

            set
            {
                if (this.nroVencimientos != value)
                {
                    this.nroVencimientos = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroVencimientos");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public int DiasPrimerVto
        {
            get
            {
                return diasPrimerVto;
            }

            set
            {
                if (this.diasPrimerVto != value)
                {
                    this.diasPrimerVto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DiasPrimerVto");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public int DiasEntreVto
        {
            get
            {
                return diasEntreVto;
            }

            set
            {
                if (this.diasEntreVto != value)
                {
                    this.diasEntreVto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DiasEntreVto");
                }
            }
        }

        [ValidateMaxLength(6, "El largo no puede superar 5 dígitos.")]
        [DataMember]
        public decimal PtjeRecApla
        {
            get
            {
                return ptjeRecApla;
            }

            set
            {
                if (this.ptjeRecApla != value)
                {
                    this.ptjeRecApla = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PtjeRecApla");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(6, "El largo no puede superar 5 dígitos.")]
        public decimal PtjeDescuentoPP
        {
            get
            {
                return ptjeDescuentoPP;
            }

            set
            {
                if (this.ptjeDescuentoPP != value)
                {
                    this.ptjeDescuentoPP = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PtjeDescuentoPP");
                }
            }
        }

        [ValidateMaxLength(6, "El largo no puede superar 5 dígitos.")]
        [DataMember]
        public decimal PtjeGtosFinancieros
        {
            get
            {
                return ptjeGtosFinancieros;
            }

            set
            {
                if (this.ptjeGtosFinancieros != value)
                {
                    this.ptjeGtosFinancieros = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PtjeGtosFinancieros");
                }
            }
        }

        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        [DataMember]
        public String DescripcionTipo
        {
            get
            {
                return descripcionTipo;
            }

            // The assigned value is discarded; descripcionTipo changes only when Tipo is set to
            // one of the known letters.
            set
            {
            }
        }

        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public String Tipo
        {
            get
            {
                return tipo;
            }

            set
            {
                if (this.tipo != value)
                {
                    this.tipo = value;
                    // Each known letter overwrites descripcionTipo with its fixed label; any other
                    // value, including an empty string, matches no branch and leaves the previous
                    // label in place. Example: setting "E" gives "Efectivo", then setting "X"
                    // keeps "Efectivo" while Tipo becomes "X".
                    if (this.tipo.Equals("E"))
                        this.descripcionTipo = "Efectivo";
                    if (this.tipo.Equals("C"))
                        this.descripcionTipo = "Cheque/Talón";
                    if (this.tipo.Equals("T"))
                        this.descripcionTipo = "Transferencia";
                    if (this.tipo.Equals("P"))
                        this.descripcionTipo = "Pagaré";
                    if (this.tipo.Equals("R"))
                        this.descripcionTipo = "Letra/Recibo";
                    if (this.tipo.Equals("D"))
                        this.descripcionTipo = "Cuaderno68";
                    if (this.tipo.Equals("G"))
                        this.descripcionTipo = "Confirming";
                    // Both names are reported because the label may have changed along with the
                    // code; they are raised even when the new letter left the label as it was.
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescripcionTipo");
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public String RecibosIguales
        {
            get
            {
                return recibosIguales;
            }

            set
            {
                if (this.recibosIguales != value)
                {
                    this.recibosIguales = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "RecibosIguales");
                }
            }
        }

        /// <summary>
        /// true si es 'S', false si es 'N'
        /// </summary>
        [DataMember]
        public bool IsRecibosIguales
        {
            get
            {
                // Anything other than exactly "S" reads as false, including the empty string set
                // by the default constructor and a lower-case "s".
                if (recibosIguales.Equals("S"))
                    return true;
                return false;
            }
            set
            {
                // Unlike the other setters this one does not compare first: it always writes "S"
                // or "N" and always reports the change, under the name IsRecibosIguales rather
                // than RecibosIguales.
                if (value == true)
                    recibosIguales = "S";
                else
                    recibosIguales = "N";
                ChangePersistenceState(PersistenceStateEnum.Modified, "IsRecibosIguales");
            }
        }


        /// <summary>
        /// descripcionLarga is not set by either constructor, so it starts as null.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public String DescripcionLarga
        {
            get
            {
                return descripcionLarga;
            }

            set
            {
                if (this.descripcionLarga != value)
                {
                    this.descripcionLarga = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescripcionLarga");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdTipoDocumento
        {
            get
            {
                return idTipoDocumento;
            }

            set
            {
                if (this.idTipoDocumento != value)
                {
                    this.idTipoDocumento = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdTipoDocumento");
                }
            }
        }

        /// <summary>
        /// Propiedad usada para representar el contenido de un item de lista, combo, etc en el cual
        /// no es conveniente que se muestre sólo el código de la entidad, sino que se muestren varios
        /// atributos concatenados (eg: [10] Cuenta 10). Es un dato calculado, razón por la cual debe seguir
        /// esta regla: nombre compuesto = atributo1 + algún separador + atributo2 + algun separador + atributo3...
        /// Ej: cuenta.NombreCompuesto = id + " " + cuenta.Nombre
        /// </summary>
        [DataMember]
        public string NombreCompuesto
        {
            get
            {
                // Built from the current Descripcion and Codigo on each read, so it always
                // reflects them; for Descripcion "Contado" and Codigo "CON" the result is "Contado
                // [CON]".
                _NombreCompuesto = Descripcion + " [" + Codigo + "]";
                return _NombreCompuesto;
            }
            set
            {
                // Stores the value without reporting a change, and the next read overwrites it, so
                // assignment has no visible effect on what the getter returns.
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
            // Any non-FormaDePago argument, null included, gives false since the is test fails;
            // otherwise only the codes are compared, with ordinal, case-sensitive string equality.
            if (obj is FormaDePago)
                valor = this.codigo.Equals(((FormaDePago)obj).Codigo);
            else
                valor = false;
            return valor;
        }

        public override int GetHashCode()
        {
            // Hashes the same single field Equals compares, so equal instances always share a hash
            // code.
            return this.codigo.GetHashCode();
        }

        public FormaDePago Clone()
        {
            // Narrows the BusinessObject result of GetClone to this type; the cast throws if
            // GetClone returns any other type.
            return (FormaDePago)this.GetClone();
        }

        /// <summary>
        /// Copying Tipo through its setter also refreshes DescripcionTipo when the code is a known
        /// one; DescripcionTipo is not copied directly.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException when objBO is not a FormaDePago. Each value
            // then goes through its setter, so only the properties that actually differ are
            // reported as Modified, and a differing Codigo also sets IsKeyChanged.
            FormaDePago objBOTrueno = (FormaDePago)objBO;
            this.Codigo = objBOTrueno.Codigo;
            this.Descripcion = objBOTrueno.Descripcion;
            this.NroVencimientos = objBOTrueno.NroVencimientos;
            this.DiasPrimerVto = objBOTrueno.DiasPrimerVto;
            this.DiasEntreVto = objBOTrueno.DiasEntreVto;
            this.PtjeRecApla = objBOTrueno.PtjeRecApla;
            this.PtjeDescuentoPP = objBOTrueno.PtjeDescuentoPP;
            this.PtjeGtosFinancieros = objBOTrueno.PtjeGtosFinancieros;
            this.Tipo = objBOTrueno.Tipo;
            // Copying the flag string is enough: IsRecibosIguales is computed from it, so it needs
            // no copy of its own.
            this.RecibosIguales = objBOTrueno.RecibosIguales;
            this.DescripcionLarga = objBOTrueno.DescripcionLarga;
            this.IdTipoDocumento = objBOTrueno.IdTipoDocumento;
        }
        #endregion
    }
}
