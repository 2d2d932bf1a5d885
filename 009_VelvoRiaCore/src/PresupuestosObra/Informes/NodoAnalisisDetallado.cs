namespace VelvoRia.Core.PresupuestosObra.Informes
{
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	using EvilAttributes;
 

	/// <summary>
	/// Summary description for NodoAnalisisDetallado.
	/// </summary>
	[DataContract (IsReference=true)]
	public class NodoAnalisisDetallado : BusinessObject
	{		
		#region Variables
		
		string					obra;
		string					presupuesto;
		string					capitulo;
		string					descCapitulo;
		/// <summary>
		/// Descompuesto and Unitario follow the same 15-character limit in their validation
		/// attributes.
		/// </summary>
		string					descompuesto;
		string					descDescompuesto;
		string					unitario;
		string					descUnitario;
		string					descripcionObra;

		/// <summary>
		/// The Prev and Real groups each hold units, price and amount; the desv fields hold real
		/// minus planned for each.
		/// </summary>
		decimal					unidadesPrev;
		decimal					precioPrev;
		decimal					importePrev;
		
		string					articulo; 								
		string					descArticulo;							
		long					idArticulo;								

		decimal					unidadesReal;							
		decimal					precioReal;								
		decimal					importeReal;							

		decimal					desvConsumo;							
		decimal					desvPrecio;								
		decimal					desvImporte;							

		#endregion
		#region Constructors

		/// <summary>
		/// Creates new instance of NodoAnalisisDetallado.
		/// </summary>
		public NodoAnalisisDetallado () : base ()
		{
			obra				= String.Empty; 		
			presupuesto			= String.Empty; 		
			capitulo			= String.Empty; 		
			descompuesto		= String.Empty; 		
			unitario			= String.Empty; 		
			descUnitario		= String.Empty; 		
			unidadesPrev		= 0;
			precioPrev			= 0;
			importePrev			= 0;

			articulo			= String.Empty; 		
			descArticulo		= String.Empty; 		
			idArticulo			= 0; 							

			unidadesReal		= 0;
			precioReal			= 0;
			importeReal			= 0;

			desvConsumo			= 0;
			desvPrecio			= 0;
			desvImporte			= 0;

			descripcionObra		= String.Empty;
		}
		
		/// <summary>
		/// The second argument is capitulo and the third presupuesto, the reverse of the field
		/// order, so argument order matters at every call.
		/// </summary>
		internal NodoAnalisisDetallado (string obra, string capitulo, string presupuesto, string descCap, string descomp, 
			string unitario, string descUnit, string articulo, string descArt) : base ()
		{
			this.obra			= obra;				
			this.presupuesto	= presupuesto;	
			this.capitulo		= capitulo;			
			this.descCapitulo	= descCap;	
			this.descompuesto	= descomp;			
			this.unitario		= unitario;			
			this.descUnitario	= descUnit;			
			unidadesPrev		= 0;
			precioPrev			= 0;
			importePrev			= 0;

			this.articulo		= articulo;			
			this.descArticulo	= descArt;			
			idArticulo			= 0; 							

			unidadesReal		= 0;
			precioReal			= 0;
			importeReal			= 0;

			desvConsumo			= 0;
			desvPrecio			= 0;
			desvImporte			= 0;

			descripcionObra		= String.Empty;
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

		[DataMember]
		/// <summary>
		/// Gets or sets the DescripcionObra
		/// </summary>
		public string DescripcionObra
		{
			get { return descripcionObra;  }
			set { descripcionObra = value; }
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
		/// Gets or sets the Capitulo
		/// </summary>
		[DataMember]
		[ValidateRequired   ("Campo obligatorio.")]
		[ValidateMaxLength  (10, "El largo no puede superar 10 caracteres.")]
		public string Capitulo
		{
			get { return capitulo;  }
			set { capitulo = value; }
		}

		/// <summary>
		/// Gets or sets the DescCapitulo
		/// </summary>
		[DataMember]
		public string DescCapitulo
		{
			get { return descCapitulo;  }
			set { descCapitulo = value; }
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
		/// Gets or sets the DescDescompuesto
		/// </summary>
		[DataMember]
		public string DescDescompuesto
		{
			get { return descDescompuesto;  }
			set { descDescompuesto = value; }
		}

		/// <summary>
		/// Gets or sets the Unitario
		/// </summary>
		[ValidateRequired   ("Campo obligatorio.")]
		[ValidateMaxLength  (15, "El largo no puede superar 15 caracteres.")]
		[DataMember]		public string Unitario
		{
			get { return unitario;  }
			set { unitario = value; }
		}

		/// <summary>
		/// Gets or sets the DescUnitario
		/// </summary>
		[DataMember]
		public string DescUnitario
		{
			get { return descUnitario;  }
			set { descUnitario = value; }
		}

		/// <summary>
		/// Gets or sets the Articulo
		/// </summary>
		[DataMember]
		public string Articulo
		{
			get { return articulo;  }
			set { articulo = value; }
		}

		/// <summary>
		/// Gets or sets the DescArticulo
		/// </summary>
		[DataMember]
		public string DescArticulo
		{
			get { return descArticulo;  }
			set { descArticulo = value; }
		}

		/// <summary>
		/// Gets or sets the IdArticulo
		/// </summary>
		[DataMember]
		public long IdArticulo
		{
			get { return idArticulo;  }
			set { idArticulo = value; }
		}

		/// <summary>
		/// Gets or sets the UnidadesPrev
		/// </summary>
		[DataMember]
		public decimal UnidadesPrev
		{
			get { return unidadesPrev;  }
			set 
			{ 
				unidadesPrev	= value; 
				// Setting planned units also recomputes the amount deviation, even though
				// importePrev does not change.
				desvConsumo		= unidadesReal - unidadesPrev;
				desvImporte		= importeReal - importePrev;
			}
		}

		/// <summary>
		/// Gets or sets the PrecioPrev
		/// </summary>
		[DataMember]
		public decimal PrecioPrev
		{
			get { return precioPrev;  }
			set 
			{ 
				precioPrev		= value;  
				// The price deviation is real minus planned: planned 10, real 12 gives 2.
				desvPrecio		= precioReal - precioPrev;
				desvImporte		= importeReal - importePrev;
			}
		}

		/// <summary>
		/// Gets or sets the ImportePrev
		/// </summary>
		[DataMember]
		public decimal ImportePrev
		{
			get { return importePrev;  }
			set 
			{ 
				importePrev = value;   
				// Only the amount deviation depends on the planned amount.
				desvImporte	= importeReal - importePrev;
			}
		}

		/// <summary>
		/// Gets or sets the UnidadesReal
		/// </summary>
		[DataMember]
		public decimal UnidadesReal
		{
			get { return unidadesReal;  }
			set 
			{ 
				unidadesReal = value; 
				desvConsumo	= unidadesReal - unidadesPrev;
			}
		}

		/// <summary>
		/// Gets or sets the PrecioReal
		/// </summary>
		[DataMember]
		public decimal PrecioReal
		{
			get { return precioReal;  }
			set 
			{ 
				precioReal = value;    
				desvPrecio = precioReal - precioPrev;
			}
		}	
	
		/// <summary>
		/// Gets or sets the ImporteReal
		/// </summary>
		[DataMember]
		public decimal ImporteReal
		{
			get { return importeReal;  }
			set 
			{ 
				importeReal = value; 
				// With non-zero real units, the real price is derived from amount over units,
				// overwriting any price set earlier; with zero units the previous price and its
				// deviation stay as they were.
				if ( unidadesReal != 0 )
				{ 
					// Example: amount 150 over 12 units gives a price of 12.5 and, with planned
					// price 10, a price deviation of 2.5.
					precioReal	= importeReal / unidadesReal;
					desvPrecio	= precioReal - precioPrev;
				}			
				// The amount deviation is always recomputed, whether or not the price was derived.
				desvImporte		= importeReal - importePrev;
			}
		}

		#region Calculados (+readonly)

		/// <summary>
		/// Gets or sets the DesvConsumo
		/// </summary>
		[DataMember]
		public decimal DesvConsumo
		{
			get { return desvConsumo;  }
			// The desv properties ignore writes so that deserialization cannot override the
			// computed values.
			set 
			{  }
		}

		/// <summary>
		/// Gets or sets the DesvPrecio
		/// </summary>
		[DataMember]
		public decimal DesvPrecio
		{
			get { return desvPrecio;  }
			set 
			{  }
		}

		/// <summary>
		/// Gets or sets the DesvImporte
		/// </summary>
		[DataMember]
		public decimal DesvImporte
		{
			get { return desvImporte;  }
			set 
			{  }
		}

		#endregion

		#endregion
		#region Methods

		public override void Copy (BusinessObject objBO)
		{
			// Throws InvalidCastException if objBO is not a NodoAnalisisDetallado.
			NodoAnalisisDetallado objData = (NodoAnalisisDetallado) objBO;

			obra				= objData.Obra;
			descripcionObra     = objData.descripcionObra;                      
			presupuesto			= objData.presupuesto;
			capitulo			= objData.Capitulo;
			descCapitulo		= objData.DescCapitulo;
			descompuesto		= objData.Descompuesto;
			unitario			= objData.Unitario;
			descUnitario		= objData.DescUnitario;
			descDescompuesto	= objData.DescDescompuesto;
			articulo			= objData.Articulo;
			descArticulo		= objData.DescArticulo;
			idArticulo			= objData.IdArticulo;
			// Direct field assignment skips the setters, so the copied deviations are taken from
			// the source and ImporteReal does not re-derive PrecioReal.
			unidadesPrev		= objData.UnidadesPrev;
			precioPrev			= objData.PrecioPrev;
			importePrev			= objData.ImportePrev;

			unidadesReal		= objData.UnidadesReal;
			precioReal			= objData.PrecioReal;
			importeReal			= objData.ImporteReal;

			desvConsumo			= objData.DesvConsumo;
			desvPrecio			= objData.DesvPrecio;
			desvImporte			= objData.DesvImporte;
		}

		#endregion
	}
}
