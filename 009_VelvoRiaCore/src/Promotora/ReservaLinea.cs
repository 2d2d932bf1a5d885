/*
 * Holds one reservation line as a serializable BusinessObject with 94 private fields, each exposed
 * through a get/set property. Every setter follows the same pattern: it stores the value only when
 * it differs from the current one, then calls ChangePersistenceState with Modified and the
 * property's name. CodigoEmpresa, NumeroReserva and NumeroRenovacion form the identity: their
 * setters also raise IsKeyChanged, and Equals and GetHashCode read only these three. Validation
 * rules are declared as attributes and are not checked by the setters. The constructors fill
 * fields directly without reporting changes, while Copy goes through the setters so that only
 * values that actually change are reported.
 */
using System;

using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.Promotora
{
    /// <summary>
    /// Serialization stores all 94 private fields, because [Serializable] works on fields rather
    /// than properties. Every field type here (string, int, long, decimal, DateTime) is itself
    /// serializable, and the base BusinessObject must also be marked serializable for an instance
    /// to serialize.
    /// </summary>
    [Serializable]
    public class ReservaLinea : BusinessObject
    {
	#region Atributos
	/// <summary>
	/// codigoEmpresa, numeroReserva and numeroRenovacion are the key of a line. Only their setters
	/// set IsKeyChanged, and Equals and GetHashCode use exactly these three and nothing else.
	/// </summary>
	private string codigoEmpresa;
	private long numeroReserva;
	private int numeroRenovacion;
	private string codigoProducto;
	private int ultimaLinea;
	/// <summary>
	/// DateTime is a value type and cannot be null, so each of the 11 date fields uses
	/// DateUtil.MinValue for "no date". Code that tests for an unset date must compare against that
	/// same sentinel.
	/// </summary>
	private DateTime fechaCita;
	private int numeroVtoNuevo;
	private int interesFinanciamiento;
	private string iva;
	private int ultimaRenovacionF2;
	/// <summary>
	/// The banking fields bancoF2, agenciaF2, digitoControlF2 and cuentaF2 are strings, so leading
	/// zeros are kept exactly as entered. Their declared limits of 4, 4, 2 and 10 add up to 20
	/// characters. The same four-part split repeats for the F4, F5 and Dom groups.
	/// </summary>
	private string bancoF2;
	private string agenciaF2;
	private string cuentaF2;
	private DateTime fechaModificacion;
	private string digitoControlF2;
	private int numeroUltimoTitular;
	private string estadoReserva;
	private DateTime fechaFinValidez;
	private int numeroUltimaLineaAbono;
	private decimal importeIndemnizacion;
	private int ultimaLineaProvision;
	private decimal importeApartirEntrega;
	private int ultimaRenovacionF4;
	private string bancoF4;
	private string agenciaF4;
	private string cuentaF4;
	private string digitoControlF4;
	private int ultimaSenal;
	private DateTime fechaReserva;
	private string vendedor;
	private decimal precioProducto;
	private string estadoEscritura;
	private string direccionCorrespondencia;
	/// <summary>
	/// cPostalCorrespondencia is a long, so leading zeros are not kept. For example, 08001 is
	/// stored and returned as 8001, and anything that prints it must pad the value again itself.
	/// </summary>
	private long cPostalCorrespondencia;
	private string serieFacturaContado;
	private long numeroFacturaContado;
	private int reUlCo;
	private string tipoContabilizacion;
	private string serieFacturaHipoteca;
	private long numeroFacturaHipoteca;
	private string serieFacturaLF4;
	private long numeroFacturaLF4;
	private decimal importeSubvenciones;
	private decimal importeFirmaEscritura;
	private int ultimoRecibo;
	private string bancoF5;
	private string agenciaF5;
	private string cuentaF5;
	private string digitoControlF5;
	private decimal importeFianza;
	private DateTime fechaFianza;
	private decimal porcentajeSubvencion;
	private string tipoReserva;
	private string contratoTipo;
	private string lugarCita;
	private decimal horaCita;
	private decimal importeFirma;
	private string observaciones;
	private DateTime fechaInicioAnticipoHipoteca;
	private DateTime fechaFinAnticipoHipoteca;
	private decimal porcDctoAnticipoHIpoteca;
	private decimal porcPenalizacionAnticipoHIpoteca;
	private decimal importeDtoAnticipoHipoteca;
	private decimal importePenalizacionAnticipoHipoteca;
	private decimal importeAnticipoHipoteca;
	private decimal indemnizacion;
	private int ultimoPago;
	private string tipoRetencion;
	private long provinciaRetencion;
	private decimal porcentajeRetencion;
	private string seCobraIBI;
	private string seCobraComunidad;
	private string seCobraOtros;
	private string seAplicaSubvencion;
	private DateTime fechaInicioContrato;
	private DateTime fechaFinContrato;
	/// <summary>
	/// Despite the Fecha prefix in its name, this field is a string that its property limits to 1
	/// character, not a DateTime. It therefore holds a single code rather than a date and defaults
	/// to an empty string, not to DateUtil.MinValue.
	/// </summary>
	private string fechaActIPCPorcSubvencion;
	private string tipoCalculoCuotasAlquiler;
	private int numeroMensualidadesFianza;
	private string tipoCobro;
	private string cobroMensualidad;
	private string formaPagoAlquiler;
	private string seAplicaIvaIBI;
	private string seAplicaIvaCom;
	private string seAplicaIvaOtrosGastos;
	private string iPCUltimoMesActualizado;
	private string bancoDom;
	private string agenciaDom;
	private string digitoControlDom;
	private string cuentaDom;
	/// <summary>
	/// These identifiers contain an accented ó, which C# allows in names. The property-name strings
	/// later passed to ChangePersistenceState use the same accented spelling, so any lookup by name
	/// must match it character for character.
	/// </summary>
	private DateTime fechaCitaciónFirmaEscritura;
	private DateTime fechaAnulaciónAlquiler;
	private string codigoGrupoVendedor;
	private int codigoTerminacion;
	#endregion

	#region Constructores
	/// <summary>
	/// The parameterless constructor gives every string field string.Empty, every numeric field 0
	/// and every date DateUtil.MinValue. Because no string starts out null, Equals and GetHashCode
	/// can be called on a fresh instance. Fields are assigned directly, so building the object
	/// reports no Modified state and does not set IsKeyChanged.
	/// </summary>
	public ReservaLinea():base()
        {
            codigoEmpresa = string.Empty;
            numeroReserva = 0;
            numeroRenovacion = 0;
            codigoProducto = string.Empty;
            ultimaLinea = 0;
            fechaCita = DateUtil.MinValue;
            numeroVtoNuevo = 0;
            interesFinanciamiento = 0;
            iva = string.Empty;
            ultimaRenovacionF2 = 0;
            bancoF2 = string.Empty;
            agenciaF2 = string.Empty;
            cuentaF2 = string.Empty;
            fechaModificacion = DateUtil.MinValue;
            digitoControlF2 = string.Empty;
            numeroUltimoTitular = 0;
            estadoReserva = string.Empty;
            fechaFinValidez = DateUtil.MinValue;
            numeroUltimaLineaAbono = 0;
            // The int literal 0 converts to decimal 0 with scale 0. Because decimal.Equals
            // compares numeric value, a later assignment of 0.00m through the property counts as
            // equal, and nothing is reported or stored.
            importeIndemnizacion = 0;
            ultimaLineaProvision = 0;
            importeApartirEntrega = 0;
            ultimaRenovacionF4 = 0;
            bancoF4 = string.Empty;
            agenciaF4 = string.Empty;
            cuentaF4 = string.Empty;
            digitoControlF4 = string.Empty;
            ultimaSenal = 0;
            fechaReserva = DateUtil.MinValue;
            vendedor = string.Empty;
            precioProducto = 0;
            estadoEscritura = string.Empty;
            direccionCorrespondencia = string.Empty;
            cPostalCorrespondencia = 0;
            serieFacturaContado = string.Empty;
            numeroFacturaContado = 0;
            reUlCo = 0;
            tipoContabilizacion = string.Empty;
            serieFacturaHipoteca = string.Empty;
            numeroFacturaHipoteca = 0;
            serieFacturaLF4 = string.Empty;
            numeroFacturaLF4 = 0;
            importeSubvenciones = 0;
            importeFirmaEscritura = 0;
            ultimoRecibo = 0;
            bancoF5 = string.Empty;
            agenciaF5 = string.Empty;
            cuentaF5 = string.Empty;
            digitoControlF5 = string.Empty;
            importeFianza = 0;
            fechaFianza = DateUtil.MinValue;
            porcentajeSubvencion = 0;
            tipoReserva = string.Empty;
            contratoTipo = string.Empty;
            lugarCita = string.Empty;
            horaCita = 0;
            importeFirma = 0;
            observaciones = string.Empty;
            fechaInicioAnticipoHipoteca = DateUtil.MinValue;
            fechaFinAnticipoHipoteca = DateUtil.MinValue;
            porcDctoAnticipoHIpoteca = 0;
            porcPenalizacionAnticipoHIpoteca = 0;
            importeDtoAnticipoHipoteca = 0;
            importePenalizacionAnticipoHipoteca = 0;
            importeAnticipoHipoteca = 0;
            indemnizacion = 0;
            ultimoPago = 0;
            tipoRetencion = string.Empty;
            provinciaRetencion = 0;
            porcentajeRetencion = 0;
            seCobraIBI = string.Empty;
            seCobraComunidad = string.Empty;
            seCobraOtros = string.Empty;
            seAplicaSubvencion = string.Empty;
            fechaInicioContrato = DateUtil.MinValue;
            fechaFinContrato = DateUtil.MinValue;
            fechaActIPCPorcSubvencion = string.Empty;
            tipoCalculoCuotasAlquiler = string.Empty;
            numeroMensualidadesFianza = 0;
            tipoCobro = string.Empty;
            cobroMensualidad = string.Empty;
            formaPagoAlquiler = string.Empty;
            seAplicaIvaIBI = string.Empty;
            seAplicaIvaCom = string.Empty;
            seAplicaIvaOtrosGastos = string.Empty;
            iPCUltimoMesActualizado = string.Empty;
            bancoDom = string.Empty;
            agenciaDom = string.Empty;
            digitoControlDom = string.Empty;
            cuentaDom = string.Empty;
            fechaCitaciónFirmaEscritura = DateUtil.MinValue;
            fechaAnulaciónAlquiler = DateUtil.MinValue;
            codigoGrupoVendedor = string.Empty;
            codigoTerminacion = 0;
	}

        /// <summary>
        /// This constructor takes the 94 values in the same order as the fields are declared and
        /// assigns each one directly. Setters are bypassed, so nothing is reported as Modified,
        /// IsKeyChanged is left untouched and no validation attribute is consulted. A null string
        /// passed in is stored as null; a null codigoEmpresa makes Equals and GetHashCode throw
        /// NullReferenceException. With no explicit initializer, the base parameterless constructor
        /// runs first.
        /// </summary>
        public ReservaLinea (
                                    string codigoEmpresa,
                                    long numeroReserva,
                                    int numeroRenovacion,
                                    string codigoProducto,
                                    int ultimaLinea,
                                    DateTime fechaCita,
                                    int numeroVtoNuevo,
                                    int interesFinanciamiento,
                                    string iva,
                                    int ultimaRenovacionF2,
                                    string bancoF2,
                                    string agenciaF2,
                                    string cuentaF2,
                                    DateTime fechaModificacion,
                                    string digitoControlF2,
                                    int numeroUltimoTitular,
                                    string estadoReserva,
                                    DateTime fechaFinValidez,
                                    int numeroUltimaLineaAbono,
                                    decimal importeIndemnizacion,
                                    int ultimaLineaProvision,
                                    decimal importeApartirEntrega,
                                    int ultimaRenovacionF4,
                                    string bancoF4,
                                    string agenciaF4,
                                    string cuentaF4,
                                    string digitoControlF4,
                                    int ultimaSenal,
                                    DateTime fechaReserva,
                                    string vendedor, 
                                    decimal precioProducto,
                                    string estadoEscritura,
                                    string direccionCorrespondencia,
                                    long cPostalCorrespondencia,
                                    string serieFacturaContado,
                                    long numeroFacturaContado,
                                    int reUlCo,
                                    string tipoContabilizacion,
                                    string serieFacturaHipoteca,
                                    long numeroFacturaHipoteca,
                                    string serieFacturaLF4,
                                    long numeroFacturaLF4,
                                    decimal importeSubvenciones,
                                    decimal importeFirmaEscritura,
                                    int ultimoRecibo,
                                    string bancoF5,
                                    string agenciaF5,
                                    string cuentaF5,
                                    string digitoControlF5,
                                    decimal importeFianza,
                                    DateTime fechaFianza,
                                    decimal porcentajeSubvencion,
                                    string tipoReserva,
                                    string contratoTipo,
                                    string lugarCita,
                                    decimal horaCita,
                                    decimal importeFirma,
                                    string observaciones,
                                    DateTime fechaInicioAnticipoHipoteca,
                                    DateTime fechaFinAnticipoHipoteca,
                                    decimal porcDctoAnticipoHIpoteca,
                                    decimal porcPenalizacionAnticipoHIpoteca,
                                    decimal importeDtoAnticipoHipoteca,
                                    decimal importePenalizacionAnticipoHipoteca,
                                    decimal importeAnticipoHipoteca,
                                    decimal indemnizacion,
                                    int ultimoPago,
                                    string tipoRetencion,
                                    long provinciaRetencion,
                                    decimal porcentajeRetencion,
                                    string seCobraIBI,
                                    string seCobraComunidad,
                                    string seCobraOtros,
                                    string seAplicaSubvencion,
                                    DateTime fechaInicioContrato,
                                    DateTime fechaFinContrato,
                                    string fechaActIPCPorcSubvencion,
                                    string tipoCalculoCuotasAlquiler,
                                    int numeroMensualidadesFianza,
                                    string tipoCobro,
                                    string cobroMensualidad,
                                    string formaPagoAlquiler,
                                    string seAplicaIvaIBI,
                                    string seAplicaIvaCom,
                                    string seAplicaIvaOtrosGastos,
                                    string iPCUltimoMesActualizado,
                                    string bancoDom,
                                    string agenciaDom,
                                    string digitoControlDom,
                                    string cuentaDom,
                                    DateTime fechaCitaciónFirmaEscritura,
                                    DateTime fechaAnulaciónAlquiler,
                                    string codigoGrupoVendedor,
                                    int codigoTerminacion
                                )
        {
            
            // Every parameter has the same name as its field, so "this." is required on the left
            // side. Without it, each line would assign the parameter to itself and leave the field
            // at its language default, which is null for strings, not string.Empty, because the
            // other constructor does not run.
            this.codigoEmpresa = codigoEmpresa;
            this.numeroReserva = numeroReserva;
            this.numeroRenovacion = numeroRenovacion;
            this.codigoProducto = codigoProducto;
            this.ultimaLinea = ultimaLinea;
            this.fechaCita = fechaCita;
            this.numeroVtoNuevo = numeroVtoNuevo;
            this.interesFinanciamiento = interesFinanciamiento;
            this.iva = iva;
            this.ultimaRenovacionF2 = ultimaRenovacionF2;
            this.bancoF2 = bancoF2;
            this.agenciaF2 = agenciaF2;
            this.cuentaF2 = cuentaF2;
            this.fechaModificacion = fechaModificacion;
            this.digitoControlF2 = digitoControlF2;
            this.numeroUltimoTitular = numeroUltimoTitular;
            this.estadoReserva = estadoReserva;
            this.fechaFinValidez = fechaFinValidez;
            this.numeroUltimaLineaAbono = numeroUltimaLineaAbono;
            this.importeIndemnizacion = importeIndemnizacion;
            this.ultimaLineaProvision = ultimaLineaProvision;
            this.importeApartirEntrega = importeApartirEntrega;
            this.ultimaRenovacionF4 = ultimaRenovacionF4;
            this.bancoF4 = bancoF4;
            this.agenciaF4 = agenciaF4;
            this.cuentaF4 = cuentaF4;
            this.digitoControlF4 = digitoControlF4;
            this.ultimaSenal = ultimaSenal;
            this.fechaReserva = fechaReserva;
            this.vendedor = vendedor;
            this.precioProducto = precioProducto;
            this.estadoEscritura = estadoEscritura;
            this.direccionCorrespondencia = direccionCorrespondencia;
            this.cPostalCorrespondencia = cPostalCorrespondencia;
            this.serieFacturaContado = serieFacturaContado;
            this.numeroFacturaContado = numeroFacturaContado;
            this.reUlCo = reUlCo;
            this.tipoContabilizacion = tipoContabilizacion;
            this.serieFacturaHipoteca = serieFacturaHipoteca;
            this.numeroFacturaHipoteca = numeroFacturaHipoteca;
            this.serieFacturaLF4 = serieFacturaLF4;
            this.numeroFacturaLF4 = numeroFacturaLF4;
            this.importeSubvenciones = importeSubvenciones;
            this.importeFirmaEscritura = importeFirmaEscritura;
            this.ultimoRecibo = ultimoRecibo;
            this.bancoF5 = bancoF5;
            this.agenciaF5 = agenciaF5;
            this.cuentaF5 = cuentaF5;
            this.digitoControlF5 = digitoControlF5;
            this.importeFianza = importeFianza;
            this.fechaFianza = fechaFianza;
            this.porcentajeSubvencion = porcentajeSubvencion;
            this.tipoReserva = tipoReserva;
            this.contratoTipo = contratoTipo;
            this.lugarCita = lugarCita;
            this.horaCita = horaCita;
            this.importeFirma = importeFirma;
            this.observaciones = observaciones;
            this.fechaInicioAnticipoHipoteca = fechaInicioAnticipoHipoteca;
            this.fechaFinAnticipoHipoteca = fechaFinAnticipoHipoteca;
            this.porcDctoAnticipoHIpoteca = porcDctoAnticipoHIpoteca;
            this.porcPenalizacionAnticipoHIpoteca = porcPenalizacionAnticipoHIpoteca;
            this.importeDtoAnticipoHipoteca = importeDtoAnticipoHipoteca;
            this.importePenalizacionAnticipoHipoteca = importePenalizacionAnticipoHipoteca;
            this.importeAnticipoHipoteca = importeAnticipoHipoteca;
            this.indemnizacion = indemnizacion;
            this.ultimoPago = ultimoPago;
            this.tipoRetencion = tipoRetencion;
            this.provinciaRetencion = provinciaRetencion;
            this.porcentajeRetencion = porcentajeRetencion;
            this.seCobraIBI = seCobraIBI;
            this.seCobraComunidad = seCobraComunidad;
            this.seCobraOtros = seCobraOtros;
            this.seAplicaSubvencion = seAplicaSubvencion;
            this.fechaInicioContrato = fechaInicioContrato;
            this.fechaFinContrato = fechaFinContrato;
            this.fechaActIPCPorcSubvencion = fechaActIPCPorcSubvencion;
            this.tipoCalculoCuotasAlquiler = tipoCalculoCuotasAlquiler;
            this.numeroMensualidadesFianza = numeroMensualidadesFianza;
            this.tipoCobro = tipoCobro;
            this.cobroMensualidad = cobroMensualidad;
            this.formaPagoAlquiler = formaPagoAlquiler;
            this.seAplicaIvaIBI = seAplicaIvaIBI;
            this.seAplicaIvaCom = seAplicaIvaCom;
            this.seAplicaIvaOtrosGastos = seAplicaIvaOtrosGastos;
            this.iPCUltimoMesActualizado = iPCUltimoMesActualizado;
            this.bancoDom = bancoDom;
            this.agenciaDom = agenciaDom;
            this.digitoControlDom = digitoControlDom;
            this.cuentaDom = cuentaDom;
            this.fechaCitaciónFirmaEscritura = fechaCitaciónFirmaEscritura;
            this.fechaAnulaciónAlquiler = fechaAnulaciónAlquiler;
            this.codigoGrupoVendedor = codigoGrupoVendedor;
            this.codigoTerminacion = codigoTerminacion;
	    }
	#endregion
	
	#region Propiedades : Get / Set
        
	/// <summary>
	/// CodigoEmpresa is the only property with three rules: at most 10 characters, required, and
	/// not blank. These are metadata for whatever validator reads them; the setter below stores any
	/// string, including null or an 11-character value.
	/// </summary>
	[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
	    [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString ("El Código no puede quedar en blanco." )]
        public string CodigoEmpresa
	    {
		    get { return this.codigoEmpresa; }
		    set
		    {
			    // String != compares content ordinally, so assigning equal text held in a
			    // different string instance is not a change. null and "" are unequal, so replacing
			    // the empty default with null is reported as Modified.
			    if(this.codigoEmpresa != value)
			    {
				    this.codigoEmpresa = value;
				    // IsKeyChanged is set here and in the other two key setters only, and nothing
				    // in this class resets it. Once any key value changes, the flag stays true
				    // until base-class code clears it.
				    this.IsKeyChanged = true;
				    // The property name is passed as a literal string, so renaming the property
				    // does not update this argument; the literal must be edited by hand to keep
				    // matching.
				    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoEmpresa");
			    }
            }
	    }

	/// <summary>
	/// A long can hold 19 digits, but the declared limit is 10. For example, 12345678901 (11
	/// digits) fits the field and is stored by the setter, yet exceeds the declared rule.
	/// NumeroReserva is part of the key, so changing it alters Equals and the hash code.
	/// </summary>
	[ValidateRequired ("Campo obligatorio.")]
	[ValidateMaxLength (10, "El largo no puede superar 10 dígitos.")]
	public long NumeroReserva
	{
		get { return this.numeroReserva; }
		set
		{
			// long.Equals(long) compares values just as == does, so assigning the current number
			// again does not call ChangePersistenceState.
			if(!this.numeroReserva.Equals (value))
			{
				this.numeroReserva = value;
				this.IsKeyChanged = true;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroReserva");
			}
		}
	}

	/// <summary>
	/// NumeroRenovacion completes the three-part key. The declared limit is 3 digits while int
	/// allows 10, so a value such as 1000 is stored and reported before any validator sees it.
	/// </summary>
	[ValidateRequired ("Campo obligatorio.")]
	[ValidateMaxLength (3, "El largo no puede superar 3 dígitos.")]
	public int NumeroRenovacion
	{
		get { return this.numeroRenovacion; }
		set
		{
			if(!this.numeroRenovacion.Equals (value))
			{
				this.numeroRenovacion = value;
				this.IsKeyChanged = true;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroRenovacion");
			}
		}
	}

	/// <summary>
	/// CodigoProducto has a length rule but is neither required nor part of the key, so changing it
	/// does not set IsKeyChanged and does not affect Equals or GetHashCode.
	/// </summary>
	[ValidateMaxLength (10, "El largo no puede superar 10 caracteres.")]
	public string CodigoProducto
	{
		get { return this.codigoProducto; }
		set
		{
			if(this.codigoProducto != value)
			{
				this.codigoProducto = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoProducto");
			}
		}
	}

	/// <summary>
	/// UltimaLinea, like the other int fields below, starts at 0. The setter accepts negative
	/// numbers as well, since only the declared digit count constrains it.
	/// </summary>
	[ValidateMaxLength (3, "El largo no puede superar 3 dígitos.")]
	public int UltimaLinea
	{
		get { return this.ultimaLinea; }
		set
		{
			if(!this.ultimaLinea.Equals (value))
			{
				this.ultimaLinea = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaLinea");
			}
		}
	}
  
    /// <summary>
    /// FechaCita has no validation attribute. DateTime.Equals compares ticks only and ignores Kind,
    /// so replacing a value with one of the same ticks but a different Kind is not treated as a
    /// change and the old Kind is kept.
    /// </summary>
    public DateTime FechaCita
	{
		get { return this.fechaCita; }
		set
		{
			if(!this.fechaCita.Equals (value))
			{
				this.fechaCita = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaCita");
			}
		}
	}

	/// <summary>
	/// NumeroVtoNuevo is an int counter with a 3-digit limit. As with the other int counters,
	/// nothing in this class increments it; callers set it explicitly.
	/// </summary>
	[ValidateMaxLength (3, "El largo no puede superar 3 dígitos.")]
	public int NumeroVtoNuevo
	{
		get { return this.numeroVtoNuevo; }
		set
		{
			if(!this.numeroVtoNuevo.Equals (value))
			{
				this.numeroVtoNuevo = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroVtoNuevo");
			}
		}
	}

	/// <summary>
	/// InteresFinanciamiento is an int, so a fractional value such as 3.5 cannot be stored here,
	/// unlike the decimal Porc... and Porcentaje... properties. The declared limit is 2 digits.
	/// </summary>
	[ValidateMaxLength (2, "El largo no puede superar 2 dígitos.")]
	public int InteresFinanciamiento
	{
		get { return this.interesFinanciamiento; }
		set
		{
			if(!this.interesFinanciamiento.Equals (value))
			{
				this.interesFinanciamiento = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "InteresFinanciamiento");
			}
		}
	}

	/// <summary>
	/// Iva is a 2-character string, not a number, so arithmetic on it needs a conversion elsewhere.
	/// Its default is an empty string.
	/// </summary>
	[ValidateMaxLength (2, "El largo no puede superar 2 caracteres.")]
	public string Iva
	{
		get { return this.iva; }
		set
		{
			if(this.iva != value)
			{
				this.iva = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "Iva");
			}
		}
	}

	/// <summary>
	/// UltimaRenovacionF2 belongs to the F2 group with BancoF2, AgenciaF2, CuentaF2 and
	/// DigitoControlF2. Each member is reported as Modified separately, so changing a whole account
	/// produces one report per part that differs.
	/// </summary>
	[ValidateMaxLength (3, "El largo no puede superar 3 dígitos.")]
	public int UltimaRenovacionF2
	{
		get { return this.ultimaRenovacionF2; }
		set
		{
			if(!this.ultimaRenovacionF2.Equals (value))
			{
				this.ultimaRenovacionF2 = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaRenovacionF2");
			}
		}
	}

	/// <summary>
	/// BancoF2 is limited to 4 characters; the string type keeps a value like "0049" intact,
	/// whereas a numeric type would drop its leading zeros.
	/// </summary>
	[ValidateMaxLength (4, "El largo no puede superar 4 caracteres.")]
	public string BancoF2
	{
		get { return this.bancoF2; }
		set
		{
			if(this.bancoF2 != value)
			{
				this.bancoF2 = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "BancoF2");
			}
		}
	}

	[ValidateMaxLength (4, "El largo no puede superar 4 caracteres.")]
	public string AgenciaF2
	{
		get { return this.agenciaF2; }
		set
		{
			if(this.agenciaF2 != value)
			{
				this.agenciaF2 = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "AgenciaF2");
			}
		}
	}

	/// <summary>
	/// CuentaF2 has the longest limit of the group, 10 characters. No code here checks it against
	/// DigitoControlF2; each part is stored independently.
	/// </summary>
	[ValidateMaxLength (10, "El largo no puede superar 10 caracteres.")]
	public string CuentaF2
	{
		get { return this.cuentaF2; }
		set
		{
			if(this.cuentaF2 != value)
			{
				this.cuentaF2 = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "CuentaF2");
			}
		}
	}
  
    /// <summary>
    /// FechaModificacion is not set automatically by any setter in this class. Assigning it is
    /// itself reported as Modified through ChangePersistenceState like any other property.
    /// </summary>
    public DateTime FechaModificacion
	{
		get { return this.fechaModificacion; }
		set
		{
			if(!this.fechaModificacion.Equals (value))
			{
				this.fechaModificacion = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaModificacion");
			}
		}
	}

	/// <summary>
	/// DigitoControlF2 is a 2-character string, so an empty default and two-digit values such as
	/// "07" are both possible. Nothing here recomputes it when the other F2 parts change.
	/// </summary>
	[ValidateMaxLength (2, "El largo no puede superar 2 caracteres.")]
	public string DigitoControlF2
	{
		get { return this.digitoControlF2; }
		set
		{
			if(this.digitoControlF2 != value)
			{
				this.digitoControlF2 = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "DigitoControlF2");
			}
		}
	}

	/// <summary>
	/// NumeroUltimoTitular has a 2-digit limit while int allows far more; the setter stores any
	/// int.
	/// </summary>
	[ValidateMaxLength (2, "El largo no puede superar 2 dígitos.")]
	public int NumeroUltimoTitular
	{
		get { return this.numeroUltimoTitular; }
		set
		{
			if(!this.numeroUltimoTitular.Equals (value))
			{
				this.numeroUltimoTitular = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroUltimoTitular");
			}
		}
	}

	/// <summary>
	/// EstadoReserva holds a single-character code. Its empty default and null are distinct values
	/// under the setter's != check.
	/// </summary>
	[ValidateMaxLength (1, "El largo no puede superar 1 caracteres.")]
	public string EstadoReserva
	{
		get { return this.estadoReserva; }
		set
		{
			if(this.estadoReserva != value)
			{
				this.estadoReserva = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "EstadoReserva");
			}
		}
	}
  
    /// <summary>
    /// FechaFinValidez is not compared with FechaReserva or any other date in this class; any
    /// DateTime is accepted.
    /// </summary>
    public DateTime FechaFinValidez
	{
		get { return this.fechaFinValidez; }
		set
		{
			if(!this.fechaFinValidez.Equals (value))
			{
				this.fechaFinValidez = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFinValidez");
			}
		}
	}

	/// <summary>
	/// NumeroUltimaLineaAbono declares 3 digits, the same as UltimaLinea, while
	/// UltimaLineaProvision below declares 2.
	/// </summary>
	[ValidateMaxLength (3, "El largo no puede superar 3 dígitos.")]
	public int NumeroUltimaLineaAbono
	{
		get { return this.numeroUltimaLineaAbono; }
		set
		{
			if(!this.numeroUltimaLineaAbono.Equals (value))
			{
				this.numeroUltimaLineaAbono = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroUltimaLineaAbono");
			}
		}
	}

	/// <summary>
	/// decimal.Equals compares numeric value and ignores scale. If 1.5m is stored and 1.50m is
	/// assigned, no change is reported and the stored value keeps scale 1. ImporteIndemnizacion and
	/// Indemnizacion further down are separate fields that are set and copied independently.
	/// </summary>
	[ValidateMaxLength (17, "El largo no puede superar 17 dígitos.")]
	public decimal ImporteIndemnizacion
	{
		get { return this.importeIndemnizacion; }
		set
		{
			if(!this.importeIndemnizacion.Equals (value))
			{
				this.importeIndemnizacion = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteIndemnizacion");
			}
		}
	}

	/// <summary>
	/// UltimaLineaProvision has a 2-digit limit, narrower than the 3 digits declared for
	/// UltimaLinea.
	/// </summary>
	[ValidateMaxLength (2, "El largo no puede superar 2 dígitos.")]
	public int UltimaLineaProvision
	{
		get { return this.ultimaLineaProvision; }
		set
		{
			if(!this.ultimaLineaProvision.Equals (value))
			{
				this.ultimaLineaProvision = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaLineaProvision");
			}
		}
	}

	/// <summary>
	/// ImporteApartirEntrega shares the 17-digit limit of the other Importe... amounts; decimal
	/// itself carries 28 to 29 significant digits, so the type is wider than the rule.
	/// </summary>
	[ValidateMaxLength (17, "El largo no puede superar 17 dígitos.")]
	public decimal ImporteApartirEntrega
	{
		get { return this.importeApartirEntrega; }
		set
		{
			if(!this.importeApartirEntrega.Equals (value))
			{
				this.importeApartirEntrega = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteApartirEntrega");
			}
		}
	}

	/// <summary>
	/// UltimaRenovacionF4 starts the F4 banking group, which repeats the F2 layout: a 4-character
	/// bank, a 4-character branch, a 2-character control part and a 10-character account.
	/// </summary>
	[ValidateMaxLength (3, "El largo no puede superar 3 dígitos.")]
	public int UltimaRenovacionF4
	{
		get { return this.ultimaRenovacionF4; }
		set
		{
			if(!this.ultimaRenovacionF4.Equals (value))
			{
				this.ultimaRenovacionF4 = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaRenovacionF4");
			}
		}
	}

	/// <summary>
	/// BancoF4 is independent of BancoF2; copying one group does not fill the other.
	/// </summary>
	[ValidateMaxLength (4, "El largo no puede superar 4 caracteres.")]
	public string BancoF4
	{
		get { return this.bancoF4; }
		set
		{
			if(this.bancoF4 != value)
			{
				this.bancoF4 = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "BancoF4");
			}
		}
	}

	[ValidateMaxLength (4, "El largo no puede superar 4 caracteres.")]
	public string AgenciaF4
	{
		get { return this.agenciaF4; }
		set
		{
			if(this.agenciaF4 != value)
			{
				this.agenciaF4 = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "AgenciaF4");
			}
		}
	}

	/// <summary>
	/// CuentaF4 follows the same 10-character rule as CuentaF2 and CuentaF5.
	/// </summary>
	[ValidateMaxLength (10, "El largo no puede superar 10 caracteres.")]
	public string CuentaF4
	{
		get { return this.cuentaF4; }
		set
		{
			if(this.cuentaF4 != value)
			{
				this.cuentaF4 = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "CuentaF4");
			}
		}
	}

	/// <summary>
	/// DigitoControlF4 is stored as given; nothing here derives it from the other F4 parts.
	/// </summary>
	[ValidateMaxLength (2, "El largo no puede superar 2 caracteres.")]
	public string DigitoControlF4
	{
		get { return this.digitoControlF4; }
		set
		{
			if(this.digitoControlF4 != value)
			{
				this.digitoControlF4 = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "DigitoControlF4");
			}
		}
	}

	/// <summary>
	/// UltimaSenal has a 2-digit limit; the setter stores any int, including negatives.
	/// </summary>
	[ValidateMaxLength (2, "El largo no puede superar 2 dígitos.")]
	public int UltimaSenal
	{
		get { return this.ultimaSenal; }
		set
		{
			if(!this.ultimaSenal.Equals (value))
			{
				this.ultimaSenal = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaSenal");
			}
		}
	}
  
    /// <summary>
    /// FechaReserva has no validation attribute and no ordering check against FechaFinValidez or
    /// FechaCita.
    /// </summary>
    public DateTime FechaReserva
	{
		get { return this.fechaReserva; }
		set
		{
			if(!this.fechaReserva.Equals (value))
			{
				this.fechaReserva = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaReserva");
			}
		}
	}

	/// <summary>
	/// Vendedor is limited to 3 characters, whereas CodigoGrupoVendedor further down allows 6.
	/// </summary>
	[ValidateMaxLength (3, "El largo no puede superar 3 caracteres.")]
	public string Vendedor
	{
		get { return this.vendedor; }
		set
		{
			if(this.vendedor != value)
			{
				this.vendedor = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "Vendedor");
			}
		}
	}

	/// <summary>
	/// PrecioProducto is a decimal; scale-only changes such as 100m to 100.00m are not reported,
	/// because decimal.Equals finds them equal.
	/// </summary>
	[ValidateMaxLength (17, "El largo no puede superar 17 dígitos.")]
	public decimal PrecioProducto
	{
		get { return this.precioProducto; }
		set
		{
			if(!this.precioProducto.Equals (value))
			{
				this.precioProducto = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioProducto");
			}
		}
	}

	/// <summary>
	/// EstadoEscritura is a single-character code, separate from EstadoReserva.
	/// </summary>
	[ValidateMaxLength (1, "El largo no puede superar 1 caracteres.")]
	public string EstadoEscritura
	{
		get { return this.estadoEscritura; }
		set
		{
			if(this.estadoEscritura != value)
			{
				this.estadoEscritura = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "EstadoEscritura");
			}
		}
	}

	/// <summary>
	/// DireccionCorrespondencia declares 30 characters, but the setter stores longer text unchanged
	/// until a validator reads the attribute.
	/// </summary>
	[ValidateMaxLength (30, "El largo no puede superar 30 caracteres.")]
	public string DireccionCorrespondencia
	{
		get { return this.direccionCorrespondencia; }
		set
		{
			if(this.direccionCorrespondencia != value)
			{
				this.direccionCorrespondencia = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "DireccionCorrespondencia");
			}
		}
	}

	/// <summary>
	/// CPostalCorrespondencia declares 10 digits on a long, which allows 19, and leading zeros of
	/// the entered code are lost.
	/// </summary>
	[ValidateMaxLength (10, "El largo no puede superar 10 dígitos.")]
	public long CPostalCorrespondencia
	{
		get { return this.cPostalCorrespondencia; }
		set
		{
			if(!this.cPostalCorrespondencia.Equals (value))
			{
				this.cPostalCorrespondencia = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "CPostalCorrespondencia");
			}
		}
	}

	/// <summary>
	/// SerieFacturaContado allows 5 characters, one more than SerieFacturaHipoteca and
	/// SerieFacturaLF4, which declare 4.
	/// </summary>
	[ValidateMaxLength (5, "El largo no puede superar 5 caracteres.")]
	public string SerieFacturaContado
	{
		get { return this.serieFacturaContado; }
		set
		{
			if(this.serieFacturaContado != value)
			{
				this.serieFacturaContado = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "SerieFacturaContado");
			}
		}
	}

	/// <summary>
	/// The invoice numbers are longs limited to 15 digits. Each number is independent of its series
	/// string; neither is checked against the other.
	/// </summary>
	[ValidateMaxLength (15, "El largo no puede superar 15 dígitos.")]
	public long NumeroFacturaContado
	{
		get { return this.numeroFacturaContado; }
		set
		{
			if(!this.numeroFacturaContado.Equals (value))
			{
				this.numeroFacturaContado = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroFacturaContado");
			}
		}
	}

	/// <summary>
	/// ReUlCo is an int with a 2-digit limit and the same change-tracking pattern as the other
	/// counters.
	/// </summary>
	[ValidateMaxLength (2, "El largo no puede superar 2 dígitos.")]
	public int ReUlCo
	{
		get { return this.reUlCo; }
		set
		{
			if(!this.reUlCo.Equals (value))
			{
				this.reUlCo = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "ReUlCo");
			}
		}
	}

	/// <summary>
	/// TipoContabilizacion holds a 2-character code and defaults to empty.
	/// </summary>
	[ValidateMaxLength (2, "El largo no puede superar 2 caracteres.")]
	public string TipoContabilizacion
	{
		get { return this.tipoContabilizacion; }
		set
		{
			if(this.tipoContabilizacion != value)
			{
				this.tipoContabilizacion = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoContabilizacion");
			}
		}
	}

	/// <summary>
	/// SerieFacturaHipoteca allows 4 characters, one fewer than SerieFacturaContado.
	/// </summary>
	[ValidateMaxLength (4, "El largo no puede superar 4 caracteres.")]
	public string SerieFacturaHipoteca
	{
		get { return this.serieFacturaHipoteca; }
		set
		{
			if(this.serieFacturaHipoteca != value)
			{
				this.serieFacturaHipoteca = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "SerieFacturaHipoteca");
			}
		}
	}

	[ValidateMaxLength (15, "El largo no puede superar 15 dígitos.")]
	public long NumeroFacturaHipoteca
	{
		get { return this.numeroFacturaHipoteca; }
		set
		{
			if(!this.numeroFacturaHipoteca.Equals (value))
			{
				this.numeroFacturaHipoteca = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroFacturaHipoteca");
			}
		}
	}

	/// <summary>
	/// SerieFacturaLF4 and NumeroFacturaLF4 form a pair, like the Contado and Hipoteca pairs; each
	/// part is reported separately.
	/// </summary>
	[ValidateMaxLength (4, "El largo no puede superar 4 caracteres.")]
	public string SerieFacturaLF4
	{
		get { return this.serieFacturaLF4; }
		set
		{
			if(this.serieFacturaLF4 != value)
			{
				this.serieFacturaLF4 = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "SerieFacturaLF4");
			}
		}
	}

	[ValidateMaxLength (15, "El largo no puede superar 15 dígitos.")]
	public long NumeroFacturaLF4
	{
		get { return this.numeroFacturaLF4; }
		set
		{
			if(!this.numeroFacturaLF4.Equals (value))
			{
				this.numeroFacturaLF4 = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroFacturaLF4");
			}
		}
	}

	/// <summary>
	/// ImporteSubvenciones is not computed from PorcentajeSubvencion or SeAplicaSubvencion; this
	/// class never derives one stored value from another.
	/// </summary>
	[ValidateMaxLength (17, "El largo no puede superar 17 dígitos.")]
	public decimal ImporteSubvenciones
	{
		get { return this.importeSubvenciones; }
		set
		{
			if(!this.importeSubvenciones.Equals (value))
			{
				this.importeSubvenciones = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteSubvenciones");
			}
		}
	}

	/// <summary>
	/// ImporteFirmaEscritura and ImporteFirma below are distinct fields with the same 17-digit
	/// limit.
	/// </summary>
	[ValidateMaxLength (17, "El largo no puede superar 17 dígitos.")]
	public decimal ImporteFirmaEscritura
	{
		get { return this.importeFirmaEscritura; }
		set
		{
			if(!this.importeFirmaEscritura.Equals (value))
			{
				this.importeFirmaEscritura = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteFirmaEscritura");
			}
		}
	}

	/// <summary>
	/// UltimoRecibo declares 3 digits while UltimoPago declares 2.
	/// </summary>
	[ValidateMaxLength (3, "El largo no puede superar 3 dígitos.")]
	public int UltimoRecibo
	{
		get { return this.ultimoRecibo; }
		set
		{
			if(!this.ultimoRecibo.Equals (value))
			{
				this.ultimoRecibo = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "UltimoRecibo");
			}
		}
	}

	/// <summary>
	/// BancoF5 begins the F5 banking group, with the same 4, 4, 2 and 10 layout as F2 and F4.
	/// </summary>
	[ValidateMaxLength (4, "El largo no puede superar 4 caracteres.")]
	public string BancoF5
	{
		get { return this.bancoF5; }
		set
		{
			if(this.bancoF5 != value)
			{
				this.bancoF5 = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "BancoF5");
			}
		}
	}

	[ValidateMaxLength (4, "El largo no puede superar 4 caracteres.")]
	public string AgenciaF5
	{
		get { return this.agenciaF5; }
		set
		{
			if(this.agenciaF5 != value)
			{
				this.agenciaF5 = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "AgenciaF5");
			}
		}
	}

	/// <summary>
	/// CuentaF5 follows the same 10-character rule as the other account parts.
	/// </summary>
	[ValidateMaxLength (10, "El largo no puede superar 10 caracteres.")]
	public string CuentaF5
	{
		get { return this.cuentaF5; }
		set
		{
			if(this.cuentaF5 != value)
			{
				this.cuentaF5 = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "CuentaF5");
			}
		}
	}

	[ValidateMaxLength (2, "El largo no puede superar 2 caracteres.")]
	public string DigitoControlF5
	{
		get { return this.digitoControlF5; }
		set
		{
			if(this.digitoControlF5 != value)
			{
				this.digitoControlF5 = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "DigitoControlF5");
			}
		}
	}

	/// <summary>
	/// ImporteFianza is not derived from NumeroMensualidadesFianza or any other value; both are
	/// stored as given.
	/// </summary>
	[ValidateMaxLength (17, "El largo no puede superar 17 dígitos.")]
	public decimal ImporteFianza
	{
		get { return this.importeFianza; }
		set
		{
			if(!this.importeFianza.Equals (value))
			{
				this.importeFianza = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteFianza");
			}
		}
	}
  
    /// <summary>
    /// FechaFianza has no validation attribute and defaults to DateUtil.MinValue.
    /// </summary>
    public DateTime FechaFianza
	{
		get { return this.fechaFianza; }
		set
		{
			if(!this.fechaFianza.Equals (value))
			{
				this.fechaFianza = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFianza");
			}
		}
	}

	/// <summary>
	/// PorcentajeSubvencion declares 5 digits on a decimal. The setter does not restrict the range,
	/// so values above 100 or below 0 are stored.
	/// </summary>
	[ValidateMaxLength (5, "El largo no puede superar 5 dígitos.")]
	public decimal PorcentajeSubvencion
	{
		get { return this.porcentajeSubvencion; }
		set
		{
			if(!this.porcentajeSubvencion.Equals (value))
			{
				this.porcentajeSubvencion = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "PorcentajeSubvencion");
			}
		}
	}

	/// <summary>
	/// TipoReserva and ContratoTipo below are separate single-character codes, each defaulting to
	/// an empty string.
	/// </summary>
	[ValidateMaxLength (1, "El largo no puede superar 1 caracteres.")]
	public string TipoReserva
	{
		get { return this.tipoReserva; }
		set
		{
			if(this.tipoReserva != value)
			{
				this.tipoReserva = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoReserva");
			}
		}
	}

	[ValidateMaxLength (1, "El largo no puede superar 1 caracteres.")]
	public string ContratoTipo
	{
		get { return this.contratoTipo; }
		set
		{
			if(this.contratoTipo != value)
			{
				this.contratoTipo = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContratoTipo");
			}
		}
	}

	/// <summary>
	/// LugarCita allows 50 characters, the second-longest text limit after Observaciones.
	/// </summary>
	[ValidateMaxLength (50, "El largo no puede superar 50 caracteres.")]
	public string LugarCita
	{
		get { return this.lugarCita; }
		set
		{
			if(this.lugarCita != value)
			{
				this.lugarCita = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "LugarCita");
			}
		}
	}

	/// <summary>
	/// HoraCita is a decimal kept apart from FechaCita; nothing here combines them into one
	/// DateTime.
	/// </summary>
	[ValidateMaxLength (4, "El largo no puede superar 4 dígitos.")]
	public decimal HoraCita
	{
		get { return this.horaCita; }
		set
		{
			if(!this.horaCita.Equals (value))
			{
				this.horaCita = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "HoraCita");
			}
		}
	}

	[ValidateMaxLength (17, "El largo no puede superar 17 dígitos.")]
	public decimal ImporteFirma
	{
		get { return this.importeFirma; }
		set
		{
			if(!this.importeFirma.Equals (value))
			{
				this.importeFirma = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteFirma");
			}
		}
	}

	/// <summary>
	/// Observaciones has the largest limit, 1000 characters. Any edit, even a single character, is
	/// reported as Modified.
	/// </summary>
	[ValidateMaxLength (1000, "El largo no puede superar 1000 caracteres.")]
	public string Observaciones
	{
		get { return this.observaciones; }
		set
		{
			if(this.observaciones != value)
			{
				this.observaciones = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "Observaciones");
			}
		}
	}
  
    /// <summary>
    /// FechaInicioAnticipoHipoteca and FechaFinAnticipoHipoteca are not checked against each other,
    /// so an end before the start is accepted.
    /// </summary>
    public DateTime FechaInicioAnticipoHipoteca
	{
		get { return this.fechaInicioAnticipoHipoteca; }
		set
		{
			if(!this.fechaInicioAnticipoHipoteca.Equals (value))
			{
				this.fechaInicioAnticipoHipoteca = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaInicioAnticipoHipoteca");
			}
		}
	}
  
    public DateTime FechaFinAnticipoHipoteca
	{
		get { return this.fechaFinAnticipoHipoteca; }
		set
		{
			if(!this.fechaFinAnticipoHipoteca.Equals (value))
			{
				this.fechaFinAnticipoHipoteca = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFinAnticipoHipoteca");
			}
		}
	}

	[ValidateMaxLength (5, "El largo no puede superar 5 dígitos.")]
	public decimal PorcDctoAnticipoHIpoteca
	{
		get { return this.porcDctoAnticipoHIpoteca; }
		set
		{
			if(!this.porcDctoAnticipoHIpoteca.Equals (value))
			{
				this.porcDctoAnticipoHIpoteca = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "PorcDctoAnticipoHIpoteca");
			}
		}
	}

	/// <summary>
	/// PorcPenalizacionAnticipoHIpoteca shares the same capital-I spelling;
	/// ImportePenalizacionAnticipoHipoteca is not derived from it.
	/// </summary>
	[ValidateMaxLength (5, "El largo no puede superar 5 dígitos.")]
	public decimal PorcPenalizacionAnticipoHIpoteca
	{
		get { return this.porcPenalizacionAnticipoHIpoteca; }
		set
		{
			if(!this.porcPenalizacionAnticipoHIpoteca.Equals (value))
			{
				this.porcPenalizacionAnticipoHIpoteca = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "PorcPenalizacionAnticipoHIpoteca");
			}
		}
	}

	/// <summary>
	/// ImporteDtoAnticipoHipoteca is stored independently of PorcDctoAnticipoHIpoteca and
	/// ImporteAnticipoHipoteca; the class performs no calculation between them.
	/// </summary>
	[ValidateMaxLength (17, "El largo no puede superar 17 dígitos.")]
	public decimal ImporteDtoAnticipoHipoteca
	{
		get { return this.importeDtoAnticipoHipoteca; }
		set
		{
			if(!this.importeDtoAnticipoHipoteca.Equals (value))
			{
				this.importeDtoAnticipoHipoteca = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteDtoAnticipoHipoteca");
			}
		}
	}

	[ValidateMaxLength (17, "El largo no puede superar 17 dígitos.")]
	public decimal ImportePenalizacionAnticipoHipoteca
	{
		get { return this.importePenalizacionAnticipoHipoteca; }
		set
		{
			if(!this.importePenalizacionAnticipoHipoteca.Equals (value))
			{
				this.importePenalizacionAnticipoHipoteca = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImportePenalizacionAnticipoHipoteca");
			}
		}
	}

	/// <summary>
	/// ImporteAnticipoHipoteca follows the decimal pattern: scale-only differences such as 10m and
	/// 10.0m are treated as equal.
	/// </summary>
	[ValidateMaxLength (17, "El largo no puede superar 17 dígitos.")]
	public decimal ImporteAnticipoHipoteca
	{
		get { return this.importeAnticipoHipoteca; }
		set
		{
			if(!this.importeAnticipoHipoteca.Equals (value))
			{
				this.importeAnticipoHipoteca = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteAnticipoHipoteca");
			}
		}
	}

	/// <summary>
	/// Indemnizacion is a separate field from ImporteIndemnizacion; Copy transfers both one after
	/// the other.
	/// </summary>
	[ValidateMaxLength (17, "El largo no puede superar 17 dígitos.")]
	public decimal Indemnizacion
	{
		get { return this.indemnizacion; }
		set
		{
			if(!this.indemnizacion.Equals (value))
			{
				this.indemnizacion = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "Indemnizacion");
			}
		}
	}

	/// <summary>
	/// UltimoPago declares 2 digits; the setter stores any int.
	/// </summary>
	[ValidateMaxLength (2, "El largo no puede superar 2 dígitos.")]
	public int UltimoPago
	{
		get { return this.ultimoPago; }
		set
		{
			if(!this.ultimoPago.Equals (value))
			{
				this.ultimoPago = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "UltimoPago");
			}
		}
	}

	/// <summary>
	/// TipoRetencion is a 2-character code. ProvinciaRetencion and PorcentajeRetencion below are
	/// stored separately and are not checked against it.
	/// </summary>
	[ValidateMaxLength (2, "El largo no puede superar 2 caracteres.")]
	public string TipoRetencion
	{
		get { return this.tipoRetencion; }
		set
		{
			if(this.tipoRetencion != value)
			{
				this.tipoRetencion = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoRetencion");
			}
		}
	}

	/// <summary>
	/// ProvinciaRetencion is a long, so a code entered with a leading zero loses it.
	/// </summary>
	[ValidateMaxLength (10, "El largo no puede superar 10 dígitos.")]
	public long ProvinciaRetencion
	{
		get { return this.provinciaRetencion; }
		set
		{
			if(!this.provinciaRetencion.Equals (value))
			{
				this.provinciaRetencion = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "ProvinciaRetencion");
			}
		}
	}

	/// <summary>
	/// PorcentajeRetencion declares 5 digits and is not range-checked by the setter.
	/// </summary>
	[ValidateMaxLength (5, "El largo no puede superar 5 dígitos.")]
	public decimal PorcentajeRetencion
	{
		get { return this.porcentajeRetencion; }
		set
		{
			if(!this.porcentajeRetencion.Equals (value))
			{
				this.porcentajeRetencion = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "PorcentajeRetencion");
			}
		}
	}

	/// <summary>
	/// The SeCobra... and SeAplica... values are single-character strings rather than bools, so
	/// besides the defined codes they can also be empty, which is the default, or null.
	/// </summary>
	[ValidateMaxLength (1, "El largo no puede superar 1 caracteres.")]
	public string SeCobraIBI
	{
		get { return this.seCobraIBI; }
		set
		{
			if(this.seCobraIBI != value)
			{
				this.seCobraIBI = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "SeCobraIBI");
			}
		}
	}

	[ValidateMaxLength (1, "El largo no puede superar 1 caracteres.")]
	public string SeCobraComunidad
	{
		get { return this.seCobraComunidad; }
		set
		{
			if(this.seCobraComunidad != value)
			{
				this.seCobraComunidad = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "SeCobraComunidad");
			}
		}
	}

	[ValidateMaxLength (1, "El largo no puede superar 1 caracteres.")]
	public string SeCobraOtros
	{
		get { return this.seCobraOtros; }
		set
		{
			if(this.seCobraOtros != value)
			{
				this.seCobraOtros = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "SeCobraOtros");
			}
		}
	}

	/// <summary>
	/// SeAplicaSubvencion is not consulted by the ImporteSubvenciones or PorcentajeSubvencion
	/// setters.
	/// </summary>
	[ValidateMaxLength (1, "El largo no puede superar 1 caracteres.")]
	public string SeAplicaSubvencion
	{
		get { return this.seAplicaSubvencion; }
		set
		{
			if(this.seAplicaSubvencion != value)
			{
				this.seAplicaSubvencion = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "SeAplicaSubvencion");
			}
		}
	}
  
    /// <summary>
    /// FechaInicioContrato and FechaFinContrato have no ordering check, and neither is linked to
    /// FechaAnulaciónAlquiler.
    /// </summary>
    public DateTime FechaInicioContrato
	{
		get { return this.fechaInicioContrato; }
		set
		{
			if(!this.fechaInicioContrato.Equals (value))
			{
				this.fechaInicioContrato = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaInicioContrato");
			}
		}
	}
  
    public DateTime FechaFinContrato
	{
		get { return this.fechaFinContrato; }
		set
		{
			if(!this.fechaFinContrato.Equals (value))
			{
				this.fechaFinContrato = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFinContrato");
			}
		}
	}

	/// <summary>
	/// FechaActIPCPorcSubvencion is validated as a string of at most 1 character, not as a date.
	/// </summary>
	[ValidateMaxLength (1, "El largo no puede superar 1 caracteres.")]
	public string FechaActIPCPorcSubvencion
	{
		get { return this.fechaActIPCPorcSubvencion; }
		set
		{
			if(this.fechaActIPCPorcSubvencion != value)
			{
				this.fechaActIPCPorcSubvencion = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaActIPCPorcSubvencion");
			}
		}
	}

	/// <summary>
	/// TipoCalculoCuotasAlquiler holds a single-character code that nothing in this class
	/// interprets.
	/// </summary>
	[ValidateMaxLength (1, "El largo no puede superar 1 caracteres.")]
	public string TipoCalculoCuotasAlquiler
	{
		get { return this.tipoCalculoCuotasAlquiler; }
		set
		{
			if(this.tipoCalculoCuotasAlquiler != value)
			{
				this.tipoCalculoCuotasAlquiler = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoCalculoCuotasAlquiler");
			}
		}
	}

	/// <summary>
	/// Apart from the 11 dates, NumeroMensualidadesFianza is the only property with no validation
	/// attribute, so no declared rule limits it.
	/// </summary>
	public int NumeroMensualidadesFianza
	{
		get { return this.numeroMensualidadesFianza; }
		set
		{
			if(!this.numeroMensualidadesFianza.Equals (value))
			{
				this.numeroMensualidadesFianza = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroMensualidadesFianza");
			}
		}
	}

	/// <summary>
	/// TipoCobro and CobroMensualidad are separate single-character codes with empty defaults.
	/// </summary>
	[ValidateMaxLength (1, "El largo no puede superar 1 caracteres.")]
	public string TipoCobro
	{
		get { return this.tipoCobro; }
		set
		{
			if(this.tipoCobro != value)
			{
				this.tipoCobro = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoCobro");
			}
		}
	}

	[ValidateMaxLength (1, "El largo no puede superar 1 caracteres.")]
	public string CobroMensualidad
	{
		get { return this.cobroMensualidad; }
		set
		{
			if(this.cobroMensualidad != value)
			{
				this.cobroMensualidad = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "CobroMensualidad");
			}
		}
	}

	/// <summary>
	/// FormaPagoAlquiler allows 5 characters, unlike the neighbouring one-character codes.
	/// </summary>
	[ValidateMaxLength (5, "El largo no puede superar 5 caracteres.")]
	public string FormaPagoAlquiler
	{
		get { return this.formaPagoAlquiler; }
		set
		{
			if(this.formaPagoAlquiler != value)
			{
				this.formaPagoAlquiler = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "FormaPagoAlquiler");
			}
		}
	}

	/// <summary>
	/// SeAplicaIvaIBI, SeAplicaIvaCom and SeAplicaIvaOtrosGastos are independent flags; setting one
	/// does not affect the others or the matching SeCobra... values.
	/// </summary>
	[ValidateMaxLength (1, "El largo no puede superar 1 caracteres.")]
	public string SeAplicaIvaIBI
	{
		get { return this.seAplicaIvaIBI; }
		set
		{
			if(this.seAplicaIvaIBI != value)
			{
				this.seAplicaIvaIBI = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "SeAplicaIvaIBI");
			}
		}
	}

	[ValidateMaxLength (1, "El largo no puede superar 1 caracteres.")]
	public string SeAplicaIvaCom
	{
		get { return this.seAplicaIvaCom; }
		set
		{
			if(this.seAplicaIvaCom != value)
			{
				this.seAplicaIvaCom = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "SeAplicaIvaCom");
			}
		}
	}

	[ValidateMaxLength (1, "El largo no puede superar 1 caracteres.")]
	public string SeAplicaIvaOtrosGastos
	{
		get { return this.seAplicaIvaOtrosGastos; }
		set
		{
			if(this.seAplicaIvaOtrosGastos != value)
			{
				this.seAplicaIvaOtrosGastos = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "SeAplicaIvaOtrosGastos");
			}
		}
	}

	/// <summary>
	/// IPCUltimoMesActualizado is limited to 1 character and stored as a string.
	/// </summary>
	[ValidateMaxLength (1, "El largo no puede superar 1 caracteres.")]
	public string IPCUltimoMesActualizado
	{
		get { return this.iPCUltimoMesActualizado; }
		set
		{
			if(this.iPCUltimoMesActualizado != value)
			{
				this.iPCUltimoMesActualizado = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "IPCUltimoMesActualizado");
			}
		}
	}

	/// <summary>
	/// BancoDom begins the Dom banking group. Its parts are declared in the order bank, branch,
	/// control part, account, with limits of 4, 4, 2 and 10.
	/// </summary>
	[ValidateMaxLength (4, "El largo no puede superar 4 caracteres.")]
	public string BancoDom
	{
		get { return this.bancoDom; }
		set
		{
			if(this.bancoDom != value)
			{
				this.bancoDom = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "BancoDom");
			}
		}
	}

	[ValidateMaxLength (4, "El largo no puede superar 4 caracteres.")]
	public string AgenciaDom
	{
		get { return this.agenciaDom; }
		set
		{
			if(this.agenciaDom != value)
			{
				this.agenciaDom = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "AgenciaDom");
			}
		}
	}

	[ValidateMaxLength (2, "El largo no puede superar 2 caracteres.")]
	public string DigitoControlDom
	{
		get { return this.digitoControlDom; }
		set
		{
			if(this.digitoControlDom != value)
			{
				this.digitoControlDom = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "DigitoControlDom");
			}
		}
	}

	[ValidateMaxLength (10, "El largo no puede superar 10 caracteres.")]
	public string CuentaDom
	{
		get { return this.cuentaDom; }
		set
		{
			if(this.cuentaDom != value)
			{
				this.cuentaDom = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "CuentaDom");
			}
		}
	}
  
    /// <summary>
    /// The accented property name is passed unchanged to ChangePersistenceState, so callers that
    /// look up changes by name must use "FechaCitaciónFirmaEscritura" including the ó.
    /// </summary>
    public DateTime FechaCitaciónFirmaEscritura
	{
		get { return this.fechaCitaciónFirmaEscritura; }
		set
		{
			if(!this.fechaCitaciónFirmaEscritura.Equals (value))
			{
				this.fechaCitaciónFirmaEscritura = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaCitaciónFirmaEscritura");
			}
		}
	}
  
    /// <summary>
    /// FechaAnulaciónAlquiler likewise reports its accented name; it defaults to DateUtil.MinValue.
    /// </summary>
    public DateTime FechaAnulaciónAlquiler
	{
		get { return this.fechaAnulaciónAlquiler; }
		set
		{
			if(!this.fechaAnulaciónAlquiler.Equals (value))
			{
				this.fechaAnulaciónAlquiler = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaAnulaciónAlquiler");
			}
		}
	}

	/// <summary>
	/// CodigoGrupoVendedor allows 6 characters, twice the 3 allowed for Vendedor, and the two are
	/// not checked against each other.
	/// </summary>
	[ValidateMaxLength (6, "El largo no puede superar 6 caracteres.")]
	public string CodigoGrupoVendedor
	{
		get { return this.codigoGrupoVendedor; }
		set
		{
			if(this.codigoGrupoVendedor != value)
			{
				this.codigoGrupoVendedor = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoGrupoVendedor");
			}
		}
	}

	/// <summary>
	/// CodigoTerminacion declares 5 digits on an int. It is the last property Copy transfers.
	/// </summary>
	[ValidateMaxLength (5, "El largo no puede superar 5 dígitos.")]
	public int CodigoTerminacion
	{
		get { return this.codigoTerminacion; }
		set
		{
			if(!this.codigoTerminacion.Equals (value))
			{
				this.codigoTerminacion = value;
				this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoTerminacion");
			}
		}
	}

        #endregion
		
		#region "Comparación de Objetos"
		/// <summary>
		/// Two lines are equal when the other object is a ReservaLinea with the same company code,
		/// reservation number and renewal number; every other field is ignored. A null or
		/// differently typed argument fails the "is" test and returns false. This object's
		/// codigoEmpresa must not be null, because Equals is called on it directly; the other
		/// object's key values are read through its properties.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is ReservaLinea) && 
                (this.codigoEmpresa.Equals (((ReservaLinea) obj).CodigoEmpresa)  &&
                this.numeroReserva.Equals (((ReservaLinea) obj).NumeroReserva)  &&
                this.numeroRenovacion.Equals (((ReservaLinea) obj).NumeroRenovacion) );
		}
		/// <summary>
		/// The hash adds the hash of codigoEmpresa to the hashes of the two numbers converted to
		/// strings, so lines that are equal under Equals get equal hashes. Integer overflow wraps
		/// silently in the default unchecked context. Because addition is symmetric, reservation 5
		/// with renewal 1 and reservation 1 with renewal 5 of the same company produce the same
		/// sum. Changing a key property changes the hash of an object already stored in a hashed
		/// collection.
		/// </summary>
		public override int GetHashCode()
		{
			return this.codigoEmpresa.GetHashCode() + this.numeroReserva.ToString().GetHashCode() + this.numeroRenovacion.ToString().GetHashCode();
		}

		/// <summary>
		/// Clone delegates to the base GetClone and casts the result; an InvalidCastException
		/// follows if that result is not a ReservaLinea. Whether the copy is deep or shallow
		/// depends on GetClone.
		/// </summary>
		public ReservaLinea Clone()
		{
			return (ReservaLinea) GetClone();
		}

		/// <summary>
		/// Copy overwrites this instance with another line's values through the public setters, key
		/// fields first. Only values that differ are stored and reported through
		/// ChangePersistenceState, and a differing key value also sets IsKeyChanged. Base-class
		/// state is not copied here.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
			// The cast throws InvalidCastException for any other BusinessObject subtype. A null
			// argument passes the cast and then fails with NullReferenceException at the first
			// property read.
			ReservaLinea reseLine = (ReservaLinea) objBO;
		
			// The three key setters run first, so IsKeyChanged is already true before any other
			// field is copied when the source has a different key.
			this.CodigoEmpresa = reseLine.CodigoEmpresa;
			this.NumeroReserva = reseLine.NumeroReserva;
			this.NumeroRenovacion = reseLine.NumeroRenovacion;
			this.CodigoProducto = reseLine.CodigoProducto;
			this.UltimaLinea = reseLine.UltimaLinea;
			this.FechaCita = reseLine.FechaCita;
			this.NumeroVtoNuevo = reseLine.NumeroVtoNuevo;
			this.InteresFinanciamiento = reseLine.InteresFinanciamiento;
			this.Iva = reseLine.Iva;
			this.UltimaRenovacionF2 = reseLine.UltimaRenovacionF2;
			this.BancoF2 = reseLine.BancoF2;
			this.AgenciaF2 = reseLine.AgenciaF2;
			this.CuentaF2 = reseLine.CuentaF2;
			this.FechaModificacion = reseLine.FechaModificacion;
			this.DigitoControlF2 = reseLine.DigitoControlF2;
			this.NumeroUltimoTitular = reseLine.NumeroUltimoTitular;
			this.EstadoReserva = reseLine.EstadoReserva;
			this.FechaFinValidez = reseLine.FechaFinValidez;
			this.NumeroUltimaLineaAbono = reseLine.NumeroUltimaLineaAbono;
			// ImporteIndemnizacion and Indemnizacion are copied separately, and a source value
			// differing only in decimal scale leaves the target's value and persistence state
			// unchanged.
			this.ImporteIndemnizacion = reseLine.ImporteIndemnizacion;
			this.UltimaLineaProvision = reseLine.UltimaLineaProvision;
			this.ImporteApartirEntrega = reseLine.ImporteApartirEntrega;
			this.UltimaRenovacionF4 = reseLine.UltimaRenovacionF4;
			this.BancoF4 = reseLine.BancoF4;
			this.AgenciaF4 = reseLine.AgenciaF4;
			this.CuentaF4 = reseLine.CuentaF4;
			this.DigitoControlF4 = reseLine.DigitoControlF4;
			this.UltimaSenal = reseLine.UltimaSenal;
			this.FechaReserva = reseLine.FechaReserva;
			this.Vendedor = reseLine.Vendedor;
			this.PrecioProducto = reseLine.PrecioProducto;
			this.EstadoEscritura = reseLine.EstadoEscritura;
			this.DireccionCorrespondencia = reseLine.DireccionCorrespondencia;
			this.CPostalCorrespondencia = reseLine.CPostalCorrespondencia;
			this.SerieFacturaContado = reseLine.SerieFacturaContado;
			this.NumeroFacturaContado = reseLine.NumeroFacturaContado;
			this.ReUlCo = reseLine.ReUlCo;
			this.TipoContabilizacion = reseLine.TipoContabilizacion;
			this.SerieFacturaHipoteca = reseLine.SerieFacturaHipoteca;
			this.NumeroFacturaHipoteca = reseLine.NumeroFacturaHipoteca;
			this.SerieFacturaLF4 = reseLine.SerieFacturaLF4;
			this.NumeroFacturaLF4 = reseLine.NumeroFacturaLF4;
			this.ImporteSubvenciones = reseLine.ImporteSubvenciones;
			this.ImporteFirmaEscritura = reseLine.ImporteFirmaEscritura;
			this.UltimoRecibo = reseLine.UltimoRecibo;
			this.BancoF5 = reseLine.BancoF5;
			this.AgenciaF5 = reseLine.AgenciaF5;
			this.CuentaF5 = reseLine.CuentaF5;
			this.DigitoControlF5 = reseLine.DigitoControlF5;
			this.ImporteFianza = reseLine.ImporteFianza;
			this.FechaFianza = reseLine.FechaFianza;
			this.PorcentajeSubvencion = reseLine.PorcentajeSubvencion;
			this.TipoReserva = reseLine.TipoReserva;
			this.ContratoTipo = reseLine.ContratoTipo;
			this.LugarCita = reseLine.LugarCita;
			this.HoraCita = reseLine.HoraCita;
			this.ImporteFirma = reseLine.ImporteFirma;
			this.Observaciones = reseLine.Observaciones;
			this.FechaInicioAnticipoHipoteca = reseLine.FechaInicioAnticipoHipoteca;
			this.FechaFinAnticipoHipoteca = reseLine.FechaFinAnticipoHipoteca;
			this.PorcDctoAnticipoHIpoteca = reseLine.PorcDctoAnticipoHIpoteca;
			this.PorcPenalizacionAnticipoHIpoteca = reseLine.PorcPenalizacionAnticipoHIpoteca;
			this.ImporteDtoAnticipoHipoteca = reseLine.ImporteDtoAnticipoHipoteca;
			this.ImportePenalizacionAnticipoHipoteca = reseLine.ImportePenalizacionAnticipoHipoteca;
			this.ImporteAnticipoHipoteca = reseLine.ImporteAnticipoHipoteca;
			this.Indemnizacion = reseLine.Indemnizacion;
			this.UltimoPago = reseLine.UltimoPago;
			this.TipoRetencion = reseLine.TipoRetencion;
			this.ProvinciaRetencion = reseLine.ProvinciaRetencion;
			this.PorcentajeRetencion = reseLine.PorcentajeRetencion;
			this.SeCobraIBI = reseLine.SeCobraIBI;
			this.SeCobraComunidad = reseLine.SeCobraComunidad;
			this.SeCobraOtros = reseLine.SeCobraOtros;
			this.SeAplicaSubvencion = reseLine.SeAplicaSubvencion;
			this.FechaInicioContrato = reseLine.FechaInicioContrato;
			this.FechaFinContrato = reseLine.FechaFinContrato;
			this.FechaActIPCPorcSubvencion = reseLine.FechaActIPCPorcSubvencion;
			this.TipoCalculoCuotasAlquiler = reseLine.TipoCalculoCuotasAlquiler;
			this.NumeroMensualidadesFianza = reseLine.NumeroMensualidadesFianza;
			this.TipoCobro = reseLine.TipoCobro;
			this.CobroMensualidad = reseLine.CobroMensualidad;
			this.FormaPagoAlquiler = reseLine.FormaPagoAlquiler;
			this.SeAplicaIvaIBI = reseLine.SeAplicaIvaIBI;
			this.SeAplicaIvaCom = reseLine.SeAplicaIvaCom;
			this.SeAplicaIvaOtrosGastos = reseLine.SeAplicaIvaOtrosGastos;
			this.IPCUltimoMesActualizado = reseLine.IPCUltimoMesActualizado;
			this.BancoDom = reseLine.BancoDom;
			this.AgenciaDom = reseLine.AgenciaDom;
			this.DigitoControlDom = reseLine.DigitoControlDom;
			this.CuentaDom = reseLine.CuentaDom;
			this.FechaCitaciónFirmaEscritura = reseLine.FechaCitaciónFirmaEscritura;
			this.FechaAnulaciónAlquiler = reseLine.FechaAnulaciónAlquiler;
			this.CodigoGrupoVendedor = reseLine.CodigoGrupoVendedor;
			// CodigoTerminacion is the 94th and last assignment, matching the field count, so
			// every declared field is covered by Copy.
			this.CodigoTerminacion = reseLine.CodigoTerminacion;
		}
		#endregion
    }
}
