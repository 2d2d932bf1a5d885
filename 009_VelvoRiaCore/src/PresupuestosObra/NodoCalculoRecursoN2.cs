/*
 * Holds one budget calculation row as a serializable business object, and owns a BusinessContainer
 * of NodoCalculoRecursoN3 rows as its children. Most setters change the field only when the new
 * value differs, and then hand the property name to ChangePersistenceState so the base class
 * records the edit. ObrCod and AnCont also raise IsKeyChanged. Total is not stored but computed
 * from PrecioUnitario and AnUnidad on each read. Equality and hashing use five key fields. Copy
 * pulls ten core fields from another instance through the setters, so the receiver is marked
 * modified wherever a value differs.
 */
using System;
using EvilAttributes;
using System.Data.Common;

namespace VelvoRia.Core.PresupuestosObra
{
    #region Class NodoCalculoRecursoN2

    /// <summary>
    /// IsReference = true makes DataContractSerializer write each instance once and point to it by
    /// id wherever else it appears, so a node reachable from several containers keeps a single
    /// identity.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class NodoCalculoRecursoN2 : BusinessObject
    {	
		#region Constructors / Destructors

        /// <summary>
        /// Fields are written directly rather than through the properties, so a new node starts
        /// with no persistence-state change and with IsKeyChanged untouched.
        /// </summary>
        public NodoCalculoRecursoN2()
		{
			// Strings start empty rather than null because Equals and GetHashCode call methods on
			// obrCod, anCapCod, anDesCod and anUniCod.
			obrCod = string.Empty;
			sPresupuesto = string.Empty;
			anCont = 0;
			anCapCod = string.Empty;
			anDesCod = string.Empty;
			anDesCon = 0;
			anUniCod = string.Empty;
			anUnidad = 0;
			anTipUni = string.Empty;
			anEmpCod = string.Empty;
            anArtCod = string.Empty;
            // The child container is created up front, so NodosUnidadObra returns an empty, usable
            // container straight after construction.
            nodosUnidadObra = new BusinessContainer<NodoCalculoRecursoN3>();
        }

        /// <summary>
        /// Arguments are stored exactly as given, null strings included, without going through the
        /// setters or the Validate rules, so the node starts without a Modified state; each
        /// instance still gets its own empty child container.
        /// </summary>
        public NodoCalculoRecursoN2(string obrCod, string sPresupuesto, long anCont, string anCapCod, string anDesCod, int anDesCon, string anUniCod, decimal anUnidad, string anTipUni, string anEmpCod, string anArtCod)
        {
            this.obrCod = obrCod;
            this.sPresupuesto = sPresupuesto;
            this.anCont = anCont;
            this.anCapCod = anCapCod;
            this.anDesCod = anDesCod;
            this.anDesCon = anDesCon;
            this.anUniCod = anUniCod;
            this.anUnidad = anUnidad;
            this.anTipUni = anTipUni;
            this.anEmpCod = anEmpCod;
            this.anArtCod = anArtCod;
            nodosUnidadObra = new BusinessContainer<NodoCalculoRecursoN3>();
        }

        #endregion

        #region Properties Validable

        private string obrCod;
        /// <summary>
        /// These attributes only declare the rules (required, not blank, at most five characters);
        /// nothing in this class evaluates them.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [System.Runtime.Serialization.DataMember]
        public string ObrCod
        {
            get { return this.obrCod; }
            set
            {
                // Comparing first means assigning the current value again leaves both IsKeyChanged
                // and the persistence state as they were.
                if (this.obrCod != value)
                {
                    this.obrCod = value;
                    // Only ObrCod and AnCont raise IsKeyChanged; AnCapCod, AnDesCod and AnUniCod
                    // take part in Equals but their setters do not touch this flag.
                    this.IsKeyChanged = true;
                    //Pasa el estado de persistencia a modificado
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCod");
				}
			}
		}

        private string sPresupuesto;
        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Presupuesto
        {
            get { return this.sPresupuesto; }
            set
            {
                // This setter only stores the value: it neither calls ChangePersistenceState nor
                // sets IsKeyChanged, and Copy does not carry Presupuesto over.
                if (this.sPresupuesto != value)
                {
                    this.sPresupuesto = value;
                }
            }
        }

        private long anCont;
        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        public long AnCont
        {
            get { return this.anCont; }
            set
            {
                // AnCont is a long that feeds both Equals and GetHashCode, where it is hashed
                // through its decimal string form.
                if (this.anCont != value)
                {
                    this.anCont = value;
                    this.IsKeyChanged = true;
					//Pasa el estado de persistencia a modificado
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnCont");
				}
			}
		}

        private string anCapCod;
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [System.Runtime.Serialization.DataMember]
        public string AnCapCod
        {
            get { return this.anCapCod; }
            set
            {
                if (this.anCapCod != value)
                {
                    this.anCapCod = value;
                    //Pasa el estado de persistencia a modificado
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnCapCod");
				}
			}
		}

        private string anDesCod;
        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string AnDesCod
        {
            get { return this.anDesCod; }
            set
            {
                if (this.anDesCod != value)
                {
                    this.anDesCod = value;
                    //Pasa el estado de persistencia a modificado
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnDesCod");
				}
			}
		}

        /// <summary>
        /// AnDesCon is copied by Copy but takes no part in Equals or GetHashCode, so two nodes that
        /// differ only here compare equal.
        /// </summary>
        private int anDesCon;
        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public int AnDesCon
        {
            get { return this.anDesCon; }
            set
            {
                if (this.anDesCon != value)
                {
                    this.anDesCon = value;
                    //Pasa el estado de persistencia a modificado
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnDesCon");
				}
			}
		}

        private string anUniCod;
        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public string AnUniCod
        {
            get { return this.anUniCod; }
            set
            {
                if (this.anUniCod != value)
                {
                    this.anUniCod = value;
                    //Pasa el estado de persistencia a modificado
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnUniCod");
				}
			}
		}

        private string anTipUni;
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        [System.Runtime.Serialization.DataMember]
        public string AnTipUni
        {
            get { return this.anTipUni; }
            set
            {
                if (this.anTipUni != value)
                {
                    this.anTipUni = value;
                    //Pasa el estado de persistencia a modificado
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnTipUni");
				}
			}
		}

        private string anEmpCod;
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [System.Runtime.Serialization.DataMember]
        public string AnEmpCod
        {
            get { return this.anEmpCod; }
            set
            {
                if (this.anEmpCod != value)
                {
                    this.anEmpCod = value;
                    //Pasa el estado de persistencia a modificado
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnEmpCod");
				}
			}
		}

        private string anArtCod;
        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string AnArtCod
        {
            get { return this.anArtCod; }
            set
            {
                if (this.anArtCod != value)
                {
                    this.anArtCod = value;
                    //Pasa el estado de persistencia a modificado
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnArtCod");
				}
			}
		}


        /// <summary>
        /// AnUnidad is the quantity that Total multiplies by PrecioUnitario; a change here alters
        /// Total on the next read.
        /// </summary>
        private decimal anUnidad;
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public decimal AnUnidad
        {
            get { return this.anUnidad; }
            set
            {
                if (this.anUnidad != value)
                {
                    this.anUnidad = value;
                    //Pasa el estado de persistencia a modificado
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "AnUnidad");
                }
            }
        }


        /// <summary>
        /// DescripcionUnitario and the plain properties after it store values without comparing
        /// them and without ChangePersistenceState, so editing them does not mark the node
        /// modified, and Copy does not transfer them.
        /// </summary>
        private string sDescripcionUnitario = string.Empty;
        [System.Runtime.Serialization.DataMember]
        public string DescripcionUnitario
        {
            get { return this.sDescripcionUnitario; }
            set { this.sDescripcionUnitario = value; }
        }

        private Decimal dPrecioUnitario;
        [System.Runtime.Serialization.DataMember]
        public Decimal PrecioUnitario
        {
            get { return dPrecioUnitario; }
            set
            {

                // Unlike the display fields around it, PrecioUnitario records a Modified state,
                // because Total depends on it.
                if (this.dPrecioUnitario != value)
                {
                    this.dPrecioUnitario = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioUnitario");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public Decimal Total
        {
            // Computed in decimal on every read, with no rounding here and no use of
            // DecimalesTotal; for example, a PrecioUnitario of 12.50 and an AnUnidad of 4 give
            // 50.00.
            get { return dPrecioUnitario * AnUnidad; }
            // The empty setter discards any assignment; because the member is still a DataMember,
            // it is written on serialization, while a deserialized value is dropped and the total
            // is recomputed from the two stored factors.
            set { }
        }

        /// <summary>
        /// DecimalesPrecio, DecimalesConsumo and DecimalesTotal are plain integers carried for
        /// whoever formats the values; nothing in this class rounds with them.
        /// </summary>
        private int decimalesPrecio;
        [System.Runtime.Serialization.DataMember]
        public int DecimalesPrecio
        {
            get { return decimalesPrecio; }
            set { decimalesPrecio = value; }
        }

        private int decimalesConsumo;
        [System.Runtime.Serialization.DataMember]
        public int DecimalesConsumo
        {
            get { return decimalesConsumo; }
            set { decimalesConsumo = value; }
        }

        private int decimalesTotal;
        [System.Runtime.Serialization.DataMember]
        public int DecimalesTotal
        {
            get { return decimalesTotal; }
            set { decimalesTotal = value; }
        }

        /// <summary>
        /// UnidadesPedidas, UnidadesRecibidas and ConsumoPend are stored as given, with no link to
        /// AnUnidad or Total.
        /// </summary>
        private decimal unidadesPedidas;
        [System.Runtime.Serialization.DataMember]
        public decimal UnidadesPedidas
        {
            get { return unidadesPedidas; }
            set { unidadesPedidas = value; }
        }

        private decimal unidadesRecibidas;
        [System.Runtime.Serialization.DataMember]
        public decimal UnidadesRecibidas
        {
            get { return unidadesRecibidas; }
            set { unidadesRecibidas = value; }
        }

        private string unidadMedida = string.Empty;
        [System.Runtime.Serialization.DataMember]
        public string UnidadMedida
        {
            get { return unidadMedida; }
            set { unidadMedida = value; }
        }


        private string idUniPar;
        [System.Runtime.Serialization.DataMember]
        public string IdUniPar
        {
            get { return idUniPar; }
            set { idUniPar = value; }
        }

        private string tipoUniPar;
        [System.Runtime.Serialization.DataMember]
        public string TipoUniPar
        {
            get { return tipoUniPar; }
            set { tipoUniPar = value; }
        }

        private decimal consumoPend;
        [System.Runtime.Serialization.DataMember]
        public decimal ConsumoPend
        {
            get { return consumoPend; }
            set { consumoPend = value; }
        }

        /// <summary>
        /// Imagen has no DataMember attribute, so it is left out of the data contract;
        /// DataContractSerializer does not run constructors, so it comes back null after
        /// deserialization.
        /// </summary>
        private string imagen;
        public string Imagen
        {
            get { return imagen; }
            set { imagen = value; }
        }

        private BusinessContainer<NodoCalculoRecursoN3> nodosUnidadObra;
        [System.Runtime.Serialization.DataMember]
        public BusinessContainer<NodoCalculoRecursoN3> NodosUnidadObra
        {
            get { return this.nodosUnidadObra; }
            set
            {
                // This compares container references, so assigning a different container marks the
                // node Modified, while adding to or removing from the existing container does not
                // pass through this setter.
                if (this.nodosUnidadObra != value)
                {
                    this.nodosUnidadObra = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NodosUnidadObra");
                }
            }
        }   


        #endregion

        #region Interface Methods

        public override bool Equals(object obj)
        {
            // The is check returns false for null or for another type before any cast runs; each
            // key field of the other node is then reached through its own as cast.
            return obj is NodoCalculoRecursoN2 &&
            (
                this.obrCod.Equals((obj as NodoCalculoRecursoN2).ObrCod) &&
                this.anCont.Equals((obj as NodoCalculoRecursoN2).AnCont) &&
                this.anCapCod.Equals((obj as NodoCalculoRecursoN2).AnCapCod) &&
                this.anDesCod.Equals((obj as NodoCalculoRecursoN2).AnDesCod) &&
                this.anUniCod.Equals((obj as NodoCalculoRecursoN2).AnUniCod)
            );
        }

        public override int GetHashCode()
        {
            // Sums the hashes of the same five fields that Equals compares, so equal nodes hash
            // alike; the sum wraps on overflow because C# arithmetic is unchecked by default.
            return this.obrCod.GetHashCode() +
                this.anCont.ToString().GetHashCode() +
                this.anCapCod.ToString().GetHashCode() +
                this.anDesCod.ToString().GetHashCode() +
                this.anUniCod.ToString().GetHashCode();
        }

        #endregion

        #region Interface Implementation

        /// <summary>
        /// Devuelve un clon de la instancia que gestiona propiedades de transacción y nivel de aislamiento
        /// </summary>
        public NodoCalculoRecursoN2 Clone()
        {
            // Casts the base class's GetClone result back to this type, so callers receive a typed
            // copy.
            return (NodoCalculoRecursoN2)this.GetClone();
        }

        /// <summary>
        /// Asignaciones por miembro de una instancia "esclava" a la instancia actual.
        /// </summary>
        /// <param name="objBO">Instancia a clonar.</param>
        /// <remarks>Es necesario asignar por miembro porque ciertas
        /// propiedades no deben clonarse, como por ejemplo el estado de la persistencia
        /// y la propiedad que gestiona la transacción asociada.
        /// </remarks>
        public override void Copy(BusinessObject objBO)
        {
            // A direct cast, so passing any other BusinessObject subtype throws
            // InvalidCastException before anything is copied.
            NodoCalculoRecursoN2 o = (NodoCalculoRecursoN2)objBO; //instancia clonada

			// Each assignment goes through the setter, so every differing value marks the receiver
			// Modified, and a differing ObrCod or AnCont also sets IsKeyChanged; Presupuesto,
			// price, display fields and NodosUnidadObra are not copied, so the receiver keeps its
			// own children.
			ObrCod =  o.ObrCod;
			AnCont =  o.AnCont;
			AnCapCod =  o.AnCapCod;
			AnDesCod =  o.AnDesCod;
			AnDesCon =  o.AnDesCon;
			AnUniCod =  o.AnUniCod;
			AnUnidad =  o.AnUnidad;
			AnTipUni =  o.AnTipUni;
			AnEmpCod =  o.AnEmpCod;
			AnArtCod =  o.AnArtCod;

		}

        #endregion


    }
    #endregion
}
