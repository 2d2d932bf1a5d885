namespace VelvoRia.Core.PresupuestosObra.Informes
{
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	using EvilAttributes;
	
	/// <summary>
	/// Summary description for NodoAnalisisGlobal.
	/// </summary>
	[DataContract (IsReference=true)]
	public class NodoAnalisisGlobal : BusinessObject
	{		
		#region Variables
		
		string					obra; 
		string					presupuesto; 
		string					capitulo; 
		string					descompuesto; 
		/// <summary>
		/// Tipo is validated as required, at most 3 characters and not blank.
		/// </summary>
		string					tipo; 
		DateTime				fecha; 
		string					concepComen; 
		decimal					unidades; 
		decimal					precio; 
		decimal					importe; 
		
		int						contador; 
		/// <summary>
		/// contadorInter is not set by any constructor and starts at the default of 0.
		/// </summary>
		long					contadorInter;											
		int						lineas; 
		string					traOrden;					
		string					nombTrabajador;			
		int						codProv;					
		string					nombProveedor;				
		string					codInmo;					
		string					desInmo;					
		string					codEmpresa;					
		string					codArticulo;				
		string					tipoDoc;					
		string					nroDoc;						
		string					far;						
		string					naturaleza;					
		long					codContrato;				
		decimal					unidFactura;				
		decimal					unidAnterior;				
		decimal					descuento;																
		/// <summary>
		/// monedaOrigen, importeOrigen, importeTCambio and fechaTCambio hold the foreign-currency
		/// side of the movement; nothing here converts between them and importe.
		/// </summary>
		string                  monedaOrigen;                           
		decimal					importeOrigen;				
		decimal					importeTCambio;				
		DateTime				fechaTCambio;						
		
		string					descripcionDescompuesto;
		string					descripcionCapitulo;
		string					descripcion;

		#endregion
		#region Constructors

		/// <summary>
		/// Creates new instance of NodoAnalisisGlobal.
		/// </summary>
		public NodoAnalisisGlobal () : base ()
		{
			obra					= String.Empty; 
			presupuesto				= String.Empty; 
			capitulo				= String.Empty; 
			descompuesto			= String.Empty; 
			tipo					= String.Empty; 
			// The movement date defaults to DateTime.MinValue, while fechaTCambio defaults to
			// today.
			fecha					= new DateTime (); 
			concepComen				= String.Empty; 	
			unidades				= 0; 
			precio					= 0; 
			importe					= 0; 
		
			contador				= 0; 
			lineas					= 0; 
			traOrden				= String.Empty;					
			nombTrabajador			= String.Empty;			
			codProv					= 0;					
			nombProveedor			= String.Empty;				
			codInmo					= String.Empty;					
			desInmo					= String.Empty;					
			codEmpresa				= String.Empty;					
			codArticulo				= String.Empty;				
			tipoDoc					= String.Empty;					
			nroDoc					= String.Empty;						
			far						= String.Empty;						
			naturaleza				= String.Empty;					
			codContrato				= 0;				
			unidFactura				= 0;				
			unidAnterior			= 0;				
			descuento				= 0;				

			monedaOrigen			= String.Empty;
			importeOrigen			= 0;				
			importeTCambio			= 0;				
			// DateTime.Today is read when the object is built, so two nodes created on either side
			// of midnight get different default exchange dates.
			fechaTCambio			= DateTime.Today;					

			descripcionDescompuesto	= String.Empty;
			descripcionCapitulo		= String.Empty;
			descripcion				= String.Empty;
		}

		/// <summary>
		/// Creates new instance of NodoAnalisisGlobal.
		/// </summary>
		public NodoAnalisisGlobal (string sTipo) : base ()
		{
			// Unlike the parameterless constructor, this one does not set concepComen,
			// descripcionCapitulo or descripcionDescompuesto, so Comentario and the two extra
			// descriptions stay null.
			obra					= String.Empty; 
			descripcion				= String.Empty; 
			presupuesto				= String.Empty; 
			capitulo				= String.Empty; 
			descompuesto			= String.Empty; 
			tipo					= sTipo; 
			fecha					= new DateTime (); 
			unidades				= 0; 
			precio					= 0; 
			importe					= 0; 
		
			contador				= 0; 
			lineas					= 0; 
			traOrden				= String.Empty;					
			nombTrabajador			= String.Empty;			
			codProv					= 0;					
			nombProveedor			= String.Empty;				
			codInmo					= String.Empty;					
			desInmo					= String.Empty;					
			codEmpresa				= String.Empty;					
			codArticulo				= String.Empty;				
			tipoDoc					= String.Empty;					
			nroDoc					= String.Empty;						
			far						= String.Empty;						
			naturaleza				= String.Empty;					
			codContrato				= 0;				
			unidFactura				= 0;				
			unidAnterior			= 0;				
			descuento				= 0;				

			monedaOrigen			= String.Empty;
			importeOrigen			= 0;				
			importeTCambio			= 0;				
			fechaTCambio			= DateTime.Today;					
		}

		/// <summary>
		/// Creates a new instance of NodoAnalisisGlobal with given fields.
		/// </summary>
		internal NodoAnalisisGlobal (string obra, string presupuesto, string capitulo, string descomp, 
			string tipo, DateTime fecha, decimal unidades, decimal precio, decimal importe) : base ()
		{
			// This constructor leaves concepComen and all three description fields null.
			this.obra					= obra; 
			this.presupuesto			= presupuesto; 
			this.capitulo				= capitulo; 
			this.descompuesto			= descomp; 
			this.tipo					= tipo; 
			this.fecha					= fecha; 
			this.unidades				= unidades; 
			this.precio					= precio; 
			this.importe				= importe; 
		
			contador					= 0; 
			lineas						= 0; 
			traOrden					= String.Empty;					
			nombTrabajador				= String.Empty;			
			codProv						= 0;					
			nombProveedor				= String.Empty;				
			codInmo						= String.Empty;					
			desInmo						= String.Empty;					
			codEmpresa					= String.Empty;					
			codArticulo					= String.Empty;				
			tipoDoc						= String.Empty;					
			nroDoc						= String.Empty;						
			far							= String.Empty;						
			naturaleza					= String.Empty;					
			codContrato					= 0;				
			unidFactura					= 0;				
			unidAnterior				= 0;				
			descuento					= 0;				
			monedaOrigen				= String.Empty;
			importeOrigen				= 0;				
			importeTCambio				= 0;				
			fechaTCambio				= DateTime.Today;					
		}

		#endregion
		#region Properties

		/// <summary>
		/// Gets or sets the Obra
		/// </summary>
		[ValidateRequired   ("Campo obligatorio.")]
		[ValidateMaxLength  (5, "El largo no puede superar 5 caracteres.")]
		[DataMember]
		public string Obra
		{
			get { return obra;  }
			set { obra = value; }
		}

		/// <summary>
		/// Gets or sets the Presupuesto
		/// </summary>
		[DataMember]
		public string Presupuesto
		{
			get { return presupuesto;  }
			set { presupuesto = value; }
		}

		/// <summary>
		/// The validation attributes come before the doc comment, so the XML documentation is not
		/// attached to Capitulo.
		/// </summary>
		[ValidateRequired   ("Campo obligatorio.")]
		[ValidateMaxLength  (10, "El largo no puede superar 10 caracteres.")]
		/// <summary>
		/// Gets or sets the Capitulo
		/// </summary>
		[DataMember]
		public string Capitulo
		{
			get { return capitulo;  }
			set { capitulo = value; }
		}

		/// <summary>
		/// Gets or sets the Descompuesto
		/// </summary>
		[ValidateRequired   ("Campo obligatorio.")]
		[ValidateMaxLength  (15, "El largo no puede superar 15 caracteres.")]
		[DataMember]
		public string Descompuesto
		{
			get { return descompuesto;  }
			set { descompuesto = value; }
		}

		/// <summary>
		/// Gets or sets the Tipo
		/// </summary>
		[ValidateRequired   ("Campo obligatorio.")]
		[ValidateMaxLength  (3, "El largo no puede superar 3 caracteres.")]
		[ValidateNotBlankString ("El Código no puede quedar en blanco.")]
		[DataMember]
		public string Tipo
		{
			get { return tipo;  }
			set { tipo = value; }
		}

		/// <summary>
		/// Gets or sets the Fecha
		/// </summary>
		[DataMember]
		public DateTime Fecha
		{
			get { return fecha;  }
			set { fecha = value; }
		}

		/// <summary>
		/// Gets or sets the Comentario
		/// </summary>
		[DataMember]
		public string Comentario
		{
			// The public name is Comentario but the field is concepComen; keep the name if data
			// contracts or bindings rely on it.
			get { return concepComen;  }
			set { concepComen = value; }
		}

		/// <summary>
		/// Gets or sets the Unidades
		/// </summary>
		[DataMember]
		public decimal Unidades
		{
			get { return unidades;  }
			set { unidades = value; }
		}

		/// <summary>
		/// Gets or sets the Precio
		/// </summary>
		[DataMember]
		public decimal Precio
		{
			get { return precio;  }
			set { precio = value; }
		}

		/// <summary>
		/// Gets or sets the Importe
		/// </summary>
		[DataMember]
		public decimal Importe
		{
			get { return importe;  }
			set { importe = value; }
		}
	

		/// <summary>
		/// Gets or sets the Contador
		/// </summary>
		[DataMember]
		public int Contador
		{
			get { return contador;  }
			set { contador = value; }
		}

		/// <summary>
		/// Gets or sets the ContadorInter
		/// </summary>
		[DataMember]
		public long ContadorInter
		{
			get { return contadorInter;  }
			set { contadorInter = value; }
		}

		/// <summary>
		/// Gets or sets the Lineas
		/// </summary>
		[DataMember]
		public int Lineas
		{
			get { return lineas;  }
			set { lineas = value; }
		}

		/// <summary>
		/// Gets or sets the TraOrden
		/// </summary>
		[DataMember]
		public string CodTrabajador
		{
			// The property is CodTrabajador over the field traOrden; the serialized member name
			// follows the property.
			get { return traOrden;  }
			set { traOrden = value; }
		}

		/// <summary>
		/// Gets or sets the NombTrabajador
		/// </summary>
		[DataMember]
		public string NombTrabajador
		{
			get { return nombTrabajador;  }
			set { nombTrabajador = value; }
		}

		/// <summary>
		/// Gets or sets the CodProv
		/// </summary>
		[DataMember]
		public int CodProveedor
		{
			// The supplier code is numeric here, while the other codes in this class are strings.
			get { return codProv;  }
			set { codProv = value; }
		}

		/// <summary>
		/// Gets or sets the NombProveedor
		/// </summary>
		[DataMember]
		public string NombProveedor
		{
			get { return nombProveedor;  }
			set { nombProveedor = value; }
		}

		/// <summary>
		/// Gets or sets the CodInmo
		/// </summary>
		[DataMember]
		public string CodInmovilizado
		{
			get { return codInmo;  }
			set { codInmo = value; }
		}

		/// <summary>
		/// Gets or sets the DesInmo
		/// </summary>
		[DataMember]
		public string DesInmovilizado
		{
			get { return desInmo;  }
			set { desInmo = value; }
		}

		/// <summary>
		/// Gets or sets the CodEmpresa
		/// </summary>
		[DataMember]
		public string CodEmpresa
		{
			get { return codEmpresa;  }
			set { codEmpresa = value; }
		}

		/// <summary>
		/// Gets or sets the CodArticulo
		/// </summary>
		[DataMember]
		public string CodArticulo
		{
			get { return codArticulo;  }
			set { codArticulo = value; }
		}

		/// <summary>
		/// Gets or sets the TipoDoc
		/// </summary>
		[DataMember]
		public string TipoDoc
		{
			get { return tipoDoc;  }
			set { tipoDoc = value; }
		}

		/// <summary>
		/// Gets or sets the NroDoc
		/// </summary>
		[DataMember]
		public string NumeroDoc
		{
			get { return nroDoc;  }
			set { nroDoc = value; }
		}

		/// <summary>
		/// Gets or sets the Far
		/// </summary>
		[DataMember]
		public string FAR
		{
			// FAR is exposed in upper case over the field far.
			get { return far;  }
			set { far = value; }
		}

		/// <summary>
		/// Gets or sets the Naturaleza
		/// </summary>
		[DataMember]
		public string Naturaleza
		{
			get { return naturaleza;  }
			set { naturaleza = value; }
		}

		/// <summary>
		/// Gets or sets the CodContrato
		/// </summary>
		[DataMember]
		public long CodContrato
		{
			get { return codContrato;  }
			set { codContrato = value; }
		}

		/// <summary>
		/// Gets or sets the UnidFactura
		/// </summary>
		[DataMember]
		public decimal UnidadesFactura
		{
			get { return unidFactura;  }
			set { unidFactura = value; }
		}

		/// <summary>
		/// Gets or sets the UnidAnterior
		/// </summary>
		[DataMember]
		public decimal UnidadesAnterior
		{
			get { return unidAnterior;  }
			set { unidAnterior = value; }
		}

		/// <summary>
		/// Gets or sets the Descuento
		/// </summary>
		[DataMember]
		public decimal Descuento
		{
			get { return descuento;  }
			set { descuento = value; }
		}

		#region Datos Moneda Extranjera
		/// <summary>
		/// Gets or sets the MonedaOrigen
		/// </summary>
		[DataMember]
		public string MonedaOrigen
		{
			get { return monedaOrigen;  }
			set { monedaOrigen = value; }
		}

		/// <summary>
		/// Gets or sets the FechaTCambio
		/// </summary>
		[DataMember]
		public DateTime FechaTCambio
		{
			get { return fechaTCambio;  }
			set { fechaTCambio = value; }
		}

		/// <summary>
		/// Gets or sets the ImporteOrigen
		/// </summary>
		[DataMember]
		public decimal ImporteOrigen
		{
			get { return importeOrigen;  }
			set { importeOrigen = value; }
		}

		/// <summary>
		/// Gets or sets the ImporteTCambio
		/// </summary>
		[DataMember]
		public decimal ImporteTCambio
		{
			get { return importeTCambio;  }
			set { importeTCambio = value; }
		}

		#endregion

		/// <summary>
		/// Gets or sets the Descripcion.
		/// </summary>
		[DataMember]
		public string Descripcion
		{
			get { return descripcion;  }
			set { descripcion = value; }
		}

		/// <summary>
		/// Gets or sets the DescripcionCapitulo.
		/// </summary>
		[DataMember]
		public string DescripcionCapitulo
		{
			get { return descripcionCapitulo;  }
			set { descripcionCapitulo = value; }
		}

		/// <summary>
		/// Gets or sets the DescripcionDescompuesto.
		/// </summary>
		[DataMember]
		public string DescripcionDescompuesto
		{
			get { return descripcionDescompuesto;  }
			set { descripcionDescompuesto = value; }
		}

		#endregion
		#region Additional BCtls

		/// <summary>
		/// Representacion en texto de Fecha del movimiento segun la CurrentCulture.
		/// </summary>
		public string FechaBCtl
		{
			// The same culture-dependent format applies as for the dates in NodoAnalisisCostos;
			// MinValue prints as the first day of year 1.
			get { return fecha.ToShortDateString (); }
		}

		#endregion
		#region Methods

		public override void Copy (BusinessObject objBO)
		{
			// Throws InvalidCastException if objBO is not a NodoAnalisisGlobal.
			NodoAnalisisGlobal objData = (NodoAnalisisGlobal) objBO;

			// Every field is copied, including contadorInter and the three descriptions, so the
			// target becomes a full copy of the source.
			obra				= objData.obra;
			presupuesto			= objData.presupuesto; 
			capitulo			= objData.capitulo;
			descompuesto		= objData.descompuesto;
			tipo				= objData.tipo;
			fecha				= objData.fecha;
			concepComen			= objData.concepComen;
			unidades			= objData.unidades;
			precio				= objData.precio;
			importe				= objData.importe;
			contador			= objData.contador;
			contadorInter		= objData.contadorInter;
			lineas				= objData.lineas;
			traOrden			= objData.traOrden;
			nombTrabajador		= objData.nombTrabajador;
			codProv				= objData.codProv;
			nombProveedor		= objData.nombProveedor;
			codInmo				= objData.codInmo;
			desInmo				= objData.desInmo;
			codEmpresa			= objData.codEmpresa;
			codArticulo			= objData.codArticulo;
			tipoDoc				= objData.tipoDoc;
			nroDoc				= objData.nroDoc;
			far					= objData.far;
			naturaleza			= objData.naturaleza;
			codContrato			= objData.codContrato;
			unidFactura			= objData.unidFactura;
			unidAnterior		= objData.unidAnterior;
			descuento			= objData.descuento;
			monedaOrigen		= objData.monedaOrigen;
			importeOrigen		= objData.importeOrigen;
			importeTCambio		= objData.importeTCambio;
			fechaTCambio		= objData.fechaTCambio;

			descripcionDescompuesto = objData.descripcionDescompuesto;
			descripcionCapitulo		= objData.descripcionCapitulo;
			descripcion				= objData.descripcion;
		}

		#endregion
	}
}
