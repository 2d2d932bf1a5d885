/*
 * Holds an integer value under a pair of codes, a company code and a counter code, as a tracked
 * business object. All three setters change their field only on a real change, report the property
 * as Modified and set IsKeyChanged. Equals and GetHashCode read only the two codes, and the hash
 * is the company code's hash times 31 plus the counter code's hash, with overflow wrapping because
 * of unchecked. The public string constants are fixed code values exposed for other code.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EvilAttributes;


namespace VelvoRia.Core.SysConfiguration.Numerador
{
	/// <summary>
	/// No member declared in this class carries DataMember, so the data-contract serializer writes
	/// none of these three properties.
	/// </summary>
	[DataContract( IsReference = true )]
	public class Numerador : BusinessObject
	{
        // << start constants declaration 
        public const string COMMON_NUMERATOR = "*";
        // campos univocos de orathor
        public const string CAJA_MADRID_REMESA = "CajaMadridRemesa";
        public const string WF_TRACKING_SERVICE = "WF_TRACKING_SERVICE";
        public const string WF_INSTANCE_LOG = "WF_INSTANCE_LOG";
        public const string WF_INSTANCE_ID = "WF_INSTANCE_ID";
        public const string WF_TAREA_ASIGNADA = "WF_TAREA_ASIGNADA";
        public const string WF_TRAMITE = "WF_TRAMITE";
        public const string WF_COMENTARIOS_TAREA_ADMIN = "WF_COMENTARIOS_TAREA_ADMIN";
        public const string WF_COMENTARIOS = "WF_COMENTARIOS";
        public const string WEBREGISTRO = "WEBREGISTRO";
        // >> end constants declaration 

		// << start member variables
		private string codEmpresa;
		private string codigo;
		private int valor;
		// >> end member variables

		
		
		public Numerador() : base() {
			// << start constructor
			this.codEmpresa = "";
			this.codigo = "";
			this.valor = 0;
			// >> end constructor
		}
		
		/// <summary>
		/// Assigns the fields directly, so a Numerador built this way starts with no recorded
		/// modification; null codes passed here make Equals throw later.
		/// </summary>
		public Numerador(String codEmpresa, 
				String codigo, 
				Int32 valor) : base() {
			// << start constructor with params
			this.codEmpresa = codEmpresa;
			this.codigo = codigo;
			this.valor = valor;
			// >> end constructor with params
		}	
	
		
		// << start getter/setters
		[ValidateMaxLength(	10, "El largo no puede superar 10 caracteres." )]
		[ValidateNotBlankString(@"El Código no puede quedar en blanco.")]
		[ValidateRequired(	@"Campo obligatorio." )]
		public String CodEmpresa {
			get { return this.codEmpresa; }
			set { 
				// Assigning an equal string does nothing; only a real change reports the property
				// as Modified and flags a key change.
				if( this.codEmpresa != value ) {
					this.codEmpresa = value;
					this.IsKeyChanged = true;
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "CodEmpresa" );
				}
			}
		}
		
		[ValidateMaxLength(	40, "El largo no puede superar 40 caracteres." )]
		[ValidateRequired(	@"Campo obligatorio." )]
		[ValidateNotBlankString(@"El Código no puede quedar en blanco.")]
		public String Codigo {
			get { return this.codigo; }
			set { 
				if( this.codigo != value ) {
					this.codigo = value;
					this.IsKeyChanged = true;
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "Codigo" );
				}
			}
		}
		
		/// <summary>
		/// The declared maximum, 9999999, is the largest seven-digit number; the int field itself
		/// could hold larger values.
		/// </summary>
		[ValidateMaxValue(	9999999, "El largo no puede superar lo 7 dígitos." )]
		public Int32 Valor {
			get { return this.valor; }
			set { 
				if( this.valor != value ) {
					this.valor = value;
					this.IsKeyChanged = true;
					base.ChangePersistenceState( PersistenceStateEnum.Modified, "Valor" );
				}
			}
		}
		//>> end getter / setters
		
		public override Boolean Equals( object obj ) {
			// << start equals
			return ( obj is Numerador && 
						codEmpresa.Equals( ((Numerador)obj).CodEmpresa ) && 
						codigo.Equals( ((Numerador)obj).Codigo )
						);
			// >> end equals
		}
		
		/// <summary>
		/// Hashes CodEmpresa and Codigo, the same fields compared by Equals.
		/// </summary>
		public override Int32 GetHashCode() {
			// << start get_hash_code
			return( unchecked( ( codEmpresa ?? "" ).GetHashCode() * 31 + ( codigo ?? "" ).GetHashCode() ) );
			// >> end get_hash_code
		}
		
		
		/// <summary>
		/// Types the base GetClone result as Numerador; the new modifier hides the base Clone only
		/// for callers holding a Numerador reference.
		/// </summary>
		public new Numerador Clone() {
			return (Numerador)this.GetClone();
		}
		
		public override void Copy(BusinessObject objBO) {
		}
		
	}
}
