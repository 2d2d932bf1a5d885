/*
 * Carries one line of an article movement listing, with date, transaction type and number, origin
 * and destination with their descriptions, quantities in and out, and amounts in base and origin
 * currency, filled only from a result row by load. It has no query or key of its own, and write,
 * update and delete have empty bodies.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Almacenes
{
    public class MovimientoArticuloInfoDataBase : GenericDataBaseElement
    {
        #region Public Properties
        public DateTime Fecha { get; set; }
        public string TipoTransaccion { get; set; }
        public string Numero { get; set; }
        public string ProveedorOrigen { get; set; }
        public string ProveedorOrigenDescr { get; set; }
        public string Destino { get; set; }
        public string DestinoDescr { get; set; }
        public decimal Entrada { get; set; }
        public decimal Salida { get; set; }
        /// <summary>
        /// Each amount keeps its currency code beside it: ImporteMonedaBase with MonedaBase,
        /// ImporteMonedaOrigen with MonedaOrigen.
        /// </summary>
        public decimal ImporteMonedaBase { get; set; }
        public string MonedaBase { get; set; }
        public decimal ImporteMonedaOrigen { get; set; }
        public string MonedaOrigen { get; set; }
        public string Empresa { get; set; }
        #endregion Public Properties
        #region Constructors
        
        public MovimientoArticuloInfoDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        #endregion Constructors
        #region Public Methods

        /// <summary>
        /// With these empty bodies, changing a property and calling write, update or delete sends
        /// nothing to the database.
        /// </summary>
        public override void write()
        {
        }
        public override void update()
        {
        }
        public override void delete()
        {
        }

        #endregion Public Methods
        #region Internal Methods
        /// <summary>
        /// Maps fourteen columns by these exact names, so any result row fed to it must carry
        /// columns named this way, ProveedorOrigenDescr and DestinoDescr included.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            Fecha = reader.GetDateTime("Fecha");
            TipoTransaccion = reader.GetString("TipoTransaccion");
            Numero = reader.GetString("Numero");
            ProveedorOrigen = reader.GetString("ProveedorOrigen");
            ProveedorOrigenDescr = reader.GetString("ProveedorOrigenDescr");
            Destino = reader.GetString("Destino");
            DestinoDescr = reader.GetString("DestinoDescr");
            Entrada = reader.GetDecimal("Entrada");
            Salida = reader.GetDecimal("Salida");
            ImporteMonedaBase = reader.GetDecimal("ImporteMonedaBase");
            MonedaBase = reader.GetString("MonedaBase");
            ImporteMonedaOrigen = reader.GetDecimal("ImporteMonedaOrigen");
            MonedaOrigen = reader.GetString("MonedaOrigen");
            Empresa = reader.GetString("Empresa");
        }
        #endregion Internal Methods
    }
}
