/*
 * Describes a file attached to a supplier invoice or delivery note: the owning document's key plus
 * a sequence code, the file's metadata, its raw bytes and an optional in-memory image. Tracked
 * setters report real changes through ChangePersistenceState, and the key setters also raise
 * IsKeyChanged. Equality and hashing use only the six key fields, so two attachments with the same
 * key are equal whatever their content. Both constructors and Copy write the fields directly and
 * record no persistence change.
 */
#region

using System;
using System.Drawing;
using EvilAttributes;
using VelvoRia.Utils;

#endregion

namespace VelvoRia.Core.ImputacionCostos.Facturas {
    /// <summary>
    /// Marked for runtime serialization, so every field is written, including the byte array and
    /// the Image reference.
    /// </summary>
    [Serializable]
    public class ArchivoFacturasAlbaranes : BusinessObject {
        private string empresa;
        private string tipoDocumento;
        private int proveedor;
        private string nroFactura;
        private DateTime fecha;
        private long codigo;
        private string tipo;
        private string nombre;
        private string descripcion;
        private Byte[] archivo;
        private int idTipoArchivo;
        private DateTime fechaVencimiento;
        private bool porDefecto;
        private Image imagen;

        /// <summary>
        /// Starts with non-null strings and an empty byte array, so Equals and GetHashCode can call
        /// methods on the key strings without a null check. tipo starts as "Otros".
        /// </summary>
        public ArchivoFacturasAlbaranes() {
            empresa = string.Empty;
            tipoDocumento = string.Empty;
            proveedor = 0;
            nroFactura = string.Empty;
            fecha = DateUtil.MinValue;
            codigo = 0;
            tipo = "Otros";
            nombre = string.Empty;
            descripcion = string.Empty;
            archivo = new Byte[] {};
            idTipoArchivo = 0;
            // The issue date uses DateUtil.MinValue, while this date uses DateTime.MinValue.
            fechaVencimiento = DateTime.MinValue;
            porDefecto = false;
        } // ArchivoFacturasAlbaranes

        /// <summary>
        /// Stores each argument as given, null included, and bypasses the setters. A new attachment
        /// built this way starts with no Modified state and no key change recorded.
        /// </summary>
        public ArchivoFacturasAlbaranes(string empresa, string tipoDocumento, int proveedor, string nroFactura,
                                        DateTime fecha, long codigo, string tipo, string nombre, string descripcion,
                                        byte[] archivo, int idTipoArchivo, DateTime fechaVencimiento, bool porDefecto) {
            this.empresa = empresa;
            this.tipoDocumento = tipoDocumento;
            this.proveedor = proveedor;
            this.nroFactura = nroFactura;
            this.fecha = fecha;
            this.codigo = codigo;
            this.tipo = tipo;
            this.nombre = nombre;
            this.descripcion = descripcion;
            this.archivo = archivo;
            this.idTipoArchivo = idTipoArchivo;
            this.fechaVencimiento = fechaVencimiento;
            this.porDefecto = porDefecto;
        } // ArchivoFacturasAlbaranes

        //- Propiedad Empresa--#
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string Empresa {
            get { return empresa; }
            set {
                if (empresa != value) {
                    empresa = value;
                    // Company is the first of six key parts. Changing any key part sets
                    // IsKeyChanged as well as marking the object Modified.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
                }
            }
        }

        //- Propiedad Tipo Documento--#
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string TipoDocumento {
            get { return tipoDocumento; }
            set {
                // The document type is a key part. As with every setter here, the assignment and
                // the notification happen only when the value differs.
                if (tipoDocumento != value) {
                    tipoDocumento = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoFactura");
                }
            }
        }

        //- Propiedad Proveedor--#
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int Proveedor {
            get { return proveedor; }
            set {
                if (proveedor != value) {
                    proveedor = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Proveedor");
                }
            }
        }

        //- Propiedad NroFactura--#
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string NroFactura {
            get { return nroFactura; }
            set {
                if (nroFactura != value) {
                    nroFactura = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroFactura");
                }
            }
        }

        //- Propiedad Fecha--#
        [ValidateRequired("Campo obligatorio.")]
        public DateTime Fecha {
            get { return fecha; }
            set {
                if (fecha != value) {
                    fecha = value;
                    // The date is a key part too, so moving the document date changes the
                    // attachment's identity for Equals and GetHashCode.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
        }

        //- Propiedad Codigo--#
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long Codigo {
            get { return codigo; }
            set {
                if (codigo != value) {
                    codigo = value;
                    // The code is the last key part and tells apart several files attached to the
                    // same document.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        //- Propiedad Tipo--#
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Tipo {
            get { return tipo; }
            set {
                if (tipo != value) {
                    tipo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }
            }
        }

        //- Propiedad Nombre--#
        [ValidateNotBlankString("El nombre no puede quedar en blanco.")]
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string Nombre {
            get { return nombre; }
            set {
                if (nombre != value) {
                    nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        //- Propiedad Descripcion--#
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string Descripcion {
            get { return descripcion; }
            set {
                if (descripcion != value) {
                    descripcion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        //- Propiedad Archivo--#
        public byte[] Archivo {
            get { return archivo; }
            set {
                // The test compares array references, not bytes. Assigning a new array with
                // identical content counts as a change, while editing the current array in place
                // does not notify anything.
                if (archivo != value) {
                    archivo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Archivo");
                }
            }
        }

        //- Propiedad Id TipoArchivo--#
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int IdTipoArchivo {
            get { return idTipoArchivo; }
            set {
                if (idTipoArchivo != value) {
                    idTipoArchivo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdTipoArchivo");
                }
            }
        }

        //- Propiedad Fecha Vencimiento--#
        public DateTime FechaVencimiento {
            get { return fechaVencimiento; }
            set {
                if (fechaVencimiento != value) {
                    fechaVencimiento = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaVencimiento");
                }
            }
        }

        //- Propiedad PorDefecto--#
        public bool PorDefecto {
            get { return porDefecto; }
            set {
                if (porDefecto != value) {
                    porDefecto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PorDefecto");
                }
            }
        }

        /// <summary>
        /// The image is not tracked, not set by either constructor and not copied by Copy. It stays
        /// null unless a caller assigns it.
        /// </summary>
        public Image Imagen {
            get { return imagen; }
            set { imagen = value; }
        }

        public override bool Equals(object obj) {
            // Two attachments are equal when the company, document type, supplier, invoice number,
            // date and code all match. Name, description, bytes, type and flags are ignored. A
            // null key string on this instance would throw here.
            return (obj is ArchivoFacturasAlbaranes && empresa.Equals(((ArchivoFacturasAlbaranes) obj).empresa)
                    && tipoDocumento.Equals(((ArchivoFacturasAlbaranes) obj).tipoDocumento)
                    && proveedor.Equals(((ArchivoFacturasAlbaranes) obj).Proveedor)
                    && nroFactura.Equals(((ArchivoFacturasAlbaranes) obj).nroFactura)
                    && fecha.Equals(((ArchivoFacturasAlbaranes) obj).fecha) &&
                    codigo.Equals(((ArchivoFacturasAlbaranes) obj).codigo));
        }

        public override int GetHashCode() {
            // Adds the hash codes of the same six key fields, using the text form for the number
            // and date fields, so objects that Equals treats as equal get the same hash. For
            // example, supplier 42 contributes "42".GetHashCode(). The sum wraps on overflow in
            // the default unchecked context.
            return (empresa.GetHashCode() + tipoDocumento.GetHashCode() + proveedor.ToString().GetHashCode() +
                    nroFactura.GetHashCode() + fecha.ToString().GetHashCode() + codigo.ToString().GetHashCode());
        }

        /// <summary>
        /// Hides the base Clone and casts the result of GetClone, so callers get the concrete type
        /// without casting.
        /// </summary>
        new public ArchivoFacturasAlbaranes Clone() {
            return (ArchivoFacturasAlbaranes) GetClone();
        }

        /// <summary>
        /// Writes the fields directly, so the target's persistence state and IsKeyChanged are not
        /// touched even when key fields change. The byte array reference is shared, so both objects
        /// then point at the same array. The cast throws InvalidCastException for another
        /// BusinessObject type.
        /// </summary>
        public override void Copy(BusinessObject objBO) {
            var copyFrom = (ArchivoFacturasAlbaranes) objBO;
            empresa = copyFrom.empresa;
            tipoDocumento = copyFrom.tipoDocumento;
            proveedor = copyFrom.proveedor;
            nroFactura = copyFrom.nroFactura;
            fecha = copyFrom.fecha;
            codigo = copyFrom.codigo;
            tipo = copyFrom.tipo;
            nombre = copyFrom.nombre;
            descripcion = copyFrom.descripcion;
            archivo = copyFrom.archivo;
            idTipoArchivo = copyFrom.idTipoArchivo;
            fechaVencimiento = copyFrom.fechaVencimiento;
            porDefecto = copyFrom.porDefecto;
        } // Copy
    }
}
