/*
 * Presupuesto is a data-contract business object for a project estimate header, keyed by project
 * code (ObrCod) and estimate code (TPreCod). It holds additional-charge and tax figures,
 * certification and cost flags, decimal-place settings and currency codes. Every persisted
 * property setter does nothing when the value is unchanged. Otherwise it stores the value and
 * calls the inherited ChangePersistenceState with the Modified state and the property name. The
 * two key setters also raise IsKeyChanged. Equals and GetHashCode both depend only on the two key
 * codes, and Copy transfers values through the setters so change tracking still runs.
 */
using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
	/// <summary>
	/// IsReference = true makes the serializer keep object identity, so one estimate referenced
	/// twice in a graph is written once and then referenced. The contract is exposed as "Estimate"
	/// in namespace "Core".
	/// </summary>
	[DataContract(IsReference = true,
		Name = "Estimate",
		Namespace = "Core")]
	public class Presupuesto : BusinessObject
	{
		/// <summary>
		/// Start state is empty strings, zero numbers and the three flags obrTPreCer, obrTPreCos
		/// and tPreAISN set to true. The currency fields keep their empty initializers and empresa
		/// stays null. Assigning fields directly means construction raises no persistence change.
		/// </summary>
		public Presupuesto()
			: base()
		{
			this.obrCod = string.Empty;
			this.tPreCod = string.Empty;
			this.finNumL = 0;
			this.finIvaLit = string.Empty;
			this.finIvaPor = (decimal)0;
			this.finIvaLin = 0;
			this.finIvaBI = (decimal)0;
			this.finIvaTot = (decimal)0;
			this.obrTPreCer = true;
			this.obrTPreCos = true;
			this.tPreAISN = true;
			this.obrPNumL = 0;
			this.obrCerDec = 0;
			this.obrCosDec = 0;
			this.obrCanDec = 0;
			this.obrPCosDe = 0;
			this.obrPVenDe = 0;
			this.tPreDes = string.Empty;
			this.finIvaCod = string.Empty;
			this.obrMonPC = string.Empty;
		}

		/// <summary>
		/// Parameters are written straight into the fields, so neither ChangePersistenceState nor
		/// IsKeyChanged runs. The ObrMonPC-to-EmMonCod sync in the ObrMonPC setter is skipped too,
		/// so EmMonCod stays empty after this constructor. The capitalised parameters (ObrCerDec
		/// and the rest) map to the lowercase fields of the same name.
		/// </summary>
		public Presupuesto(string obrCod,
						   string tPreCod,
						   int finNumL,
						   string finIvaLit,
						   decimal finIvaPor,
						   int finIvaLin,
						   decimal finIvaBI,
						   decimal finIvaTot,
						   bool obrTPreCer,
						   bool obrTPreCos,
						   bool tPreAISN,
						   long obrPNumL,
						   string tPreDes,
							int ObrCerDec,
							int ObrCosDec,
							int ObrCanDec,
							int ObrPCosDe,
							int ObrPVenDe,
							string finIvaCod,
							string ObrMonPC)
		{
			this.obrCod = obrCod;
			this.tPreCod = tPreCod;
			this.finNumL = finNumL;
			this.finIvaLit = finIvaLit;
			this.finIvaPor = finIvaPor;
			this.finIvaLin = finIvaLin;
			this.finIvaBI = finIvaBI;
			this.finIvaTot = finIvaTot;
			this.obrTPreCer = obrTPreCer;
			this.obrTPreCos = obrTPreCos;
			this.tPreAISN = tPreAISN;
			this.obrPNumL = obrPNumL;
			this.tPreDes = tPreDes;
			this.obrCerDec = ObrCerDec;
			this.obrCosDec = ObrCosDec;
			this.obrCanDec = ObrCanDec;
			this.obrPCosDe = ObrPCosDe;
			this.obrPVenDe = ObrPVenDe;
			this.finIvaCod = finIvaCod;
			this.obrMonPC = ObrMonPC;
		}

		#region Métodos Publicos

		public override bool Equals(object obj)
		{
			// Equality uses only the two key codes, and the `is` test lets a derived
			// PresupuestoBCtl equal a plain Presupuesto with the same codes. It calls Equals on
			// this instance's own obrCod and tPreCod, so it expects them to be non-null; the
			// parameterless constructor guarantees that with empty strings.
			return (obj is Presupuesto) && this.obrCod.Equals(((Presupuesto)obj).ObrCod) && this.tPreCod.Equals(((Presupuesto)obj).TPreCod);
		}

		public override int GetHashCode()
		{
			// The hash is taken over the concatenated key, for example ObrCod "OB1" and TPreCod
			// "P2" give "OB1P2". getSHA1 is applied to that text and its result's hash is
			// returned. Equal objects share both codes, so they always hash alike, which keeps the
			// type usable in dictionaries and sets.
			return getSHA1(this.obrCod + this.tPreCod).GetHashCode();
		}

		#endregion Métodos Publicos

		#region IClonable Members

		/// <summary>
		/// The hard cast means a BusinessObject that is not a Presupuesto throws
		/// InvalidCastException. Each value goes through its property, so only values that actually
		/// differ mark the object Modified, and changing either code also sets IsKeyChanged.
		/// Empresa and EmMonDes are not touched.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
			Presupuesto objC = (Presupuesto)objBO;
			this.ObrCod = objC.ObrCod;
			this.TPreCod = objC.TPreCod;
			this.FinNumL = objC.FinNumL;
			this.FinIvaLit = objC.FinIvaLit;
			this.FinIvaPor = objC.FinIvaPor;
			this.FinIvaLin = objC.FinIvaLin;
			this.FinIvaBI = objC.FinIvaBI;
			this.FinIvaTot = objC.FinIvaTot;
			this.ObrTPreCer = objC.ObrTPreCer;
			this.ObrTPreCos = objC.ObrTPreCos;
			this.TPreAISN = objC.TPreAISN;
			this.ObrPNumL = objC.ObrPNumL;
			this.ObrCerDec = objC.ObrCerDec;
			this.ObrCosDec = objC.ObrCosDec;
			this.ObrCanDec = objC.ObrCanDec;
			this.ObrPCosDe = objC.ObrPCosDe;
			this.ObrPVenDe = objC.ObrPVenDe;
			this.FinIvaCod = objC.FinIvaCod;
			// Going through the ObrMonPC setter also copies the currency into EmMonCod whenever it
			// differs from the current one.
			this.ObrMonPC = objC.ObrMonPC;
			this.TPreDes = objC.TPreDes;
		}

		#endregion IClonable Members

		#region Variables de Instancia

		/// <summary>
		/// obrCod and tPreCod form the identity used by Equals and GetHashCode.
		/// </summary>
		private string obrCod;
		private string tPreCod;
		private int finNumL;
		private string finIvaLit;
		private decimal finIvaPor;
		private int finIvaLin;
		private decimal finIvaBI;
		private decimal finIvaTot;
		private bool obrTPreCer;		//Parte de Certificación
		private bool obrTPreCos;		//Parte de Costes
		private bool tPreAISN;
		private long obrPNumL;

		/// <summary>
		/// Decimal-place counts for certification, cost, quantity, cost price and sale price. Their
		/// properties declare a valid range of 0 to 6.
		/// </summary>
		private int obrCerDec;
		private int obrCosDec;
		private int obrCanDec;
		private int obrPCosDe;
		private int obrPVenDe;

		private string finIvaCod;
		private string obrMonPC;

		private string tPreDes = string.Empty;

		/// <summary>
		/// These three fields have no ChangePersistenceState call in their setters. Edits to them
		/// do not mark the estimate Modified.
		/// </summary>
		private string empresa;
		private string emMonCod = string.Empty;
		private string emMonDes = string.Empty;

		#endregion Variables de Instancia

		#region Propiedades

		/// <summary>
		/// Serialized first (Order 10) as "ProjectId". It is required, may not be blank and is
		/// limited to five characters.
		/// </summary>
		[DataMember(Name = "ProjectId", Order = 10)]
		[EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		[EvilAttributes.ValidateRequired("Campo obligatorio.")]
		public string ObrCod
		{
			get { return this.obrCod; }
			set
			{
				// Assigning the same value is a no-op, so rebinding unchanged data never flips the
				// persistence state.
				if (this.obrCod != value)
				{
					this.obrCod = value;
					// ObrCod is part of the equality key, so changing it is flagged separately
					// from ordinary modifications.
					this.IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCod");
				}
			}
		}

		/// <summary>
		/// Second part of the key, serialized as "EstimateId". Unlike ObrCod it only declares a
		/// 10-character limit, with no required or non-blank rule.
		/// </summary>
		[DataMember(Name = "EstimateId", Order = 20)]
		[EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string TPreCod
		{
			get { return this.tPreCod; }
			set
			{
				if (this.tPreCod != value)
				{
					this.tPreCod = value;
					this.IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "TPreCod");
				}
			}
		}

		[DataMember(Name = "AddChargesMaxLineNum", Order = 30)]
		[EvilAttributes.ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
		public int FinNumL
		{
			get { return this.finNumL; }
			set
			{
				if (this.finNumL != value)
				{
					this.finNumL = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "FinNumL");
				}
			}
		}

		[DataMember(Name = "AddChargesDescription", Order = 40)]
		[EvilAttributes.ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
		public string FinIvaLit
		{
			get { return this.finIvaLit; }
			set
			{
				if (this.finIvaLit != value)
				{
					this.finIvaLit = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "FinIvaLit");
				}
			}
		}

		[DataMember(Name = "AddChargesTaxPercentage", Order = 50)]
		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		public decimal FinIvaPor
		{
			get { return this.finIvaPor; }
			set
			{
				if (this.finIvaPor != value)
				{
					this.finIvaPor = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "FinIvaPor");
				}
			}
		}

		[DataMember(Name = "AddChargesLineNum", Order = 60)]
		[EvilAttributes.ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
		public int FinIvaLin
		{
			get { return this.finIvaLin; }
			set
			{
				if (this.finIvaLin != value)
				{
					this.finIvaLin = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "FinIvaLin");
				}
			}
		}

		[DataMember(Name = "AddChargesTaxBase", Order = 70)]
		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal FinIvaBI
		{
			get { return this.finIvaBI; }
			set
			{
				if (this.finIvaBI != value)
				{
					this.finIvaBI = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "FinIvaBI");
				}
			}
		}

		[DataMember(Name = "AddChargesTaxes", Order = 80)]
		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal FinIvaTot
		{
			get { return this.finIvaTot; }
			set
			{
				if (this.finIvaTot != value)
				{
					this.finIvaTot = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "FinIvaTot");
				}
			}
		}

		[DataMember(Name = "IsCertification", Order = 90)]
		public bool ObrTPreCer
		{
			get { return this.obrTPreCer; }
			set
			{
				if (this.obrTPreCer != value)
				{
					this.obrTPreCer = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ObrTPreCer");
				}
			}
		}

		[DataMember(Name = "IsCostManagement", Order = 100)]
		public bool ObrTPreCos
		{
			get { return this.obrTPreCos; }
			set
			{
				if (this.obrTPreCos != value)
				{
					this.obrTPreCos = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ObrTPreCos");
				}
			}
		}

		/// <summary>
		/// Without a DataMember attribute this flag is not serialized. It is still tracked for
		/// persistence and is true by default.
		/// </summary>
		public bool TPreAISN
		{
			get { return this.tPreAISN; }
			set
			{
				if (this.tPreAISN != value)
				{
					this.tPreAISN = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "TPreAISN");
				}
			}
		}

		/// <summary>
		/// Not serialized either, since it has no DataMember. It is declared as up to ten digits.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public long ObrPNumL
		{
			get { return this.obrPNumL; }
			set
			{
				if (this.obrPNumL != value)
				{
					this.obrPNumL = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ObrPNumL");
				}
			}
		}

		/// <summary>
		/// The declared bounds allow 0 through 6 decimal places. The same limits are repeated on
		/// the four decimal settings that follow.
		/// </summary>
		[DataMember(Name = "DecimalsTotalSalePrice", Order = 110)]
		[EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 dígito.")]
		[EvilAttributes.ValidateMaxValue(6d, "El valor máximo es 6")]
		[EvilAttributes.ValidateMinValue(0d, "El valor minimo es 0")]
		public int ObrCerDec
		{
			get { return this.obrCerDec; }
			set
			{
				if (this.obrCerDec != value)
				{
					this.obrCerDec = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCerDec");
				}
			}
		}

		[DataMember(Name = "DecimalsTotalCost", Order = 120)]
		[EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 dígito.")]
		[EvilAttributes.ValidateMaxValue(6d, "El valor máximo es 6")]
		[EvilAttributes.ValidateMinValue(0d, "El valor minimo es 0")]
		public int ObrCosDec
		{
			get { return this.obrCosDec; }
			set
			{
				if (this.obrCosDec != value)
				{
					this.obrCosDec = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCosDec");
				}
			}
		}

		[DataMember(Name = "DecimalsQuantity", Order = 130)]
		[EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 1 dígito.")]
		[EvilAttributes.ValidateMaxValue(6d, "El valor máximo es 6")]
		[EvilAttributes.ValidateMinValue(0d, "El valor minimo es 0")]
		public int ObrCanDec
		{
			get { return this.obrCanDec; }
			set
			{
				if (this.obrCanDec != value)
				{
					this.obrCanDec = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCanDec");
				}
			}
		}

		[DataMember(Name = "DecimalsCostPrice", Order = 140)]
		[EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 1 dígito.")]
		[EvilAttributes.ValidateMaxValue(6d, "El valor máximo es 6")]
		[EvilAttributes.ValidateMinValue(0d, "El valor minimo es 0")]
		public int ObrPCosDe
		{
			get { return this.obrPCosDe; }
			set
			{
				if (this.obrPCosDe != value)
				{
					this.obrPCosDe = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ObrPCosDe");
				}
			}
		}

		[DataMember(Name = "DecimalsSalePrice", Order = 150)]
		[EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 1 dígito.")]
		[EvilAttributes.ValidateMaxValue(6d, "El valor máximo es 6")]
		[EvilAttributes.ValidateMinValue(0d, "El valor minimo es 0")]
		public int ObrPVenDe
		{
			get { return this.obrPVenDe; }
			set
			{
				if (this.obrPVenDe != value)
				{
					this.obrPVenDe = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ObrPVenDe");
				}
			}
		}

		[DataMember(Name = "AddChargesTaxId", Order = 160)]
		[EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		public string FinIvaCod
		{
			get { return this.finIvaCod; }
			set
			{
				if (this.finIvaCod != value)
				{
					this.finIvaCod = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "FinIvaCod");
				}
			}
		}

		/// <summary>
		/// Order 26 places the currency after Description (25) and before CompanyId (27) and
		/// CompanyCurrencyId (28) in the serialized form.
		/// </summary>
		[DataMember(Name = "CurrencyId", Order = 26)]
		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string ObrMonPC
		{
			get { return this.obrMonPC; }
			set
			{
				if (this.obrMonPC != value)
				{
					this.obrMonPC = value;
					// Keeps the company currency code equal to the project currency whenever the
					// latter changes through this setter. Because it goes through the EmMonCod
					// property, a PropertyChanged notification for EmMonCod is raised as well.
					this.EmMonCod = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ObrMonPC");
				}
			}
		}

		[DataMember(Name = "Description", Order = 25)]
		[EvilAttributes.ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
		public string TPreDes
		{
			get { return this.tPreDes; }
			set
			{
				if (this.tPreDes != value)
				{
					this.tPreDes = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "TPreDes");
				}
			}
		}

		/// <summary>
		/// Its setter only raises OnPropertyChanged, so it never changes the persistence state. Its
		/// value is normally driven by ObrMonPC.
		/// </summary>
		[DataMember(Name = "CompanyCurrencyId", Order = 28)]
		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string EmMonCod
		{
			get { return this.emMonCod; }
			set
			{
				if (this.emMonCod != value)
				{
					this.emMonCod = value;
					OnPropertyChanged("EmMonCod");
				}
			}
		}

		/// <summary>
		/// Company currency description. It has no DataMember, so it exists only in memory and
		/// notifies binding through OnPropertyChanged.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
		public string EmMonDes
		{
			get { return this.emMonDes; }
			set
			{
				if (this.emMonDes != value)
				{
					this.emMonDes = value;
					OnPropertyChanged("EmMonDes");
				}
			}
		}

		/// <summary>
		/// Serialized as "CompanyId", but the setter raises neither a property-changed notification
		/// nor a persistence change. The field starts out null.
		/// </summary>
		[DataMember(Name = "CompanyId", Order = 27)]
		public string Empresa
		{
			get { return this.empresa; }
			set
			{
				if (this.empresa != value)
					this.empresa = value;
			}
		}

		#endregion Propiedades
	}
}
