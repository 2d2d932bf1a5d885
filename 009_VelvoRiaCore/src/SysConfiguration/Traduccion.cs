/*
 * Carries one translatable text under a screen id, owner and key, with one string per language:
 * Catalan, Espanol, Ingles and Portugues. Its properties are plain field accessors with no change
 * tracking, no validation attributes and no DataMember marks. GetHashCode returns one fixed value
 * for every instance, whatever its fields hold, and Copy duplicates all seven fields from another
 * instance.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EvilAttributes;

namespace VelvoRia.Core.SysConfiguration
{
	[DataContract( IsReference = true )]
	public class Traduccion : BusinessObject
	{
		// << start member variables
		private string screenId;
		private string propietario;
		private string clave;
		private string catalan;
		private string espanol;
		private string ingles;
		private string portugues;

		#region gets y sets de propiedades
		/// <summary>
		/// Portugues sits inside the member-variables region but works like the accessors below: it
		/// stores the value with no persistence notification.
		/// </summary>
		public string Portugues {
			get { return this.portugues; }
			set { this.portugues = value; }
		}
		#endregion

		// >> end member variables
		
		public Traduccion() : base() {
			// << start constructor
			screenId = String.Empty;
			propietario = String.Empty;
			clave = String.Empty;
			catalan = String.Empty;
			espanol = String.Empty;
			ingles = String.Empty;
			portugues = String.Empty;
			// >> end constructor
		}
		
		/// <summary>
		/// Arguments are stored as given, so null texts stay null.
		/// </summary>
		public Traduccion(
				String screenId,
				String propietario,
				String clave,
				String catalan,
				String espanol,
				String ingles,
				String portugues) : base() {
			// << start constructor with params
			this.screenId = screenId;
			this.propietario = propietario;
			this.clave = clave;
			this.catalan = catalan;
			this.espanol = espanol;
			this.ingles = ingles;
			this.portugues = portugues;
            // >> end constructor with params
		}	
	
		
		// << start getter/setters
		public String ScreenId {
			get { return this.screenId; }
			set { this.screenId = value; }
		}
		
		public String Propietario {
			get { return this.propietario; }
			set { this.propietario = value; }
		}
		
		public String Clave {
			get { return this.clave; }
			set { this.clave = value; }
		}
		
		public String Catalan {
			get { return this.catalan; }
			set { this.catalan = value; }
		}
		
		public String Espanol {
			get { return this.espanol; }
			set { this.espanol = value; }
		}
		
		public String Ingles {
			get { return this.ingles; }
			set { this.ingles = value; }
		}
		//>> end getter / setters
		
		public override Int32 GetHashCode() {
			// << start get_hash_code
			return String.Empty.GetHashCode();
			// >> end get_hash_code
		}
		
		
		/// <summary>
		/// Types the base GetClone result as Traduccion for callers holding a Traduccion reference.
		/// </summary>
		public new Traduccion Clone() {
			return (Traduccion)this.GetClone();
		}
		
		/// <summary>
		/// Writes the fields directly, which matches the untracked properties, so copying records
		/// nothing with the base. The cast throws InvalidCastException when objBO is not a
		/// Traduccion.
		/// </summary>
		public override void Copy(BusinessObject objBO) {
			// << start copy
			Traduccion o = (Traduccion)objBO;
			screenId = o.screenId;
			propietario = o.propietario;
			clave = o.clave;
			catalan = o.catalan;
			espanol = o.espanol;
			ingles = o.ingles;
			portugues = o.portugues;
			// >> end copy
		}
	}
}
