/*
 * Describes the stock of one item in one warehouse of one company as a data contract named
 * ItemStockData: quantity, value, currency and last inventory. It also offers read-only text,
 * colour and unit-value properties derived from those numbers for view binding. The derived
 * properties are recomputed on each read from CantidadEnStock, ValorEnStock, UltimoInventario and
 * IdUltimoInventario, and none of them is serialized. DateUtil.NullValueGenexus acts as the empty
 * date: the constructor sets UltimoInventario to it, and UltimoInventarioToStr turns it into empty
 * text.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.Almacenes.Almacenes // ArticuloStockInfo
{
    [DataContract(Name = "ItemStockData", IsReference = true)]
    public class ArticuloStockInfo : BusinessObject
    {
        /// <summary>
        /// Code and description pairs for stock filters and date ranges; no member of this class
        /// reads them.
        /// </summary>
        public const string STOCK_SI = "stock_si";
        public const string STOCK_POSITIVO = "stock_positivo";
        public const string STOCK_NEGATIVO = "stock_negativo";
        public const string STOCK_TODOS = "stock_todos";
        public const string STOCK_SI_DESC = "Con Stock";
        public const string STOCK_POSITIVO_DESC = "Con Stock Positivo";
        public const string STOCK_NEGATIVO_DESC = "Con Stock Negativo";
        public const string STOCK_TODOS_DESC = "Todos";

        public const string RANGO_30_DIAS = "rango_30_dias";
        public const string RANGO_60_DIAS = "rango_60_dias";
        public const string RANGO_90_DIAS = "rango_90_dias";
        public const string RANGO_120_DIAS = "rango_120_dias";
        public const string RANGO_150_DIAS = "rango_150_dias";
        public const string RANGO_180_DIAS = "rango_180_dias";
        public const string RANGO_DESDE_PRIMERO = "rango_desde_primero";
        public const string RANGO_DESDE_DIA = "rango_desde_dia";
        public const string RANGO_30_DIAS_DESC = "Últimos 30 días";
        public const string RANGO_60_DIAS_DESC = "Últimos 60 días";
        public const string RANGO_90_DIAS_DESC = "Últimos 90 días";
        public const string RANGO_120_DIAS_DESC = "Últimos 120 días";
        public const string RANGO_150_DIAS_DESC = "Últimos 150 días";
        public const string RANGO_180_DIAS_DESC = "Últimos 180 días";
        public const string RANGO_DESDE_PRIMERO_DESC = "Desde el primero";
        public const string RANGO_DESDE_DIA_DESC = "Desde el día";
        

        // ----------------------------------------------------------------------------------
        // Variables de la Clase
        private long idArticulo;
        private string descrArticulo;
        private string umCodArticulo;
        private decimal cantidadEnStock;
        private decimal valorEnStock;
        private string moneda;
        private DateTime ultimoInventario;
        /// <summary>
        /// Paired with ultimoInventario: UltimoInventarioToStr prints this id after the date.
        /// </summary>
        private long idUltimoInventario;
        private string tipoAlmacen;
        private string codAlmacen;
        private string descrAlmacen;
        private string codEmpresa;
        private string descrEmpresa;
        private string tipoAlmacenImagen;
        // ----------------------------------------------------------------------------------

        // ----------------------------------------------------------------------------------
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public ArticuloStockInfo()
        {
            // idUltimoInventario and tipoAlmacenImagen are not assigned here, so a new object
            // starts with 0 and null for them, while every other string starts empty.
            idArticulo = 0;
            descrArticulo = string.Empty;
            umCodArticulo = string.Empty;
            cantidadEnStock = 0;
            valorEnStock = 0;
            moneda = string.Empty;
            // This is the marker value that UltimoInventarioToStr tests for, so a new object shows
            // no inventory text until another date is set.
            ultimoInventario = DateUtil.NullValueGenexus;
            tipoAlmacen = string.Empty;
            codAlmacen = string.Empty;
            descrAlmacen = string.Empty;
            codEmpresa = string.Empty;
            descrEmpresa = string.Empty;
        } // ArticuloStockInfo

        // ----------------------------------------------------------------------------------
        // Propiedades

        #region Propiedades
        
        [DataMember(Name = "ItemId", Order = 10)]
        public long IdArticulo
        {
            get { return this.idArticulo; }
            set { this.idArticulo = value; }
        }

        [DataMember(Name = "ItemDescription", Order = 20)]
        public string DescrArticulo
        {
            get { return this.descrArticulo; }
            set { this.descrArticulo = value; }
        }

        [DataMember(Name = "ItemUmCod", Order = 30)]
        public string UmCodArticulo
        {
            get { return this.umCodArticulo; }
            set { this.umCodArticulo = value; }
        }

        [DataMember(Name = "QtyInStock", Order = 40)]
        public decimal CantidadEnStock
        {
            get { return this.cantidadEnStock; }
            set { this.cantidadEnStock = value; }
        }

        [DataMember(Name = "ValueInStock", Order = 50)]
        public decimal ValorEnStock
        {
            get { return this.valorEnStock; }
            set { this.valorEnStock = value; }
        }

        [DataMember(Name = "Currency", Order = 60)]
        public string Moneda
        {
            get { return this.moneda; }
            set { this.moneda = value; }
        }

        /// <summary>
        /// Orders 71 and 75 fall between the tens, so IdLatestInventory follows LatestInventory and
        /// WarehouseType precedes WarehouseCode in the serialized output.
        /// </summary>
        [DataMember(Name = "LatestInventory", Order = 70)]
        public DateTime UltimoInventario
        {
            get { return this.ultimoInventario; }
            set { this.ultimoInventario = value; }
        }

        [DataMember(Name = "IdLatestInventory", Order = 71)]
        public long IdUltimoInventario
        {
            get { return this.idUltimoInventario; }
            set { this.idUltimoInventario = value; }
        }

        [DataMember(Name = "WarehouseType", Order = 75)]
        public string TipoAlmacen
        {
            get { return this.tipoAlmacen; }
            set { this.tipoAlmacen = value; }
        }

        [DataMember(Name = "WarehouseCode", Order = 80)]
        public string CodAlmacen
        {
            get { return this.codAlmacen; }
            set { this.codAlmacen = value; }
        }

        [DataMember(Name = "WarehouseDescription", Order = 90)]
        public string DescrAlmacen
        {
            get { return this.descrAlmacen; }
            set { this.descrAlmacen = value; }
        }

        [DataMember(Name = "CompanyCode", Order = 100)]
        public string CodEmpresa
        {
            get { return this.codEmpresa; }
            set { this.codEmpresa = value; }
        }

        [DataMember(Name = "CompanyDescription", Order = 110)]
        public string DescrEmpresa
        {
            get { return this.descrEmpresa; }
            set { this.descrEmpresa = value; }
        }

        #endregion Propiedades

        public override void Copy(BusinessObject objBO)
        {
            // With "as", an object of another type gives null and the next line throws
            // NullReferenceException, not InvalidCastException. Only the item, quantity, value,
            // currency and last-inventory fields are copied; the warehouse and company fields
            // keep their current values.
            ArticuloStockInfo objectBO = objBO as ArticuloStockInfo;
            IdArticulo = objectBO.IdArticulo;
	        DescrArticulo = objectBO.DescrArticulo;
	        UmCodArticulo = objectBO.UmCodArticulo;
	        CantidadEnStock = objectBO.CantidadEnStock;
            ValorEnStock = objectBO.ValorEnStock;
            Moneda = objectBO.Moneda;
            UltimoInventario = objectBO.UltimoInventario;
            IdUltimoInventario = objectBO.IdUltimoInventario;
        }

        #region Propiedades para realizar el Binding con los componentes de las vistas
        public string CantidadEnStockToStr
        {
            get 
            { 
                // The pattern always shows two decimals and at least one integer digit, with the
                // current culture's group and decimal separators; under an en-US culture, 1234.5
                // becomes 1,234.50 and 0.5 becomes 0.50.
                return String.Format("{0:###,##0.00}", CantidadEnStock);
            }
        }

        public string UltimoInventarioToStr
        {
            get
            {
                // Exact equality with the marker decides the branch; any other date is formatted
                // and shown.
                if (UltimoInventario != DateUtil.NullValueGenexus)
                {
                    // {0:d} uses the current culture's short date pattern, so the result is that
                    // short date, a spaced bar, then the id, for example the date followed by " |
                    // 57" for id 57.
                    return String.Format("{0:d}", UltimoInventario) + " | " + IdUltimoInventario;
                }
                else
                {
                    return string.Empty;
                } 
            }
        }

        public string CantidadEnStockColor
        {
            get 
            {
                // Zero counts as non-negative, so only a strictly negative quantity switches to
                // Red; the two colour properties differ only in the colour returned for
                // non-negative quantities.
                if (CantidadEnStock >= 0)
                {
                    return "#FF73A9D8";
                }
                else
                {
                    return "Red";
                } 
            }
        }

        public string CantidadEnStockColor2
        {
            get
            {
                if (CantidadEnStock >= 0)
                {
                    return "Black";
                }
                else
                {
                    return "Red";
                }
            }
        }

        /// <summary>
        /// Each set raises OnPropertyChanged. There is no DataMember attribute here, so the value
        /// is not serialized, and Copy does not touch it.
        /// </summary>
        public string TipoAlmacenImagen
        {
            get { return this.tipoAlmacenImagen; }
            set
            {
                this.tipoAlmacenImagen = value;
                OnPropertyChanged("TipoAlmacenImagen");
            }
        }

        public decimal ValorUnitario
        {
            get 
            {
                // Both operands are rounded to two decimals before dividing, and the zero test
                // uses the rounded quantity. A quantity such as 0.004 therefore returns 0 instead
                // of throwing DivideByZeroException. Math.Round on decimal rounds halves to even
                // by default, so 0.005 also rounds to 0.00 and yields 0. Example: a value of
                // 10.456 rounds to 10.46 and a quantity of 3.999 rounds to 4.00, giving 2.615.
                if (Math.Round(this.CantidadEnStock, 2) == 0)
                {
                    return 0;
                }
                else
                {
                    return Math.Round(this.ValorEnStock, 2) / Math.Round(this.CantidadEnStock, 2);
                }
            }
        }
        #endregion Propiedades para realizar el Binding con los componentes de las vistas
    }
}
