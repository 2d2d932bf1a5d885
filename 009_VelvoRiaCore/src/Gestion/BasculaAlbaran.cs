/*
 * Holds one weighing record: gross, tare and net weight, price, article, client, site, truck and
 * trailer plates, driver, and a group of codes with the ORA suffix. It is a BusinessObject whose
 * change state lives in the base class. Each typed property setter stores the value only when it
 * differs and reports the change through ChangePersistenceState; four of them also raise
 * IsKeyChanged. The constructors write fields directly, so building an instance reports nothing.
 * Equals and GetHashCode identify a record by CodBascula, NroAlbaran and TipoAlbaran, and Copy
 * replays another instance's values through the setters, so a copy marks every differing value as
 * modified.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Gestion
{
    #region BasculaAlbaran
    
    /// <summary>
    /// Description: BasculaAlbaran.
    /// </summary>
    [DataContract(IsReference = true)]
    public class BasculaAlbaran: BusinessObject 
    {
        
        #region Declaraciones
        
        /// <summary>
        /// Backing field for CodBascula; Equals and GetHashCode dereference it, so it must not be
        /// null when they run.
        /// </summary>
        private string codBascula;
        /// <summary>
        /// Backing field for CodSubdirectorio; the default constructor does not assign it, so it
        /// starts null.
        /// </summary>
        private string codSubdirectorio;
        private long nroAlbaran;
        private string tipoAlbaran;
        private string codArticulo;
        private string desArticulo;
        /// <summary>
        /// Backing field for Fecha; the default constructor sets it to 1 January of year 1, which
        /// is DateTime.MinValue.
        /// </summary>
        private DateTime fecha;
        private long codCliente;
        private string nombreCliente;
        private decimal pesoBruto;
        private decimal pesoTara;
        /// <summary>
        /// Stored as given: nothing in this class derives it from pesoBruto and pesoTara, so a
        /// caller must keep the three weights consistent.
        /// </summary>
        private decimal pesoNeto;
        private decimal precio;
        private long codObra;
        private string nombreObra;
        private string matriculaCamion;
        private string matriculaRemolque;
        private string dniConductor;
        private string nombreConductor;
        private string codArticuloORA;
        private bool esAglomerado;
        private int codClienteORA;
        private string codObraORA;
        private string codCamionORA;
        private string codRemolqueORA;
        private int codTrabajadorORA;
        private long codIntercambioORA;
        /// <summary>
        /// A string, not a bool, limited to one character by the FueDescompuesto validation
        /// attribute.
        /// </summary>
        private string fueDescompuesto;
        private long nroAlbaranORA;
        /// <summary>
        /// Backing field for Cliente_CodDesc; neither constructor nor Copy touches it, so it stays
        /// null until that property is set.
        /// </summary>
        private string desc_Cliente;
        /// <summary>
        /// This field and the four after it back untracked display properties; neither constructor
        /// assigns them, so they start null.
        /// </summary>
        private string empresaBascula;
        private string ccDestino;
        private string tipoCCDestino;
        private string tipoArchivo;
        private string ccSubD;

        /// <summary>
        /// Built on every read from the article fields, e.g. desArticulo "Grava" and codArticulo
        /// "A12" give "Grava [A12]".
        /// </summary>
        public string Articulo_CodDesc
        {
            get {return this.desArticulo + " [" + this.codArticulo + "]";}
            // Assigning this property has no effect; the value is always recomputed from
            // desArticulo and codArticulo.
            set{}
        }

        /// <summary>
        /// Unlike the other two _CodDesc properties, this one is not composed: it stores and
        /// returns desc_Cliente as given.
        /// </summary>
        public string Cliente_CodDesc
        {
            get { return this.desc_Cliente; }
            set { desc_Cliente = value; }
        }

        public string Obra_CodDesc
        {
            // codObra is a long, so it is turned to text, e.g. nombreObra "Norte" and codObra 42
            // give "Norte [42]".
            get {return this.nombreObra + " [" + this.codObra.ToString() + "]";}
            set{}
        }

        /// <summary>
        /// This property and the four below it store their value directly. They call no
        /// ChangePersistenceState, carry no DataMember and are not copied by Copy.
        /// </summary>
        public string EmpresaBascula
        {
            get { return this.empresaBascula; }
            set { this.empresaBascula = value; }
        }

        public string CCDestino
        {
            get { return this.ccDestino; }
            set { this.ccDestino = value; }
        }

        public string TipoCCDestino
        {
            get { return this.tipoCCDestino; }
            set { this.tipoCCDestino = value; }
        }

        public string TipoArchivo
        {
            get { return this.tipoArchivo; }
            set { this.tipoArchivo = value; }
        }

        public string CCSubD
        {
            get { return this.ccSubD; }
            set { this.ccSubD = value; }
        }

        #endregion Declaraciones

        #region Constructors
        
        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public BasculaAlbaran()
        {
            // codBascula and tipoAlbaran start as empty strings, so Equals and GetHashCode work on
            // a new instance; codSubdirectorio is not assigned here.
            codBascula = string.Empty;
            nroAlbaran = 0;
            tipoAlbaran = string.Empty;
            codArticulo = string.Empty;
            desArticulo = string.Empty;
            // Equal to DateTime.MinValue; the date is not left unset.
            fecha = new DateTime(1, 1, 1);
            codCliente = 0;
            nombreCliente = string.Empty;
            pesoBruto = 0;
            pesoTara = 0;
            pesoNeto = 0;
            precio = 0;
            codObra = 0;
            nombreObra = string.Empty;
            matriculaCamion = string.Empty;
            matriculaRemolque = string.Empty;
            dniConductor = string.Empty;
            nombreConductor = string.Empty;
            codArticuloORA = string.Empty;
            esAglomerado =  false;
            codClienteORA = 0;
            codObraORA = string.Empty;
            codCamionORA = string.Empty;
            codRemolqueORA = string.Empty;
            codTrabajadorORA = 0;
            codIntercambioORA = 0;
            fueDescompuesto = string.Empty;
            nroAlbaranORA = 0;
        }
        
        /// <summary>
        /// Constructor con valores.
        /// </summary>
        public BasculaAlbaran(string codigo, long numero, string tipo, string codArticulo, string desArticulo, DateTime fecha, long codCliente, string nombreCliente, decimal pesoBruto, decimal pesoTara, decimal pesoNeto, decimal precio, long codObra, string nombreObra, string matriculaCamion, string matriculaRemolque, string dniConductor, string nombreConductor, string codArticuloORA, bool esAglomerado, int codClienteORA, string codObraORA, string codCamionORA, string codRemolqueORA, int codTrabajadorORA, long codIntercambioORA, string fueDescompuesto, long nroAlbaranORA)
        {
            // Fields are assigned directly, so this constructor neither calls
            // ChangePersistenceState nor sets IsKeyChanged. It has no codSubdirectorio parameter.
            // Null codigo or tipo values make later Equals or GetHashCode calls throw
            // NullReferenceException.
            this.codBascula = codigo;
            this.nroAlbaran = numero;
            this.tipoAlbaran = tipo;
            this.codArticulo = codArticulo;
            this.desArticulo = desArticulo;
            this.fecha = fecha;
            this.codCliente = codCliente;
            this.nombreCliente = nombreCliente;
            this.pesoBruto = pesoBruto;
            this.pesoTara = pesoTara;
            this.pesoNeto = pesoNeto;
            this.precio = precio;
            this.codObra = codObra;
            this.nombreObra = nombreObra;
            this.matriculaCamion = matriculaCamion;
            this.matriculaRemolque = matriculaRemolque;
            this.dniConductor = dniConductor;
            this.nombreConductor = nombreConductor;
            this.codArticuloORA = codArticuloORA;
            this.esAglomerado = esAglomerado;
            this.codClienteORA = codClienteORA;
            this.codObraORA = codObraORA;
            this.codCamionORA = codCamionORA;
            this.codRemolqueORA = codRemolqueORA;
            this.codTrabajadorORA = codTrabajadorORA;
            this.codIntercambioORA = codIntercambioORA;
            this.fueDescompuesto = fueDescompuesto;
            this.nroAlbaranORA = nroAlbaranORA;

        }
        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// One of the three identity values used by Equals and GetHashCode, and limited to 5
        /// characters.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(5,"El largo no puede superar 5 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[ValidateRequired("Campo obligatorio.")]
        public string CodBascula
        {
            get { return codBascula; }
            set
            {
                // Assigning the same value again is a no-op, so it neither marks the object
                // Modified nor flags a key change.
                if (codBascula != value)
                {
                    codBascula = value;
                    // This setter only ever sets the flag to true; nothing in this class clears
                    // it.
                    IsKeyChanged = true;
                    // The change is reported under the name "Codigo", not "CodBascula", so code
                    // that filters changes by property name must use that string.
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        /// <summary>
        /// Flags a key change like the other key setters, but Equals, GetHashCode and Copy do not
        /// use this value.
        /// </summary>
        [DataMember]
		[ValidateMaxLength(10,"El largo no puede superar 10 caracteres.")]
		[ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string CodSubdirectorio
        {
            get { return codSubdirectorio; }
            set
            {
                if (codSubdirectorio != value)
                {
                    codSubdirectorio = value;
                    IsKeyChanged = true;
                    // Reported under its own property name, unlike the other three key setters.
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodSubdirectorio");
                }
            }
        }

        /// <summary>
        /// A long checked by ValidateMaxLength with 18 as the limit; it is the second identity
        /// value.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(18,"El largo no puede superar 18 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        public long NroAlbaran
        {
            get { return nroAlbaran; }
            set
            {
                if (nroAlbaran != value)
                {
                    nroAlbaran = value;
                    IsKeyChanged = true;
                    // The change is reported as "Numero" rather than "NroAlbaran".
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Numero");
                }
            }
        }

        /// <summary>
        /// The third identity value, limited to a single character.
        /// </summary>
        [DataMember]
		[ValidateMaxLength(1,"El largo no puede superar 1 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[ValidateRequired("Campo obligatorio.")]
        public string TipoAlbaran
        {
            get { return tipoAlbaran; }
            set
            {
                if (tipoAlbaran != value)
                {
                    tipoAlbaran = value;
                    IsKeyChanged = true;
                    // The change is reported as "Tipo" rather than "TipoAlbaran".
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }
            }
        }

        /// <summary>
        /// A non-key setter: it marks the object Modified but leaves IsKeyChanged as it is. Its
        /// value also appears in Articulo_CodDesc.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(18,"El largo no puede superar 18 caracteres.")]
        public string CodArticulo
        {
            get { return codArticulo; }
            set
            {
                
				if (codArticulo != value)
				{
                    codArticulo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodArticulo");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(60,"El largo no puede superar 60 caracteres.")]
        public string DesArticulo
        {
            get { return desArticulo; }
            set
            {
                if (desArticulo != value)
                {
                    desArticulo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DesArticulo");
                }
            }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return fecha; }
            set
            {
                // DateTime inequality compares ticks, so a change in the time of day alone still
                // counts as a modification.
                if (fecha != value)
                {
                    fecha = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(18,"El largo no puede superar 18 dígitos.")]
        public long CodCliente
        {
            get { return codCliente; }
            set
            {
                if (codCliente != value)
                {
                    codCliente = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodCliente");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(36,"El largo no puede superar 36 caracteres.")]
        public string NombreCliente
        {
            get { return nombreCliente; }
            set
            {
                if (nombreCliente != value)
                {
                    nombreCliente = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NombreCliente");
                }
            }
        }

        /// <summary>
        /// Each of the three weights is set on its own; changing PesoBruto or PesoTara does not
        /// update PesoNeto.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(13,"El largo no puede superar 13 dígitos.")]
        public decimal PesoBruto
        {
            get { return pesoBruto; }
            set
            {
                if (pesoBruto != value)
                {
                    pesoBruto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PesoBruto");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(13, "El largo no puede superar 13 dígitos.")]
        public decimal PesoTara
        {
            get { return pesoTara; }
            set
            {
                if (pesoTara != value)
                {
                    pesoTara = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PesoTara");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(13,"El largo no puede superar 13 dígitos.")]
        public decimal PesoNeto
        {
            get { return pesoNeto; }
            set
            {
                if (pesoNeto != value)
                {
                    pesoNeto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PesoNeto");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(13,"El largo no puede superar 13 dígitos.")]
        public decimal Precio
        {
            get { return precio; }
            set
            {
                if (precio != value)
                {
                    precio = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Precio");
                }
            }
        }

        /// <summary>
        /// Also appears inside the text returned by Obra_CodDesc.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(18,"El largo no puede superar 18 dígitos.")]
        public long CodObra
        {
            get { return codObra; }
            set
            {
                if (codObra != value)
                {
                    codObra = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodObra");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(36,"El largo no puede superar 36 caracteres.")]
        public string NombreObra
        {
            get { return nombreObra; }
            set
            {
                if (nombreObra != value)
                {
                    nombreObra = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NombreObra");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(10,"El largo no puede superar 10 caracteres.")]
        public string MatriculaCamion
        {
            get { return matriculaCamion; }
            set
            {
                if (matriculaCamion != value)
                {
                    matriculaCamion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MatriculaCamion");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(10,"El largo no puede superar 10 caracteres.")]
        public string MatriculaRemolque
        {
            get { return matriculaRemolque; }
            set
            {
                if (matriculaRemolque != value)
                {
                    matriculaRemolque = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MatriculaRemolque");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(15,"El largo no puede superar 15 caracteres.")]
        public string DniConductor
        {
            get { return dniConductor; }
            set
            {
                if (dniConductor != value)
                {
                    dniConductor = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DniConductor");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(40,"El largo no puede superar 40 caracteres.")]
        public string NombreConductor
        {
            get { return nombreConductor; }
            set
            {
                if (nombreConductor != value)
                {
                    nombreConductor = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NombreConductor");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(15,"El largo no puede superar 15 caracteres.")]
        public string CodArticuloORA
        {
            get { return codArticuloORA; }
            set
            {
                if (codArticuloORA != value)
                {
                    codArticuloORA = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodArticuloORA");
                }
            }
        }

        /// <summary>
        /// From this property down to NroAlbaranORA the values are still change-tracked but carry
        /// no DataMember, so data contract serialization leaves them out.
        /// </summary>
        public bool EsAglomerado
        {
            get { return esAglomerado; }
            set
            {
                if (esAglomerado != value)
                {
                    esAglomerado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EsAglomerado");
                }
            }
        }

        /// <summary>
        /// An int checked by ValidateMaxLength with 9 as the limit.
        /// </summary>
        [ValidateMaxLength(9,"El largo no puede superar 9 dígitos.")]
        public int CodClienteORA
        {
            get { return codClienteORA; }
            set
            {
                if (codClienteORA != value)
                {
                    codClienteORA = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodClienteORA");
                }
            }
        }

        [ValidateMaxLength(5,"El largo no puede superar 5 caracteres.")]
        public string CodObraORA
        {
            get { return codObraORA; }
            set
            {
                if (codObraORA != value)
                {
                    codObraORA = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodObraORA");
                }
            }
        }

        [ValidateMaxLength(15,"El largo no puede superar 15 caracteres.")]
        public string CodCamionORA
        {
            get { return codCamionORA; }
            set
            {
                if (codCamionORA != value)
                {
                    codCamionORA = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodCamionORA");
                }
            }
        }

        [ValidateMaxLength(15,"El largo no puede superar 15 caracteres.")]
        public string CodRemolqueORA
        {
            get { return codRemolqueORA; }
            set
            {
                if (codRemolqueORA != value)
                {
                    codRemolqueORA = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodRemolqueORA");
                }
            }
        }

        [ValidateMaxLength(9,"El largo no puede superar 9 dígitos.")]
        public int CodTrabajadorORA
        {
            get { return codTrabajadorORA; }
            set
            {
                if (codTrabajadorORA != value)
                {
                    codTrabajadorORA = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodTrabajadorORA");
                }
            }
        }

        [ValidateMaxLength(18,"El largo no puede superar 18 dígitos.")]
        public long CodIntercambioORA
        {
            get { return codIntercambioORA; }
            set
            {
                if (codIntercambioORA != value)
                {
                    codIntercambioORA = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodIntercambioORA");
                }
            }
        }

        /// <summary>
        /// Limited to one character by validation; the setter itself accepts any string.
        /// </summary>
        [ValidateMaxLength(1,"El largo no puede superar 1 caracteres.")]
        public string FueDescompuesto
        {
            get { return fueDescompuesto; }
            set
            {
                if (fueDescompuesto != value)
                {
                    fueDescompuesto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FueDescompuesto");
                }
            }
        }

        [ValidateMaxLength(18,"El largo no puede superar 18 dígitos.")]
        public long NroAlbaranORA
        {
            get { return nroAlbaranORA; }
            set
            {
                if (nroAlbaranORA != value)
                {
                    nroAlbaranORA = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroAlbaranORA");
                }
            }
        }
        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Only the three identity values count. For example, two records with "B1", 100 and "E"
        /// are equal even when their weights differ. A null obj fails the type test and yields
        /// false; a null codBascula or tipoAlbaran on this instance throws NullReferenceException.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is BasculaAlbaran && (this.codBascula.Equals(((BasculaAlbaran)obj).CodBascula) && this.nroAlbaran.Equals(((BasculaAlbaran)obj).NroAlbaran) && this.tipoAlbaran.Equals(((BasculaAlbaran)obj).TipoAlbaran)));
        }


        public override int GetHashCode()
        {
            // Adds the hash codes of the three identity values, with nroAlbaran hashed through its
            // text form (100 becomes "100"). Records that are equal under Equals therefore produce
            // the same sum.
            return this.codBascula.GetHashCode() + this.nroAlbaran.ToString().GetHashCode() + this.tipoAlbaran.GetHashCode();
        }

        /// <summary>
        /// Relies on the base class GetClone and casts its result back to this type.
        /// </summary>
        public BasculaAlbaran Clone()
        {
            return (BasculaAlbaran)this.GetClone();
        }
        /// <summary>
        /// The cast throws InvalidCastException when objBO is another BusinessObject type. Every
        /// value goes through its setter, so each one that differs marks this object Modified, and
        /// differing identity values also set IsKeyChanged. CodSubdirectorio, Cliente_CodDesc and
        /// the five untracked display properties are not copied.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            BasculaAlbaran entity = (BasculaAlbaran)objBO;
            // The identity values are copied first, before the descriptive values.
            this.CodBascula = entity.CodBascula;
            this.NroAlbaran = entity.NroAlbaran;
            this.TipoAlbaran = entity.TipoAlbaran;
            this.CodArticulo = entity.CodArticulo;
            this.DesArticulo = entity.DesArticulo;
            this.Fecha = entity.Fecha;
            this.CodCliente = entity.CodCliente;
            this.NombreCliente = entity.NombreCliente;
            this.PesoBruto = entity.PesoBruto;
            this.PesoTara = entity.PesoTara;
            this.PesoNeto = entity.PesoNeto;
            this.Precio = entity.Precio;
            this.CodObra = entity.CodObra;
            this.NombreObra = entity.NombreObra;
            this.MatriculaCamion = entity.MatriculaCamion;
            this.MatriculaRemolque = entity.MatriculaRemolque;
            this.DniConductor = entity.DniConductor;
            this.NombreConductor = entity.NombreConductor;
            this.CodArticuloORA = entity.CodArticuloORA;
            this.EsAglomerado = entity.EsAglomerado;
            this.CodClienteORA = entity.CodClienteORA;
            this.CodObraORA = entity.CodObraORA;
            this.CodCamionORA = entity.CodCamionORA;
            this.CodRemolqueORA = entity.CodRemolqueORA;
            this.CodTrabajadorORA = entity.CodTrabajadorORA;
            this.CodIntercambioORA = entity.CodIntercambioORA;
            this.FueDescompuesto = entity.FueDescompuesto;
            this.NroAlbaranORA = entity.NroAlbaranORA;
		}

        #endregion
    }
    #endregion BasculaAlbaran
}
