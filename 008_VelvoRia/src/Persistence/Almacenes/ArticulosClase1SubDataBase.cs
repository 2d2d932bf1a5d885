/// <summary>
/// Clase que contiene el objeto de acceso a BD sobre la tabla ArticulosClase1Sub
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
    /// One row of articulosclase1sub. Its key is the pair IdArticuloClase1 and IdArticuloClase1Sub.
    /// </summary>
    public class ArticulosClase1SubDataBase:GenericDataBaseElement {
        private Int64 IdArticuloClase1;
        private Int64 IdArticuloClase1Sub;
        private String Nombre;
        private String Activo;

        public ArticulosClase1SubDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
        }


        // <summary>
        // Metodo para leer los datos en nuestra base de datos
        // </summary>
        // 
        public Boolean read() {
            // Both key fields must be set before read, exists, update or delete, because the where
            // clause uses both.
            String sql = "select * from articulosclase1sub where " + this.getWhereCondition();
            return this.read(sql);
        }

        // <summary>
        // Metodo para ver si existe en la base de datos
        // </summary>
        // 
        public Boolean exists() {
            String sql = "select * from articulosclase1sub where " + this.getWhereCondition();
            return this.exists(sql);
        }

        internal override void load(NotNullDataReader reader) {
            // The reader must supply all four columns.
            this.IdArticuloClase1 = reader.GetInt64("IdArticuloClase1");
            this.IdArticuloClase1Sub = reader.GetInt64("IdArticuloClase1Sub");
            this.Nombre = reader.GetString("Nombre");
            this.Activo = reader.GetString("Activo");
        }

        /// <summary>
        /// Metodo para leer el next id disponible
        /// </summary>
        //
        public int readMaxId() {
            // The max is taken only within the parent IdArticuloClase1, so sub ids are numbered
            // per parent. If parent 7 holds subs 1, 2 and 5, write uses 6.
            String sql = "select max(IdArticuloClase1Sub) as Id from articulosclase1sub where IdArticuloClase1 = " + this.IdArticuloClase1;
            return this.readInt(sql, "Id");
        }

        
        /// <summary>
        /// Metodo para escribir en nuestra base de datos
        /// </summary>
        public override void write() {
            
            // get MaxId 
            int idMax = this.readMaxId() + 1;

            // On insert the current IdArticuloClase1Sub field is ignored in favour of the computed
            // idMax. IdArticuloClase1 must be set first because readMaxId depends on it.
            String sql = "insert into articulosclase1sub" +
                "(" +
                "IdArticuloClase1" +
                ",IdArticuloClase1Sub" +
                ",Nombre" +
                ",Activo" +
                ") values (" +
                 NumberUtil.toString(this.IdArticuloClase1) +
                "," + NumberUtil.toString(idMax) +
                ",'" + Converter.fixString(this.Nombre) + "'" +
                ",'" + Converter.fixString(this.Activo) + "'" +
                ")";
            this.write(sql);
            // The new id is stored only after the insert returns. If write throws, the field keeps
            // its earlier value.
            this.IdArticuloClase1Sub = idMax;
        }

        // <summary>
        // Metodo para actualizar en nuestra base de datos
        // </summary>
        // 
        public override void update() {
            // Only Nombre and Activo change. The two key fields form the where clause and cannot
            // be changed through this method.
            String sql = "update articulosclase1sub set " +
                "Nombre = '" + Converter.fixString(this.Nombre) + "'" +
            ", Activo = '" + Converter.fixString(this.Activo) + "'" +
                " where " + this.getWhereCondition();
            this.update(sql);
        }
        
        // <summary>
        // Metodo para borrar en nuestra base de datos
        // </summary>
        // 

        public override void delete() {
            String sql = "delete from articulosclase1sub where " + this.getWhereCondition();
            this.delete(sql);
        }

        public String getWhereCondition() {
            String condition = "IdArticuloClase1 = " + NumberUtil.toString(this.IdArticuloClase1) +
                " and IdArticuloClase1Sub = " + NumberUtil.toString(this.IdArticuloClase1Sub);
            return condition;
        }

        // <summary>
        // Set y get
        // </summary>
        // 
        public void setIdArticuloClase1(Int64 IdArticuloClase1) {
            this.IdArticuloClase1 = IdArticuloClase1;
        }

        public void setIdArticuloClase1Sub(Int64 IdArticuloClase1Sub) {
            this.IdArticuloClase1Sub = IdArticuloClase1Sub;
        }
        public void setNombre(String Nombre) {
            this.Nombre = Nombre;
        }
        public void setActivo(String Activo) {
            this.Activo = Activo;
        }

        public Int64 getIdArticuloClase1() {
            return this.IdArticuloClase1;
        }

        public Int64 getIdArticuloClase1Sub() {
            return this.IdArticuloClase1Sub;
        }
        public String getNombre() {
            return this.Nombre;
        }
        public String getActivo() {
            return this.Activo;
        }
    }
}
