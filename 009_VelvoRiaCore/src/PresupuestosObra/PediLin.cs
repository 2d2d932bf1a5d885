/*
 * Holds one line of a business record as a BusinessObject, with forty-four typed values kept in
 * private fields and exposed through properties whose setters report each real change to the base
 * class's persistence state. The values PeEmp, PeCont and PeLCont together act as the line's
 * identity. Changing any of them also raises IsKeyChanged, and Equals and GetHashCode compare only
 * these three. Attributes on the properties declare maximum lengths, required fields and a
 * non-blank rule, each with the Spanish message text to report. An object starts either empty with
 * non-null defaults or filled through the long constructor, and Copy moves every value from
 * another PediLin through the setters so change tracking runs for each field that differs.
 */
using System;
using EvilAttributes;
using VelvoRia.Utils;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Linq.Expressions; 

namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// With IsReference set, the data contract serializer writes object references rather than
    /// repeated copies, so an instance reached twice in one graph is serialized once and cycles
    /// survive the round trip.
    /// </summary>
    [DataContract (IsReference = true)]
	public class PediLin : BusinessObject
    {
        #region Instantiation

        /// <summary>
        /// Sets every string to string.Empty, every number to 0 and both dates to
        /// DateUtil.MinValue, so no persisted field starts as null. This matters because Equals and
        /// GetHashCode call methods on peEmp directly. The fields are written without the setters,
        /// so building an empty line records no Modified state and leaves IsKeyChanged untouched.
        /// </summary>
        public PediLin() : base()
        {
            this.peEmp = string.Empty;
			this.peCont = 0;
			this.peLCont = 0;
			this.peLPRRCod = 0;
			this.peLFP = string.Empty;
			// Both date fields start at DateUtil.MinValue as the unset value, not at whatever the
			// caller might pass later, so code that checks for an empty date should compare
			// against that same constant.
			this.peLFecEnt = DateUtil.MinValue;
			this.peLCodArt = string.Empty;
			this.peLCosto = string.Empty;
			this.peLCenDes = string.Empty;
			this.peLObrCod = string.Empty;
			this.peLCap = string.Empty;
			this.peLDes = string.Empty;
			this.peLCodUni = string.Empty;
			this.peLUniDes = string.Empty;
			this.pelDL = 0;
			this.peLPrecio = 0;
			this.peLDto = 0;
			this.peLIvac = string.Empty;
			this.peLImporte = 0;
			this.peLUni = 0;
			this.peLRec = 0;
			this.peLContra = 0;
			this.peLAD1 = string.Empty;
			this.peLAD2 = string.Empty;
			this.peLAD3 = string.Empty;
			this.peLAD4 = string.Empty;
			this.peLProm = string.Empty;
			this.peLPr = string.Empty;
			this.peLPar = string.Empty;
			this.peLSub = string.Empty;
			this.peLInmo = string.Empty;
			this.peLFec = DateUtil.MinValue;
			this.contrCod = 0;
			this.peLReCon = string.Empty;
			this.peLInq = string.Empty;
			this.peLAlqPro = string.Empty;
			this.peLGE1 = string.Empty;
			this.peLGE2 = string.Empty;
			this.peLGE3 = string.Empty;
			this.peLGE4 = string.Empty;
			this.peLGE5 = string.Empty;
			this.peLGPT = 0;
			this.peLGP = string.Empty;
			this.peLCTA1 = string.Empty;
        }

		/// <summary>
		/// Fills all forty-four persisted fields from arguments in declaration order, writing the
		/// fields directly rather than through the properties. As a result, constructing a
		/// populated line never calls ChangePersistenceState or sets IsKeyChanged. Arguments are
		/// stored as given with no validation or null check. A null peEmp passed here makes Equals
		/// and GetHashCode throw later. The base class's parameterless constructor still runs
		/// implicitly before this body.
		/// </summary>
		public PediLin(string peEmp, long peCont, int peLCont, int peLPRRCod, string peLFP, DateTime peLFecEnt, string peLCodArt, string peLCosto, string peLCenDes, string peLObrCod, string peLCap, string peLDes, string peLCodUni, string peLUniDes, int pelDL, decimal peLPrecio, decimal peLDto, string peLIvac, decimal peLImporte, decimal peLUni, int peLRec, int peLContra, string peLAD1, string peLAD2, string peLAD3, string peLAD4, string peLProm, string peLPr, string peLPar, string peLSub, string peLInmo, DateTime peLFec, long contrCod, string peLReCon, string peLInq, string peLAlqPro, string peLGE1, string peLGE2, string peLGE3, string peLGE4, string peLGE5, int peLGPT, string peLGP, string peLCTA1)
		{
			this.peEmp = peEmp;
			this.peCont = peCont;
			this.peLCont = peLCont;
			this.peLPRRCod = peLPRRCod;
			this.peLFP = peLFP;
			this.peLFecEnt = peLFecEnt;
			this.peLCodArt = peLCodArt;
			this.peLCosto = peLCosto;
			this.peLCenDes = peLCenDes;
			this.peLObrCod = peLObrCod;
			this.peLCap = peLCap;
			this.peLDes = peLDes;
			this.peLCodUni = peLCodUni;
			this.peLUniDes = peLUniDes;
			this.pelDL = pelDL;
			this.peLPrecio = peLPrecio;
			this.peLDto = peLDto;
			this.peLIvac = peLIvac;
			this.peLImporte = peLImporte;
			this.peLUni = peLUni;
			this.peLRec = peLRec;
			this.peLContra = peLContra;
			this.peLAD1 = peLAD1;
			this.peLAD2 = peLAD2;
			this.peLAD3 = peLAD3;
			this.peLAD4 = peLAD4;
			this.peLProm = peLProm;
			this.peLPr = peLPr;
			this.peLPar = peLPar;
			this.peLSub = peLSub;
			this.peLInmo = peLInmo;
			this.peLFec = peLFec;
			this.contrCod = contrCod;
			this.peLReCon = peLReCon;
			this.peLInq = peLInq;
			this.peLAlqPro = peLAlqPro;
			this.peLGE1 = peLGE1;
			this.peLGE2 = peLGE2;
			this.peLGE3 = peLGE3;
			this.peLGE4 = peLGE4;
			this.peLGE5 = peLGE5;
			this.peLGPT = peLGPT;
			this.peLGP = peLGP;
			this.peLCTA1 = peLCTA1;
		}

        #endregion
        
        #region Declarations
        
        /// <summary>
        /// peEmp, peCont and peLCont form the key used by Equals and GetHashCode, and their setters
        /// are the only ones that set IsKeyChanged.
        /// </summary>
        private string peEmp;
        private long peCont;
        private int peLCont;
        private int peLPRRCod;
        private string peLFP;
        private DateTime peLFecEnt;
        private string peLCodArt;
        private string peLCosto;
        private string peLCenDes;
        private string peLObrCod;
        private string peLCap;
        private string peLDes;
        private string peLCodUni;
        private string peLUniDes;
        private int pelDL;
        private decimal peLPrecio;
        private decimal peLDto;
        private string peLIvac;
        private decimal peLImporte;
        private decimal peLUni;
        private int peLRec;
        private int peLContra;
        private string peLAD1;
        private string peLAD2;
        private string peLAD3;
        private string peLAD4;
        private string peLProm;
        private string peLPr;
        private string peLPar;
        private string peLSub;
        private string peLInmo;
        private DateTime peLFec;
        private long contrCod;
        private string peLReCon;
        private string peLInq;
        private string peLAlqPro;
        private string peLGE1;
        private string peLGE2;
        private string peLGE3;
        private string peLGE4;
        private string peLGE5;
        private int peLGPT;
        private string peLGP;
        private string peLCTA1;
        
        #endregion
        
        #region Validations
        
        /// <summary>
        /// PeEmp carries three rules: at most 10 characters, present, and not blank. It is the only
        /// property with the not-blank rule, and the attributes only declare these rules, so
        /// assigning a longer or empty string still succeeds.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string PeEmp{
			get {return this.peEmp;}
			set { 
			    // The string inequality operator compares contents, not references, so assigning
			    // an equal string built elsewhere is a no-op and records no change.
			    if (this.peEmp != value)
                {    
                    this.peEmp = value;
                    // The key flag is raised together with the Modified state. Nothing in this
                    // class clears it again, so it stays true after any key edit, even one that is
                    // later reverted to the first value.
                    IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeEmp");
                }
			}
		}
        
        /// <summary>
        /// The second key part is a long with the same required and 10-digit length rules as a
        /// string would have. The setter follows the same pattern as PeEmp: it acts only on a
        /// different value and then marks both the key change and the Modified state.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long PeCont{
			get {return this.peCont;}
			set { 
			    if (this.peCont != value)
                {    
                    this.peCont = value;
                    IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeCont");
                }
			}
		}
        
        /// <summary>
        /// The third key part numbers the line. Like the other key properties, it sets IsKeyChanged
        /// on every real change, so renumbering lines marks each touched object as a key edit.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int PeLCont{
			get {return this.peLCont;}
			set { 
			    if (this.peLCont != value)
                {    
                    this.peLCont = value;
                    IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLCont");
                }
			}
		}
        
        /// <summary>
        /// From here on, each setter follows one pattern: compare with the stored value, and only
        /// on a difference assign it and report Modified with the property's own name as the second
        /// argument. None of these setters touches IsKeyChanged.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int PeLPRRCod{
			get {return this.peLPRRCod;}
			set { 
			    if (this.peLPRRCod != value)
                {    
                    this.peLPRRCod = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLPRRCod");
                }
			}
		}
        
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string PeLFP{
			get {return this.peLFP;}
			set { 
			    if (this.peLFP != value)
                {    
                    this.peLFP = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLFP");
                }
			}
		}
        
        /// <summary>
        /// DateTime equality compares ticks only, so assigning the same instant with a different
        /// Kind counts as no change and is not recorded.
        /// </summary>
        public DateTime PeLFecEnt{
			get {return this.peLFecEnt;}
			set { 
			    if (this.peLFecEnt != value)
                {    
                    this.peLFecEnt = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLFecEnt");
                }
			}
		}
        
        /// <summary>
        /// The article code allows up to 15 characters. As with every length rule here, the setter
        /// itself stores longer values unchanged.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string PeLCodArt{
			get {return this.peLCodArt;}
			set { 
			    if (this.peLCodArt != value)
                {    
                    this.peLCodArt = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLCodArt");
                }
			}
		}
        
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string PeLCosto{
			get {return this.peLCosto;}
			set { 
			    if (this.peLCosto != value)
                {    
                    this.peLCosto = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLCosto");
                }
			}
		}
        
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string PeLCenDes{
			get {return this.peLCenDes;}
			set { 
			    if (this.peLCenDes != value)
                {    
                    this.peLCenDes = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLCenDes");
                }
			}
		}
        
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string PeLObrCod{
			get {return this.peLObrCod;}
			set { 
			    if (this.peLObrCod != value)
                {    
                    this.peLObrCod = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLObrCod");
                }
			}
		}
        
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PeLCap{
			get {return this.peLCap;}
			set { 
			    if (this.peLCap != value)
                {    
                    this.peLCap = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLCap");
                }
			}
		}
        
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string PeLDes{
			get {return this.peLDes;}
			set { 
			    if (this.peLDes != value)
                {    
                    this.peLDes = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLDes");
                }
			}
		}
        
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string PeLCodUni{
			get {return this.peLCodUni;}
			set { 
			    if (this.peLCodUni != value)
                {    
                    this.peLCodUni = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLCodUni");
                }
			}
		}
        
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string PeLUniDes{
			get {return this.peLUniDes;}
			set { 
			    if (this.peLUniDes != value)
                {    
                    this.peLUniDes = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLUniDes");
                }
			}
		}
        
        /// <summary>
        /// This integer has no validation attribute, so any int value is accepted and tracked.
        /// </summary>
        public int PelDL{
			get {return this.pelDL;}
			set { 
			    if (this.pelDL != value)
                {    
                    this.pelDL = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PelDL");
                }
			}
		}
        
        /// <summary>
        /// Decimal inequality compares numeric value and ignores scale, so assigning 1.00m over a
        /// stored 1.0m is treated as equal: the stored value keeps scale 1 and no Modified state is
        /// reported.
        /// </summary>
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal PeLPrecio{
			get {return this.peLPrecio;}
			set { 
			    if (this.peLPrecio != value)
                {    
                    this.peLPrecio = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLPrecio");
                }
			}
		}
        
        /// <summary>
        /// The discount is a decimal with a 5-digit length rule and no range check, so negative
        /// values or values above 100 are stored as given.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public decimal PeLDto{
			get {return this.peLDto;}
			set { 
			    if (this.peLDto != value)
                {    
                    this.peLDto = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLDto");
                }
			}
		}
        
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string PeLIvac{
			get {return this.peLIvac;}
			set { 
			    if (this.peLIvac != value)
                {    
                    this.peLIvac = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLIvac");
                }
			}
		}
        
        /// <summary>
        /// The amount is stored on its own and is not derived here from PeLPrecio, PeLUni or
        /// PeLDto. Changing any of those leaves PeLImporte unchanged until a caller sets it.
        /// </summary>
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal PeLImporte{
			get {return this.peLImporte;}
			set { 
			    if (this.peLImporte != value)
                {    
                    this.peLImporte = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLImporte");
                }
			}
		}
        
        /// <summary>
        /// The quantity is a decimal with an 11-digit length rule, tracked like the other decimals,
        /// where a change of scale alone does not count as a change.
        /// </summary>
        [ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
        public decimal PeLUni{
			get {return this.peLUni;}
			set { 
			    if (this.peLUni != value)
                {    
                    this.peLUni = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLUni");
                }
			}
		}
        
        /// <summary>
        /// This integer carries no validation attribute, so any int value is accepted and tracked.
        /// </summary>
        public int PeLRec{
			get {return this.peLRec;}
			set { 
			    if (this.peLRec != value)
                {    
                    this.peLRec = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLRec");
                }
			}
		}
        
        /// <summary>
        /// A 4-digit length rule on an int. The setter still stores any int value; the rule only
        /// declares the limit and its message.
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public int PeLContra{
			get {return this.peLContra;}
			set { 
			    if (this.peLContra != value)
                {    
                    this.peLContra = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLContra");
                }
			}
		}
        
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string PeLAD1{
			get {return this.peLAD1;}
			set { 
			    if (this.peLAD1 != value)
                {    
                    this.peLAD1 = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLAD1");
                }
			}
		}
        
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PeLAD2{
			get {return this.peLAD2;}
			set { 
			    if (this.peLAD2 != value)
                {    
                    this.peLAD2 = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLAD2");
                }
			}
		}
        
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string PeLAD3{
			get {return this.peLAD3;}
			set { 
			    if (this.peLAD3 != value)
                {    
                    this.peLAD3 = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLAD3");
                }
			}
		}
        
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string PeLAD4{
			get {return this.peLAD4;}
			set { 
			    if (this.peLAD4 != value)
                {    
                    this.peLAD4 = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLAD4");
                }
			}
		}
        
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string PeLProm{
			get {return this.peLProm;}
			set { 
			    if (this.peLProm != value)
                {    
                    this.peLProm = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLProm");
                }
			}
		}
        
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PeLPr{
			get {return this.peLPr;}
			set { 
			    if (this.peLPr != value)
                {    
                    this.peLPr = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLPr");
                }
			}
		}
        
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PeLPar{
			get {return this.peLPar;}
			set { 
			    if (this.peLPar != value)
                {    
                    this.peLPar = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLPar");
                }
			}
		}
        
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string PeLSub{
			get {return this.peLSub;}
			set { 
			    if (this.peLSub != value)
                {    
                    this.peLSub = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLSub");
                }
			}
		}
        
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string PeLInmo{
			get {return this.peLInmo;}
			set { 
			    if (this.peLInmo != value)
                {    
                    this.peLInmo = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLInmo");
                }
			}
		}
        
        /// <summary>
        /// The second date property follows the same tracking as PeLFecEnt, starts at
        /// DateUtil.MinValue and has no validation attribute.
        /// </summary>
        public DateTime PeLFec{
			get {return this.peLFec;}
			set { 
			    if (this.peLFec != value)
                {    
                    this.peLFec = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLFec");
                }
			}
		}
        
        /// <summary>
        /// ContrCod is a long and is not part of the key, so changing it marks Modified but never
        /// IsKeyChanged, and it plays no part in equality.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public long ContrCod{
			get {return this.contrCod;}
			set { 
			    if (this.contrCod != value)
                {    
                    this.contrCod = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "ContrCod");
                }
			}
		}
        
        /// <summary>
        /// This and PeLInq are the only one-character fields, as the max length of 1 shows.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string PeLReCon{
			get {return this.peLReCon;}
			set { 
			    if (this.peLReCon != value)
                {    
                    this.peLReCon = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLReCon");
                }
			}
		}
        
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string PeLInq{
			get {return this.peLInq;}
			set { 
			    if (this.peLInq != value)
                {    
                    this.peLInq = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLInq");
                }
			}
		}
        
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PeLAlqPro{
			get {return this.peLAlqPro;}
			set { 
			    if (this.peLAlqPro != value)
                {    
                    this.peLAlqPro = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLAlqPro");
                }
			}
		}
        
        /// <summary>
        /// PeLGE1 to PeLGE5 are five separate string fields. PeLGE1 allows 5 characters and the
        /// others 10, and each is tracked under its own name.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string PeLGE1{
			get {return this.peLGE1;}
			set { 
			    if (this.peLGE1 != value)
                {    
                    this.peLGE1 = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLGE1");
                }
			}
		}
        
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PeLGE2{
			get {return this.peLGE2;}
			set { 
			    if (this.peLGE2 != value)
                {    
                    this.peLGE2 = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLGE2");
                }
			}
		}
        
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PeLGE3{
			get {return this.peLGE3;}
			set { 
			    if (this.peLGE3 != value)
                {    
                    this.peLGE3 = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLGE3");
                }
			}
		}
        
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PeLGE4{
			get {return this.peLGE4;}
			set { 
			    if (this.peLGE4 != value)
                {    
                    this.peLGE4 = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLGE4");
                }
			}
		}
        
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PeLGE5{
			get {return this.peLGE5;}
			set { 
			    if (this.peLGE5 != value)
                {    
                    this.peLGE5 = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLGE5");
                }
			}
		}
        
        /// <summary>
        /// An int with a length rule whose message speaks of characters. The setter tracks it like
        /// the other integers.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public int PeLGPT{
			get {return this.peLGPT;}
			set { 
			    if (this.peLGPT != value)
                {    
                    this.peLGPT = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLGPT");
                }
			}
		}
        
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PeLGP{
			get {return this.peLGP;}
			set { 
			    if (this.peLGP != value)
                {    
                    this.peLGP = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLGP");
                }
			}
		}
        
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string PeLCTA1{
			get {return this.peLCTA1;}
			set { 
			    if (this.peLCTA1 != value)
                {    
                    this.peLCTA1 = value;
                    
					ChangePersistenceState(PersistenceStateEnum.Modified, "PeLCTA1");
                }
			}
		}

	   /// <summary>
	   /// Not among the persisted fields. Neither constructor sets it, so it is null on every new
	   /// instance, and Copy, Equals and GetHashCode ignore it.
	   /// </summary>
	   private string nombreEmpresa;

	   public string NombreEmpresa{
		get {return this.nombreEmpresa;}
		// Assigns without comparing or calling ChangePersistenceState, so setting this name never
		// marks the line Modified.
		set {this.nombreEmpresa= value;
		}
	   }

     #endregion

		/// <summary>
		/// Two lines are equal when all three key values match, whatever their prices, dates or
		/// other fields. A line with the same key but a different amount still compares equal.
		/// </summary>
		public override bool Equals (object obj)
		{
 			 // The type test comes first and short-circuits, so a null or foreign object returns
 			 // false before the casts run. A null peEmp on this instance still throws.
 			 return obj is PediLin && 
			    (
			 this.peEmp.Equals(((PediLin)obj).PeEmp) && 
			 this.peCont.Equals(((PediLin)obj).PeCont) && 
			 this.peLCont.Equals(((PediLin)obj).PeLCont));
		}

		/// <summary>
		/// Consistent with Equals because it is built only from the same three key values. Equal
		/// keys give equal strings and so equal hash codes.
		/// </summary>
		public override int GetHashCode ()
		{
			 // Adds three string hash codes, wrapping on overflow in the default unchecked
			 // context. For example, keys with PeEmp and PeCont equal and PeLCont 1 versus 2
			 // differ only in the third term, the hash of "1" versus the hash of "2".
			 return this.peEmp.GetHashCode() + this.peCont.ToString().GetHashCode() + this.peLCont.ToString().GetHashCode();
		}

        /// <summary>
        /// Casts the object returned by the base class's GetClone to PediLin, so the result has
        /// this type only if GetClone returns one.
        /// </summary>
        public PediLin Clone()
        {
            return (PediLin)GetClone();
        }

        /// <summary>
        /// Overwrites this line with another one's persisted values. Because it assigns through the
        /// properties rather than the fields, each field whose value actually differs is reported
        /// as Modified, and fields that already match produce no calls.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
 			// The cast throws InvalidCastException if objBO is another BusinessObject type. A null
 			// argument passes the cast and fails with NullReferenceException at the first property
 			// read.
 			PediLin bo = (PediLin)objBO;
 			
			// The three key values are copied first. Any that differ set IsKeyChanged on this
			// object, so copying from a line with another key counts as a key edit.
			this.PeEmp = bo.PeEmp;
			this.PeCont = bo.PeCont;
			this.PeLCont = bo.PeLCont;
			this.PeLPRRCod = bo.PeLPRRCod;
			this.PeLFP = bo.PeLFP;
			this.PeLFecEnt = bo.PeLFecEnt;
			this.PeLCodArt = bo.PeLCodArt;
			this.PeLCosto = bo.PeLCosto;
			this.PeLCenDes = bo.PeLCenDes;
			this.PeLObrCod = bo.PeLObrCod;
			this.PeLCap = bo.PeLCap;
			this.PeLDes = bo.PeLDes;
			this.PeLCodUni = bo.PeLCodUni;
			this.PeLUniDes = bo.PeLUniDes;
			this.PelDL = bo.PelDL;
			this.PeLPrecio = bo.PeLPrecio;
			this.PeLDto = bo.PeLDto;
			this.PeLIvac = bo.PeLIvac;
			this.PeLImporte = bo.PeLImporte;
			this.PeLUni = bo.PeLUni;
			this.PeLRec = bo.PeLRec;
			this.PeLContra = bo.PeLContra;
			this.PeLAD1 = bo.PeLAD1;
			this.PeLAD2 = bo.PeLAD2;
			this.PeLAD3 = bo.PeLAD3;
			this.PeLAD4 = bo.PeLAD4;
			this.PeLProm = bo.PeLProm;
			this.PeLPr = bo.PeLPr;
			this.PeLPar = bo.PeLPar;
			this.PeLSub = bo.PeLSub;
			this.PeLInmo = bo.PeLInmo;
			this.PeLFec = bo.PeLFec;
			this.ContrCod = bo.ContrCod;
			this.PeLReCon = bo.PeLReCon;
			this.PeLInq = bo.PeLInq;
			this.PeLAlqPro = bo.PeLAlqPro;
			this.PeLGE1 = bo.PeLGE1;
			this.PeLGE2 = bo.PeLGE2;
			this.PeLGE3 = bo.PeLGE3;
			this.PeLGE4 = bo.PeLGE4;
			this.PeLGE5 = bo.PeLGE5;
			this.PeLGPT = bo.PeLGPT;
			this.PeLGP = bo.PeLGP;
			// The copy ends with the last persisted field. NombreEmpresa is not copied, so it
			// keeps this object's own value.
			this.PeLCTA1 = bo.PeLCTA1;
        }

    }
}
