/*
 * Holds one record of a budget breakdown, keyed by three strings (obra, presupuesto and capítulo
 * code), plus unit counts, amounts and subcontract figures. Every persisted field sits behind a
 * property whose setter only acts when the value differs, then reports the change through
 * ChangePersistenceState from BusinessObject, so the base class learns which properties are dirty.
 * The three key setters also raise IsKeyChanged. The data contract exposes only the members tagged
 * DataMember, under English names. Equals and GetHashCode both rest on the three key fields, and
 * Copy replays another instance's values through the same setters so the copy is change-tracked.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EvilAttributes;
using NGenerics.DataStructures.General;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// IsReference = true makes DataContractSerializer keep object identity, so one instance
    /// referenced twice in a graph is written once. Name "Division" in namespace "Core" is the
    /// contract name clients see, so renaming it breaks existing consumers even though the C# class
    /// name is unchanged.
    /// </summary>
    [DataContractAttribute(IsReference = true, Name = "Division", Namespace = "Core")]
	public class Capitulo: BusinessObject
	{
		/// <summary>
		/// Fields are written directly, not through the properties, so building a new instance does
		/// not trigger ChangePersistenceState or IsKeyChanged. Strings start empty except capDesp
		/// "?", capZon "Z", capSubt "S" and aCod, which is a single space; numbers start at 0 and
		/// flags at false.
		/// </summary>
		public Capitulo()
		{
			//Inicialización
			obrCod = String.Empty;
			tPreCod = String.Empty;
			capCod = String.Empty;
			capDes = String.Empty;
			capNumL = 0;
			capDesp = "?";
			capZon = "Z";
			capSubt = "S";
			cSCodL = 0;
			cSUniCon = 0;
			cSUniPenEj = 0;
			cSPrePPro = 0;
			cSPv3 = 0;
			cSSUniMaq = 0;
			cSSUniMO = 0;
			cSSUniMT = 0;
			cSSUniTot = 0;
			cSSImpMaq = 0;
			cSSImpMT = 0;
			cSSImpMO = 0;
			cSSImpTot = 0;
			cSSubtMO = 0;
			cSSubtMT = 0;
			cSSubtMQ = 0;
			cSSubtTot = 0;
			capSubDes = false;
			pDNumL = 0;
			cCod = String.Empty;
			aCod = " ";
			cSSubtPA = 0;
			cSSImpPA = 0;
			cSSUniPA = 0;
			cSSDes = false;
		}

		/// <summary>
		/// Like the default constructor, this assigns the fields directly, so no change tracking
		/// and no validation runs. A null passed for obrCod, tPreCod or capCod is stored as is, and
		/// Equals would then throw when called on this instance.
		/// </summary>
		public Capitulo(string obrCod, string tPreCod, string capCod, string capDes, int capNumL, string capDesp, string capZon,
						string capSubt, int cSCodL, decimal cSUniCon, decimal cSUniPenEj, decimal cSPrePPro, decimal cSPv3,
						decimal cSSUniMaq, decimal cSSUniMO, decimal cSSUniMT, decimal cSSUniTot, decimal cSSImpMaq, decimal cSSImpMT,
						decimal cSSImpMO, decimal cSSImpTot, int cSSubtMO, int cSSubtMT, int cSSubtMQ, int cSSubtTot, bool capSubDes,
						long pDNumL, string cCod, string aCod, decimal cSSubtPA, decimal cSSImpPA, int cSSUniPA, bool cSSDes)
		{
			this.obrCod = obrCod;
			this.tPreCod = tPreCod;
			this.capCod = capCod;
			this.capDes = capDes;
			this.capNumL = capNumL;
			this.capDesp = capDesp;
			this.capZon = capZon;
			this.capSubt = capSubt;
			this.cSCodL = cSCodL;
			this.cSUniCon = cSUniCon;
			this.cSUniPenEj = cSUniPenEj;
			this.cSPrePPro = cSPrePPro;
			this.cSPv3 = cSPv3;
			this.cSSUniMaq = cSSUniMaq;
			this.cSSUniMO = cSSUniMO;
			this.cSSUniMT = cSSUniMT;
			this.cSSUniTot = cSSUniTot;
			this.cSSImpMaq = cSSImpMaq;
			this.cSSImpMT = cSSImpMT;
			this.cSSImpMO = cSSImpMO;
			this.cSSImpTot = cSSImpTot;
			this.cSSubtMO = cSSubtMO;
			this.cSSubtMT = cSSubtMT;
			this.cSSubtMQ = cSSubtMQ;
			this.cSSubtTot = cSSubtTot;
			this.capSubDes = capSubDes;
			this.pDNumL = pDNumL;
			this.cCod = cCod;
			this.aCod = aCod;
			this.cSSubtPA = cSSubtPA;
			this.cSSImpPA = cSSImpPA;
			this.cSSUniPA = cSSUniPA;
			this.cSSDes = cSSDes;
		}

		/// <summary>
		/// First of the three key properties; Order 10, 20 and 30 put the key first in the
		/// serialized contract, after any base-class members.
		/// </summary>
		[DataMember(Name = "ProjectId", Order = 10)]
		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string Obra
		{
			get { return obrCod; }
			set
			{
				// Comparing first means assigning the current value again leaves the persistence
				// state untouched; string != compares by value, ordinal and case-sensitive.
				if (obrCod != value)
				{
					obrCod = value;
					// Only Obra, Presupuesto and Codigo set IsKeyChanged, so callers can tell a
					// key change apart from an ordinary field edit.
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Obra");
				}
			}
		}

		[DataMember(Name = "EstimateId", Order = 20)]
		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string Presupuesto
		{
			get { return tPreCod; }
			set
			{
				if (tPreCod != value)
				{
					tPreCod = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Presupuesto");
				}
			}
		}

		[DataMember(Name = "DivisionId", Order = 30)]
		[ValidateRequired("Campo obligatorio.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string Codigo
		{
			get { return capCod; }
			set
			{
				if (capCod != value)
				{
					capCod = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
				}
			}
		}

		/// <summary>
		/// Not part of the key, so only the persistence state changes; NombreCompuesto reads this
		/// value on every get.
		/// </summary>
		[DataMember(Name = "Description", Order = 40)]
		[ValidateMaxLength(200, "El largo no puede superar 200 caracteres.")]
		public string Descripcion
		{
			get { return capDes; }
			set
			{
				if (capDes != value)
				{
					capDes = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
				}
			}
		}

		[ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
		public int NumeroDeLineas
		{
			get { return capNumL; }
			set
			{
				if (capNumL != value)
				{
					capNumL = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroDeLineas");
				}
			}
		}

		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string AccesoDescompuestos
		{
			get { return capDesp; }
			set
			{
				if (capDesp != value)
				{
					capDesp = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "AccesoDescompuestos");
				}
			}
		}

		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string AccesoZonificacion
		{
			get { return capZon; }
			set
			{
				if (capZon != value)
				{
					capZon = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "AccesoZonificacion");
				}
			}
		}

		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string AccesoSubcontratas
		{
			get { return capSubt; }
			set
			{
				if (capSubt != value)
				{
					capSubt = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "AccesoSubcontratas");
				}
			}
		}

		[ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
		public int UltimaLineaSubfile
		{
			get { return cSCodL; }
			set
			{
				if (cSCodL != value)
				{
					cSCodL = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaLineaSubfile");
				}
			}
		}

		[ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
		public decimal UnidadesContratadas
		{
			get { return cSUniCon; }
			set
			{
				if (cSUniCon != value)
				{
					cSUniCon = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesContratadas");
				}
			}
		}

		[ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
		public decimal UnidadesPendientesEjecucion
		{
			get { return cSUniPenEj; }
			set
			{
				if (cSUniPenEj != value)
				{
					cSUniPenEj = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesPendientesEjecucion");
				}
			}
		}

		[ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal PrecioPrevistoProyecto
		{
			get { return cSPrePPro; }
			set
			{
				if (cSPrePPro != value)
				{
					cSPrePPro = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioPrevistoProyecto");
				}
			}
		}

		/// <summary>
		/// Shares Order 50 with SubcontrataManoObra; DataContractSerializer sorts members of equal
		/// Order alphabetically by data member name, so SalePrice is written before
		/// SubcontractorLabor.
		/// </summary>
		[DataMember(Name = "SalePrice", Order = 50)]
		[ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal PrecioVenta
		{
			get { return cSPv3; }
			set
			{
				if (cSPv3 != value)
				{
					cSPv3 = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioVenta");
				}
			}
		}

		[ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
		public decimal UnidadesSubcontrataMaquinaria
		{
			get { return cSSUniMaq; }
			set
			{
				if (cSSUniMaq != value)
				{
					cSSUniMaq = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesSubcontrataMaquinaria");
				}
			}
		}

		[ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
		public decimal UnidadesSubcontrataManoObra
		{
			get { return cSSUniMO; }
			set
			{
				if (cSSUniMO != value)
				{
					cSSUniMO = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesSubcontrataManoObra");
				}
			}
		}

		[ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
		public decimal UnidadesSubcontrataMaterial
		{
			get { return cSSUniMT; }
			set
			{
				if (cSSUniMT != value)
				{
					cSSUniMT = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesSubcontrataMaterial");
				}
			}
		}

		[ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
		public decimal UnidadesSubcontrataTotal
		{
			get { return cSSUniTot; }
			set
			{
				if (cSSUniTot != value)
				{
					cSSUniTot = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesSubcontrataTotal");
				}
			}
		}

		[ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal ImporteSubcontrataMaquinaria
		{
			get { return cSSImpMaq; }
			set
			{
				if (cSSImpMaq != value)
				{
					cSSImpMaq = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteSubcontrataMaquinaria");
				}
			}
		}

		[ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal ImporteSubcontrataMaterial
		{
			get { return cSSImpMT; }
			set
			{
				if (cSSImpMT != value)
				{
					cSSImpMT = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteSubcontrataMaterial");
				}
			}
		}

		[ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal ImporteSubcontrataManoObra
		{
			get { return cSSImpMO; }
			set
			{
				if (cSSImpMO != value)
				{
					cSSImpMO = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteSubcontrataManoObra");
				}
			}
		}

		[ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal ImporteSubcontrataTotal
		{
			get { return cSSImpTot; }
			set
			{
				if (cSSImpTot != value)
				{
					cSSImpTot = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteSubcontrataTotal");
				}
			}
		}

		/// <summary>
		/// The four Subcontrata* properties are int, unlike the decimal Unidades* and Importe*
		/// properties, and they are serialized, whereas those unit and amount fields carry no
		/// DataMember.
		/// </summary>
		[DataMember(Name = "SubcontractorLabor", Order = 50)]
		public int SubcontrataManoObra
		{
			get { return cSSubtMO; }
			set
			{
				if (cSSubtMO != value)
				{
					cSSubtMO = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "SubcontrataManoObra");
				}
			}
		}

		[DataMember(Name = "SubcontractorMaterial", Order = 60)]
		public int SubcontrataMaterial
		{
			get { return cSSubtMT; }
			set
			{
				if (cSSubtMT != value)
				{
					cSSubtMT = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "SubcontrataMaterial");
				}
			}
		}

		[DataMember(Name = "SubcontractorEquipment", Order = 70)]
		public int SubcontrataMaquinaria
		{
			get { return cSSubtMQ; }
			set
			{
				if (cSSubtMQ != value)
				{
					cSSubtMQ = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "SubcontrataMaquinaria");
				}
			}
		}

		[DataMember(Name = "SubcontractorTotal", Order = 80)]
		public int SubcontrataTotal
		{
			get { return cSSubtTot; }
			set
			{
				if (cSSubtTot != value)
				{
					cSSubtTot = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "SubcontrataTotal");
				}
			}
		}

		public bool HayDescripcionesSubcontrata
		{
			get { return capSubDes; }
			set
			{
				if (capSubDes != value)
				{
					capSubDes = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "HayDescripcionesSubcontrata");
				}
			}
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public long UltimaLinea
		{
			get { return pDNumL; }
			set
			{
				if (pDNumL != value)
				{
					pDNumL = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaLinea");
				}
			}
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string CodigoReal
		{
			get { return cCod; }
			set
			{
				if (cCod != value)
				{
					cCod = value;
					// The change is reported under the name "CCod", not "CodigoReal", so anything
					// in the base class keyed on property names sees that string.
					ChangePersistenceState(PersistenceStateEnum.Modified, "CCod");
				}
			}
		}

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string CodigoAuxiliar
		{
			get { return aCod; }
			set
			{
				if (aCod != value)
				{
					aCod = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoAuxiliar");
				}
			}
		}

		/// <summary>
		/// Partida is a decimal serialized as "Resource", while UnidadesPartida just below is an
		/// int serialized as "ResourceQty".
		/// </summary>
		[DataMember(Name = "Resource", Order=90)]
		[ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
		public decimal Partida
		{
			get { return cSSubtPA; }
			set
			{
				if (cSSubtPA != value)
				{
					cSSubtPA = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Partida");
				}
			}
		}

		[DataMember(Name = "ResourceTotal", Order = 100)]
		[ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal ImportePartida
		{
			get { return cSSImpPA; }
			set
			{
				if (cSSImpPA != value)
				{
					cSSImpPA = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "ImportePartida");
				}
			}
		}

		[DataMember(Name = "ResourceQty", Order = 110)]
		public int UnidadesPartida
		{
			get { return cSSUniPA; }
			set
			{
				if (cSSUniPA != value)
				{
					cSSUniPA = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesPartida");
				}
			}
		}

		[DataMember(Name = "SubcontractedChildren", Order = 120)]
		public bool HayHijosSubcontratados
		{
			get { return cSSDes; }
			set
			{
				if (cSSDes != value)
				{
					cSSDes = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "HayHijosSubcontratados");
				}
			}
		}

		/// <summary>
		/// Nivel and Niveles have plain setters with no ChangePersistenceState call, so changing
		/// them never marks the object modified, and Copy does not transfer them.
		/// </summary>
		[DataMember(Name = "Level", Order = 200)]
		public int Nivel
		{
			get { return nivel; }
			set { nivel = value; }
		}

		/// <summary>
		/// The array reference is stored and returned as is, so a caller that edits the returned
		/// array alters this object's contents.
		/// </summary>
		[DataMember(Name = "Levels", Order=210)]
		public int[] Niveles
		{
			get { return niveles; }
			set { niveles = value; }
		}


		public const int SUBCONTRATADO = 1;
        private string obrCod;
		private string tPreCod;
		private string capCod;
		private string capDes;
		private int capNumL;
		private string capDesp;
		private string capZon;
		private string capSubt;
		private int cSCodL;
		private decimal cSUniCon;
		private decimal cSUniPenEj;
		private decimal cSPrePPro;
		private decimal cSPv3;
		private decimal cSSUniMaq;
		private decimal cSSUniMO;
		private decimal cSSUniMT;
		private decimal cSSUniTot;
		private decimal cSSImpMaq;
		private decimal cSSImpMT;
		private decimal cSSImpMO;
		private decimal cSSImpTot;
		private int cSSubtMO;
		private int cSSubtMT;
		private int cSSubtMQ;
		private int cSSubtTot;
		private bool capSubDes;
		private long pDNumL;
		private string cCod;
		private string aCod;
		private decimal cSSubtPA;
		private decimal cSSImpPA;
		private int cSSUniPA;
		private bool cSSDes;
		private int nivel;
		private int[] niveles;
		/// <summary>
		/// No DataMember, so the graph is never serialized, and Copy does not carry it over.
		/// </summary>
		private Graph<string> grafo;
        /// <summary>
        /// Starts empty, but the NombreCompuesto getter overwrites it on every read.
        /// </summary>
        private string _NombreCompuesto = string.Empty;

		public int NumDig
		{
			get
			{
				return GetNumDig();
			}
		}

		/// <summary>
		/// Counts characters of the code after trimming both ends: "  0102 " gives 4, a
		/// whitespace-only code gives 0, and a null code gives 0 instead of throwing.
		/// </summary>
		private int GetNumDig()
		{
			var c = 0;
			if (capCod != null)
			{
				c = (capCod.Trim().Length);
			}
			return c;
		}

		/// <summary>
		/// Plain get/set with no change tracking, so assigning a graph does not mark the object
		/// modified.
		/// </summary>
		public Graph<string> Grafo
		{
			get { return grafo; }
			set { grafo = value; }
		}

        /// <summary>
        /// Order 45 places this between Description (40) and SalePrice (50) in the contract.
        /// </summary>
        [DataMember(Name = "CompleteName", Order = 45)]
        public string NombreCompuesto
        {
            get
            {
                // Rebuilt from the current Descripcion and Codigo on each get, so a value stored
                // by the setter, for example during deserialization, is lost on the next read.
                // With Descripcion "Cimentación" and Codigo "01" the result is "Cimentación [01]";
                // a null Descripcion concatenates as empty, giving " [01]".
                _NombreCompuesto = Descripcion + " [" + Codigo + "]";
                return _NombreCompuesto;
            }
            set { _NombreCompuesto = value; }
        }


		/// <summary>
		/// The type check comes first, so a non-Capitulo or null obj returns false before any field
		/// is touched. The keys are then compared with string.Equals, which is ordinal and
		/// case-sensitive. This instance's three key fields must be non-null, or the call throws
		/// NullReferenceException; a null key on obj only makes the result false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ((obj is Capitulo) && obrCod.Equals(((Capitulo)obj).Obra) && tPreCod.Equals(((Capitulo)obj).Presupuesto) && capCod.Equals(((Capitulo)obj).Codigo))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Hashes the concatenation of the three keys, so objects that Equals treats as equal
		/// always share a hash. Different splits such as "AB"+"C" and "A"+"BC" also collide, which
		/// is allowed because Equals still tells them apart. Because the key setters are public,
		/// changing a key while the object sits in a HashSet or as a dictionary key leaves it
		/// stored under its old hash.
		/// </summary>
		public override int GetHashCode()
		{
			var s = Obra + Presupuesto + Codigo;
			return getSHA1(s).GetHashCode();
		}

		/// <summary>
		/// The cast throws InvalidCastException for any other BusinessObject type, and a null objBO
		/// fails on the first property read. Going through the setters means only fields whose
		/// values differ are marked Modified, and a differing key also sets IsKeyChanged. Nivel,
		/// Niveles, Grafo and the stored NombreCompuesto value are not copied.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
			var capObj = (Capitulo)objBO;
			// Key fields are copied first, in the same order as the contract, so the key change is
			// recorded before the other fields.
			Obra = capObj.Obra;
			Presupuesto = capObj.Presupuesto;
			Codigo = capObj.Codigo;
			Descripcion = capObj.Descripcion;
			NumeroDeLineas = capObj.NumeroDeLineas;
			AccesoDescompuestos = capObj.AccesoDescompuestos;
			AccesoZonificacion = capObj.AccesoZonificacion;
			AccesoSubcontratas = capObj.AccesoSubcontratas;
			UltimaLineaSubfile = capObj.UltimaLineaSubfile;
			UnidadesContratadas = capObj.UnidadesContratadas;
			UnidadesPendientesEjecucion = capObj.UnidadesPendientesEjecucion;
			PrecioPrevistoProyecto = capObj.PrecioPrevistoProyecto;
			PrecioVenta = capObj.PrecioVenta;
			UnidadesSubcontrataMaquinaria = capObj.UnidadesSubcontrataMaquinaria;
			UnidadesSubcontrataManoObra = capObj.UnidadesSubcontrataManoObra;
			UnidadesSubcontrataMaterial = capObj.UnidadesSubcontrataMaterial;
			UnidadesSubcontrataTotal = capObj.UnidadesSubcontrataTotal;
			ImporteSubcontrataMaquinaria = capObj.ImporteSubcontrataMaquinaria;
			ImporteSubcontrataMaterial = capObj.ImporteSubcontrataMaterial;
			ImporteSubcontrataManoObra = capObj.ImporteSubcontrataManoObra;
			ImporteSubcontrataTotal = capObj.ImporteSubcontrataTotal;
			SubcontrataManoObra = capObj.SubcontrataManoObra;
			SubcontrataMaterial = capObj.SubcontrataMaterial;
			SubcontrataMaquinaria = capObj.SubcontrataMaquinaria;
			SubcontrataTotal = capObj.SubcontrataTotal;
			HayDescripcionesSubcontrata = capObj.HayDescripcionesSubcontrata;
			UltimaLinea = capObj.UltimaLinea;
			CodigoReal = capObj.CodigoReal;
			CodigoAuxiliar = capObj.CodigoAuxiliar;
			Partida = capObj.Partida;
			ImportePartida = capObj.ImportePartida;
			UnidadesPartida = capObj.UnidadesPartida;
			HayHijosSubcontratados = capObj.HayHijosSubcontratados;
		}
	}
}
