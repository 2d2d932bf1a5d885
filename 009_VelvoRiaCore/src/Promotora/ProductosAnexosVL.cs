/*
 * Holds one record made of two parallel sets of product data: fields ending in P and fields ending
 * in A, with FacturableA only in the A set. Its identity is the pair CodProductoP and
 * CodProductoA, which Equals and GetHashCode both use. Every property setter stores a value only
 * when it differs from the current one and then calls ChangePersistenceState with the property
 * name. The two code setters also raise IsKeyChanged. Copy overwrites an instance through these
 * setters, so it records the same changes that assigning each property by hand would.
 */
using System;

using System.Runtime.Serialization;

using EvilAttributes;

using VelvoRia.Core;

namespace VelvoRia.Core.Promotora
{
	/// <summary>
	/// IsReference = true makes DataContractSerializer write a shared instance once and refer back
	/// to it, which also lets object graphs with cycles serialize.
	/// </summary>
	[DataContract(IsReference = true)]
	public class ProductosAnexosVL : BusinessObject 
	{
		/// <summary>
		/// The P set: codes, areas, prices, a reservation number and location parts, each backed by
		/// a property of the same name.
		/// </summary>
		private string	codProductoP;
		private string	tipoP;
		private string	codPromocionP;
		private decimal	m2ConstruidosP;
		private decimal	m2UtilesP;
		private decimal	precioP;
		private decimal	hipotecaP;
		private decimal	alquilerP;
		private long	nroReservaP;
		private string	portalP;
		private string	plantaP;
		private string	pisoP;
		private int	bLoqueP;
		/// <summary>
		/// The A set repeats the P layout field by field and adds facturableA between alquilerA and
		/// nroReservaA.
		/// </summary>
		private string	codProductoA;
		private string	tipoA;
		private string	codPromocionA;
		private decimal	m2ConstruidosA;
		private decimal	m2UtilesA;
		private decimal	precioA;
		private decimal	hipotecaA;
		private decimal	alquilerA;
		private string	facturableA;
		private long	nroReservaA;
		private string	portalA;
		private string	plantaA;
		private string	pisoA;
		private int	bloqueA;


		/// <summary>
		/// Strings start empty rather than null and numbers start at zero, so Equals and
		/// GetHashCode, which call methods on the two code fields, work on a fresh instance. Fields
		/// are assigned directly, so no change is recorded.
		/// </summary>
		public ProductosAnexosVL () { 
			codProductoP = string.Empty;
			tipoP = string.Empty;
			codPromocionP = string.Empty;
			m2ConstruidosP = 0;
			m2UtilesP = 0;
			precioP = 0;
			hipotecaP = 0;
			alquilerP = 0;
			nroReservaP = 0;
			portalP = string.Empty;
			plantaP = string.Empty;
			pisoP = string.Empty;
			bLoqueP = 0;
			codProductoA = string.Empty;
			tipoA = string.Empty;
			codPromocionA = string.Empty;
			m2ConstruidosA = 0;
			m2UtilesA = 0;
			precioA = 0;
			hipotecaA = 0;
			alquilerA = 0;
			facturableA = string.Empty;
			nroReservaA = 0;
			portalA = string.Empty;
			plantaA = string.Empty;
			pisoA = string.Empty;
			bloqueA = 0;
		}
		/// <summary>
		/// Takes all 27 values in field order: the 13 P values, then the 14 A values. It writes the
		/// fields directly, so it neither calls ChangePersistenceState nor sets IsKeyChanged, and
		/// it does not check any value.
		/// </summary>
		public ProductosAnexosVL (  string codProductoP ,  string tipoP ,  string codPromocionP ,  decimal m2ConstruidosP ,  decimal m2UtilesP ,  decimal precioP ,  decimal hipotecaP ,  decimal alquilerP ,  long nroReservaP ,  string portalP ,  string plantaP ,  string pisoP ,  int bLoqueP ,  string codProductoA ,  string tipoA ,  string codPromocionA ,  decimal m2ConstruidosA ,  decimal m2UtilesA ,  decimal precioA ,  decimal hipotecaA ,  decimal alquilerA ,  string facturableA ,  long nroReservaA ,  string portalA ,  string plantaA ,  string pisoA ,  int bloqueA ) {
			this.codProductoP = codProductoP;
			this.tipoP = tipoP;
			this.codPromocionP = codPromocionP;
			this.m2ConstruidosP = m2ConstruidosP;
			this.m2UtilesP = m2UtilesP;
			this.precioP = precioP;
			this.hipotecaP = hipotecaP;
			this.alquilerP = alquilerP;
			this.nroReservaP = nroReservaP;
			this.portalP = portalP;
			this.plantaP = plantaP;
			this.pisoP = pisoP;
			this.bLoqueP = bLoqueP;
			this.codProductoA = codProductoA;
			this.tipoA = tipoA;
			this.codPromocionA = codPromocionA;
			this.m2ConstruidosA = m2ConstruidosA;
			this.m2UtilesA = m2UtilesA;
			this.precioA = precioA;
			this.hipotecaA = hipotecaA;
			this.alquilerA = alquilerA;
			this.facturableA = facturableA;
			this.nroReservaA = nroReservaA;
			this.portalA = portalA;
			this.plantaA = plantaA;
			this.pisoA = pisoA;
			this.bloqueA = bloqueA;
		}

		/// <summary>
		/// First half of the identity. It must be present, not blank and at most 10 characters.
		/// Changing it sets IsKeyChanged because Equals and GetHashCode depend on it.
		/// </summary>
		[ValidateRequired("Campo obligatorio.")][
ValidateNotBlankString("El Código no puede quedar en blanco.")][
ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string CodProductoP {
			get {
				return codProductoP;
			}
			set {
				// The string comparison is by value, so assigning the same text again, or copying
				// from an identical object, records nothing.
				if ( codProductoP != value ) {
					codProductoP = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodProductoP");
				}
			}
		}

		/// <summary>
		/// Ordinary data property: a differing value marks the object Modified under "TipoP" but
		/// leaves IsKeyChanged alone.
		/// </summary>
		[
ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
		public string TipoP {
			get {
				return tipoP;
			}
			set {
				if ( tipoP != value ) {
					tipoP = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "TipoP");
				}
			}
		}

		[
ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		public string CodPromocionP {
			get {
				return codPromocionP;
			}
			set {
				if ( codPromocionP != value ) {
					codPromocionP = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodPromocionP");
				}
			}
		}

		/// <summary>
		/// Decimal comparison ignores trailing zeros, so setting 80.00 over 80.0 is not treated as
		/// a change.
		/// </summary>
		[
ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public decimal M2ConstruidosP {
			get {
				return m2ConstruidosP;
			}
			set {
				if ( m2ConstruidosP != value ) {
					m2ConstruidosP = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "M2ConstruidosP");
				}
			}
		}

		[
ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public decimal M2UtilesP {
			get {
				return m2UtilesP;
			}
			set {
				if ( m2UtilesP != value ) {
					m2UtilesP = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "M2UtilesP");
				}
			}
		}

		[
ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal PrecioP {
			get {
				return precioP;
			}
			set {
				if ( precioP != value ) {
					precioP = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioP");
				}
			}
		}

		[
ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal HipotecaP {
			get {
				return hipotecaP;
			}
			set {
				if ( hipotecaP != value ) {
					hipotecaP = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "HipotecaP");
				}
			}
		}

		[
ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal AlquilerP {
			get {
				return alquilerP;
			}
			set {
				if ( alquilerP != value ) {
					alquilerP = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "AlquilerP");
				}
			}
		}
		/// <summary>
		/// A long compared by value, so only a different reservation number counts as a change.
		/// </summary>
		[
ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public long NroReservaP {
			get {
				return nroReservaP;
			}
			set {
				if ( nroReservaP != value ) {
					nroReservaP = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "NroReservaP");
				}
			}
		}

		[
ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string PortalP {
			get {
				return portalP;
			}
			set {
				if ( portalP != value ) {
					portalP = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PortalP");
				}
			}
		}

		[
ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		public string PlantaP {
			get {
				return plantaP;
			}
			set {
				if ( plantaP != value ) {
					plantaP = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PlantaP");
				}
			}
		}

		[
ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
		public string PisoP {
			get {
				return pisoP;
			}
			set {
				if ( pisoP != value ) {
					pisoP = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PisoP");
				}
			}
		}

		/// <summary>
		/// The property name passed along is "BLoqueP", with a capital L, matching the property
		/// rather than the A-side spelling "BloqueA".
		/// </summary>
		[
ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
		public int BLoqueP {
			get {
				return bLoqueP;
			}
			set {
				if ( bLoqueP != value ) {
					bLoqueP = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "BLoqueP");
				}
			}
		}

		/// <summary>
		/// Second half of the identity, with the same required, not-blank and 10-character rules as
		/// CodProductoP. Changing it also sets IsKeyChanged.
		/// </summary>
		[ValidateRequired("Campo obligatorio.")][
ValidateNotBlankString("El Código no puede quedar en blanco.")][
ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string CodProductoA {
			get {
				return codProductoA;
			}
			set {
				if ( codProductoA != value ) {
					codProductoA = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodProductoA");
				}
			}
		}

		[
ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
		public string TipoA {
			get {
				return tipoA;
			}
			set {
				if ( tipoA != value ) {
					tipoA = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "TipoA");
				}
			}
		}

		[
ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		public string CodPromocionA {
			get {
				return codPromocionA;
			}
			set {
				if ( codPromocionA != value ) {
					codPromocionA = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodPromocionA");
				}
			}
		}

		[
ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public decimal M2ConstruidosA {
			get {
				return m2ConstruidosA;
			}
			set {
				if ( m2ConstruidosA != value ) {
					m2ConstruidosA = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "M2ConstruidosA");
				}
			}
		}

		[
ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public decimal M2UtilesA {
			get {
				return m2UtilesA;
			}
			set {
				if ( m2UtilesA != value ) {
					m2UtilesA = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "M2UtilesA");
				}
			}
		}

		[
ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal PrecioA {
			get {
				return precioA;
			}
			set {
				if ( precioA != value ) {
					precioA = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioA");
				}
			}
		}

		[
ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal HipotecaA {
			get {
				return hipotecaA;
			}
			set {
				if ( hipotecaA != value ) {
					hipotecaA = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "HipotecaA");
				}
			}
		}

		[
ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal AlquilerA {
			get {
				return alquilerA;
			}
			set {
				if ( alquilerA != value ) {
					alquilerA = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "AlquilerA");
				}
			}
		}

		/// <summary>
		/// Limited to one character. The P set has no matching field.
		/// </summary>
		[
ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string FacturableA {
			get {
				return facturableA;
			}
			set {
				if ( facturableA != value ) {
					facturableA = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "FacturableA");
				}
			}
		}
		[
ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public long NroReservaA {
			get {
				return nroReservaA;
			}
			set {
				if ( nroReservaA != value ) {
					nroReservaA = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "NroReservaA");
				}
			}
		}

		[
ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string PortalA {
			get {
				return portalA;
			}
			set {
				if ( portalA != value ) {
					portalA = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PortalA");
				}
			}
		}

		[
ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		public string PlantaA {
			get {
				return plantaA;
			}
			set {
				if ( plantaA != value ) {
					plantaA = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PlantaA");
				}
			}
		}

		[
ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
		public string PisoA {
			get {
				return pisoA;
			}
			set {
				if ( pisoA != value ) {
					pisoA = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PisoA");
				}
			}
		}

		[
ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
		public int BloqueA {
			get {
				return bloqueA;
			}
			set {
				if ( bloqueA != value ) {
					bloqueA = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "BloqueA");
				}
			}
		}

		/// <summary>
		/// Only the two codes are compared, case-sensitively. For example, two objects with
		/// CodProductoP "X1" and CodProductoA "Y2" are equal even if every price differs. A null or
		/// any other type yields false.
		/// </summary>
		public override bool Equals(object obj) {
			return obj is ProductosAnexosVL &&
						 (codProductoP.Equals(((ProductosAnexosVL)obj).CodProductoP)) &&
						 (codProductoA.Equals(((ProductosAnexosVL)obj).CodProductoA));
		}
		
		/// <summary>
		/// Built from the same two codes as Equals, so equal objects hash alike. Swapping the P and
		/// A codes gives the same hash but not equality.
		/// </summary>
		public override int GetHashCode(){
			return codProductoP.GetHashCode() + codProductoA.GetHashCode();
		}

		/// <summary>
		/// Returns the base GetClone result typed as this class. The cast throws if GetClone
		/// returns another type.
		/// </summary>
		public ProductosAnexosVL Clone() {
			return (ProductosAnexosVL) GetClone();
		}

		public override void Copy(BusinessObject objBO) {
			// The cast throws InvalidCastException for any other BusinessObject type. A null
			// argument fails with NullReferenceException at the first property read.
			ProductosAnexosVL tmpObj = (ProductosAnexosVL) objBO;
			// Assigning through the setters means each differing field is recorded under its own
			// name, and differing codes set IsKeyChanged. CodProductoP is copied first, so any
			// later failure leaves the keys already replaced.
			CodProductoP = tmpObj.CodProductoP;
			TipoP = tmpObj.TipoP;
			CodPromocionP = tmpObj.CodPromocionP;
			M2ConstruidosP = tmpObj.M2ConstruidosP;
			M2UtilesP = tmpObj.M2UtilesP;
			PrecioP = tmpObj.PrecioP;
			HipotecaP = tmpObj.HipotecaP;
			AlquilerP = tmpObj.AlquilerP;
			NroReservaP = tmpObj.NroReservaP;
			PortalP = tmpObj.PortalP;
			PlantaP = tmpObj.PlantaP;
			PisoP = tmpObj.PisoP;
			BLoqueP = tmpObj.BLoqueP;
			CodProductoA = tmpObj.CodProductoA;
			TipoA = tmpObj.TipoA;
			CodPromocionA = tmpObj.CodPromocionA;
			M2ConstruidosA = tmpObj.M2ConstruidosA;
			M2UtilesA = tmpObj.M2UtilesA;
			PrecioA = tmpObj.PrecioA;
			HipotecaA = tmpObj.HipotecaA;
			AlquilerA = tmpObj.AlquilerA;
			FacturableA = tmpObj.FacturableA;
			NroReservaA = tmpObj.NroReservaA;
			PortalA = tmpObj.PortalA;
			PlantaA = tmpObj.PlantaA;
			PisoA = tmpObj.PisoA;
			BloqueA = tmpObj.BloqueA;
		}
	}
} // end of namespace VelvoRia.Core.Promotora
