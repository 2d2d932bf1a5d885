/*
 * Holds one worker record: personal, contact, category, expense-rate and currency data, plus child
 * collections for company history, medical examinations, courses, files, images, telephones,
 * comments and templates. It derives from BusinessObject and is serialized through data-contract
 * names. Each scalar setter writes its field only when the new value differs, then calls
 * ChangePersistenceState with the property name, so the base class learns which values changed.
 * Several computed string properties rebuild display text from the name, code, country and
 * category fields on every read. Copy pulls scalar values from another instance through those same
 * setters. asignarDatosPorDefecto seeds the company history from Orden, so Orden should be set
 * before calling it.
 */
using VelvoRia.Core.Comunes;
using System;
using System.Runtime.Serialization;
using VelvoRia.Core;
using VelvoRia.Core.ImputacionCostos.Empleados.Observaciones;
using VelvoRia.Core.ImputacionCostos.Empleados.Telefonos;
using NGenerics.DataStructures;
using System.CodeDom.Compiler;
using VelvoRia.Utils;
namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
	/// <summary>
	/// IsReference=true makes the data-contract serializer keep object identity, so an instance
	/// reached twice is written once and then referenced. Only members marked DataMember are
	/// serialized, in ascending Order, so Codigo, Puesto, Situacion, DescCategoria, UltLinea1,
	/// UltLinea2, CodEmpresa, NombreCompletoNomina and the unmarked computed strings are not part
	/// of the contract.
	/// </summary>
	[DataContractAttribute(IsReference=true, Name="generalEmployee", Namespace="Core")]
	public class Trabajador : BusinessObject
	{
		/// <summary>
		/// Writes fields directly, so no ChangePersistenceState call happens during construction.
		/// Strings start empty rather than null, which the name getters depend on because they call
		/// TrimEnd. Every container except plantillas is created here, so Plantillas and
		/// ImagenPorDefecto stay null until something assigns them.
		/// </summary>
		public Trabajador()
		{
			orden = 0;
			codigo = 0;
			puesto = string.Empty ;
			nombre = string.Empty ;
			apellido1 = string.Empty ;
			apellido2 = string.Empty ;
			domicilio = string.Empty ;
			codigoPostal = 0;
			telefono = string.Empty ;
			fechaNacimiento = DateTime.MinValue;
			dni = string.Empty ;
			nroSeguridadSocial = string.Empty ;
			email = string.Empty ;
			situacion = string.Empty ;
			codCategoria = string.Empty ;
			descCategoria = string.Empty ;
			costoDieta = 0;
			costoMediaDieta = 0;
			costoOtrosGastos = 0;
			costoKilometro = 0;
			ultLinea1 = 0;
			ultLinea2 = 0;
			dietaExtranjero = 0;
			hijos = 0;
			situacionFamiliar = 0;
			formacion = 0;
			moneda = string.Empty ;
			empresas = new BusinessContainer<HistorialEmpresa>();
			reconocimientosMedicos = new BusinessContainer<HistorialMedico>();
			cursos = new BusinessContainer<CursoTrabajador>();
			archivos = new BusinessContainer<ArchivoTrabajador>();
			imagenes = new BusinessContainer<ArchivoTrabajador>();
			telefonos = new BusinessContainer<TelefonoTrabajador>();
			observaciones = new BusinessContainer<ObservacionTrabajador>();			
		}
		/// <summary>
		/// Fills only the scalar fields, also without change notifications, and creates no
		/// containers, so every collection property is null afterwards. asignarDatosPorDefecto
		/// therefore adds nothing to such an instance unless Empresas is assigned first. A null
		/// name argument makes NombreCompleto, NombreCompletoNomina, NombreCompuesto and Titulo
		/// throw NullReferenceException.
		/// </summary>
		public Trabajador(int orden, long codigo, string puesto,  string nombre, string apellido1, string apellido2, string domicilio, long codigoPostal, string telefono, DateTime fechaNacimiento, string dNI, string nroSeguridadSocial, string email, string situacion, string codigoCat, string descCat, decimal costoDieta, decimal costoMediaDieta, decimal costoOtrosGastos, decimal costoKilometro, int ultLinea1, int ultLinea2, decimal dietaEx, int hijos, int traSitFa, int traFor, string traMon)
		{
			this.orden = orden;
			this.codigo = codigo;
			this.puesto = puesto;
			this.nombre = nombre;
			this.apellido1 = apellido1;
			this.apellido2 = apellido2;
			this.domicilio = domicilio;
			this.codigoPostal = codigoPostal;
			this.telefono = telefono;
			this.fechaNacimiento = fechaNacimiento;
			this.dni = dNI;
			this.nroSeguridadSocial = nroSeguridadSocial;
			this.email = email;
			this.situacion = situacion;
			this.codCategoria = codigoCat;
			this.descCategoria = descCat;
			this.costoDieta = costoDieta;
			this.costoMediaDieta = costoMediaDieta;
			this.costoOtrosGastos = costoOtrosGastos;
			this.costoKilometro = costoKilometro;
			this.ultLinea1 = ultLinea1;
			this.ultLinea2 = ultLinea2;
			this.dietaExtranjero = dietaEx;
			this.hijos = hijos;
			this.situacionFamiliar = traSitFa;
			this.formacion = traFor;
			this.moneda = traMon;
		}

		protected int orden;
		[EvilAttributes.ValidateRequired("Campo obligatorio.")]
		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		[DataMemberAttribute(Name="EmployeeId", Order=40)]
		public int Orden 
		{ 
			get 
			{ 
				return orden;  
			}  
			set 
			{     
				// The scalar setters below all share this pattern: an equal value is ignored, so
				// reassigning the current value neither changes the field nor calls
				// ChangePersistenceState.
				if (orden != value) 
				{        
					orden = value;        
					// Orden is the only setter in this class that sets IsKeyChanged, and it does
					// so before reporting the modification to the base class.
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Orden");    
				}  
			} 
		}

		protected long codigo;
		[EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public long Codigo 
		{ 
			get 
			{ 
				return codigo;  
			}  
			set 
			{     
				if (codigo != value) 
				{        
					codigo = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");    
				}  
			} 
		}

		protected string puesto;
		[EvilAttributes.ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
		public string Puesto 
		{ 
			get 
			{ 
				return puesto;  
			}  
			set 
			{     
				// For strings, != compares contents, so assigning an equal string built elsewhere
				// is not reported as a change, while null and an empty string count as different
				// values.
				if (puesto != value) 
				{        
					puesto = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "Puesto");    
				}  
			} 
		}

		protected string nombre;
		[DataMemberAttribute(Name="Name", Order=70)]
		[EvilAttributes.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string Nombre 
		{ 
			get 
			{ 
				return nombre;  
			}  
			set 
			{     
				if (nombre != value) 
				{        
					nombre = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");    
				}  
			} 
		}

		protected string apellido1;
		[EvilAttributes.ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
		[DataMemberAttribute(Name="FirstName", Order=80)]
		public string Apellido1 
		{ 
			get 
			{ 
				return apellido1;  
			}  
			set 
			{     
				if (apellido1 != value) 
				{        
					apellido1 = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "Apellido1");    
				}  
			} 
		}

		protected string apellido2;
		[EvilAttributes.ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
		[DataMemberAttribute(Name="LastName", Order=90)]
		public string Apellido2 
		{ 
			get 
			{ 
				return apellido2;  
			}  
			set 
			{     
				if (apellido2 != value) 
				{        
					apellido2 = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "Apellido2");    
				}  
			} 
		}

		protected string domicilio;
		[DataMemberAttribute(Name="Address", Order=100)]
		[EvilAttributes.ValidateMaxLength(80, "El largo no puede superar 80 caracteres.")]
		public string Domicilio 
		{ 
			get 
			{ 
				return domicilio;  
			}  
			set 
			{     
				if (domicilio != value) 
				{        
					domicilio = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "Domicilio");    
				}  
			} 
		}

		protected long codigoPostal;
		[EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		[DataMemberAttribute(Name="PostalCode", Order=110)]
		public long CodigoPostal 
		{ 
			get 
			{ 
				return codigoPostal;  
			}  
			set 
			{     
				if (codigoPostal != value) 
				{        
					codigoPostal = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoPostal");    
				}  
			} 
		}

		protected string telefono;
		[EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
		[DataMemberAttribute(Name="Telephone", Order=120)]
		public string Telefono 
		{ 
			get 
			{ 
				return telefono;  
			}  
			set 
			{     
				if (telefono != value) 
				{        
					telefono = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "Telefono");    
				}  
			} 
		}

		protected DateTime fechaNacimiento;
		[DataMemberAttribute(Name="BirthDate", Order=130)]
		public DateTime FechaNacimiento 
		{ 
			get 
			{ 
				return fechaNacimiento;  
			}  
			set 
			{     
				// DateTime equality compares ticks only, so two dates with the same ticks but a
				// different Kind count as equal and no change is reported.
				if (fechaNacimiento != value) 
				{        
					fechaNacimiento = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "FechaNacimiento");    
				}  
			} 
		}
		public string FechaNacimientoToString
		{
			get
			{
				// Returns an empty string when the date equals DateUtil.MinValue or
				// DateUtil.NullValueGenexus. Otherwise it returns the short date text in the
				// current thread culture.
				return (fechaNacimiento.Equals(DateUtil.MinValue) || fechaNacimiento==DateUtil.NullValueGenexus) ? string.Empty :  fechaNacimiento.ToShortDateString();
			}
			// The setter discards the value, so assigning this property has no effect.
			set
			{
			
			}
		}
		

		protected string dni;
		[EvilAttributes.ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
		[DataMemberAttribute(Name="NationalIdentityDocument", Order=140)]
		public string DNI 
		{ 
			get 
			{ 
				return dni;  
			}  
			set 
			{     
				if (dni != value) 
				{        
					dni = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "DNI");    
				}  
			} 
		}

		protected string nroSeguridadSocial;
		[EvilAttributes.ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
		[DataMemberAttribute(Name="SocialSecurityNumber", Order=150)]
		public string NroSeguridadSocial 
		{ 
			get 
			{ 
				return nroSeguridadSocial;  
			}  
			set 
			{     
				if (nroSeguridadSocial != value) 
				{        
					nroSeguridadSocial = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "NroSeguridadSocial");    
				}  
			} 
		}

		protected string email;
		[EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
		[DataMemberAttribute(Name="Email", Order=160)]
		public string Email 
		{ 
			get 
			{ 
				return email;  
			}  
			set 
			{     
				if (email != value) 
				{        
					email = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "Email");    
				}  
			} 
		}

		protected string situacion;
		[EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string Situacion 
		{ 
			get 
			{ 
				return situacion;  
			}  
			set 
			{     
				if (situacion != value) 
				{        
					situacion = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "Situacion");    
				}  
			} 
		}

		protected string codCategoria;
		[EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		[DataMemberAttribute(Name="CategoryId", Order=170)]
		public string CodCategoria 
		{ 
			get 
			{ 
				return codCategoria;  
			}  
			set 
			{     
				if (codCategoria != value) 
				{        
					codCategoria = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodCategoria");    
				}  
			} 
		}

		protected string descCategoria;
		[EvilAttributes.ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
		public string DescCategoria 
		{ 
			get 
			{ 
				return descCategoria;  
			}  
			set 
			{     
				if (descCategoria != value) 
				{        
					descCategoria = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "DescCategoria");    
				}  
			} 
		}

		protected decimal costoDieta;
		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		[DataMemberAttribute(Name="DietCost", Order=190)]
		public decimal CostoDieta 
		{ 
			get 
			{ 
				return costoDieta;  
			}  
			set 
			{     
				// Decimal equality ignores scale: changing 1.0m to 1.00m counts as equal, so
				// nothing is reported and the stored scale stays 1.0m.
				if (costoDieta != value) 
				{        
					costoDieta = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "CostoDieta");    
				}  
			} 
		}

		protected decimal costoMediaDieta;
		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		[DataMemberAttribute(Name="HalfDietCost", Order=200)]
		public decimal CostoMediaDieta 
		{ 
			get 
			{ 
				return costoMediaDieta;  
			}  
			set 
			{     
				if (costoMediaDieta != value) 
				{        
					costoMediaDieta = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "CostoMediaDieta");    
				}  
			} 
		}

		protected decimal costoOtrosGastos;
		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		[DataMemberAttribute(Name="OtherExpensesCost", Order=210)]
		public decimal CostoOtrosGastos 
		{ 
			get 
			{ 
				return costoOtrosGastos;  
			}  
			set 
			{     
				if (costoOtrosGastos != value) 
				{        
					costoOtrosGastos = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "CostoOtrosGastos");    
				}  
			} 
		}

		protected decimal costoKilometro;
		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		[DataMemberAttribute(Name="KilometerCost", Order=220)]
		public decimal CostoKilometro 
		{ 
			get 
			{ 
				return costoKilometro;  
			}  
			set 
			{     
				if (costoKilometro != value) 
				{        
					costoKilometro = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "CostoKilometro");    
				}  
			} 
		}

		protected int ultLinea1;
		[EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
		public int UltLinea1 
		{ 
			get 
			{ 
				return ultLinea1;  
			}  
			set 
			{     
				if (ultLinea1 != value) 
				{        
					ultLinea1 = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "UltLinea1");    
				}  
			} 
		}

		protected int ultLinea2;
		[EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
		public int UltLinea2 
		{ 
			get 
			{ 
				return ultLinea2;  
			}  
			set 
			{     
				if (ultLinea2 != value) 
				{        
					ultLinea2 = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "UltLinea2");    
				}  
			} 
		}

		protected decimal dietaExtranjero;
		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		[DataMemberAttribute(Name="ForeignDiet", Order=250)]
		public decimal DietaExtranjero 
		{ 
			get 
			{ 
				return dietaExtranjero;  
			}  
			set 
			{     
				if (dietaExtranjero != value) 
				{        
					dietaExtranjero = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "DietaEx");    
				}  
			} 
		}

		protected int hijos;
		[EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
		[DataMemberAttribute(Name="Children", Order=260)]
		public int Hijos 
		{ 
			get 
			{ 
				return hijos;  
			}  
			set 
			{     
				if (hijos != value) 
				{        
					hijos = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "Hijos");    
				}  
			} 
		}

		protected int situacionFamiliar;
		[DataMemberAttribute(Name="MaritalStatusId", Order=270)]
		public int SituacionFamiliar 
		{ 
			get 
			{ 
				return situacionFamiliar;  
			}  
			set 
			{     
				if (situacionFamiliar != value) 
				{        
					situacionFamiliar = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "SituacionFamiliar");    
				}  
			} 
		}

		protected int formacion;
		[DataMemberAttribute(Name="EducationId", Order=280)]
		public int Formacion 
		{ 
			get 
			{ 
				return formacion;  
			}  
			set 
			{     
				if (formacion != value) 
				{        
					formacion = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "Formacion");    
				}  
			} 
		}

		protected string moneda;
		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		[DataMemberAttribute(Name="Currency", Order=290)]
		public string Moneda 
		{ 
			get 
			{ 
				return moneda;  
			}  
			set 
			{     
				if (moneda != value) 
				{        
					moneda = value;        
					ChangePersistenceState(PersistenceStateEnum.Modified, "Moneda");    
				}  
			} 
		}
		
		protected byte[] imagenPorDefecto;
		 [DataMemberAttribute(Name = "DefaultImage", Order = 300)]
		 public byte[] ImagenPorDefecto
		 {
			 get
			 {
				 return imagenPorDefecto;
			 }
			 set
			 {
				 // For arrays, != compares references. Assigning a new array with the same bytes
				 // counts as a modification, while editing the current array's bytes in place is
				 // never reported.
				 if (imagenPorDefecto != value)
				 {
					 imagenPorDefecto = value;
					 ChangePersistenceState(PersistenceStateEnum.Modified, "ImagenPorDefecto");
				 }
			 }
		}
		/// <summary>
		/// The container properties from here on have plain setters with no equality check or
		/// notification, so replacing a whole container is not reported to ChangePersistenceState.
		/// </summary>
		private BusinessContainer<HistorialEmpresa> empresas;
		[DataMemberAttribute(Name="CompaniesHistory", Order=330)]
		public BusinessContainer<HistorialEmpresa> Empresas
		{
			get { return empresas; }
			set { empresas=value; }
		}
		private BusinessContainer<HistorialMedico> reconocimientosMedicos;
		[DataMemberAttribute(Name="MedicalExaminations", Order=340)]
		public BusinessContainer<HistorialMedico> ReconocimientosMedicos
		{
			get { return reconocimientosMedicos; }
			set { reconocimientosMedicos=value; }
		}
		private BusinessContainer<CursoTrabajador> cursos;
		[DataMemberAttribute(Name="Courses", Order=350)]
		public BusinessContainer<CursoTrabajador> Cursos
		{
			get { return cursos; }
			set { cursos=value; }
		}
		private BusinessContainer<ArchivoTrabajador> archivos;
		[DataMemberAttribute(Name="DocsFiles", Order=370)]
		public BusinessContainer<ArchivoTrabajador> Archivos
		{
			get { return archivos; }
			set { archivos=value; }
		}
		private BusinessContainer<ArchivoTrabajador> imagenes;
		[DataMemberAttribute(Name="ImagesFiles", Order=360)]
		public BusinessContainer<ArchivoTrabajador> Imagenes
		{
			get { return imagenes; }
			set { imagenes=value; }
		}
		private BusinessContainer<ObservacionTrabajador> observaciones;
		[DataMemberAttribute(Name="Comments", Order=320)]
		public BusinessContainer<ObservacionTrabajador> Observaciones
		{
			get { return observaciones; }
			set { observaciones=value; }
		}
		private BusinessContainer<TelefonoTrabajador> telefonos;
		[DataMemberAttribute(Name="Telephones", Order=310)]
		public BusinessContainer<TelefonoTrabajador> Telefonos
		{
			get { return telefonos; }
			set { telefonos=value; }
		}
		/// <summary>
		/// Neither constructor creates this container, so Plantillas is null on every new instance
		/// until assigned.
		/// </summary>
		private BusinessContainer<PlantillaWord> plantillas;
		[DataMemberAttribute(Name="Templates", Order=380)]
		public BusinessContainer<PlantillaWord> Plantillas
		{
			get { return plantillas; }
			set { plantillas=value; }
		}
		 /// <summary>
		 /// This and the other readonly_ description strings are only stored and returned; they are
		 /// not derived from Formacion or SituacionFamiliar. They still need setters because the
		 /// data-contract serializer writes data members back through their setters when
		 /// deserializing.
		 /// </summary>
		 private string formacionToString = String.Empty ; 
		 [DataMemberAttribute(Name="readonly_EducationDescriptionAndId", Order=282)]
		 public string FormacionToString   
		 { 
			 get { return formacionToString; } 
			 set { formacionToString = value; } 
		 } 
		 
		 private string situacionFamiliarToString = String.Empty ; 
		 [DataMemberAttribute(Name="readonly_MaritalStatusDescriptionAndId", Order=272)]
		 public string SituacionFamiliarToString   
		 { 
			 get { return situacionFamiliarToString; } 
			 set { situacionFamiliarToString = value; } 
		 } 
		 
		 private string descripcionFormacion = String.Empty ; 
		 [DataMemberAttribute(Name="readonly_EducationDescription", Order=281)]
		 public string DescripcionFormacion   
		 { 
			 get { return descripcionFormacion; } 
			 set { descripcionFormacion = value; } 
		 } 
		 
		 private string descripcionSituacionFamiliar = String.Empty ; 
		 [DataMemberAttribute(Name="readonly_MaritalStatusDescription", Order=271)]
		 public string DescripcionSituacionFamiliar   
		 { 
			 get { return descripcionSituacionFamiliar; } 
			 set { descripcionSituacionFamiliar = value; } 
		 } 
		 
		private string nombrecompleto = String.Empty ;
		[DataMemberAttribute(Name="readonly_FullName", Order=71)]
		public string NombreCompleto
		{
			// Rebuilt on every read, as apellido1, space, apellido2, comma, space, nombre, each
			// with trailing spaces removed. For example, "X  ", "Y" and "Z " give "X Y, Z". An
			// empty apellido2 leaves a double space, as in "X , Z".
			get {  return apellido1.TrimEnd() + " " + apellido2.TrimEnd() + ", " + nombre.TrimEnd(); }
			// The stored field is never read by the getter, so assigning this property does not
			// change what it returns.
			set { nombrecompleto=value; }
		}

		private string nombrecompletonomina = String.Empty ;
		public  string NombreCompletoNomina
		{
			// Name-first order with single spaces. When all three parts are empty the result is
			// two spaces, which Titulo trims to empty and replaces with its placeholder.
			get {  return nombre.TrimEnd() + " " + apellido1.TrimEnd() + " " + apellido2.TrimEnd() ;}
			set { nombrecompletonomina=value; }
		}

		private string _nombrecompuesto = String.Empty ;
		[DataMemberAttribute(Name="readonly_FullNameAndId", Order=73)]
		public string NombreCompuesto
		{
			get {
				// These locals shadow the fields of the same names. The bracketed number comes
				// from orden, not from the codigo field, despite the local's name.
				string codigo;
				codigo = this.orden.ToString();
				string nombre = this.nombre.TrimEnd();
				string apellido1 = this.apellido1.TrimEnd();
				string apellido2 = this.apellido2.TrimEnd();
				// Picks one of four layouts by which surnames are non-empty after trimming. With
				// orden 12: both surnames "X", "Y" and nombre "Z" give "X Y Z [12]"; only
				// apellido1 gives "X Z [12]"; only apellido2 gives "Y Z [12]"; neither gives "Z
				// [12]".
				if (!(apellido1.Trim().Equals(String.Empty))){
					if (!(apellido2.Trim().Equals(String.Empty))){
						_nombrecompuesto =  apellido1 + " " + apellido2 + " " + nombre + " " + "[" + codigo + "]";
					}
					else
						_nombrecompuesto = apellido1 + " " + nombre + " "  + "[" + codigo + "]";
				}
				else
					if (!(apellido2.Trim().Equals(String.Empty)))
						_nombrecompuesto =  apellido2 + " " + nombre + " " + "[" + codigo + "]";
					else
						_nombrecompuesto = nombre +  " "  + "[" + codigo + "]";
				// The result is cached in _nombrecompuesto, but each read recomputes it, so a
				// value assigned through the setter is overwritten on the next get.
				return _nombrecompuesto;
				}
			set { _nombrecompuesto=value; }
		}		

		private string codigoempresa = String.Empty ;
		public  string CodEmpresa
		{
			get {  return codigoempresa;}
			set { codigoempresa=value; }
		}

		private string empresa = String.Empty ;
		[DataMemberAttribute(Name="Company", Order=390)]
		public string Empresa
		{
			get {  return empresa;}
			set { empresa=value; }
		}
		

		private string categoriatrabajador = String.Empty ;
		[DataMemberAttribute(Name="readonly_CategoryDescription", Order=171)]
		public string CategoriaTrabajador
		{
			get {  return categoriatrabajador;}
			set { categoriatrabajador=value; }
		}

		private string codigoapostal = String.Empty ;
		[DataMemberAttribute(Name="PostalCodeId", Order=101)]
		public string CodigoAPostal
		{
			get {  return codigoapostal;}
			set { codigoapostal=value; }
		}

		private string provincia = String.Empty ;
		[DataMemberAttribute(Name="Province", Order=102)]
		public string Provincia
		{
			get {  return provincia;}
			set { provincia=value; }
		}

		private string codPais = String.Empty ;
		[DataMemberAttribute(Name="CountryCode", Order=103)]
		public string CodPais
		{
			get {  return codPais;}
			set { codPais=value; }
		}

		private string pais = String.Empty ;
		[DataMemberAttribute(Name="Country", Order=104)]
		public string Pais
		{
			get {  return pais;}
			set { pais=value; }
		}

		private string poblacion = String.Empty ;
		[DataMemberAttribute(Name="City", Order=105)]
		public string Poblacion
		{
			get {  return poblacion;}
			set { poblacion=value; }
		}

		public string PaisToString
		{
		  get {
			string paisTS = String.Empty;
			// Both name and code give "name [code]", for example "Francia [FR]". A code alone
			// gives "[FR]". A name without a code, or neither, gives an empty string.
			if (!(String.IsNullOrEmpty(pais))&&(!String.IsNullOrEmpty(codPais)))
			{	paisTS =  this.pais +  " [" + this.codPais + "]" ;}
			else
			{
			    if (!(String.IsNullOrEmpty(codPais))) 
				    paisTS =  "[" + this.codPais + "]" ; 
			}
	        return paisTS;
			}
		}

		public string CategoriaToString
		{
			get { 
			// ToString on a string returns the same text, so this throws NullReferenceException
			// when codCategoria is null. The label comes from categoriatrabajador
			// (CategoriaTrabajador), not from descCategoria.
			string categoriaconcodigo = codCategoria.ToString();
			string categoriaTS = String.Empty;
			// Same three cases as PaisToString. For example, label "A" and code "7" give "A [7]",
			// code "7" alone gives "[7]", and an empty code gives an empty string even when a
			// label is present.
			if (!(String.IsNullOrEmpty(categoriatrabajador))&&(!String.IsNullOrEmpty(categoriaconcodigo)))
				categoriaTS = this.categoriatrabajador + " [" + categoriaconcodigo + "]";
			else
				if (!(String.IsNullOrEmpty(categoriaconcodigo)))
					categoriaTS = "[" + categoriaconcodigo + "]";
			return categoriaTS; }
		}
	
		private string _Titulo = String.Empty ;
		[DataMemberAttribute(Name="Title", Order=74)]
		public  string Titulo
		{
			get {  
				// Trims the payroll name before testing it, so a record whose three name parts are
				// all empty (two spaces after joining) gets the placeholder title instead.
				// Otherwise the untrimmed payroll name is returned and cached in _Titulo.
				if (string.IsNullOrEmpty(NombreCompletoNomina.Trim())){
					_Titulo =  "<Nombre>";
				}else{
					_Titulo =  NombreCompletoNomina;
				}
				
				return _Titulo; }
			// Like the other computed getters, the getter overwrites _Titulo on every read, so a
			// value set here does not survive the next get.
			set { _Titulo=value; }
		}	

		private string _descripcionmoneda = String.Empty ; 
		[DataMemberAttribute(Name="readonly_CurrencyDescription", Order=291)]
		public string DescripcionMoneda   
		{ 
			get { return _descripcionmoneda; } 
			set 
			{
				// The equality check only avoids a redundant write. This setter never calls
				// ChangePersistenceState, so a currency description change does not mark the
				// object modified.
				if (_descripcionmoneda != value) 
				{
					_descripcionmoneda = value;
				}
			}
		}

		public override void Copy(BusinessObject objBO)
		{
			// The cast throws InvalidCastException when objBO is another BusinessObject type. A
			// null objBO passes the cast and then fails with NullReferenceException on the next
			// line.
			Trabajador objSource = (Trabajador)objBO;
			// Values go through the public setters, so each field that differs from the source is
			// reported to ChangePersistenceState, and a different Orden also sets IsKeyChanged.
			// Equal fields stay untouched.
			this.Orden = objSource.Orden;
			this.Codigo = objSource.Codigo;
			this.Puesto = objSource.Puesto;
			this.Nombre = objSource.Nombre;
			this.Apellido1 = objSource.Apellido1;
			this.Apellido2 = objSource.Apellido2;
			this.Domicilio = objSource.Domicilio;
			this.CodigoPostal = objSource.CodigoPostal;
			this.Telefono = objSource.Telefono;
			this.FechaNacimiento = objSource.FechaNacimiento;
			this.DNI = objSource.DNI;
			this.NroSeguridadSocial = objSource.NroSeguridadSocial;
			this.Email = objSource.Email;
			this.Situacion = objSource.Situacion;
			this.CodCategoria = objSource.CodCategoria;
			this.DescCategoria = objSource.DescCategoria;
			this.CostoDieta = objSource.CostoDieta;
			this.CostoMediaDieta = objSource.CostoMediaDieta;
			this.CostoOtrosGastos = objSource.CostoOtrosGastos;
			this.CostoKilometro = objSource.CostoKilometro;
			this.UltLinea1 = objSource.UltLinea1;
			this.UltLinea2 = objSource.UltLinea2;
			this.DietaExtranjero = objSource.DietaExtranjero;
			this.Hijos = objSource.Hijos;
			this.SituacionFamiliar = objSource.SituacionFamiliar;
			this.Formacion = objSource.Formacion;
			// Reading the protected field directly yields the same value as the Moneda getter,
			// since that getter returns the field unchanged.
			this.Moneda = objSource.moneda;
			// Only the reference is assigned, so afterwards both objects share one byte array, and
			// changes to its contents through either object show in both. Containers, the
			// readonly_ description strings and the location fields are not copied.
			this.ImagenPorDefecto = objSource.ImagenPorDefecto;
		}
		

		public  void asignarDatosPorDefecto(string codEmpresa)
		{
			// Acts only when the company history exists and is empty, so repeated calls add at
			// most one entry. An instance built with the parameterized constructor, whose Empresas
			// is null, is left unchanged.
			if (this.Empresas != null && this.Empresas.Count==0){
				HistorialEmpresa objHistorialEmpresa = new HistorialEmpresa();
					objHistorialEmpresa.Empresa=codEmpresa;
					// The start date is the machine's local current time at the moment of the
					// call.
					objHistorialEmpresa.FechaAlta = DateTime.Now;
					// Links the entry through Orden, so Orden must hold its final value before
					// this call. Changing Orden later does not update the entry already added.
					objHistorialEmpresa.CodTrabajador = this.Orden;		
				this.Empresas.Add(objHistorialEmpresa);
			}

		}
	}

}
