/// <summary>
/// Clase que contiene el objeto de acceso a BD sobre la tabla Articulos
/// </summary>

using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.Almacenes {
    /// <summary>
    /// Holds one row of articulos in private fields; the setters fill them, load copies them from a
    /// reader, and read, exists, update and delete address the row through IdArticulo in
    /// getWhereCondition.
    /// </summary>
    public class ArticulosDataBase:GenericDataBaseElement {
        /// <summary>
        /// Key of the row: every condition built by getWhereCondition uses only this value, and
        /// write inserts it as given, so it must be set, for example from getNextId, before write.
        /// </summary>
        private Int64 IdArticulo;
        /// <summary>
        /// Looked up by readByCodigo and checked for duplicates by existsByCodigo.
        /// </summary>
        private String Codigo;
        private String Nombre;
        private String Descripcion;
        private String UmCod;
        private String IvasCod;
        private String Stockeable;
        private String ControlaStock;
        /// <summary>
        /// This and the five Int64 ids below are written through NumberUtil.nullableToString in
        /// write and update, while IdArticulo goes through NumberUtil.toString.
        /// </summary>
        private Int64 IdArticuloFamilia;
        private Int64 IdArticuloFamiliaSub;
        private Int64 IdArticuloClase1;
        private Int64 IdArticuloClase1Sub;
        private Int64 IdClaseGeneral;
        private Int64 IdClaseGeneralSub;
        private String Activo;
        private String Usuario;
        /// <summary>
        /// Written by write and update through DateUtil.getCompleteDateRepresentation, whose result
        /// is placed in the SQL without surrounding quotes.
        /// </summary>
        private DateTime FechaAlta;

        public ArticulosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
        }


        // <summary>
        // Metodo para leer los datos en nuestra base de datos
        // </summary>
        // 
        public Boolean read() {
            // Selects the row matching the current IdArticulo; the boolean comes straight from the
            // base read.
            String sql = "select * from articulos where " + this.getWhereCondition();
            return this.read(sql);
        }

        public Boolean readByCodigo()
        {
            // Requires Codigo to be set first; the match is plain equality on the code after
            // Converter.fixString, not the accent-insensitive search the containers use.
            String sql = "select * from articulos where Codigo = '"+Converter.fixString(Codigo)+"'";
            return this.read(sql);
        }

        // <summary>
        // Metodo para ver si existe en la base de datos
        // </summary>
        // 
        public Boolean exists() {
            // Same query as read, handed to the base exists instead of the base read.
            String sql = "select * from articulos where " + this.getWhereCondition();
            return this.exists(sql);
        }

        public Boolean existsByCodigo()
        {
            // Excludes the article's own IdArticulo so an article being edited is not counted
            // against itself: with IdArticulo 7 and Codigo "A1", it is true only if another
            // article, say 9, also has "A1". For a new article it covers every row whose
            // IdArticulo differs from the field.
            String sql = "select * from articulos where IdArticulo !=" + NumberUtil.toString(IdArticulo) + " and Codigo = '" + Converter.fixString(Codigo) + "'";
            return this.exists(sql);
        }


        internal override void load(NotNullDataReader reader) {
            // Copies all seventeen columns by name from the reader's current row; this method does
            // not call Read, so the caller must position the reader first.
            this.IdArticulo = reader.GetInt64("IdArticulo");
            this.Codigo = reader.GetString("Codigo");
            this.Nombre = reader.GetString("Nombre");
            this.Descripcion = reader.GetString("Descripcion");
            this.UmCod = reader.GetString("UmCod");
            this.IvasCod = reader.GetString("IvasCod");
            this.Stockeable = reader.GetString("Stockeable");
            this.ControlaStock = reader.GetString("ControlaStock");
            this.IdArticuloFamilia = reader.GetInt64("IdArticuloFamilia");
            this.IdArticuloFamiliaSub = reader.GetInt64("IdArticuloFamiliaSub");
            this.IdArticuloClase1 = reader.GetInt64("IdArticuloClase1");
            this.IdArticuloClase1Sub = reader.GetInt64("IdArticuloClase1Sub");
            this.IdClaseGeneral = reader.GetInt64("IdClaseGeneral");
            this.IdClaseGeneralSub = reader.GetInt64("IdClaseGeneralSub");
            this.Activo = reader.GetString("Activo");
            this.Usuario = reader.GetString("Usuario");
            this.FechaAlta = reader.GetDateTime("FechaAlta");
        }

        /// <summary>
        /// Metodo para leer el next id disponible
        /// </summary>
        //
        public Int64 getNextId()
        {
            NotNullDataReader reader = null;
            // Starts at 1 so that, when the query yields no row to read, the first id handed out
            // is 1.
            Int64 idMax = 1;
            try {
                String sql = "select max(IdArticulo) as MaxIdArticulo from ARTICULOS";
               // Runs the query directly on dataBaseAccess rather than through the base read, so
               // no field of this object is touched.
               reader = this.dataBaseAccess.executeQuery(sql, false);

                if (reader.Read()) {
                    // The next id is the current maximum plus one, e.g. a maximum of 41 yields 42;
                    // nothing is inserted here, so the value takes effect only once it is set and
                    // written.
                    idMax = reader.GetInt64("MaxIdArticulo") + 1;
                }
            } catch (Exception e) {
                // Any failure in the query or the read is rethrown as PersistenceException
                // carrying the class name, the method tag and the original exception.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getNextId> : " + e.Message, e);
            } finally {
                // The reader is closed whether or not the query succeeded; it stays null if
                // executeQuery threw, hence the check.
                if (reader!=null)
                    reader.Close();
            }
            return idMax;
        }       

        /// <summary>
        /// Metodo para escribir en nuestra base de datos
        /// </summary>
        public override void write() {
            // Inserts all seventeen columns from the fields; IdArticulo is used as set, not
            // generated, so getNextId or setIdArticulo must come first. Text fields pass through
            // Converter.fixString inside quotes.
            String sql = "insert into articulos" +
                "(" +
                 " IdArticulo"
                +",Codigo"
                +",Nombre"
                +",Descripcion"
                +",UmCod"
                +",IvasCod"
                +",Stockeable"
                +",ControlaStock"
                +",IdArticuloFamilia"
                +",IdArticuloFamiliaSub"
                +",IdArticuloClase1"
                +",IdArticuloClase1Sub"
                +",IdClaseGeneral"
                +",IdClaseGeneralSub"
                +",Activo"
                +",Usuario"
                +",FechaAlta"
                +") values (" 
                  + NumberUtil.toString(this.IdArticulo)
                +   ",'" + Converter.fixString(this.Codigo) + "'"
                +   ",'" + Converter.fixString(this.Nombre) + "'"
                +   ",'" + Converter.fixString(this.Descripcion) + "'"
                +   ",'" + Converter.fixString(this.UmCod) + "'"
                +   ",'" + Converter.fixString(this.IvasCod) + "'"
                +   ",'" + Converter.fixString(this.Stockeable) + "'"
                +   ",'" + Converter.fixString(this.ControlaStock) + "'"
                +   "," + NumberUtil.nullableToString(IdArticuloFamilia)
                +   "," + NumberUtil.nullableToString(IdArticuloFamiliaSub)
                +   "," + NumberUtil.nullableToString(IdArticuloClase1)
                +   "," + NumberUtil.nullableToString(IdArticuloClase1Sub)
                +   "," + NumberUtil.nullableToString(IdClaseGeneral)
                +   "," + NumberUtil.nullableToString(IdClaseGeneralSub)
                +   ",'" + Converter.fixString(this.Activo) + "'"
                +   ",'" + Converter.fixString(this.Usuario) + "'"
                + "," + DateUtil.getCompleteDateRepresentation(this.FechaAlta)
                +")";
            // Unlike ArticulosClase1SubDataBase.write, no id is assigned back after the insert,
            // because the key was already in the field.
            this.write(sql);
        }

        // <summary>
        // Metodo para actualizar en nuestra base de datos
        // </summary>
        // 
        public override void update() {
            // Rewrites every column, IdArticulo included; since the where condition uses the same
            // field, the key is set to its existing value. If no row has that key, the statement
            // matches nothing.
            String sql = "update articulos set " +
                " IdArticulo = "+NumberUtil.toString(this.IdArticulo)+
                ", Codigo = '"+Converter.fixString(this.Codigo)+"'" +
                ", Nombre = '"+Converter.fixString(this.Nombre)+"'" +
                ", Descripcion = '"+Converter.fixString(this.Descripcion)+"'" +
                ", UmCod = '"+Converter.fixString(this.UmCod)+"'" +
                ", IvasCod = '"+Converter.fixString(this.IvasCod)+"'" +
                ", Stockeable = '"+Converter.fixString(this.Stockeable)+"'" +
                ", ControlaStock = '"+Converter.fixString(this.ControlaStock)+"'" +
                ", IdArticuloFamilia = " + NumberUtil.nullableToString(this.IdArticuloFamilia) +
                ", IdArticuloFamiliaSub = " + NumberUtil.nullableToString(this.IdArticuloFamiliaSub) +
                ", IdArticuloClase1 = " + NumberUtil.nullableToString(this.IdArticuloClase1)+
                ", IdArticuloClase1Sub = " + NumberUtil.nullableToString(this.IdArticuloClase1Sub) +
                ", IdClaseGeneral = " + NumberUtil.nullableToString(this.IdClaseGeneral) +
                ", IdClaseGeneralSub = " + NumberUtil.nullableToString(this.IdClaseGeneralSub) +
                ", Activo = '" + Converter.fixString(this.Activo) + "'" +
                ", Usuario = '"+Converter.fixString(this.Usuario)+"'" +
                ", FechaAlta = "+ DateUtil.getCompleteDateRepresentation(this.FechaAlta)+
                " where " + this.getWhereCondition();
            this.update(sql);
        }

        // <summary>
        // Metodo para borrar en nuestra base de datos
        // </summary>
        // 

        public override void delete() {
            // Removes the single row whose IdArticulo equals the field; the object's fields are
            // left as they are.
            String sql = "delete from articulos where " + this.getWhereCondition();
            this.delete(sql);
        }

        public String getWhereCondition() {
            // Shared by read, exists, update and delete, so all four address the same row;
            // existsByCodigo builds its own condition instead.
            String condition = "IdArticulo = " + NumberUtil.toString(this.IdArticulo);
            return condition;
        }

        // <summary>
        // Set y get
        // </summary>
        // 
        public void setIdArticulo(Int64 IdArticulo) {
            // The setters only store values; nothing reaches the database until write or update is
            // called.
            this.IdArticulo = IdArticulo;
        }
        public void setCodigo(String Codigo) {
            this.Codigo = Codigo;
        }
        public void setNombre(String Nombre) {
            this.Nombre = Nombre;
        }
        public void setDescripcion(String Descripcion) {
            this.Descripcion = Descripcion;
        }
        public void setUmCod(String UmCod) {
            this.UmCod = UmCod;
        }
        public void setIvasCod(String IvasCod) {
            this.IvasCod = IvasCod;
        }
        public void setStockeable(String Stockeable) {
            this.Stockeable = Stockeable;
        }
        public void setControlaStock(String ControlaStock) {
            this.ControlaStock = ControlaStock;
        }
        public void setIdArticuloFamilia(Int64 IdArticuloFamilia) {
            this.IdArticuloFamilia = IdArticuloFamilia;
        }
        public void setIdArticuloFamiliaSub(Int64 IdArticuloFamiliaSub) {
            this.IdArticuloFamiliaSub = IdArticuloFamiliaSub;
        }
        public void setIdArticuloClase1(Int64 IdArticuloClase1) {
            this.IdArticuloClase1 = IdArticuloClase1;
        }
        public void setIdArticuloClase1Sub(Int64 IdArticuloClase1Sub) {
            this.IdArticuloClase1Sub = IdArticuloClase1Sub;
        }
        public void setIdClaseGeneral(Int64 IdClaseGeneral) {
            this.IdClaseGeneral = IdClaseGeneral;
        }
        public void setIdClaseGeneralSub(Int64 IdClaseGeneralSub) {
            this.IdClaseGeneralSub = IdClaseGeneralSub;
        }
        public void setActivo(String Activo) {
            this.Activo = Activo;
        }
        public void setUsuario(String Usuario) {
            this.Usuario = Usuario;
        }
        public void setFechaAlta(DateTime FechaAlta) {
            this.FechaAlta = FechaAlta;
        }
        /// <summary>
        /// The getters return the fields as last set or loaded.
        /// </summary>
        public Int64 getIdArticulo() {
            return this.IdArticulo;
        }
        public String getCodigo() {
            return this.Codigo;
        }
        public String getNombre() {
            return this.Nombre;
        }
        public String getDescripcion() {
            return this.Descripcion;
        }
        public String getUmCod() {
            return this.UmCod;
        }
        public String getIvasCod() {
            return this.IvasCod;
        }
        public String getStockeable() {
            return this.Stockeable;
        }
        public String getControlaStock() {
            return this.ControlaStock;
        }
        public Int64 getIdArticuloFamilia() {
            return this.IdArticuloFamilia;
        }
        public Int64 getIdArticuloFamiliaSub() {
            return this.IdArticuloFamiliaSub;
        }
        public Int64 getIdArticuloClase1() {
            return this.IdArticuloClase1;
        }
        public Int64 getIdArticuloClase1Sub() {
            return this.IdArticuloClase1Sub;
        }
        public Int64 getIdClaseGeneral() {
            return this.IdClaseGeneral;
        }
        public Int64 getIdClaseGeneralSub() {
            return this.IdClaseGeneralSub;
        }
        public String getActivo() {
            return this.Activo;
        }
        public String getUsuario() {
            return this.Usuario;
        }
        public DateTime getFechaAlta() {
            return this.FechaAlta;
        }

        /// <summary>
        /// <para>Método que informa de si el artículo se puede usar como material en un centro de coste o no.</para>
        /// <para>Comprueba que en COSFAOL haya líneas en las que se asigne el artículo con su valor de almacén con el centro pasado como parámetro.</para>
        /// <para>Comprueba que el artículo se puede usar para el centro de coste: que haya traspasos de materiales con ese artículo y ese centro de destino.</para>
        /// </summary>
        internal bool readAlmArticuloByCentroCosto(long idArticulo, String tipoCentroCosto, String codCentroCosto)
        {
            // The two queries below are joined with union inside a derived table aliased
            // ArticulosConEntrada, and distinct over it keeps one copy of the article when both
            // sources match.
            String sql = "select distinct * from (";
            // Añadimos los artículos con entrada en cosfaol a un centro
            sql += "select ARTICULOS.* from ARTICULOS inner join COSFAOL on (ARTICULOS.IdArticulo = COSFAOL.IdArticulo) where ARTICULOS.IdArticulo = " + NumberUtil.toString(idArticulo) + " and ARTICULOS.Activo = 'S' and ARTICULOS.Stockeable = 'S' and COSFAOL.FCGLCOSTO = '" + Converter.fixString(tipoCentroCosto) + "' and ";
            // Exact, case-sensitive comparison: only "OB" takes the branch that compares the code
            // as text, and any other type takes the numeric branch.
            if (tipoCentroCosto == "OB")
            {
                // Matches FCGLOBR as text and keeps only lines where FCGLOBALM is null.
                sql += "COSFAOL.FCGLOBR = '" + Converter.fixString(codCentroCosto) + "' and COSFAOL.FCGLOBALM is null";
            }
            else
            {
                // codCentroCosto is parsed as an int, so a non-numeric code such as "A5" throws
                // FormatException before any query runs; "15" yields FCGLGPT = 15.
                sql += "FCGLGPT = " + int.Parse(codCentroCosto);
            }
            sql += " union ";
            // Añadimos los artículos que se pueden traspasar a un centro
            sql += "select ARTICULOS.* from ARTICULOS inner join TRASPASOSMATERIALES on (ARTICULOS.IdArticulo = TRASPASOSMATERIALES.IDARTICULO) where ARTICULOS.IdArticulo = " + NumberUtil.toString(idArticulo) + " and ARTICULOS.Activo = 'S' and ARTICULOS.Stockeable = 'S' and TRASPASOSMATERIALES.TIPOASIGNACIONDESTINO = '" + Converter.fixString(tipoCentroCosto) + "' and ";
            if (tipoCentroCosto == "OB")
            {
                // Mirrors the COSFAOL branch: PROYECTOCODIGODESTINO is compared as text and only
                // rows with ALMACENPROYECTODESTINO null are kept.
                sql += "TRASPASOSMATERIALES.PROYECTOCODIGODESTINO = '" + Converter.fixString(codCentroCosto) + "' and TRASPASOSMATERIALES.ALMACENPROYECTODESTINO is null";
            }
            else
            {
                // Same int.Parse rule as the COSFAOL branch, applied to TRABAJADORDESTINO.
                sql += "TRABAJADORDESTINO = " + int.Parse(codCentroCosto);
            }
            sql += ") ArticulosConEntrada";
            // Returns the base read's result for the composed query, with false as its second
            // argument; a row from either source is enough for the article to be found.
            return this.read(sql, false);
        }
    }
}
