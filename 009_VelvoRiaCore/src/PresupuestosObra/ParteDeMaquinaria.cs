/*
 * Holds a record of 45 values (a date, ints, a long, decimals and strings) whose identity is the
 * pair Fecha plus CodLinea. Every setter follows one pattern: when the new value differs, it
 * stores the value and reports Modified to the base BusinessObject through ChangePersistenceState,
 * and the two key setters also raise IsKeyChanged. Length and digit limits live only in attributes
 * on the properties, so the setters themselves accept any value. Equals and GetHashCode consider
 * only the key pair, and Clone defers to the base GetClone. Copy replays every property through
 * its setter, so a copy registers as a series of ordinary edits.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.PresupuestosObra
{
    [DataContract(IsReference = true)]
    public class ParteDeMaquinaria : BusinessObject
    {
        /// <summary>
        /// First half of the identity. Together with codLinea it is the only state Equals and
        /// GetHashCode read, and its setter is one of only two that raise IsKeyChanged.
        /// </summary>
        private DateTime fecha;
        private int codLinea;
        /// <summary>
        /// From here on every field is plain data: changing one marks the object Modified but never
        /// raises IsKeyChanged and never affects equality or hashing.
        /// </summary>
        private string codInmovilizadoIngreso;
        /// <summary>
        /// promocion through descompuesto are codes whose properties cap them at between 4 and 15
        /// characters; none of them takes part in equality.
        /// </summary>
        private string promocion;
        private string presupuestoProm;
        private string partida;
        private string subpartida;
        private string obra;
        private string presupuestoObra;
        private string capitulo;
        private string descompuesto;
        /// <summary>
        /// contrato is an int whose property message caps it at 4 digits, the same limit as
        /// codLinea.
        /// </summary>
        private int contrato;
        private string codZona;
        private string comentario;
        /// <summary>
        /// The decimal fields carry digit caps in their property attributes: 9 for unidadesTiempo
        /// and unidadesVend, 17 for precioHora and precioVenta, and 12 for unidadesInmov.
        /// </summary>
        private decimal unidadesTiempo;
        private string centroCosto;
        private decimal precioHora;
        private string codTarifa;
        private string tipoTarifa;
        private string desTarifa;
        private string desCCosto;
        /// <summary>
        /// The four cCosto fields are not interchangeable slots: their properties cap them at 5,
        /// 10, 15 and 6 characters in turn.
        /// </summary>
        private string cCosto1;
        private string cCosto2;
        private string cCosto3;
        private string cCosto4;
        private string empresaFactura;
        private string serieFactura;
        /// <summary>
        /// Held as a long because its property allows up to 15 digits, more than an int can store.
        /// </summary>
        private long numeroFactura;
        /// <summary>
        /// codIntercambio and gPTrabajador share a 5-digit cap; nroLineaImfra is limited to 3.
        /// </summary>
        private int codIntercambio;
        private decimal unidadesVend;
        private decimal precioVenta;
        private int nroLineaImfra;
        private string unitario;
        /// <summary>
        /// gtoEstruct1 is capped at 5 characters, while gtoEstruct2 through gtoEstruct5 allow 10
        /// each.
        /// </summary>
        private string gtoEstruct1;
        private string gtoEstruct2;
        private string gtoEstruct3;
        private string gtoEstruct4;
        private string gtoEstruct5;
        private string categoriaGP;
        private string codGasto;
        private string desGasto;
        private string reparConsumo;
        private string codInmovilizadoGasto;
        private int gPTrabajador;
        private decimal unidadesInmov;

        /// <summary>
        /// Starts every string empty and every number at zero. A new instance therefore has
        /// non-null text for comparisons, and each setter treats the first differing assignment as
        /// a change to record.
        /// </summary>
        public ParteDeMaquinaria()
        {
            fecha = DateUtil.MinValue;    // De ser requerido se tratará aparte
            codLinea = 0;
            codInmovilizadoIngreso = String.Empty;
            promocion = String.Empty;
            presupuestoProm = String.Empty;
            partida = String.Empty;
            subpartida = String.Empty;
            obra = String.Empty;
            presupuestoObra = String.Empty;
            capitulo = String.Empty;
            descompuesto = String.Empty;
            contrato = 0;
            codZona = String.Empty;
            comentario = String.Empty;
            unidadesTiempo = 0;
            centroCosto = String.Empty;
            precioHora = 0;
            codTarifa = String.Empty;
            tipoTarifa = String.Empty;
            desTarifa = String.Empty;
            desCCosto = String.Empty;
            cCosto1 = String.Empty;
            cCosto2 = String.Empty;
            cCosto3 = String.Empty;
            cCosto4 = String.Empty;
            empresaFactura = String.Empty;
            serieFactura = String.Empty;
            numeroFactura = 0;
            codIntercambio = 0;
            unidadesVend = 0;
            precioVenta = 0;
            nroLineaImfra = 0;
            unitario = String.Empty;
            gtoEstruct1 = String.Empty;
            gtoEstruct2 = String.Empty;
            gtoEstruct3 = String.Empty;
            gtoEstruct4 = String.Empty;
            gtoEstruct5 = String.Empty;
            categoriaGP = String.Empty;
            codGasto = String.Empty;
            desGasto = String.Empty;
            reparConsumo = String.Empty;
            codInmovilizadoGasto = String.Empty;
            gPTrabajador = 0;
            unidadesInmov = 0;
        }

        /// <summary>
        /// Takes all 45 values positionally, in field order. Many neighbouring parameters are
        /// strings, so a call that swaps two of them still compiles and silently stores each value
        /// in the wrong field. Named arguments or the setters avoid that risk.
        /// </summary>
        public ParteDeMaquinaria(DateTime fecha, int codLinea, string codInmovilizadoIngreso,
            string promocion, string presupuestoProm, string partida, string subpartida,
            string obra, string presupuestoObra, string capitulo, string descompuesto, 
            int contrato, string codZona, string comentario, decimal unidadesTiempo,
            string centroCosto, decimal precioHora, string codTarifa, string tipoTarifa,
            string desTarifa, string desCCosto, string cCosto1, string cCosto2, string cCosto3,
            string cCosto4, string empresaFactura, string serieFactura, long numeroFactura,
            int codIntercambio, decimal unidadesVend, decimal precioVenta, int nroLineaImfra,
            string unitario, string gtoEstruct1, string gtoEstruct2, string gtoEstruct3,
            string gtoEstruct4, string gtoEstruct5, string categoriaGP, string codGasto,
            string desGasto, string reparConsumo, string codInmovilizadoGasto, 
            int gPTrabajador, decimal unidadesInmov)
        {
            // Writes fields directly instead of through the setters, so this constructor itself
            // records no Modified state, raises no IsKeyChanged, skips the attribute limits and
            // keeps any null string exactly as passed.
            this.fecha = fecha;
            this.codLinea = codLinea;
            this.codInmovilizadoIngreso = codInmovilizadoIngreso;
            this.promocion = promocion;
            this.presupuestoProm = presupuestoProm;
            this.partida = partida;
            this.subpartida = subpartida;
            this.obra = obra;
            this.presupuestoObra = presupuestoObra;
            this.capitulo = capitulo;
            this.descompuesto = descompuesto;
            this.contrato = contrato;
            this.codZona = codZona;
            this.comentario = comentario;
            this.unidadesTiempo = unidadesTiempo;
            this.centroCosto = centroCosto;
            this.precioHora = precioHora;
            this.codTarifa = codTarifa;
            this.tipoTarifa = tipoTarifa;
            this.desTarifa = desTarifa;
            this.desCCosto = desCCosto;
            this.cCosto1 = cCosto1;
            this.cCosto2 = cCosto2;
            this.cCosto3 = cCosto3;
            this.cCosto4 = cCosto4;
            this.empresaFactura = empresaFactura;
            this.serieFactura = serieFactura;
            this.numeroFactura = numeroFactura;
            this.codIntercambio = codIntercambio;
            this.unidadesVend = unidadesVend;
            this.precioVenta = precioVenta;
            this.nroLineaImfra = nroLineaImfra;
            this.unitario = unitario;
            this.gtoEstruct1 = gtoEstruct1;
            this.gtoEstruct2 = gtoEstruct2;
            this.gtoEstruct3 = gtoEstruct3;
            this.gtoEstruct4 = gtoEstruct4;
            this.gtoEstruct5 = gtoEstruct5;
            this.categoriaGP = categoriaGP;
            this.codGasto = codGasto;
            this.desGasto = desGasto;
            this.reparConsumo = reparConsumo;
            this.codInmovilizadoGasto = codInmovilizadoGasto;
            this.gPTrabajador = gPTrabajador;
            this.unidadesInmov = unidadesInmov;
        }

        // KEY
        [ValidateRequired("Campo obligatorio.")]
        public DateTime Fecha
        {
            get { return fecha; }
            set
            {
                // DateTime inequality compares ticks only. A value that differs just in Kind, such
                // as local versus UTC with the same ticks, counts as unchanged and is not
                // recorded.
                if (fecha != value)
                {
                    fecha = value;
                    // Only Fecha and CodLinea raise this flag, matching the pair that Equals and
                    // GetHashCode use.
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
        }

        // KEY
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public int CodLinea
        {
            get { return codLinea; }
            set
            {
                // The setter stores any int. The 4-digit cap in the attribute message (9999 fits,
                // 10000 has five digits) holds only where these attributes are evaluated.
                if (codLinea != value)
                {
                    codLinea = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodLinea");
                }
            }
        }

        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodInmovilizadoIngreso
        {
            get { return codInmovilizadoIngreso; }
            set
            {
                // All string setters share this rule: != compares text by value, so reassigning
                // equal text records nothing, and null is stored like any other value because
                // nothing here rejects it.
                if (codInmovilizadoIngreso != value)
                {
                    codInmovilizadoIngreso = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodInmovilizadoIngreso");
                }
            }
        }

        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string Promocion
        {
            get { return promocion; }
            set
            {
                if (promocion != value)
                {
                    promocion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Promocion");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PresupuestoProm
        {
            get { return presupuestoProm; }
            set
            {
                if (presupuestoProm != value)
                {
                    presupuestoProm = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PresupuestoProm");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string Partida
        {
            get { return partida; }
            set
            {
                if (partida != value)
                {
                    partida = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Partida");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string Subpartida
        {
            get { return subpartida; }
            set
            {
                if (subpartida != value)
                {
                    subpartida = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Subpartida");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string Obra
        {
            get { return obra; }
            set
            {
                if (obra != value)
                {
                    obra = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Obra");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PresupuestoObra
        {
            get { return presupuestoObra; }
            set
            {
                if (presupuestoObra != value)
                {
                    presupuestoObra = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PresupuestoObra");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string Capitulo
        {
            get { return capitulo; }
            set
            {
                if (capitulo != value)
                {
                    capitulo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Capitulo");
                }
            }
        }

        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string Descompuesto
        {
            get { return descompuesto; }
            set
            {
                if (descompuesto != value)
                {
                    descompuesto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descompuesto");
                }
            }
        }

        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public int Contrato
        {
            get { return contrato; }
            set
            {
                if (contrato != value)
                {
                    contrato = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PiCon");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CodZona
        {
            get { return codZona; }
            set
            {
                if (codZona != value)
                {
                    codZona = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodZona");
                }
            }
        }

        /// <summary>
        /// Comentario, DesTarifa and DesCCosto share a 30-character cap; only DesGasto allows more,
        /// at 40.
        /// </summary>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string Comentario
        {
            get { return comentario; }
            set
            {
                if (comentario != value)
                {
                    comentario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Comentario");
                }
            }
        }

        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal UnidadesTiempo
        {
            get { return unidadesTiempo; }
            set
            {
                // Decimal comparison is numeric, so replacing 8.5m with 8.50m changes only the
                // scale, counts as equal and is not recorded. The same holds for every decimal
                // setter in this class.
                if (unidadesTiempo != value)
                {
                    unidadesTiempo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesTiempo");
                }
            }
        }

        /// <summary>
        /// CentroCosto shares its 4-character cap with Promocion and CodTarifa.
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CentroCosto
        {
            get { return centroCosto; }
            set
            {
                if (centroCosto != value)
                {
                    centroCosto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CentroCosto");
                }
            }
        }

        /// <summary>
        /// PrecioHora and PrecioVenta share the widest numeric cap, 17 digits, which fits within
        /// the 28 to 29 significant digits a decimal can hold.
        /// </summary>
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioHora
        {
            get { return precioHora; }
            set
            {
                if (precioHora != value)
                {
                    precioHora = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioHora");
                }
            }
        }

        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CodTarifa
        {
            get { return codTarifa; }
            set
            {
                if (codTarifa != value)
                {
                    codTarifa = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodTarifa");
                }
            }
        }

        /// <summary>
        /// The only string property capped at 3 characters.
        /// </summary>
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public string TipoTarifa
        {
            get { return tipoTarifa; }
            set
            {
                if (tipoTarifa != value)
                {
                    tipoTarifa = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoTarifa");
                }
            }
        }

        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string DesTarifa
        {
            get { return desTarifa; }
            set
            {
                if (desTarifa != value)
                {
                    desTarifa = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DesTarifa");
                }
            }
        }

        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string DesCCosto
        {
            get { return desCCosto; }
            set
            {
                if (desCCosto != value)
                {
                    desCCosto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DesCCosto");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CCosto1
        {
            get { return cCosto1; }
            set
            {
                if (cCosto1 != value)
                {
                    cCosto1 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CCosto1");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CCosto2
        {
            get { return cCosto2; }
            set
            {
                if (cCosto2 != value)
                {
                    cCosto2 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CCosto2");
                }
            }
        }

        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CCosto3
        {
            get { return cCosto3; }
            set
            {
                if (cCosto3 != value)
                {
                    cCosto3 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CCosto3");
                }
            }
        }

        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string CCosto4
        {
            get { return cCosto4; }
            set
            {
                if (cCosto4 != value)
                {
                    cCosto4 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CCosto4");
                }
            }
        }

        /// <summary>
        /// EmpresaFactura, SerieFactura and NumeroFactura have independent setters. Changing one
        /// leaves the others untouched, and each value that differs triggers its own
        /// ChangePersistenceState call.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EmpresaFactura
        {
            get { return empresaFactura; }
            set
            {
                if (empresaFactura != value)
                {
                    empresaFactura = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaFactura");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string SerieFactura
        {
            get { return serieFactura; }
            set
            {
                if (serieFactura != value)
                {
                    serieFactura = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SerieFactura");
                }
            }
        }

        /// <summary>
        /// A long holds up to 19 digits, so any value within the 15-digit cap fits. The setter
        /// itself does not enforce that cap.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public long NumeroFactura
        {
            get { return numeroFactura; }
            set
            {
                if (numeroFactura != value)
                {
                    numeroFactura = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroFactura");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int CodIntercambio
        {
            get { return codIntercambio; }
            set
            {
                if (codIntercambio != value)
                {
                    codIntercambio = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodIntercambio");
                }
            }
        }

        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal UnidadesVend
        {
            get { return unidadesVend; }
            set
            {
                if (unidadesVend != value)
                {
                    unidadesVend = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesVend");
                }
            }
        }

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioVenta
        {
            get { return precioVenta; }
            set
            {
                if (precioVenta != value)
                {
                    precioVenta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioVenta");
                }
            }
        }

        /// <summary>
        /// The 3-digit cap in the attribute message admits at most 999; as with the other numeric
        /// caps, the setter itself accepts any int.
        /// </summary>
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public int NroLineaImfra
        {
            get { return nroLineaImfra; }
            set
            {
                if (nroLineaImfra != value)
                {
                    nroLineaImfra = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroLineaImfra");
                }
            }
        }

        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string Unitario
        {
            get { return unitario; }
            set
            {
                if (unitario != value)
                {
                    unitario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Unitario");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string GtoEstruct1
        {
            get { return gtoEstruct1; }
            set
            {
                if (gtoEstruct1 != value)
                {
                    gtoEstruct1 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "GtoEstruct1");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GtoEstruct2
        {
            get { return gtoEstruct2; }
            set
            {
                if (gtoEstruct2 != value)
                {
                    gtoEstruct2 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "GtoEstruct2");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GtoEstruct3
        {
            get { return gtoEstruct3; }
            set
            {
                if (gtoEstruct3 != value)
                {
                    gtoEstruct3 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "GtoEstruct3");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GtoEstruct4
        {
            get { return gtoEstruct4; }
            set
            {
                if (gtoEstruct4 != value)
                {
                    gtoEstruct4 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "GtoEstruct4");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GtoEstruct5
        {
            get { return gtoEstruct5; }
            set
            {
                if (gtoEstruct5 != value)
                {
                    gtoEstruct5 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "GtoEstruct5");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CategoriaGP
        {
            get { return categoriaGP; }
            set
            {
                if (categoriaGP != value)
                {
                    categoriaGP = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CategoriaGP");
                }
            }
        }

        /// <summary>
        /// CodGasto shares its 6-character cap with CCosto4.
        /// </summary>
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string CodGasto
        {
            get { return codGasto; }
            set
            {
                if (codGasto != value)
                {
                    codGasto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodGasto");
                }
            }
        }

        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string DesGasto
        {
            get { return desGasto; }
            set
            {
                if (desGasto != value)
                {
                    desGasto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DesGasto");
                }
            }
        }

        /// <summary>
        /// Capped at one character, the tightest text limit in the class; the default empty string
        /// is within it.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string ReparConsumo
        {
            get { return reparConsumo; }
            set
            {
                if (reparConsumo != value)
                {
                    reparConsumo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ReparConsumo");
                }
            }
        }

        /// <summary>
        /// Same 15-character cap as CodInmovilizadoIngreso, Descompuesto, CCosto3 and Unitario.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodInmovilizadoGasto
        {
            get { return codInmovilizadoGasto; }
            set
            {
                if (codInmovilizadoGasto != value)
                {
                    codInmovilizadoGasto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodInmovilizadoGasto");
                }
            }
        }

        /// <summary>
        /// The 5-digit cap in the message admits 99999, but the setter stores any int.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int GPTrabajador
        {
            get { return gPTrabajador; }
            set
            {
                if (gPTrabajador != value)
                {
                    gPTrabajador = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "GPTrabajador");
                }
            }
        }

        /// <summary>
        /// A 12-digit cap, between the 9 of the unit counts and the 17 of the prices.
        /// </summary>
        [ValidateMaxLength(12, "El largo no puede superar 12 dígitos.")]
        public decimal UnidadesInmov
        {
            get { return unidadesInmov; }
            set
            {
                if (unidadesInmov != value)
                {
                    unidadesInmov = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesInmov");
                }
            }
        }

        #region "Equals"

        /// <summary>
        /// Identity is Fecha plus CodLinea only. Two lines with the same date and line number are
        /// equal even if all 43 other values differ, while the same line number on another date is
        /// a different object. Because both key setters are public, changing either on an object
        /// held in a hash-based collection changes its hash and can leave it unreachable there.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Reads the other object's values through its properties. DateTime.Equals compares
            // ticks, so times one millisecond apart make the objects unequal.
            return (obj is ParteDeMaquinaria &&
                fecha.Equals(((ParteDeMaquinaria)obj).Fecha) &&
                codLinea.Equals(((ParteDeMaquinaria)obj).CodLinea));
        }

        public override int GetHashCode()
        {
            // Builds the hash from default string forms. DateTime.ToString omits fractions of a
            // second, so dates a few milliseconds apart share a hash while Equals still separates
            // them; equal objects still hash alike. The formatted date follows the current
            // culture, so hashes computed under different cultures should not be compared.
            // Example: CodLinea 7 contributes "7".GetHashCode() to the sum.
            return fecha.ToString().GetHashCode() + codLinea.ToString().GetHashCode();
        }

        #endregion

        #region "Helpers"

        public ParteDeMaquinaria Clone()
        {
            // Relies on the base GetClone for the copy; the cast throws InvalidCastException if
            // that returns some other type.
            return (ParteDeMaquinaria)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException when objBO is a different BusinessObject subtype, and
            // NullReferenceException on the first read when objBO is null.
            ParteDeMaquinaria c = (ParteDeMaquinaria)objBO;
            // The key properties are copied first through their setters, so IsKeyChanged is raised
            // only when the source's Fecha or CodLinea differs from this object's.
            Fecha = c.Fecha;
            CodLinea = c.CodLinea;
            // Every remaining line also goes through its setter. Only values that differ from the
            // current ones mark the object Modified, so copying an equal object records nothing.
            CodInmovilizadoIngreso = c.CodInmovilizadoIngreso;
            Promocion = c.Promocion;
            PresupuestoProm = c.PresupuestoProm;
            Partida = c.Partida;
            Subpartida = c.Subpartida;
            Obra = c.Obra;
            PresupuestoObra = c.PresupuestoObra;
            Capitulo = c.Capitulo;
            Descompuesto = c.Descompuesto;
            Contrato = c.Contrato;
            CodZona = c.CodZona;
            Comentario = c.Comentario;
            UnidadesTiempo = c.UnidadesTiempo;
            CentroCosto = c.CentroCosto;
            PrecioHora = c.PrecioHora;
            CodTarifa = c.CodTarifa;
            TipoTarifa = c.TipoTarifa;
            DesTarifa = c.DesTarifa;
            DesCCosto = c.DesCCosto;
            CCosto1 = c.CCosto1;
            CCosto2 = c.CCosto2;
            CCosto3 = c.CCosto3;
            CCosto4 = c.CCosto4;
            EmpresaFactura = c.EmpresaFactura;
            SerieFactura = c.SerieFactura;
            NumeroFactura = c.NumeroFactura;
            CodIntercambio = c.CodIntercambio;
            UnidadesVend = c.UnidadesVend;
            PrecioVenta = c.PrecioVenta;
            NroLineaImfra = c.NroLineaImfra;
            Unitario = c.Unitario;
            GtoEstruct1 = c.GtoEstruct1;
            GtoEstruct2 = c.GtoEstruct2;
            GtoEstruct3 = c.GtoEstruct3;
            GtoEstruct4 = c.GtoEstruct4;
            GtoEstruct5 = c.GtoEstruct5;
            CategoriaGP = c.CategoriaGP;
            CodGasto = c.CodGasto;
            DesGasto = c.DesGasto;
            // Reads the source's private field rather than its property; the getter returns that
            // same field, so the copied value is identical.
            ReparConsumo = c.reparConsumo;
            CodInmovilizadoGasto = c.CodInmovilizadoGasto;
            GPTrabajador = c.GPTrabajador;
            // Last step of the copy. Afterwards the object matches the source on all 45 values and
            // therefore also Equals it.
            UnidadesInmov = c.UnidadesInmov;
        }

        #endregion
    }
}
