/*
 * Models a budget calculation row at the level below NodoCalculoRecursoN2, whose NodosUnidadObra
 * container holds instances of this type. It carries the same key and value fields as its parent,
 * but owns no child collection of its own. Setters for the stored fields act only on a real change
 * and report it through ChangePersistenceState, with ObrCod and AnCont also raising IsKeyChanged.
 * Total is derived from PrecioUnitario and AnUnidad. Equality and hashing use five key fields.
 * Clone and Copy follow the base BusinessObject pattern, copying ten core fields through the
 * setters.
 */
using System;
using EvilAttributes;
using System.Data.Common;

namespace VelvoRia.Core.PresupuestosObra
{
    #region Class NodoCalculoRecursoN3

    /// <summary>
    /// With IsReference = true, an instance shared by more than one parent container is serialized
    /// once and then referenced by id.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class NodoCalculoRecursoN3 : BusinessObject
    {	
		#region Constructors / Destructors

        /// <summary>
        /// Assigns the backing fields directly, so construction raises no persistence-state change;
        /// the empty strings give Equals and GetHashCode non-null key fields to call into.
        /// </summary>
        public NodoCalculoRecursoN3()
		{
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
        }

        /// <summary>
        /// Stores the arguments unchecked and without the setters; any null passed for obrCod,
        /// anCapCod, anDesCod or anUniCod reaches Equals and GetHashCode as is.
        /// </summary>
        public NodoCalculoRecursoN3(string obrCod, string sPresupuesto, long anCont, string anCapCod, string anDesCod, int anDesCon, string anUniCod, decimal anUnidad, string anTipUni, string anEmpCod, string anArtCod)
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

        }

        #endregion

        #region Properties Validable

        private string obrCod;
        /// <summary>
        /// The validation attributes are declarations only; this class itself never evaluates the
        /// required, length or blank rules.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string ObrCod
        {
            get { return this.obrCod; }
            set
            {
                // Reassigning the same code is a no-op, so neither IsKeyChanged nor the
                // persistence state moves.
                if (this.obrCod != value)
                {
                    this.obrCod = value;
                    // ObrCod and AnCont are the only setters in this class that raise
                    // IsKeyChanged.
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
                // Presupuesto is stored without a persistence-state change or key flag, and Copy
                // leaves it as it was.
                if (this.sPresupuesto != value)
                {
                    this.sPresupuesto = value;
                }
            }
        }

        private long anCont;
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public long AnCont
        {
            get { return this.anCont; }
            set
            {
                // AnCont is one of the five Equals fields, and GetHashCode hashes its string form.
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
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [System.Runtime.Serialization.DataMember]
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
        /// AnDesCon is carried by Copy, but nodes that differ only in this number still compare
        /// equal.
        /// </summary>
        private int anDesCon;
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        [System.Runtime.Serialization.DataMember]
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
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        [System.Runtime.Serialization.DataMember]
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
        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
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
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [System.Runtime.Serialization.DataMember]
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
        /// AnUnidad is the factor that Total multiplies by PrecioUnitario.
        /// </summary>
        private decimal anUnidad;
        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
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
        /// DescripcionUnitario and the simple properties that follow keep whatever is assigned,
        /// without any change tracking, and Copy does not carry them.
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
            set { 
                
                // PrecioUnitario is tracked like the key fields: only a changed price calls
                // ChangePersistenceState.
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
            // Recalculated on every read in decimal, with no rounding; for example, a price of
            // 3.20 and 2.5 units give 8.000.
            get { return dPrecioUnitario * AnUnidad; }
            // Assignments, including those made during deserialization, are discarded, so Total
            // always reflects the two stored factors.
            set { }
        }

        /// <summary>
        /// These decimal-place counts are stored for whoever formats the values; no calculation in
        /// this class applies them.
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
        /// Ordered, received and pending quantities are independent values that do not affect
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


        /// <summary>
        /// ConsumoPend is a plain stored value; changing it does not mark the node modified.
        /// </summary>
        private decimal consumoPend;
        [System.Runtime.Serialization.DataMember]
        public decimal ConsumoPend
        {
            get { return consumoPend; }
            set { consumoPend = value; }
        }

        private string tipoUniPar;
        [System.Runtime.Serialization.DataMember]
        public string TipoUniPar
        {
            get { return tipoUniPar; }
            set { tipoUniPar = value; }
        }

        /// <summary>
        /// Imagen is outside the data contract because it has no DataMember attribute, so it is
        /// lost on a serialization round trip.
        /// </summary>
        private string imagen;
        public string Imagen
        {
            get { return imagen; }
            set { imagen = value; }
        }


        #endregion

        #region Interface Methods

        public override bool Equals(object obj)
        {
            // Returns false at once for null or for another type; otherwise it compares ObrCod,
            // AnCont, AnCapCod, AnDesCod and AnUniCod, ignoring price, quantity and descriptive
            // fields.
            return obj is NodoCalculoRecursoN3 &&
            (
                this.obrCod.Equals((obj as NodoCalculoRecursoN3).ObrCod) &&
                this.anCont.Equals((obj as NodoCalculoRecursoN3).AnCont) &&
                this.anCapCod.Equals((obj as NodoCalculoRecursoN3).AnCapCod) &&
                this.anDesCod.Equals((obj as NodoCalculoRecursoN3).AnDesCod) &&
                this.anUniCod.Equals((obj as NodoCalculoRecursoN3).AnUniCod)
            );
        }

        public override int GetHashCode()
        {
            // Adds up the hashes of the same five fields that Equals checks; changing any of them
            // while the node sits in a hash-based collection leaves it filed under its old hash.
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
        public NodoCalculoRecursoN3 Clone()
        {
            // Delegates the cloning to the base GetClone and casts the result to this type.
            return (NodoCalculoRecursoN3)this.GetClone();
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
            // Throws InvalidCastException if objBO is not a NodoCalculoRecursoN3.
            NodoCalculoRecursoN3 o = (NodoCalculoRecursoN3)objBO; //instancia clonada

			// Setter-based assignment means each differing field marks this node Modified, and
			// ObrCod or AnCont also raise IsKeyChanged; Presupuesto, price and display fields keep
			// their current values.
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
