/*
 * Holds one record identified by a company code, an order number and a line number, plus dozens of
 * descriptive, amount and cost-assignment values, as a mutable BusinessObject. Each property
 * setter compares the new value with the stored one, and only when they differ does it store the
 * value and call ChangePersistenceState with Modified and that property's name. The setters for
 * CodEmpresa, NroPedido and NroLinea also set IsKeyChanged, and the same three fields are the
 * identity read by Equals and GetHashCode. Both constructors write the fields directly, so
 * construction records no change, while Copy goes through the setters and records each difference
 * from its source. The validation attributes carry the length and required rules, but no setter
 * here enforces them.
 */
using System;
using System.Data.Common;
using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.ImputacionCostos.GestionDeCompras
{
    /// <summary>
    /// Marked Serializable, so every field below is included in a serialized instance; all of them
    /// are strings, integers, decimals or DateTime values, which the runtime can serialize.
    /// </summary>
    [Serializable]
    public class PedidoLinea : BusinessObject
    {
        /// <summary>
        /// Together with nroPedido and nroLinea, this field forms the record's identity: Equals and
        /// GetHashCode read only these three, and their setters are the only ones that raise
        /// IsKeyChanged.
        /// </summary>
        private string codEmpresa;
        private long nroPedido;
        private string formaPago;
        private DateTime fechaEntrega;
        private int recibido;
        private int codProveedor;
        private DateTime fechaPedido;
        private int nroLinea;
        private string codArticulo;
        /// <summary>
        /// costo is held as text, not as an amount, and its property allows at most 2 characters;
        /// the monetary and quantity values are the decimal fields precio, descuento, importe and
        /// unidades further down.
        /// </summary>
        private string costo;
        private string costoDescrip;
        private string codObra;
        private string capitulo;
        private string descompuesto;
        private string codUnitario;
        private string desUnitario;
        private int descripLarga;
        private decimal precio;
        private decimal descuento;
        private string codIva;
        private decimal importe;
        private decimal unidades;
        private int contrato;
        private string ccostos1;
        private string ccostos2;
        private string ccostos3;
        private string ccostos4;
        private string promocion;
        private string presupuesto;
        private string partida;
        private string subPartida;
        private string inmovilizado;
        /// <summary>
        /// contrCod is a long with a 15-digit limit on its property, kept separate from the int
        /// contrato above.
        /// </summary>
        private long contrCod;
        private string repConsumo;
        private string propInquilino;
        private string prodAlquilado;
        private string nivel1;
        private string nivel2;
        private string nivel3;
        private string nivel4;
        private string nivel5;
        private int codTrabajador;
        private string codCategoria;
        private string cuenta;


/// <summary>
/// Starts every string as string.Empty, every number as 0 and both dates as DateUtil.MinValue, so
/// no field is null and Equals and GetHashCode can run on a fresh instance. Because the fields are
/// written directly, construction makes no ChangePersistenceState call and does not set
/// IsKeyChanged.
/// </summary>
public PedidoLinea()
		{
		 
			this.codEmpresa = string.Empty;
			this.nroPedido = 0;
			this.formaPago = string.Empty;
			this.fechaEntrega = DateUtil.MinValue;
			this.recibido = 0;
			this.codProveedor = 0;
			this.fechaPedido = DateUtil.MinValue;
			this.nroLinea = 0;
			this.codArticulo = string.Empty;
			this.costo = string.Empty;
			this.costoDescrip = string.Empty;
			this.codObra = string.Empty;
			this.capitulo = string.Empty;
			this.descompuesto = string.Empty;
			this.codUnitario = string.Empty;
			this.desUnitario = string.Empty;
			this.descripLarga = 0;
			this.precio = 0;
			this.descuento = 0;
			this.codIva = string.Empty;
			this.importe = 0;
			this.unidades = 0;
			this.contrato = 0;
			this.ccostos1 = string.Empty;
			this.ccostos2 = string.Empty;
			this.ccostos3 = string.Empty;
			this.ccostos4 = string.Empty;
			this.promocion = string.Empty;
			this.presupuesto = string.Empty;
			this.partida = string.Empty;
			this.subPartida = string.Empty;
			this.inmovilizado = string.Empty;
			this.contrCod = 0;
			this.repConsumo = string.Empty;
			this.propInquilino = string.Empty;
			this.prodAlquilado = string.Empty;
			this.nivel1 = string.Empty;
			this.nivel2 = string.Empty;
			this.nivel3 = string.Empty;
			this.nivel4 = string.Empty;
			this.nivel5 = string.Empty;
			this.codTrabajador = 0;
			this.codCategoria = string.Empty;
			this.cuenta = string.Empty;
		}
 /// <summary>
 /// Assigns all 44 arguments straight to their fields in parameter order and skips the setters, so
 /// no change is recorded and IsKeyChanged is untouched. No argument is checked, so passing a null
 /// codEmpresa here later makes Equals and GetHashCode throw.
 /// </summary>
 public PedidoLinea(string codEmpresa, long nroPedido, string formaPago, DateTime fechaEntrega, int recibido, int codProveedor, DateTime fechaPedido, int nroLinea, string codArticulo, string costo, string costoDescrip, string codObra, string capitulo, string descompuesto, string codUnitario, string desUnitario, int descripLarga, decimal precio, decimal descuento, string codIva, decimal importe, decimal unidades, int contrato, string ccostos1, string ccostos2, string ccostos3, string ccostos4, string promocion, string presupuesto, string partida, string subPartida, string inmovilizado, long contrCod, string repConsumo, string propInquilino, string prodAlquilado, string nivel1, string nivel2, string nivel3, string nivel4, string nivel5, int codTrabajador, string codCategoria, string cuenta)
		{
			this.codEmpresa = codEmpresa;
			this.nroPedido = nroPedido;
			this.formaPago = formaPago;
			this.fechaEntrega = fechaEntrega;
			this.recibido = recibido;
			this.codProveedor = codProveedor;
			this.fechaPedido = fechaPedido;
			this.nroLinea = nroLinea;
			this.codArticulo = codArticulo;
			this.costo = costo;
			this.costoDescrip = costoDescrip;
			this.codObra = codObra;
			this.capitulo = capitulo;
			this.descompuesto = descompuesto;
			this.codUnitario = codUnitario;
			this.desUnitario = desUnitario;
			this.descripLarga = descripLarga;
			this.precio = precio;
			this.descuento = descuento;
			this.codIva = codIva;
			this.importe = importe;
			this.unidades = unidades;
			this.contrato = contrato;
			this.ccostos1 = ccostos1;
			this.ccostos2 = ccostos2;
			this.ccostos3 = ccostos3;
			this.ccostos4 = ccostos4;
			this.promocion = promocion;
			this.presupuesto = presupuesto;
			this.partida = partida;
			this.subPartida = subPartida;
			this.inmovilizado = inmovilizado;
			this.contrCod = contrCod;
			this.repConsumo = repConsumo;
			this.propInquilino = propInquilino;
			this.prodAlquilado = prodAlquilado;
			this.nivel1 = nivel1;
			this.nivel2 = nivel2;
			this.nivel3 = nivel3;
			this.nivel4 = nivel4;
			this.nivel5 = nivel5;
			this.codTrabajador = codTrabajador;
			this.codCategoria = codCategoria;
			this.cuenta = cuenta;
		}
		 
		/// <summary>
		/// CodEmpresa is the only property marked with ValidateNotBlankString. It is limited to 1
		/// character, and because it is part of the key, its setter both records the change and
		/// sets IsKeyChanged.
		/// </summary>
		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[ValidateRequired("Campo obligatorio.")]
		public string CodEmpresa
		{
			get {return codEmpresa ;}
			set
			 {
				 // The string != operator compares contents, so assigning an equal string, even a
				 // different instance, leaves the state untouched; null against string.Empty does
				 // count as a change.
				 if (codEmpresa !=value)
				 {
					 codEmpresa =value;
					 // IsKeyChanged is only ever assigned true in this class; nothing here resets
					 // it to false.
					 IsKeyChanged = true;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
				 }
			 }
		}

		/// <summary>
		/// The 18-digit limit fits inside long's range, whose maximum of 9,223,372,036,854,775,807
		/// has 19 digits.
		/// </summary>
		[ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
		[ValidateRequired("Campo obligatorio.")]
		public long NroPedido
		{
			get {return nroPedido ;}
			set
			 {
				 if (nroPedido !=value)
				 {
					 nroPedido =value;
					 IsKeyChanged = true;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroPedido");
				 }
			 }
		}

		/// <summary>
		/// The 9-digit limit fits under int's maximum of 2,147,483,647, which has 10 digits; the
		/// same holds for every other int property limited to 9 digits.
		/// </summary>
		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		[ValidateRequired("Campo obligatorio.")]
		public int NroLinea
		{
			get {return nroLinea ;}
			set
			 {
				 if (nroLinea !=value)
				 {
					 // Like the company code and order number, a new line number sets IsKeyChanged.
					 nroLinea =value;
					 IsKeyChanged = true;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroLinea");
				 }
			 }
		}

		/// <summary>
		/// From here on, setters record Modified under their own property name but never touch
		/// IsKeyChanged, so changing any of these values leaves the record's identity and hash
		/// unchanged.
		/// </summary>
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string FormaPago
		{
			get {return formaPago ;}
			set
			 {
				 if (formaPago !=value)
				 {
					 formaPago =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "FormaPago");
				 }
			 }
		}

		/// <summary>
		/// DateTime != compares ticks only, so assigning the same instant with a different Kind is
		/// not treated as a change. Neither date property has a validation attribute.
		/// </summary>
		public DateTime FechaEntrega
		{
			get {return fechaEntrega ;}
			set
			 {
				 if (fechaEntrega !=value)
				 {
					 fechaEntrega =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaEntrega");
				 }
			 }
		}

		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int Recibido
		{
			get {return recibido ;}
			set
			 {
				 if (recibido !=value)
				 {
					 recibido =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Recibido");
				 }
			 }
		}

		/// <summary>
		/// The supplier code is an int, unlike the string company code, and is not part of the
		/// identity used by Equals.
		/// </summary>
		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int CodProveedor
		{
			get {return codProveedor ;}
			set
			 {
				 if (codProveedor !=value)
				 {
					 codProveedor =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodProveedor");
				 }
			 }
		}

		public DateTime FechaPedido
		{
			get {return fechaPedido ;}
			set
			 {
				 if (fechaPedido !=value)
				 {
					 fechaPedido =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaPedido");
				 }
			 }
		}

		/// <summary>
		/// CodArticulo, Descompuesto and CodUnitario share the same 15-character limit, while
		/// DesUnitario allows 40.
		/// </summary>
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string CodArticulo
		{
			get {return codArticulo ;}
			set
			 {
				 if (codArticulo !=value)
				 {
					 codArticulo =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodArticulo");
				 }
			 }
		}

		/// <summary>
		/// The 2-character limit makes this one of the shortest text properties, matching CodIva
		/// below.
		/// </summary>
		[ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		public string Costo
		{
			get {return costo ;}
			set
			 {
				 if (costo !=value)
				 {
					 costo =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Costo");
				 }
			 }
		}

		[ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
		public string CostoDescrip
		{
			get {return costoDescrip ;}
			set
			 {
				 if (costoDescrip !=value)
				 {
					 costoDescrip =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "CostoDescrip");
				 }
			 }
		}

		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string CodObra
		{
			get {return codObra ;}
			set
			 {
				 if (codObra !=value)
				 {
					 codObra =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodObra");
				 }
			 }
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string Capitulo
		{
			get {return capitulo ;}
			set
			 {
				 if (capitulo !=value)
				 {
					 capitulo =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Capitulo");
				 }
			 }
		}

		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string Descompuesto
		{
			get {return descompuesto ;}
			set
			 {
				 if (descompuesto !=value)
				 {
					 descompuesto =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descompuesto");
				 }
			 }
		}

		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string CodUnitario
		{
			get {return codUnitario ;}
			set
			 {
				 if (codUnitario !=value)
				 {
					 codUnitario =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodUnitario");
				 }
			 }
		}

		[ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
		public string DesUnitario
		{
			get {return desUnitario ;}
			set
			 {
				 if (desUnitario !=value)
				 {
					 desUnitario =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "DesUnitario");
				 }
			 }
		}

		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int DescripLarga
		{
			get {return descripLarga ;}
			set
			 {
				 if (descripLarga !=value)
				 {
					 descripLarga =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescripLarga");
				 }
			 }
		}

		/// <summary>
		/// Precio, Importe and Unidades are decimals, and != compares them by numeric value. For
		/// example, replacing 12.5m with 12.50m does not mark the record Modified, and the stored
		/// field keeps the scale of 12.5m.
		/// </summary>
		[ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal Precio
		{
			get {return precio ;}
			set
			 {
				 if (precio !=value)
				 {
					 precio =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Precio");
				 }
			 }
		}

		/// <summary>
		/// Descuento follows the same numeric comparison, with a 5-digit limit instead of 17.
		/// </summary>
		[ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		public decimal Descuento
		{
			get {return descuento ;}
			set
			 {
				 if (descuento !=value)
				 {
					 descuento =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descuento");
				 }
			 }
		}

		[ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		public string CodIva
		{
			get {return codIva ;}
			set
			 {
				 if (codIva !=value)
				 {
					 codIva =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodIva");
				 }
			 }
		}

		[ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal Importe
		{
			get {return importe ;}
			set
			 {
				 if (importe !=value)
				 {
					 importe =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Importe");
				 }
			 }
		}

		[ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
		public decimal Unidades
		{
			get {return unidades ;}
			set
			 {
				 if (unidades !=value)
				 {
					 unidades =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Unidades");
				 }
			 }
		}

		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int Contrato
		{
			get {return contrato ;}
			set
			 {
				 if (contrato !=value)
				 {
					 contrato =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Contrato");
				 }
			 }
		}

		/// <summary>
		/// The four ccostos properties each have a different limit: 5, 10, 15 and 6 characters for
		/// Ccostos1 through Ccostos4.
		/// </summary>
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string Ccostos1
		{
			get {return ccostos1 ;}
			set
			 {
				 if (ccostos1 !=value)
				 {
					 ccostos1 =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Ccostos1");
				 }
			 }
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string Ccostos2
		{
			get {return ccostos2 ;}
			set
			 {
				 if (ccostos2 !=value)
				 {
					 ccostos2 =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Ccostos2");
				 }
			 }
		}

		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string Ccostos3
		{
			get {return ccostos3 ;}
			set
			 {
				 if (ccostos3 !=value)
				 {
					 ccostos3 =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Ccostos3");
				 }
			 }
		}

		[ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
		public string Ccostos4
		{
			get {return ccostos4 ;}
			set
			 {
				 if (ccostos4 !=value)
				 {
					 ccostos4 =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Ccostos4");
				 }
			 }
		}

		/// <summary>
		/// Promocion allows 4 characters, Presupuesto and Partida 10 each, and SubPartida 5.
		/// </summary>
		[ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		public string Promocion
		{
			get {return promocion ;}
			set
			 {
				 if (promocion !=value)
				 {
					 promocion =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Promocion");
				 }
			 }
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string Presupuesto
		{
			get {return presupuesto ;}
			set
			 {
				 if (presupuesto !=value)
				 {
					 presupuesto =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Presupuesto");
				 }
			 }
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string Partida
		{
			get {return partida ;}
			set
			 {
				 if (partida !=value)
				 {
					 partida =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Partida");
				 }
			 }
		}

		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string SubPartida
		{
			get {return subPartida ;}
			set
			 {
				 if (subPartida !=value)
				 {
					 subPartida =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "SubPartida");
				 }
			 }
		}

		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string Inmovilizado
		{
			get {return inmovilizado ;}
			set
			 {
				 if (inmovilizado !=value)
				 {
					 inmovilizado =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Inmovilizado");
				 }
			 }
		}

		/// <summary>
		/// The 15-digit limit is within long's range, so any value that passes it can be stored
		/// without overflow.
		/// </summary>
		[ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
		public long ContrCod
		{
			get {return contrCod ;}
			set
			 {
				 if (contrCod !=value)
				 {
					 contrCod =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContrCod");
				 }
			 }
		}

		/// <summary>
		/// RepConsumo and PropInquilino are the only single-character properties apart from the
		/// company code.
		/// </summary>
		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string RepConsumo
		{
			get {return repConsumo ;}
			set
			 {
				 if (repConsumo !=value)
				 {
					 repConsumo =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "RepConsumo");
				 }
			 }
		}

		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string PropInquilino
		{
			get {return propInquilino ;}
			set
			 {
				 if (propInquilino !=value)
				 {
					 propInquilino =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "PropInquilino");
				 }
			 }
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string ProdAlquilado
		{
			get {return prodAlquilado ;}
			set
			 {
				 if (prodAlquilado !=value)
				 {
					 prodAlquilado =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "ProdAlquilado");
				 }
			 }
		}

		/// <summary>
		/// The five nivel properties follow the same setter pattern; Nivel1 allows 5 characters and
		/// the other four allow 10 each.
		/// </summary>
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string Nivel1
		{
			get {return nivel1 ;}
			set
			 {
				 if (nivel1 !=value)
				 {
					 nivel1 =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nivel1");
				 }
			 }
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string Nivel2
		{
			get {return nivel2 ;}
			set
			 {
				 if (nivel2 !=value)
				 {
					 nivel2 =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nivel2");
				 }
			 }
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string Nivel3
		{
			get {return nivel3 ;}
			set
			 {
				 if (nivel3 !=value)
				 {
					 nivel3 =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nivel3");
				 }
			 }
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string Nivel4
		{
			get {return nivel4 ;}
			set
			 {
				 if (nivel4 !=value)
				 {
					 nivel4 =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nivel4");
				 }
			 }
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string Nivel5
		{
			get {return nivel5 ;}
			set
			 {
				 if (nivel5 !=value)
				 {
					 nivel5 =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nivel5");
				 }
			 }
		}

		/// <summary>
		/// The worker code is an int with the usual 9-digit limit, while the category code beside
		/// it is text of up to 10 characters.
		/// </summary>
		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int CodTrabajador
		{
			get {return codTrabajador ;}
			set
			 {
				 if (codTrabajador !=value)
				 {
					 codTrabajador =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodTrabajador");
				 }
			 }
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string CodCategoria
		{
			get {return codCategoria ;}
			set
			 {
				 if (codCategoria !=value)
				 {
					 codCategoria =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodCategoria");
				 }
			 }
		}

		/// <summary>
		/// Cuenta is the last property and the last assignment in Copy.
		/// </summary>
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string Cuenta
		{
			get {return cuenta ;}
			set
			 {
				 if (cuenta !=value)
				 {
					 cuenta =value;
   					 this.ChangePersistenceState(PersistenceStateEnum.Modified, "Cuenta");
				 }
			 }
		}
 		
		/// <summary>
		/// Equality uses the company code, the order number and the line number, so two lines of the
		/// same order compare equal only when their line numbers match. A null company code on this
		/// instance throws here, so callers must set CodEmpresa before comparing.
		/// </summary>
		public override bool Equals(object obj)
		{
			// The check obj is PedidoLinea is false for null, so a null argument returns false
			// before any cast runs. An instance of a subclass passes the check and is compared on
			// the same three fields.
			return obj is PedidoLinea && codEmpresa.Equals(((PedidoLinea)obj).CodEmpresa)  && nroPedido.Equals(((PedidoLinea)obj).NroPedido) && nroLinea.Equals(((PedidoLinea)obj).NroLinea);
		}

		/// <summary>
		/// Because all three key fields can change through their public setters, an instance whose
		/// CodEmpresa, NroPedido or NroLinea changes after it was added to a hashed collection
		/// hashes differently and can no longer be found there.
		/// </summary>
		public override int GetHashCode()
		{
			// The hash combines the same three fields that Equals uses, so equal objects always
			// hash alike. The order and line numbers are hashed through their string form. For
			// example, 42 hashes as "42". A null company code throws, as it does in Equals.
			return codEmpresa.GetHashCode()+nroPedido.ToString().GetHashCode()+nroLinea.ToString().GetHashCode();
		}

		public  PedidoLinea Clone()
		{
		   // GetClone comes from BusinessObject, and this cast throws InvalidCastException if it
		   // returns anything other than a PedidoLinea. How much state the clone shares with this
		   // instance is decided by that base method.
		   return (PedidoLinea)this.GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// The cast throws InvalidCastException when objBO is another BusinessObject type. A
			// null objBO passes the cast and then fails with NullReferenceException on the first
			// property read.
			PedidoLinea objBOT = (PedidoLinea) objBO;
			// Copying goes through the public setters rather than the fields. Only values that
			// differ mark the record Modified, and a differing company, order number or line number
			// also raises IsKeyChanged. Assigning the fields directly would skip both effects.
			this.CodEmpresa = objBOT.CodEmpresa;
			// The key properties are assigned in this order: company, order number, then the line
			// number after five other fields. One Copy can issue up to 44 ChangePersistenceState
			// calls, one for each property that differs.
			this.NroPedido = objBOT.NroPedido;
			this.FormaPago = objBOT.FormaPago;
			this.FechaEntrega = objBOT.FechaEntrega;
			this.Recibido = objBOT.Recibido;
			this.CodProveedor = objBOT.CodProveedor;
			this.FechaPedido = objBOT.FechaPedido;
			this.NroLinea = objBOT.NroLinea;
			this.CodArticulo = objBOT.CodArticulo;
			this.Costo = objBOT.Costo;
			this.CostoDescrip = objBOT.CostoDescrip;
			this.CodObra = objBOT.CodObra;
			this.Capitulo = objBOT.Capitulo;
			this.Descompuesto = objBOT.Descompuesto;
			this.CodUnitario = objBOT.CodUnitario;
			this.DesUnitario = objBOT.DesUnitario;
			this.DescripLarga = objBOT.DescripLarga;
			this.Precio = objBOT.Precio;
			this.Descuento = objBOT.Descuento;
			this.CodIva = objBOT.CodIva;
			this.Importe = objBOT.Importe;
			this.Unidades = objBOT.Unidades;
			this.Contrato = objBOT.Contrato;
			this.Ccostos1 = objBOT.Ccostos1;
			this.Ccostos2 = objBOT.Ccostos2;
			this.Ccostos3 = objBOT.Ccostos3;
			this.Ccostos4 = objBOT.Ccostos4;
			this.Promocion = objBOT.Promocion;
			this.Presupuesto = objBOT.Presupuesto;
			this.Partida = objBOT.Partida;
			this.SubPartida = objBOT.SubPartida;
			this.Inmovilizado = objBOT.Inmovilizado;
			this.ContrCod = objBOT.ContrCod;
			this.RepConsumo = objBOT.RepConsumo;
			this.PropInquilino = objBOT.PropInquilino;
			this.ProdAlquilado = objBOT.ProdAlquilado;
			this.Nivel1 = objBOT.Nivel1;
			this.Nivel2 = objBOT.Nivel2;
			this.Nivel3 = objBOT.Nivel3;
			this.Nivel4 = objBOT.Nivel4;
			this.Nivel5 = objBOT.Nivel5;
			this.CodTrabajador = objBOT.CodTrabajador;
			this.CodCategoria = objBOT.CodCategoria;
			// Every property must appear in this list; a property added to the class but left out
			// here keeps its old value after Copy and records no change.
			this.Cuenta = objBOT.Cuenta;
		}
	}
}
