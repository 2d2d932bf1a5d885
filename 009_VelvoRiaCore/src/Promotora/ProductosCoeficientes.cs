/*
 * Stores one coefficient for the pair of codes PROMCOD and PRODCOD, and that pair is the object's
 * identity in Equals and GetHashCode. Setters record a change only for a differing value, and the
 * two code setters also raise IsKeyChanged.
 */
using System;

using System.Runtime.Serialization;

using EvilAttributes;

using VelvoRia.Core;

namespace VelvoRia.Core.Promotora
{
	[DataContract(IsReference = true)]
	public class ProductosCoeficientes : BusinessObject 
	{
		private string	pROMCOD;
		private string	pRODCOD;
		private decimal	cOEFICIENTE;


		public ProductosCoeficientes () { 
			pROMCOD = string.Empty;
			pRODCOD = string.Empty;
			cOEFICIENTE = 0;
		}
		/// <summary>
		/// Assigns fields directly, so no change state or key flag is recorded.
		/// </summary>
		public ProductosCoeficientes (  string pROMCOD ,  string pRODCOD ,  decimal cOEFICIENTE ) {
			this.pROMCOD = pROMCOD;
			this.pRODCOD = pRODCOD;
			this.cOEFICIENTE = cOEFICIENTE;
		}

		[ValidateRequired("Campo obligatorio.")][
ValidateNotBlankString("El Código no puede quedar en blanco.")][
ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		public string PROMCOD {
			get {
				return pROMCOD;
			}
			set {
				// A 4-character code that must be present, and half of the identity.
				if ( pROMCOD != value ) {
					pROMCOD = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PROMCOD");
				}
			}
		}

		[ValidateRequired("Campo obligatorio.")][
ValidateNotBlankString("El Código no puede quedar en blanco.")][
ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string PRODCOD {
			get {
				return pRODCOD;
			}
			set {
				if ( pRODCOD != value ) {
					pRODCOD = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCOD");
				}
			}
		}

		[
ValidateMaxLength(8, "El largo no puede superar 8 dígitos.")]
		public decimal COEFICIENTE {
			get {
				return cOEFICIENTE;
			}
			set {
				if ( cOEFICIENTE != value ) {
					// Decimal comparison ignores scale, so 1.50 replacing 1.5 is not a change.
					cOEFICIENTE = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "COEFICIENTE");
				}
			}
		}

		/// <summary>
		/// Equality uses only the two codes. For example, ("P001", "A10") with coefficient 1 equals
		/// ("P001", "A10") with coefficient 2.
		/// </summary>
		public override bool Equals(object obj) {
			return obj is ProductosCoeficientes &&
						 (pROMCOD.Equals(((ProductosCoeficientes)obj).PROMCOD)) &&
						 (pRODCOD.Equals(((ProductosCoeficientes)obj).PRODCOD));
		}
		
		public override int GetHashCode(){
			return pROMCOD.GetHashCode() + pRODCOD.GetHashCode();
		}

		public ProductosCoeficientes Clone() {
			return (ProductosCoeficientes) GetClone();
		}

		/// <summary>
		/// The cast throws for other types. Setters record each differing field.
		/// </summary>
		public override void Copy(BusinessObject objBO) {
			ProductosCoeficientes tmpObj = (ProductosCoeficientes) objBO;
			PROMCOD = tmpObj.PROMCOD;
			PRODCOD = tmpObj.PRODCOD;
			COEFICIENTE = tmpObj.COEFICIENTE;
		}
	}
} // end of namespace VelvoRia.Core.Promotora
