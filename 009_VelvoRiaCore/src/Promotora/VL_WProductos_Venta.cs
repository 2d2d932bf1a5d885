/*
 * Models a sale product record of 26 properties keyed by Producto, such as Tipo, Fotos, Direccion
 * and its location fields, Dormitorios, Metros, Precio, Disponible, Estado and one-character
 * fields such as Muebles or Ascensor. Each setter stores only a changed value and reports it to
 * ChangePersistenceState under its own name, and Producto also sets IsKeyChanged. The class is a
 * data contract with IsReference, so the serializer preserves shared references, and only the
 * [DataMember] properties are serialized. Equals and GetHashCode use Producto alone, and Copy
 * replays every property through the setters so that only differing fields are flagged.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.Promotora
{
    [DataContract(IsReference = true)]
    public class VL_WProductos_Venta : BusinessObject
    {
        #region Constructores
        /// <summary>
        /// Defaults every string to empty, every number to zero and Disponible to
        /// DateUtil.MinValue, so no string field starts null. Equals and GetHashCode rely on
        /// producto being non-null.
        /// </summary>
        public VL_WProductos_Venta()
		{
			
			producto = string.Empty;

            promocion = string.Empty;

			tipo = string.Empty;
			
			fotos = 0;
			
			direccion = string.Empty;
			
			planta = string.Empty;
			
			dormitorios = 0;
			
			metros = 0;
			
			precio = 0;
			
			// The date default comes from DateUtil.MinValue rather than default(DateTime), so any
			// test for an unset date has to compare against that value.
			disponible = DateUtil.MinValue;
			
			estado = string.Empty;
			
			banos = 0;
			
			garajes = 0;
			
			trasteros = 0;

            barrio = string.Empty;

            distrito = string.Empty;

            poblacion = string.Empty;

            cPostal = string.Empty;

            provincia = string.Empty;

            pais = string.Empty;

            muebles = string.Empty;

            aire = string.Empty;

            portero = string.Empty;

            calefaccion = string.Empty;

            ascensor = string.Empty;

            blindada = string.Empty;
			
        }

        /// <summary>
        /// Assigns the 26 arguments straight to the fields without going through the setters. A
        /// freshly built object therefore reports no Modified state and no key change, and nulls
        /// passed here are stored as they are.
        /// </summary>
        public VL_WProductos_Venta(String producto, String promocion, String tipo, int fotos, String direccion, String planta, int dormitorios, decimal metros, decimal precio, DateTime disponible, String estado, int banos, int garajes, int trasteros,
                                   String barrio, String distrito, String poblacion, String cPostal, String provincia, String pais, String muebles, String aire, String portero, String calefaccion, String ascensor, String blindada)
        {

            this.producto = producto;

            this.promocion = promocion;

            this.tipo = tipo;
			
			this.fotos = fotos;
			
			this.direccion = direccion;
			
			this.planta = planta;
			
			this.dormitorios = dormitorios;
			
			this.metros = metros;
			
			this.precio = precio;
			
			this.disponible = disponible;
			
			this.estado = estado;
			
			this.banos = banos;
			
			this.garajes = garajes;
			
			this.trasteros = trasteros;
          
            this.barrio = barrio;

            this.distrito = distrito;

            this.poblacion = poblacion;

            this.cPostal = cPostal;

            this.provincia = provincia;

            this.pais = pais;

            this.muebles = muebles;

            this.aire = aire;

            this.portero = portero;

            this.calefaccion = calefaccion;

            this.ascensor = ascensor;

            this.blindada = blindada;
		
        }
        #endregion

		#region Members
		/// <summary>
		/// In the shown code, the backing fields are written directly only by the constructors;
		/// everywhere else they change through the property setters, so each change is reported.
		/// </summary>
		private String producto;
        private String promocion;
		private String tipo;
		private int fotos;
		private String direccion;
		private String planta;
		private int dormitorios;
		private decimal metros;
		private decimal precio;
		private DateTime disponible;
		private String estado;
		private int banos;
		private int garajes;
		private int trasteros;
        private String barrio;
        private String distrito;
        private String poblacion;
        private String cPostal;
        private String provincia;
        private String pais;
        private String muebles;
        private String aire;
        private String portero;
        private String calefaccion;
        private String ascensor;
        private String blindada;
		#endregion

		#region Miembros publicos
		/// <summary>
		/// Producto is the key: it is required, at most 10 characters and not blank, and it alone
		/// drives Equals and GetHashCode.
		/// </summary>
		[ValidateRequired("Campo obligatorio."), 
		ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [DataMember]
		public string Producto 
		{
			get { return producto; }
			set 
			{ 
				// String != compares values, so reassigning an equal string is ignored. A real
				// change sets IsKeyChanged before reporting Modified under "Producto".
				if (producto != value)
				{
					producto = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Producto");
				}
			}
		}
		
		/// <summary>
		/// Promocion is capped at 4 characters, and unlike Producto, changing it does not touch
		/// IsKeyChanged.
		/// </summary>
		[ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        [DataMember]
        public string Promocion
		{
            get { return promocion; }
			set 
			{ 
                if (promocion != value)
				{
                    promocion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Promocion");
				}
			}
		}

		[ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [DataMember]
        public string Tipo
		{
			get { return tipo; }
			set 
			{ 
				if (tipo != value)
				{
					tipo = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
				}
			}
		}
		
		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        [DataMember]
        public int Fotos
		{
			get { return fotos; }
			set 
			{ 
				// Integer setters follow the same pattern: setting Fotos from 3 to 3 is ignored,
				// while 3 to 4 stores 4 and reports "Fotos".
				if (fotos != value)
				{
					fotos = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Fotos");
				}
			}
		}
		
		/// <summary>
		/// Direccion allows at most 36 characters, fewer than the 100 allowed for Tipo, Estado,
		/// Barrio and Distrito.
		/// </summary>
		[ValidateMaxLength(36, "El largo no puede superar 36 caracteres.")]
        [DataMember]
        public string Direccion
		{
			get { return direccion; }
			set 
			{ 
				if (direccion != value)
				{
					direccion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Direccion");
				}
			}
		}
		
		/// <summary>
		/// Planta is limited to 2 characters.
		/// </summary>
		[ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        [DataMember]
        public string Planta
		{
			get { return planta; }
			set 
			{ 
				if (planta != value)
				{
					planta = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Planta");
				}
			}
		}
		
		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        [DataMember]
        public int Dormitorios
		{
			get { return dormitorios; }
			set 
			{ 
				if (dormitorios != value)
				{
					dormitorios = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Dormitorios");
				}
			}
		}
		
		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        [DataMember]
        public decimal Metros
		{
			get { return metros; }
			set 
			{ 
				// Decimal comparison is by value, so setting Metros to 10.00 when 10.0 is stored
				// counts as no change. Nothing is reported and the stored value keeps its 10.0
				// form.
				if (metros != value)
				{
					metros = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Metros");
				}
			}
		}
		
		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        [DataMember]
        public decimal Precio
		{
			get { return precio; }
			set 
			{ 
				// The same rule holds for Precio: 150000 and 150000.00 compare equal, so only a
				// different amount reaches ChangePersistenceState.
				if (precio != value)
				{
					precio = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Precio");
				}
			}
		}
		
        /// <summary>
        /// Disponible has no validation attribute, so any DateTime is accepted, including the
        /// DateUtil.MinValue default.
        /// </summary>
        [DataMember]
        public DateTime Disponible
		{
			get { return disponible; }
			set 
			{ 
				// DateTime != compares ticks only, so two values with the same ticks but a
				// different Kind count as equal and are not reported.
				if (disponible != value)
				{
					disponible = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Disponible");
				}
			}
		}
		
		[ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [DataMember]
        public string Estado
		{
			get { return estado; }
			set 
			{ 
				if (estado != value)
				{
					estado = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Estado");
				}
			}
		}
		
		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        [DataMember]
        public int Banos
        {
			get { return banos; }
			set 
			{ 
				if (banos != value)
				{
					banos = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Banos");
				}
			}
		}
		
		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        [DataMember]
        public int Garajes
		{
			get { return garajes; }
			set 
			{ 
				if (garajes != value)
				{
					garajes = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Garajes");
				}
			}
		}
		
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        [DataMember]
        public int Trasteros
		{
			get { return trasteros; }
			set 
			{ 
				if (trasteros != value)
				{
					trasteros = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Trasteros");
				}
			}
		}

        /// <summary>
        /// The location properties Barrio through Pais share the same setter pattern with their own
        /// caps: 100 characters for Barrio and Distrito, and 30 for Poblacion, CPostal, Provincia
        /// and Pais.
        /// </summary>
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [DataMember]
        public string Barrio
		{
			get { return barrio; }
			set 
			{ 
				if (barrio != value)
				{
					barrio = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Barrio");
				}
			}
		}

        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [DataMember]
        public string Distrito
        {
            get { return distrito; }
            set
            {
                if (distrito != value)
                {
                    distrito = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Distrito");
                }
            }
        }

        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        [DataMember]
        public string Poblacion
        {
            get { return poblacion; }
            set
            {
                if (poblacion != value)
                {
                    poblacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Poblacion");
                }
            }
        }

        /// <summary>
        /// CPostal is held as a string here, so leading zeros are kept, unlike Vendedor.CodPostal,
        /// which is a long.
        /// </summary>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        [DataMember]
        public string CPostal
        {
            get { return cPostal; }
            set
            {
                if (cPostal != value)
                {
                    cPostal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CPostal");
                }
            }
        }

        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        [DataMember]
        public string Provincia
        {
            get { return provincia; }
            set
            {
                if (provincia != value)
                {
                    provincia = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Provincia");
                }
            }
        }

        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        [DataMember]
        public string Pais
        {
            get { return pais; }
            set
            {
                if (pais != value)
                {
                    pais = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Pais");
                }
            }
        }

        /// <summary>
        /// Muebles and the five properties after it (Aire, Portero, Calefaccion, Ascensor,
        /// Blindada) each accept at most one character.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [DataMember]
        public string Muebles
        {
            get { return muebles; }
            set
            {
                if (muebles != value)
                {
                    muebles = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Muebles");
                }
            }
        }

        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [DataMember]
        public string Aire
        {
            get { return aire; }
            set
            {
                if (aire != value)
                {
                    aire = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Aire");
                }
            }
        }

        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [DataMember]
        public string Portero
        {
            get { return portero; }
            set
            {
                if (portero != value)
                {
                    portero = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Portero");
                }
            }
        }

        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [DataMember]
        public string Calefaccion
        {
            get { return calefaccion; }
            set
            {
                if (calefaccion != value)
                {
                    calefaccion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Calefaccion");
                }
            }
        }

        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [DataMember]
        public string Ascensor
        {
            get { return ascensor; }
            set
            {
                if (ascensor != value)
                {
                    ascensor = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Ascensor");
                }
            }
        }

        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [DataMember]
        public string Blindada
        {
            get { return blindada; }
            set
            {
                if (blindada != value)
                {
                    blindada = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Blindada");
                }
            }
        }

		/// <summary>
		/// Two records with Producto "P001" are equal whatever their other fields hold. A null or
		/// foreign-typed argument gives false because the is test fails first.
		/// </summary>
		public override bool Equals(Object obj)
		{
			return (obj is VL_WProductos_Venta && this.producto.Equals(((VL_WProductos_Venta)obj).Producto));
		}

		/// <summary>
		/// Hashes only producto, consistent with Equals, so in sets or as dictionary keys records
		/// are grouped by Producto. Changing Producto after insertion changes the hash.
		/// </summary>
		public override int GetHashCode()
		{	
			return this.producto.GetHashCode();
		}

		/// <summary>
		/// Relies on GetClone returning a VL_WProductos_Venta; any other type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		public VL_WProductos_Venta Clone()
		{
			return (VL_WProductos_Venta) GetClone(); 
		}

		/// <summary>
		/// The argument must be a VL_WProductos_Venta or the cast throws InvalidCastException.
		/// Values go through the setters in declaration order, so each differing property is
		/// reported under its name and a differing Producto also sets IsKeyChanged. Copying from an
		/// identical record reports nothing.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
            VL_WProductos_Venta source = (VL_WProductos_Venta)objBO;
			
			this.Producto = source.Producto;
            this.Promocion = source.Promocion;
            this.Tipo = source.Tipo;
			this.Fotos = source.Fotos;
			this.Direccion = source.Direccion;
			this.Planta = source.Planta;
			this.Dormitorios = source.Dormitorios;
			this.Metros = source.Metros;
			this.Precio = source.Precio;
			this.Disponible = source.Disponible;
			this.Estado = source.Estado;
			this.Banos = source.Banos;
			this.Garajes = source.Garajes;
			this.Trasteros = source.Trasteros;
            this.Barrio = source.Barrio;
            this.Distrito = source.Distrito;
            this.Poblacion = source.Poblacion;
            this.CPostal = source.CPostal;
            this.Provincia = source.Provincia;
            this.Pais = source.Pais;
            this.Muebles = source.Muebles;
            this.Aire = source.Aire;
            this.Portero = source.Portero;
            this.Calefaccion = source.Calefaccion;
            this.Ascensor = source.Ascensor;
            this.Blindada = source.Blindada;
		}
		#endregion
    }
}
