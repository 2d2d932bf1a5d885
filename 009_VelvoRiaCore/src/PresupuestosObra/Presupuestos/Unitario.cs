/*
 * Holds one resource line of a budget: project, budget and resource codes, a parent code, short
 * and long descriptions, purchase and sale prices, a type, family and subfamily, a quantity, a
 * unit of measure and a price database id. The class is exposed under the data contract name
 * "Resource" in namespace "Core". Each DataMember carries an English name and an Order, so the
 * serialized form does not follow the Spanish property names. Setters report real changes through
 * ChangePersistenceState. Obra, Presupuesto, Codigo and DescompuestoPadre also set IsKeyChanged,
 * while Equals and GetHashCode use only Obra, Presupuesto and Codigo.
 */
using System;
using System.Runtime.Serialization;

using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    [DataContract(IsReference=true, Name = "Resource", Namespace = "Core")]
    public class Unitario : BusinessObject
    {

        /// <summary>
        /// Three-letter type codes, each within the 3-character limit declared on Naturaleza.
        /// </summary>
        public const string TIPO_MAQUINARIA = "MAQ";
        public const string TIPO_MANO_OBRA = "MAO";
        public const string TIPO_GASTOS = "GGE";
        public const string TIPO_MATERIAL = "MAT";
        public const string TIPO_PARTIDA = "PAR";
        public const string TIPO_SUBCONTRATA = "SUB";


        private string obrCod; //PROJECT ID
        private string tpreCod; //ESTIMATE ID
        private string parUniCod; //RESOURCE ID
        private string parDesCod; //PARENT RESOURCE ID
        private string parUniDes; //DESCRIPTION
        private decimal parUniPc; // PURCHASE PRICE
        private decimal parUniPv; // SALE PRICE
        private string parUniTip; // UNIT TYPE
        private int parUniNumL;//LINE NUMBER
        private string famUniCod; //FAMILY
        private string famSUniCod; //SUBFAMILY
        private decimal parDUniUni; //UNITS
        private string descripcion; //LARGE DESCRIPTION
        private string parUniTipUni; //UNIT OF MEASURE
        /// <summary>
        /// The parameterised constructor does not assign this field, so an object built that way
        /// holds null here until IdBaseDatos is set.
        /// </summary>
        private string idBaseDatos; //ID BASE DE DATOS DE PRECIOS


        /// <summary>
        /// Every string starts empty and every number at zero, idBaseDatos included.
        /// </summary>
        public Unitario()
        {
           obrCod = string.Empty; 
           tpreCod = string.Empty;
           parUniCod = string.Empty;
           parDesCod = string.Empty;
           parUniDes = string.Empty;
           parUniPc = 0;
           parUniPv = 0;
           parUniTip = string.Empty;
           parUniNumL = 0;
           famUniCod = string.Empty;
           famSUniCod = string.Empty;
           parDUniUni = 0;
           descripcion = string.Empty;
           idBaseDatos = string.Empty;
           parUniTipUni = string.Empty;
        }
        /// <summary>
        /// No setter runs here, so neither ChangePersistenceState nor IsKeyChanged is touched when
        /// the object is built.
        /// </summary>
        public Unitario(string obrCod,
                        string tpreCod,
                        string parUniCod,
                        string parDesCod,
                        string parUniDes, 
                        decimal parUniPc, 
                        decimal parUniPv, 
                        string parUniTip,
                        int parUniNumL,
                        string famUniCod,
                        string famSUniCod,
                        decimal parDUniUni,
                        string descripcion,
                        string parUniTipUni)
        {
            this.obrCod = obrCod; 
            this.tpreCod = tpreCod;
            this.parUniCod =  parUniCod;
            this.parDesCod = parDesCod;
            this.parUniDes = parUniDes;
            this.parUniPc = parUniPc;
            this.parUniPv = parUniPv;
            this.parUniTip = parUniTip;
            this.parUniNumL = parUniNumL;
            this.famUniCod = famUniCod;
            this.famSUniCod = famSUniCod;
            this.parDUniUni = parDUniUni;
            this.descripcion = descripcion;
            this.parUniTipUni = parUniTipUni;
            
        }

        #region Propiedades

        /// <summary>
        /// The Order values set element order when serialized: ProjectId 10, EstimateId 20,
        /// ResourceId 30, LineNumber 35 and ParentId 40. Description and the rest follow from 50 to
        /// 130, with UnitType at 115 falling between UnitOfMeasure at 110 and PurchasePrice at 120.
        /// </summary>
        [DataMember(Name="ProjectId", Order=10)]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string Obra
        {
            get { return obrCod; }
            set 
            {
                if (obrCod != value)
                {
                    obrCod = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Obra");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember(Name="EstimateId", Order=20)]
        public string Presupuesto
        {
            get { return tpreCod; }
            set 
            {
                if (tpreCod != value)
                {
                    tpreCod = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Presupuesto");
                }
            }
        }

        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [DataMember(Name="ResourceId", Order=30)]
        public string Codigo
        {
            get { return parUniCod; }
            set 
            {
                if (parUniCod != value)
                {
                    parUniCod = value;
                    IsKeyChanged = true;
                    // The change is reported under the name "ParUniCod", not "Codigo", so anything
                    // that reacts to the reported name must expect that string.
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ParUniCod");
                }
            }
        }

        
        /// <summary>
        /// Setting it flags IsKeyChanged, yet it plays no part in Equals or GetHashCode, so two
        /// lines differing only in parent compare equal.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [DataMember(Name="ParentId", Order=40)]
        public string DescompuestoPadre
        {
            get { return parDesCod; }
            set 
            {
                if (parDesCod != value)
                {
                    parDesCod = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescompuestoPadre");
                }
            }
        }

        [DataMember(Name="Description", Order=50)]
        [ValidateMaxLength(200, "El largo no puede superar 200 caracteres.")]
        public string Descripcion
        {
            get { return parUniDes; }
            set 
            {
                if (parUniDes != value)
                {
                    parUniDes = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        [DataMember(Name="PurchasePrice", Order=120)]
        public decimal PrecioCompra
        {
            get { return parUniPc; }
            set 
            {
                if (parUniPc != value)
                {
                    parUniPc = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioCompra");
                }
            }
        }

        [DataMember(Name="SalePrice", Order=130)]
        public decimal PrecioVenta
        {
            get { return parUniPv; }
            set 
            {
                if (parUniPv != value)
                {
                    parUniPv = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioVenta");
                }
            }
        }

        [DataMember(Name="UnitType", Order=115)]
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public string Naturaleza
        {
            get { return parUniTip; }
            set 
            {
                if (parUniTip != value)
                {
                    parUniTip = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Naturaleza");
                }
            }
        }

        /// <summary>
        /// Changing it marks the object Modified but does not set IsKeyChanged, and it does not
        /// take part in equality.
        /// </summary>
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        [DataMember(Name="LineNumber", Order=35)]
        public int NumeroLinea
        {
            get { return parUniNumL; }
            set 
            {
                if (parUniNumL != value)
                {
                    parUniNumL = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroLinea");
                }
            }
        }

        [DataMember(Name="Family", Order=70)]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string Familia
        {
            get { return famUniCod; }
            set 
            {
                if (famUniCod != value)
                {
                    famUniCod = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Familia");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [DataMember(Name="SubFamily", Order=80)]
        public string SubFamilia
        {
            get { return famSUniCod; }
            set 
            {
                if (famSUniCod != value)
                {
                    famSUniCod = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SubFamilia");
                }
            }
        }

        [ValidateMaxLength(14, "El largo no puede superar 14 dígitos.")]
        [DataMember(Name="Quantity", Order=100)]
        public decimal Unidades
        {
            get { return parDUniUni; }
            set 
            {
                if (parDUniUni != value)
                {
                    parDUniUni = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Unidades");
                }
            }
        }
        [DataMember(Name="LargeDescription", Order=60)]
        [ValidateMaxLength(4000, "El largo no puede superar 4000 caracteres.")]
        public string DescripcionLarga
        {
            get { return descripcion; }
            set 
            {
                if (descripcion != value)
                {
                    descripcion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescripcionLarga");
                }
            }
        }

        [DataMember(Name="UnitOfMeasure", Order=110)]
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public string UnidadMedida
        {
            get { return parUniTipUni; }
            set 
            {
                if (parUniTipUni != value)
                {
                    parUniTipUni = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadMedida");
                }
            }
        }

        [DataMember(Name="DbPriceId", Order=90)]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string IdBaseDatos
        {
            get { return idBaseDatos; }
            set 
            {
                if (idBaseDatos != value)
                {
                    idBaseDatos = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdBaseDatos");
                }
            }
        }
        #endregion Propiedades

        #region Redefinidos

        /// <summary>
        /// Equality rests on project, budget and resource code; parent, line number, prices and
        /// descriptions are ignored, and null or another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is Unitario
                && (obrCod.Equals(((Unitario)obj).Obra)
                && tpreCod.Equals(((Unitario)obj).Presupuesto)
                && parUniCod.Equals(((Unitario)obj).Codigo));
        }

        public override int GetHashCode()
        {
            // Joins the same three key fields, passes the text to getSHA1 and returns the hash
            // code of its result. Equal objects therefore hash alike, and every call recomputes
            // the value.
            return (this.getSHA1(obrCod + tpreCod + parUniCod)).GetHashCode();
        }

        /// <summary>
        /// Assigns through the setters, key fields first, so differing values mark this object
        /// Modified and differing key fields also set IsKeyChanged. The cast throws
        /// InvalidCastException if objBO is not a Unitario.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            Unitario objXX = (Unitario)objBO;
            Obra = objXX.Obra;
            Presupuesto = objXX.Presupuesto;
            Codigo = objXX.Codigo;
            DescompuestoPadre = objXX.DescompuestoPadre;
            Descripcion = objXX.Descripcion;
            PrecioCompra = objXX.PrecioCompra;
            PrecioVenta = objXX.PrecioVenta;
            Naturaleza = objXX.Naturaleza;
            NumeroLinea = objXX.NumeroLinea;
            Familia = objXX.Familia;
            SubFamilia = objXX.SubFamilia;
            Unidades = objXX.Unidades;
            DescripcionLarga = objXX.DescripcionLarga;
            UnidadMedida = objXX.UnidadMedida;
        }

        #endregion Redefinidos

    }

    
}
