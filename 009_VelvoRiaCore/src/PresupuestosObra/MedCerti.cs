/*
 * Holds one certified measurement row, identified by four key values: ObrCod, TPreCod, MedCerCod
 * and MedCerLNum. It also carries descriptive text and decimal amounts. Every property setter acts
 * only when the new value differs, then reports a Modified persistence state under the property's
 * name. The four key setters also raise IsKeyChanged. Equals and GetHashCode look only at the key
 * values, so rows with the same key match even when their other data differs. Copy routes every
 * value through the setters, so copying records changes the same way as editing.
 */
using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.PresupuestosObra
{
    [DataContract(IsReference = true)]
    public class MedCerti : BusinessObject
	{
		private string obrCod;
		private string tPreCod;
		private int medCerCod;
		private int medCerLNum;
		private string medCerCapc;
		private int mCerDesCon;
		private string medCerDesc;
		private decimal medCerPorc;
		private decimal medCerMed;
		private int meDCNumL;
		private decimal medCerDesp;

		/// <summary>
		/// Strings start empty rather than null, so Equals and GetHashCode can call methods on them
		/// for a freshly built row; numbers start at zero.
		/// </summary>
		public MedCerti()
		{
			this.obrCod= string.Empty;
			this.tPreCod= string.Empty;
			this.medCerCod= 0;
			this.medCerLNum= 0;
			this.medCerCapc= string.Empty;
			this.mCerDesCon= 0;
			this.medCerDesc= string.Empty;
			this.medCerPorc= 0;
			this.medCerMed= 0;
			this.meDCNumL= 0;
			this.medCerDesp= 0;
		}

		/// <summary>
		/// Assigns the fields directly instead of going through the setters, so this constructor
		/// raises neither IsKeyChanged nor a Modified state. Being internal, it is reachable only
		/// from code in the same assembly.
		/// </summary>
		internal MedCerti (string obrCod, string tPreCod, int medCerCod, int medCerLNum, string medCerCapc, int mCerDesCon, string medCerDesc, decimal medCerPorc, decimal medCerMed, int meDCNumL, decimal medCerDesp)
		{
			this.obrCod= obrCod;
			this.tPreCod= tPreCod;
			this.medCerCod= medCerCod;
			this.medCerLNum= medCerLNum;
			this.medCerCapc= medCerCapc;
			this.mCerDesCon= mCerDesCon;
			this.medCerDesc= medCerDesc;
			this.medCerPorc= medCerPorc;
			this.medCerMed= medCerMed;
			this.meDCNumL= meDCNumL;
			this.medCerDesp= medCerDesp;
		}

		
		/// <summary>
		/// First of the four key properties: a change here flags the key as changed as well as
		/// marking the row modified. The attributes declare it required, non-blank and at most 5
		/// characters.
		/// </summary>
		[EvilAttributes.ValidateRequired("Campo obligatorio.")]
		[EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string ObrCod
		{
			get
			{
				return this.obrCod;
			}
			set
			{
				if (this.obrCod != value)
				{
					this.obrCod = value;
					this.IsKeyChanged = true;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCod");
				}
			}
		}

		[EvilAttributes.ValidateRequired("Campo obligatorio.")]
		[EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string TPreCod
		{
			get
			{
				return this.tPreCod;
			}
			set
			{
				if (this.tPreCod != value)
					{
						this.tPreCod = value;
						this.IsKeyChanged = true;
						this.ChangePersistenceState(PersistenceStateEnum.Modified, "TPreCod");
					}
			}
		}

		/// <summary>
		/// A key property like ObrCod and TPreCod, so a change also sets IsKeyChanged; for this int
		/// value the declared limit is worded in digits rather than characters.
		/// </summary>
		[EvilAttributes.ValidateRequired("Campo obligatorio.")]
		[EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
		public int MedCerCod
		{
			get
			{
				return this.medCerCod;
			}
			set
			{
				if (this.medCerCod != value)
				{
					this.medCerCod = value;
					this.IsKeyChanged = true;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "MedCerCod");
				}
			}
		}

		[EvilAttributes.ValidateRequired("Campo obligatorio.")]
		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		public int MedCerLNum
		{
			get
			{
				return this.medCerLNum;
			}
			set
			{
				if (this.medCerLNum != value)
				{
					this.medCerLNum = value;
					this.IsKeyChanged = true;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "MedCerLNum");
				}
			}
		}

		/// <summary>
		/// From here on the properties are outside the key: their setters mark the row modified but
		/// leave IsKeyChanged as it was.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string MedCerCapc
		{
			get
			{
				return this.medCerCapc;
			}
			set
			{
				if (this.medCerCapc != value)
				{
					this.medCerCapc = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "MedCerCapc");
				}
			}
		}

		[EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
		public int MCerDesCon
		{
			get
			{
				return this.mCerDesCon;
			}
			set
			{
				if (this.mCerDesCon != value)
				{
					this.mCerDesCon = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "MCerDesCon");
				}
			}
		}

		[EvilAttributes.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string MedCerDesc
		{
			get
			{
				return this.medCerDesc;
			}
			set
			{
				if (this.medCerDesc != value)
				{
					this.medCerDesc = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "MedCerDesc");
				}
			}
		}

		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		public decimal MedCerPorc
		{
			get
			{
				return this.medCerPorc;
			}
			set
			{
				if (this.medCerPorc != value)
				{
					this.medCerPorc = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "MedCerPorc");
				}
			}
		}

		[EvilAttributes.ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
		public decimal MedCerMed
		{
			get
			{
				return this.medCerMed;
			}
			set
			{
				if (this.medCerMed != value)
				{
					this.medCerMed = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "MedCerMed");
				}
			}
		}

		[EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
		public int MeDCNumL
		{
			get
			{
				return this.meDCNumL;
			}
			set
			{
				if (this.meDCNumL != value)
				{
					this.meDCNumL = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "MeDCNumL");
				}
			}
		}

		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal MedCerDesp
		{
			get
			{
				return this.medCerDesp;
			}
			set
			{
				if (this.medCerDesp != value)
				{
					this.medCerDesp = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "MedCerDesp");
				}
			}
		}

        /// <summary>
        /// Compares only the four key values; a null or non-MedCerti argument gives false. For
        /// example, two rows with ObrCod "A1", TPreCod "P", MedCerCod 3 and MedCerLNum 7 are equal
        /// whatever their descriptions or amounts.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj is MedCerti)
            {
                return  (this.obrCod.Equals(((MedCerti)obj).ObrCod)
                && this.tPreCod.Equals(((MedCerti)obj).TPreCod)
                && this.medCerCod.Equals(((MedCerti)obj).MedCerCod)
                && this.medCerLNum.Equals(((MedCerti)obj).MedCerLNum)  );
            }
            return false;
        }

        /// <summary>
        /// Adds the hash codes of the same four key values that Equals uses, so equal rows hash
        /// alike. The two ints are hashed through their text, so MedCerCod 12 contributes the hash
        /// of "12". Because addition ignores order, swapping the ObrCod and TPreCod texts yields
        /// the same hash, and Equals then tells those rows apart.
        /// </summary>
        public override int GetHashCode()
        {
            return (this.obrCod.GetHashCode()
                + this.tPreCod.GetHashCode()
                + this.medCerCod.ToString().GetHashCode()
                + this.medCerLNum.ToString().GetHashCode());
        }

        /// <summary>
        /// Returns the base class clone typed as MedCerti; the cast throws if GetClone returns any
        /// other type.
        /// </summary>
        public MedCerti Clone()
        {
            return (MedCerti)this.GetClone();
        }

		/// <summary>
		/// The argument must be a MedCerti or the cast throws. Values go through the setters, so
		/// each differing value marks this row modified and any differing key value sets
		/// IsKeyChanged; copying an identical row changes no state.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
			MedCerti objCopied = (MedCerti)objBO;
			this.ObrCod = objCopied.ObrCod;
			this.TPreCod = objCopied.TPreCod;
			this.MedCerCod = objCopied.MedCerCod;
			this.MedCerLNum = objCopied.MedCerLNum;
			this.MedCerCapc = objCopied.MedCerCapc;
			this.MCerDesCon = objCopied.MCerDesCon;
			this.MedCerDesc = objCopied.MedCerDesc;
			this.MedCerPorc = objCopied.MedCerPorc;
			this.MedCerMed = objCopied.MedCerMed;
			this.MeDCNumL = objCopied.MeDCNumL;
			this.MedCerDesp = objCopied.MedCerDesp;
		}

    }
}
