/*
 * Keeps one row of the vl_inmovilizados table in memory, with one private field per column. load
 * fills the fields from a data reader, and get and set pairs expose them. Every query the class
 * runs (read, exists and Lock) selects on the single condition that getWhereCondition builds from
 * INMOVILIZADO_CODIGO alone, so a caller sets that code first and then calls one of them. The
 * container class creates one instance per result row and calls load on each one while the reader
 * is on that row. The set methods change only the fields held in memory.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Inmovilizados
{
    /// <summary>
    /// Row object for vl_inmovilizados. It declares no connection field of its own and hands the
    /// DataBaseAccess from its constructor to the base class.
    /// </summary>
    public class Vl_InmovilizadosDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// One field per table column, named exactly as the column that load reads into it. Of all
        /// these fields, only INMOVILIZADO_CODIGO takes part in the queries this class builds.
        /// </summary>
        private string INMOVILIZADO_CODIGO; 
private string INMOVILIZADO_DESCRIPCION; 
private string INMOVILIZADO_EMPRESA; 
private string FAMILIA_CODIGO; 
private string FAMILIA_DESCRIPCION; 
private string SUBFAMILIA_CODIGO; 
private string SUBFAMILIA_DESCRIPCION; 
private string TIPO_AMORTIZACION; 
/// <summary>
/// The component number is loaded and exposed but is not part of getWhereCondition, so read, exists
/// and Lock match every row that shares the asset code, whatever its component.
/// </summary>
private int COMPONENTE_NUMERO; 
private string COMPONENTE_DESCRIPCION; 
private string COMPONENTE_MATRICULA; 
private decimal COMPONENTE_VALORADQUISICION; 
private string COMPONENTE_FACTURA_NUMERO; 
/// <summary>
/// The DateTime fields are value types and are never null in memory; until load or a setter runs
/// they hold DateTime.MinValue.
/// </summary>
private DateTime COMPONENTE_FACTURA_FECHA; 
private string COMPONENTE_TIPO_IVA; 
private int COMPONENTE_ANIOS_AMORTIZACION; 
private decimal COMPONENTE_PORC_AMORTIZACION; 
private DateTime COMPONENTE_FECHA_VENTA; 
private decimal COMPONENTE_TOTAL_VENTA; 
/// <summary>
/// Here these totals are read as stored columns; the container's getDataInmovilizados builds
/// columns with the same names from AMORTIZA and VENTAIN1 instead.
/// </summary>
private decimal COMPONENTE_TOTAL_AMORTIZACION; 
private DateTime COMPONENTE_ULTIMA_AMORTIZACION; 
private decimal COMPONENTE_VAC; 
/// <summary>
/// The account fields are strings that are loaded and returned unchanged; nothing here checks their
/// format.
/// </summary>
private string CUENTA_INMOVILIZADO; 
private string CUENTA_AMORTIZACION_ACUMULADA; 
private string CUENTA_DOTACION_AMORTIZACION; 
private string CUENTA_SALIDA_PERDIDAS; 
private string CUENTA_RESULTADOS_DEBE; 
private string CUENTA_RESULTADOS_HABER; 
private string CUENTA_REPARACIONES; 
/// <summary>
/// The constructor does nothing but pass dataBaseAccess to the base constructor; every field starts
/// at its type default.
/// </summary>
private string CUENTA_CONSUMOS;         public Vl_InmovilizadosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }
        /// <summary>
        /// Selects by the key condition and returns whatever the inherited read(string) reports, so
        /// it depends on INMOVILIZADO_CODIGO having been set.
        /// </summary>
        public bool read()
        {
            string queryString = "select * from vl_inmovilizados where " + getWhereCondition();
            return read(queryString);
        }
        /// <summary>
        /// Uses the same query text as read but calls the inherited exists overload, so read and
        /// exists agree on which rows count as a match.
        /// </summary>
        public bool exists()
        {
            string queryString = "select * from vl_inmovilizados where " + getWhereCondition();
            return exists(queryString);
        }
        /// <summary>
        /// Copies the current row of the reader into the fields by column name; it never calls
        /// reader.Read itself, so the caller must already have moved the reader to a row, as the
        /// container's loop does. Every column named here must be present in the result and
        /// convertible to the field's type.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            INMOVILIZADO_CODIGO = reader.GetString("INMOVILIZADO_CODIGO");
INMOVILIZADO_DESCRIPCION = reader.GetString("INMOVILIZADO_DESCRIPCION");
INMOVILIZADO_EMPRESA = reader.GetString("INMOVILIZADO_EMPRESA");
FAMILIA_CODIGO = reader.GetString("FAMILIA_CODIGO");
FAMILIA_DESCRIPCION = reader.GetString("FAMILIA_DESCRIPCION");
SUBFAMILIA_CODIGO = reader.GetString("SUBFAMILIA_CODIGO");
SUBFAMILIA_DESCRIPCION = reader.GetString("SUBFAMILIA_DESCRIPCION");
TIPO_AMORTIZACION = reader.GetString("TIPO_AMORTIZACION");
// The integer columns go through GetInt32, and the money and percentage columns through
// GetDecimal, so the stored values must fit those types.
COMPONENTE_NUMERO = reader.GetInt32("COMPONENTE_NUMERO");
COMPONENTE_DESCRIPCION = reader.GetString("COMPONENTE_DESCRIPCION");
COMPONENTE_MATRICULA = reader.GetString("COMPONENTE_MATRICULA");
COMPONENTE_VALORADQUISICION = reader.GetDecimal("COMPONENTE_VALORADQUISICION");
COMPONENTE_FACTURA_NUMERO = reader.GetString("COMPONENTE_FACTURA_NUMERO");
COMPONENTE_FACTURA_FECHA = reader.GetDateTime("COMPONENTE_FACTURA_FECHA");
COMPONENTE_TIPO_IVA = reader.GetString("COMPONENTE_TIPO_IVA");
COMPONENTE_ANIOS_AMORTIZACION = reader.GetInt32("COMPONENTE_ANIOS_AMORTIZACION");
COMPONENTE_PORC_AMORTIZACION = reader.GetDecimal("COMPONENTE_PORC_AMORTIZACION");
COMPONENTE_FECHA_VENTA = reader.GetDateTime("COMPONENTE_FECHA_VENTA");
COMPONENTE_TOTAL_VENTA = reader.GetDecimal("COMPONENTE_TOTAL_VENTA");
COMPONENTE_TOTAL_AMORTIZACION = reader.GetDecimal("COMPONENTE_TOTAL_AMORTIZACION");
COMPONENTE_ULTIMA_AMORTIZACION = reader.GetDateTime("COMPONENTE_ULTIMA_AMORTIZACION");
COMPONENTE_VAC = reader.GetDecimal("COMPONENTE_VAC");
CUENTA_INMOVILIZADO = reader.GetString("CUENTA_INMOVILIZADO");
CUENTA_AMORTIZACION_ACUMULADA = reader.GetString("CUENTA_AMORTIZACION_ACUMULADA");
CUENTA_DOTACION_AMORTIZACION = reader.GetString("CUENTA_DOTACION_AMORTIZACION");
CUENTA_SALIDA_PERDIDAS = reader.GetString("CUENTA_SALIDA_PERDIDAS");
CUENTA_RESULTADOS_DEBE = reader.GetString("CUENTA_RESULTADOS_DEBE");
CUENTA_RESULTADOS_HABER = reader.GetString("CUENTA_RESULTADOS_HABER");
CUENTA_REPARACIONES = reader.GetString("CUENTA_REPARACIONES");
CUENTA_CONSUMOS = reader.GetString("CUENTA_CONSUMOS");
        }
        public override void write()
        {
        }
        public override void update()
        {
        }
        public override void delete()
        {
        }
        /// <summary>
        /// Re-reads the row by its code and locks it in the same select, returning the inherited
        /// read's result.
        /// </summary>
        public bool Lock()
        {
            // "for update nowait" asks the database to lock the matched rows and to fail at once,
            // rather than wait, if another session already holds them; the lock belongs to the
            // current transaction, which nothing in this class commits or rolls back.
            string queryString = "select * from vl_inmovilizados where " + getWhereCondition() + " for update nowait";
            return read(queryString);
        }
        /// <summary>
        /// Builds the key filter from INMOVILIZADO_CODIGO only: the value returned by
        /// Converter.fixString is placed between single quotes after "INMOVILIZADO_CODIGO = ", and
        /// read, exists and Lock all append this text after "where".
        /// </summary>
        public string getWhereCondition()
        {
            string whereCondition = "INMOVILIZADO_CODIGO = '" + VelvoRia.Persistence.Util.Converter.fixString(INMOVILIZADO_CODIGO) + "'";
            return whereCondition;
        }
        /// <summary>
        /// Setting the code is the precondition for read, exists and Lock, because
        /// getWhereCondition reads only this field.
        /// </summary>
        public void setINMOVILIZADO_CODIGO(string INMOVILIZADO_CODIGO)
        {
            this.INMOVILIZADO_CODIGO=INMOVILIZADO_CODIGO;
        }
public void setINMOVILIZADO_DESCRIPCION(string INMOVILIZADO_DESCRIPCION)
        {
            this.INMOVILIZADO_DESCRIPCION=INMOVILIZADO_DESCRIPCION;
        }
public void setINMOVILIZADO_EMPRESA(string INMOVILIZADO_EMPRESA)
        {
            this.INMOVILIZADO_EMPRESA=INMOVILIZADO_EMPRESA;
        }
public void setFAMILIA_CODIGO(string FAMILIA_CODIGO)
        {
            this.FAMILIA_CODIGO=FAMILIA_CODIGO;
        }
public void setFAMILIA_DESCRIPCION(string FAMILIA_DESCRIPCION)
        {
            this.FAMILIA_DESCRIPCION=FAMILIA_DESCRIPCION;
        }
public void setSUBFAMILIA_CODIGO(string SUBFAMILIA_CODIGO)
        {
            this.SUBFAMILIA_CODIGO=SUBFAMILIA_CODIGO;
        }
public void setSUBFAMILIA_DESCRIPCION(string SUBFAMILIA_DESCRIPCION)
        {
            this.SUBFAMILIA_DESCRIPCION=SUBFAMILIA_DESCRIPCION;
        }
public void setTIPO_AMORTIZACION(string TIPO_AMORTIZACION)
        {
            this.TIPO_AMORTIZACION=TIPO_AMORTIZACION;
        }
/// <summary>
/// Changing the component number does not change which rows read, exists or Lock select.
/// </summary>
public void setCOMPONENTE_NUMERO(int COMPONENTE_NUMERO)
        {
            this.COMPONENTE_NUMERO=COMPONENTE_NUMERO;
        }
public void setCOMPONENTE_DESCRIPCION(string COMPONENTE_DESCRIPCION)
        {
            this.COMPONENTE_DESCRIPCION=COMPONENTE_DESCRIPCION;
        }
public void setCOMPONENTE_MATRICULA(string COMPONENTE_MATRICULA)
        {
            this.COMPONENTE_MATRICULA=COMPONENTE_MATRICULA;
        }
public void setCOMPONENTE_VALORADQUISICION(decimal COMPONENTE_VALORADQUISICION)
        {
            this.COMPONENTE_VALORADQUISICION=COMPONENTE_VALORADQUISICION;
        }
public void setCOMPONENTE_FACTURA_NUMERO(string COMPONENTE_FACTURA_NUMERO)
        {
            this.COMPONENTE_FACTURA_NUMERO=COMPONENTE_FACTURA_NUMERO;
        }
public void setCOMPONENTE_FACTURA_FECHA(DateTime COMPONENTE_FACTURA_FECHA)
        {
            this.COMPONENTE_FACTURA_FECHA=COMPONENTE_FACTURA_FECHA;
        }
public void setCOMPONENTE_TIPO_IVA(string COMPONENTE_TIPO_IVA)
        {
            this.COMPONENTE_TIPO_IVA=COMPONENTE_TIPO_IVA;
        }
public void setCOMPONENTE_ANIOS_AMORTIZACION(int COMPONENTE_ANIOS_AMORTIZACION)
        {
            this.COMPONENTE_ANIOS_AMORTIZACION=COMPONENTE_ANIOS_AMORTIZACION;
        }
public void setCOMPONENTE_PORC_AMORTIZACION(decimal COMPONENTE_PORC_AMORTIZACION)
        {
            this.COMPONENTE_PORC_AMORTIZACION=COMPONENTE_PORC_AMORTIZACION;
        }
public void setCOMPONENTE_FECHA_VENTA(DateTime COMPONENTE_FECHA_VENTA)
        {
            this.COMPONENTE_FECHA_VENTA=COMPONENTE_FECHA_VENTA;
        }
public void setCOMPONENTE_TOTAL_VENTA(decimal COMPONENTE_TOTAL_VENTA)
        {
            this.COMPONENTE_TOTAL_VENTA=COMPONENTE_TOTAL_VENTA;
        }
public void setCOMPONENTE_TOTAL_AMORTIZACION(decimal COMPONENTE_TOTAL_AMORTIZACION)
        {
            this.COMPONENTE_TOTAL_AMORTIZACION=COMPONENTE_TOTAL_AMORTIZACION;
        }
public void setCOMPONENTE_ULTIMA_AMORTIZACION(DateTime COMPONENTE_ULTIMA_AMORTIZACION)
        {
            this.COMPONENTE_ULTIMA_AMORTIZACION=COMPONENTE_ULTIMA_AMORTIZACION;
        }
public void setCOMPONENTE_VAC(decimal COMPONENTE_VAC)
        {
            this.COMPONENTE_VAC=COMPONENTE_VAC;
        }
public void setCUENTA_INMOVILIZADO(string CUENTA_INMOVILIZADO)
        {
            this.CUENTA_INMOVILIZADO=CUENTA_INMOVILIZADO;
        }
public void setCUENTA_AMORTIZACION_ACUMULADA(string CUENTA_AMORTIZACION_ACUMULADA)
        {
            this.CUENTA_AMORTIZACION_ACUMULADA=CUENTA_AMORTIZACION_ACUMULADA;
        }
public void setCUENTA_DOTACION_AMORTIZACION(string CUENTA_DOTACION_AMORTIZACION)
        {
            this.CUENTA_DOTACION_AMORTIZACION=CUENTA_DOTACION_AMORTIZACION;
        }
public void setCUENTA_SALIDA_PERDIDAS(string CUENTA_SALIDA_PERDIDAS)
        {
            this.CUENTA_SALIDA_PERDIDAS=CUENTA_SALIDA_PERDIDAS;
        }
public void setCUENTA_RESULTADOS_DEBE(string CUENTA_RESULTADOS_DEBE)
        {
            this.CUENTA_RESULTADOS_DEBE=CUENTA_RESULTADOS_DEBE;
        }
public void setCUENTA_RESULTADOS_HABER(string CUENTA_RESULTADOS_HABER)
        {
            this.CUENTA_RESULTADOS_HABER=CUENTA_RESULTADOS_HABER;
        }
public void setCUENTA_REPARACIONES(string CUENTA_REPARACIONES)
        {
            this.CUENTA_REPARACIONES=CUENTA_REPARACIONES;
        }
public void setCUENTA_CONSUMOS(string CUENTA_CONSUMOS)
        {
            this.CUENTA_CONSUMOS=CUENTA_CONSUMOS;
        }

/// <summary>
/// The get methods return the values last set or loaded; before either, string getters return null
/// and numeric ones return zero.
/// </summary>
public string getINMOVILIZADO_CODIGO()
        {
            return INMOVILIZADO_CODIGO;
        }

public string getINMOVILIZADO_DESCRIPCION()
        {
            return INMOVILIZADO_DESCRIPCION;
        }

public string getINMOVILIZADO_EMPRESA()
        {
            return INMOVILIZADO_EMPRESA;
        }

public string getFAMILIA_CODIGO()
        {
            return FAMILIA_CODIGO;
        }

public string getFAMILIA_DESCRIPCION()
        {
            return FAMILIA_DESCRIPCION;
        }

public string getSUBFAMILIA_CODIGO()
        {
            return SUBFAMILIA_CODIGO;
        }

public string getSUBFAMILIA_DESCRIPCION()
        {
            return SUBFAMILIA_DESCRIPCION;
        }

public string getTIPO_AMORTIZACION()
        {
            return TIPO_AMORTIZACION;
        }

public int getCOMPONENTE_NUMERO()
        {
            return COMPONENTE_NUMERO;
        }

public string getCOMPONENTE_DESCRIPCION()
        {
            return COMPONENTE_DESCRIPCION;
        }

public string getCOMPONENTE_MATRICULA()
        {
            return COMPONENTE_MATRICULA;
        }

public decimal getCOMPONENTE_VALORADQUISICION()
        {
            return COMPONENTE_VALORADQUISICION;
        }

public string getCOMPONENTE_FACTURA_NUMERO()
        {
            return COMPONENTE_FACTURA_NUMERO;
        }

/// <summary>
/// Before a load, this returns DateTime.MinValue rather than any sign of a missing date.
/// </summary>
public DateTime getCOMPONENTE_FACTURA_FECHA()
        {
            return COMPONENTE_FACTURA_FECHA;
        }

public string getCOMPONENTE_TIPO_IVA()
        {
            return COMPONENTE_TIPO_IVA;
        }

public int getCOMPONENTE_ANIOS_AMORTIZACION()
        {
            return COMPONENTE_ANIOS_AMORTIZACION;
        }

public decimal getCOMPONENTE_PORC_AMORTIZACION()
        {
            return COMPONENTE_PORC_AMORTIZACION;
        }

public DateTime getCOMPONENTE_FECHA_VENTA()
        {
            return COMPONENTE_FECHA_VENTA;
        }

public decimal getCOMPONENTE_TOTAL_VENTA()
        {
            return COMPONENTE_TOTAL_VENTA;
        }

public decimal getCOMPONENTE_TOTAL_AMORTIZACION()
        {
            return COMPONENTE_TOTAL_AMORTIZACION;
        }

public DateTime getCOMPONENTE_ULTIMA_AMORTIZACION()
        {
            return COMPONENTE_ULTIMA_AMORTIZACION;
        }

public decimal getCOMPONENTE_VAC()
        {
            return COMPONENTE_VAC;
        }

public string getCUENTA_INMOVILIZADO()
        {
            return CUENTA_INMOVILIZADO;
        }

public string getCUENTA_AMORTIZACION_ACUMULADA()
        {
            return CUENTA_AMORTIZACION_ACUMULADA;
        }

public string getCUENTA_DOTACION_AMORTIZACION()
        {
            return CUENTA_DOTACION_AMORTIZACION;
        }

public string getCUENTA_SALIDA_PERDIDAS()
        {
            return CUENTA_SALIDA_PERDIDAS;
        }

public string getCUENTA_RESULTADOS_DEBE()
        {
            return CUENTA_RESULTADOS_DEBE;
        }

public string getCUENTA_RESULTADOS_HABER()
        {
            return CUENTA_RESULTADOS_HABER;
        }

public string getCUENTA_REPARACIONES()
        {
            return CUENTA_REPARACIONES;
        }

public string getCUENTA_CONSUMOS()
        {
            return CUENTA_CONSUMOS;
        }


    }
}
