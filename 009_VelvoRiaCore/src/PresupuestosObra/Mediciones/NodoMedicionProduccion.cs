/*
 * Pairs one budget tree node with its optional production measurement and exposes the pair as a
 * data contract whose members are renamed and sorted by Order for the serialized form. Code,
 * contract, description, unit and planned quantity are read live from the node's Elemento
 * according to TipoNodo, and their setters discard input. Percentage and completed quantity are
 * two views of the same progress. Setting either one on a Descompuesto node writes it to the
 * measurement and recomputes the other from the planned quantity. It then reports the
 * remaining-work and total-cost properties as modified. Many members dereference nodoPresupuesto,
 * so it must be set first, while a missing measurement makes the progress values read as zero.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Utils;

namespace VelvoRia.Core.PresupuestosObra.Mediciones
{
    /// <summary>
    /// Contiene la información del nodo del presupuesto y
    /// la medición
    /// </summary>
    [DataContract(IsReference=true, Name="NodeProjectProgress", Namespace="Core")]
    public class NodoMedicionProduccion : BusinessObject
    {
        #region Members
        private NodoPresupuesto nodoPresupuesto;
        private MedicionProduccion medicionProduccion;
        private string sObra;
        private string sPresupuesto;
        private DateTime fecha;
        private decimal medidasProducidas;
        /// <summary>
        /// medidasPorcentaje and medidasProducidas hold the last value read from or written through
        /// this wrapper; the setters compare new values against these copies, not against the
        /// measurement itself.
        /// </summary>
        private decimal medidasPorcentaje;
        /// <summary>
        /// Read back only by CostoTotal for Capitulo nodes, and filled only through the CostoTotal
        /// setter.
        /// </summary>
        private decimal totalCostoCap;
        private string imagen;
        #endregion

        #region Constructor

        /// <summary>
        /// Both references are stored without checks; a null measurement is handled by the progress
        /// members, whereas a null node makes many members throw NullReferenceException.
        /// </summary>
        public NodoMedicionProduccion(NodoPresupuesto nodoPresupuesto, MedicionProduccion medicionProduccion)
        {
            this.medicionProduccion = medicionProduccion;
            this.nodoPresupuesto = nodoPresupuesto;
        }

        #endregion

        #region Dynamic images
        
        /// <summary>
        /// Without DataMember this property is not part of the serialized contract; every set calls
        /// OnPropertyChanged, even when the value is unchanged.
        /// </summary>
        public string Imagen
        {
            get
            {
                return imagen;
            }
            set
            {
                imagen = value;
                OnPropertyChanged("Imagen");
            }
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Obtiene o Establece el nodo padre del presupuesto
        /// </summary>
        [DataMember(Name="Parent", Order=130)]
        public NodoPresupuesto Padre
        {
            // Delegates to the node's Padre; assignments are discarded.
            get { return nodoPresupuesto.Padre; }
            set { }
        }

        /// <summary>
        /// Obtiene o establece código del tipo de nodo del presupuesto
        /// </summary>
        [DataMember(Name="Code", Order=10)]
        public string Codigo 
        {
            get
            {
                string codigo = string.Empty;
                // Only Capitulo and Descompuesto nodes yield a code, each by casting Elemento to
                // the matching class; any other TipoNodo returns an empty string, and an Elemento
                // that does not match TipoNodo makes the cast throw InvalidCastException.
                switch (this.nodoPresupuesto.TipoNodo)
                {
                    case TipoNodoPres.Capitulo:
                        codigo = ((Capitulo)(this.nodoPresupuesto.Elemento)).Codigo;
                        break;
                    case TipoNodoPres.Descompuesto:
                        codigo = ((Descompuesto)(this.nodoPresupuesto.Elemento)).Codigo;
                        break;
                }
                return codigo;
            }
            set { }
        }

        /// <summary>
        /// Obtiene o establece el código del contrato para el nodo del presupuesto
        /// </summary>
        [DataMember(Name="Contract", Order=20)]
        public int Contrato
        {
            get
            {
                int contrato = 0;
                // Only Descompuesto nodes carry a contract number; chapters and any other type
                // read 0.
                switch (this.nodoPresupuesto.TipoNodo)
                {
                    case TipoNodoPres.Descompuesto:
                        contrato = ((Descompuesto)(this.nodoPresupuesto.Elemento)).Contrato;
                        break;
                }
                return contrato;
            }
            set { }
        }

        /// <summary>
        /// Obtiene o establece la descripción del nodo del presupuesto
        /// </summary>
        [DataMember(Name="Description", Order=30)]
        public string Descripcion
        {
            get
            {
                string descripcion = string.Empty;
                switch (this.nodoPresupuesto.TipoNodo)
                {
                    case TipoNodoPres.Capitulo:
                        descripcion = ((Capitulo)(this.nodoPresupuesto.Elemento)).Descripcion;
                        break;
                    case TipoNodoPres.Descompuesto:
                        descripcion = ((Descompuesto)(this.nodoPresupuesto.Elemento)).Descripcion;
                        break;
                }
                return descripcion;
            }
            set { }
        }

        /// <summary>
        /// Obtiene o establece las medidas proyectadas para las unidades de obra
        /// </summary>
        [DataMember(Name="PlannedWork", Order=50)]
        public decimal MedidasProyectadas
        {
            get
            {
                decimal medidasProyectadas = 0;
                // Reading this value also writes it into the measurement's MedidasProyectadas, so
                // every getter or serializer pass that reads it keeps the measurement in step with
                // the budget; non-Descompuesto nodes return 0 and write nothing.
                switch (this.nodoPresupuesto.TipoNodo)
                {
                    case TipoNodoPres.Descompuesto:
                        medidasProyectadas = ((Descompuesto)(this.nodoPresupuesto.Elemento)).UnidadesUnidadObra;
                        if (ElementoMedicionProduccion != null)
                        {
                            ElementoMedicionProduccion.MedidasProyectadas = medidasProyectadas;
                        }
                        break;
                }
                return medidasProyectadas;
            }
            set { }
        }

        /// <summary>
        /// Obtiene o establece el número de línea
        /// </summary>
        [DataMember(Name="LineNumber", Order=40)]
        public int NumeroLinea
        {
            get
            {
                int result = 0;
                // With no measurement attached the line number reads 0.
                if (this.medicionProduccion != null)
                {
                    result = this.medicionProduccion.LineaNumero;
                }
                return result;
            }
            set { }
        }

        /// <summary>
        /// Obtiene o establece el porcentaje en las medidas
        /// </summary>
        [DataMember(Name="Percentage", Order=60)]
        public decimal MedidasPorcentaje
        {
            get 
            {
                decimal percentage = 0;
                // With a measurement, the read refreshes the cached copy; with none it returns 0
                // and leaves the cache as it was.
                if (this.medicionProduccion != null)
                {
                    percentage = this.medicionProduccion.MedidasPorcentaje;
                    this.medidasPorcentaje = percentage;
                }
                return percentage;
            }
            set
            {
                // Skipped when no measurement is attached or the value equals the cached copy, so
                // a set before any read compares against the cache's last value, 0 on a new
                // object. For non-Descompuesto nodes only the cache changes.
                if ( this.medicionProduccion != null && this.medidasPorcentaje != value)
                {
                    this.medidasPorcentaje = value;
                    switch (nodoPresupuesto.TipoNodo)
                    {
                        case TipoNodoPres.Descompuesto:
                            this.medicionProduccion.MedidasPorcentaje = value;
                            this.ChangePersistenceState(PersistenceStateEnum.Modified, "MedidasPorcentaje");

                            // Completed quantity is derived only when the planned quantity is
                            // nonzero. Planned 200 at 25 percent gives 200 * 0.25 = 50, rounded to
                            // DigitosCantidad places with Math.Round's default to-even midpoint
                            // rule. It writes the measurement directly, not
                            // this.MedidasProducidas, so the two setters never call each other.
                            if (this.MedidasProyectadas != 0)
                            {
                                this.medicionProduccion.MedidasProducidas = Math.Round(
                                    this.MedidasProyectadas * (this.medidasPorcentaje / 100),
                                            nodoPresupuesto.DigitosCantidad);
                                this.ChangePersistenceState(PersistenceStateEnum.Modified, "MedidasProducidas");
                            }
                            // Remaining work and cost both derive from the completed quantity, so
                            // they are reported as modified even when the planned quantity is 0
                            // and nothing was recomputed.
                            this.ChangePersistenceState(PersistenceStateEnum.Modified, "MedidasPorEjecutar");
                            this.ChangePersistenceState(PersistenceStateEnum.Modified, "CostoTotal");
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Obtiene o Establece las unidades producidas
        /// </summary>
        [DataMember(Name="CompletedWork", Order=70)]
        public decimal MedidasProducidas
        {
            get 
            {
                decimal medidasProducidas = 0;
                if (this.medicionProduccion != null)
                {
                    medidasProducidas = this.medicionProduccion.MedidasProducidas;
                    this.medidasProducidas = medidasProducidas;
                }
                return medidasProducidas;
            }
            set
            {
                // Same guard as the percentage setter: no measurement or a value equal to the
                // cached copy makes the assignment a no-op, and only Descompuesto nodes reach the
                // measurement.
                if (this.medicionProduccion != null
                        && this.medidasProducidas != value)
                {
                    this.medidasProducidas = value;
                    switch (this.nodoPresupuesto.TipoNodo)
                    {
                        case TipoNodoPres.Descompuesto:
                            this.medicionProduccion.MedidasProducidas = value;
                            this.ChangePersistenceState(PersistenceStateEnum.Modified, "MedidasProducidas");

                            // Percentage is completed divided by planned times 100: 50 of 200
                            // gives 25. It is rounded to DigitosCantidad places, and the zero
                            // check prevents a DivideByZeroException from decimal division. The
                            // cached medidasPorcentaje is not updated here and catches up on the
                            // next read of MedidasPorcentaje.
                            if (this.MedidasProyectadas != 0)
                            {
                                decimal result = (this.medidasProducidas
                                    / this.MedidasProyectadas) * 100;
                                this.medicionProduccion.MedidasPorcentaje =
                                    Math.Round(result, nodoPresupuesto.DigitosCantidad);
                                this.ChangePersistenceState(PersistenceStateEnum.Modified, "MedidasPorcentaje");
                            }
                            this.ChangePersistenceState(PersistenceStateEnum.Modified, "MedidasPorEjecutar");
                            this.ChangePersistenceState(PersistenceStateEnum.Modified, "CostoTotal");
                            break;
                    }
            }
        }
        }

        /// <summary>
        /// Obtiene o Establece la unidad de medida
        /// </summary>
        [DataMember(Name="MeasureUnit", Order=35)]
        public string UnidadMedida
        {
            get
            {
                string unidad = string.Empty;
                // The unit text comes from the Descompuesto's TipoDescompuesto; any other node
                // type reads an empty string.
                switch (this.nodoPresupuesto.TipoNodo)
                {
                    case TipoNodoPres.Descompuesto:
                        unidad = ((Descompuesto)(this.nodoPresupuesto.Elemento)).TipoDescompuesto;
                        break;
                }
                return unidad;
            }
            set
            {
            }
        }

        /// <summary>
        /// Obtiene o Establece unidades por ejecutar
        /// </summary>
        [DataMember(Name="RemainingWork", Order=80)]
        public decimal MedidasPorEjecutar
        {
            get
            {
                // Planned minus completed, for example 200 - 50 = 150; with no measurement it
                // equals the planned quantity. It goes negative when more is completed than
                // planned, and the read also pushes the planned quantity into the measurement.
                return this.MedidasProyectadas - this.MedidasProducidas;
            }
            set
            {
            }
        }

        /// <summary>
        /// Obtiene o Establece el costo total medido
        /// </summary>
        [DataMember(Name="Total", Order=90)]
        public decimal CostoTotal
        {
            get
            {
                // For a Descompuesto each factor is rounded away from zero before multiplying, and
                // the product is rounded again. With 2 digits everywhere, completed 12.345 becomes
                // 12.35 and price 3.1 becomes 3.10. Their product 38.285 gives a total of 38.29.
                decimal unidadesProducidas = Math.Round(this.MedidasProducidas,
                                nodoPresupuesto.DigitosCantidad, MidpointRounding.AwayFromZero);
                decimal precioCosto = Math.Round(nodoPresupuesto.PrecioCosto, 
                                            nodoPresupuesto.DigitosPCosto, MidpointRounding.AwayFromZero);
                decimal total = 0;
                switch (nodoPresupuesto.TipoNodo)
                {
                    // Chapters return the stored total exactly as it was assigned, with no
                    // rounding; any node type other than Capitulo and Descompuesto reads 0.
                    case TipoNodoPres.Capitulo:
                        total = this.totalCostoCap;
                        break;

                    case TipoNodoPres.Descompuesto:
                        total = Math.Round(unidadesProducidas * precioCosto,
                            nodoPresupuesto.DigitosTotalCosto, MidpointRounding.AwayFromZero);
                        break;
                }
                return total;
            }
            set 
            {
                // Stores the value for any node type, but only a Capitulo node ever reads it back.
                this.totalCostoCap = value;
            }
        }

        /// <summary>
        /// Obtiene o Establece el código de la obra
        /// </summary>
        [DataMember(Name="ProjectId", Order=5)]
        public string Obra
        {
            get
            {
                return this.sObra;
            }
            set
            {
                this.sObra = value;
            }
        }

        /// <summary>
        /// Obtiene o Establece el código del presupuesto
        /// </summary>
        [DataMember(Name="EstimateId", Order=6)]
        public string Presupuesto
        {
            get
            {
                return this.sPresupuesto;
            }
            set
            {
                this.sPresupuesto = value;
            }
        }

        /// <summary>
        /// Obtiene o Establece la fecha
        /// </summary>
        [DataMember(Name="Date", Order=100)]
        public DateTime Fecha
        {
            get
            {
                return this.fecha;
            }
            set
            {
                this.fecha = value;
            }
        }

        /// <summary>
        /// Obtiene o Establece el nodo del presupuesto
        /// </summary>
        [DataMember(Name="ItemEstimate", Order=110)]
        public NodoPresupuesto ElementoPresupuesto
        {
            get
            {
                return this.nodoPresupuesto;
            }
            set
            {
                // Replacing the node changes every derived value at once, because none of them is
                // cached apart from the two progress copies.
                this.nodoPresupuesto = value;
            }
        }

        /// <summary>
        /// Obtiene o Establece la medición de producción
        /// </summary>
        [DataMember(Name="ItemProjectProgress", Order=120)]
        public MedicionProduccion ElementoMedicionProduccion
        {
            get
            {
                return this.medicionProduccion;
            }
            set
            {
                this.medicionProduccion = value;
            }
        }

        /// <summary>
        /// Devuelve si las entidades de serialización son iguales
        /// </summary>
        /// <param name="obj">Objeto</param>
        /// <returns>True si lo son, False si no lo son</returns>
        public override bool Equals(object obj)
        {
            // Two instances count as equal whenever their hash codes match, so the result follows
            // the hash codes of the measurement and node, not a field-by-field comparison.
            return obj is NodoMedicionProduccion
                && this.GetHashCode() == obj.GetHashCode();
        }

        /// <summary>
        /// Obtiene el código hash de la entidad de la medición de producción
        /// </summary>
        /// <returns>Código Hash</returns>
        public override int GetHashCode()
        {
            // A missing measurement contributes int.MaxValue. In the default unchecked context,
            // adding a positive node hash to it wraps to a negative number instead of throwing.
            int hashCode = (this.medicionProduccion != null) ? this.medicionProduccion.GetHashCode() : int.MaxValue;
            hashCode += this.nodoPresupuesto.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Copia la entidad
        /// </summary>
        /// <param name="objBO">Entidad</param>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for another BusinessObject type. Capitulo and
            // Descompuesto sources get a fresh NodoPresupuesto of the same type before its content
            // is copied; for any other type the source is copied into the current
            // ElementoPresupuesto.
            NodoMedicionProduccion nodo = (NodoMedicionProduccion)objBO;
            //Nodo
            switch (nodo.ElementoPresupuesto.TipoNodo)
            {
                case TipoNodoPres.Capitulo:
                    this.ElementoPresupuesto = new NodoPresupuesto(TipoNodoPres.Capitulo);
                    break;
                case TipoNodoPres.Descompuesto:
                    this.ElementoPresupuesto = new NodoPresupuesto(TipoNodoPres.Descompuesto);
                    break;
            }
            this.ElementoPresupuesto.Copy(nodo.ElementoPresupuesto);
            //Medición Produccion
            if (nodo.medicionProduccion != null)
            {
                // A fresh measurement copy replaces the current one only when the source has a
                // measurement; otherwise the current measurement is kept, and Obra, Presupuesto,
                // Fecha, Imagen and the cached values are not copied.
                this.ElementoMedicionProduccion = new MedicionProduccion();
                this.ElementoMedicionProduccion.Copy(nodo.ElementoMedicionProduccion);
            }
        }
        #endregion
    }
}
