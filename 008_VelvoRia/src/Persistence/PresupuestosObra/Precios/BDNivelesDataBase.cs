/*
 * Maps one bdniveles row, keyed by IdBaseDatos and IdNivel: a level with a parent IdNivelPadre, a
 * Codigo and a Descripcion within one base. Callers set the fields and then use read, exists,
 * Lock, update or delete, which append getWhereCondition, or write to insert the row. The
 * readByCodigo overloads look a level up from their arguments alone. getMaxId reads the highest
 * IdNivel in the current base, writeDummyUnitarios inserts a fixed row coded DUMMY for a given
 * base, and load copies a reader row into the fields.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

/// <summary>
/// This code was generated via xml definition. Please do not modify it
/// </summary>
namespace VelvoRia.Persistence.PresupuestosObra.Precios
{
    public class BDNivelesDataBase : GenericDataBaseElement
    {
        private string IdBaseDatos;
        private long IdNivel;
        private long IdNivelPadre;
        private string Codigo;
        private string Descripcion;

        public BDNivelesDataBase(DataBaseAccess dataBaseAccess) :
            base(dataBaseAccess)
        {
        }

        public bool read()
        {
            string where = "select * from bdniveles where " + this.getWhereCondition();
            return read(where);
        }

        /// <summary>
        /// Takes its key from the arguments, not the fields, so nothing has to be set first; it
        /// matches on IdBaseDatos and Codigo, which getWhereCondition does not cover.
        /// </summary>
        public bool readByCodigo(string sIDBaseDatos, string sCodigo)
        {
            string QUERY = "select * from bdniveles where IdBaseDatos = '" + Converter.fixString(sIDBaseDatos) + "' and " +
                "Codigo = '" + Converter.fixString(sCodigo) + "'";
            return read(QUERY);
        }
        /// <summary>
        /// Same lookup by IdBaseDatos and IdNivel as read, but with the values passed in instead of
        /// the fields.
        /// </summary>
        public bool readByCodigo(string sIDBaseDatos, long idNivel)
        {
            string QUERY = "select * from bdniveles where IdBaseDatos = '" + Converter.fixString(sIDBaseDatos) + "' and " +
                "IdNivel = " + NumberUtil.toString(idNivel);
            return read(QUERY);
        }
        public bool exists()
        {
            string where = "select * from bdniveles where " + this.getWhereCondition();
            return exists(where);
        }

        internal override void load(NotNullDataReader reader)
        {
            this.IdBaseDatos = reader.GetString("IdBaseDatos");
            this.IdNivel = reader.GetInt64("IdNivel");
            this.IdNivelPadre = reader.GetInt64("IdNivelPadre");
            this.Codigo = reader.GetString("Codigo");
            this.Descripcion = reader.GetString("Descripcion");
        }

        public override void write()
        {
            string QUERY = "insert into BDNIVELES (IdBaseDatos,IdNivel,IdNivelPadre,Codigo,Descripcion) values (" +
            "'" + Converter.fixString(this.IdBaseDatos) + "'," +
            NumberUtil.toString(this.IdNivel) + "," +
            NumberUtil.toString(this.IdNivelPadre) + "," +
            "'" + Converter.fixString(this.Codigo) + "'," +
            "'" + Converter.fixString(this.Descripcion) + "')";
            write(QUERY, false);
        }

        /// <summary>
        /// Uses the idBaseDatos argument and ignores every field. The row gets IdNivel 0,
        /// IdNivelPadre -1 and 'DUMMY' as both Codigo and Descripcion, so the container's readHijos
        /// with parent -1 returns it.
        /// </summary>
        public void writeDummyUnitarios( string idBaseDatos)
        {
            string QUERY = "insert into BDNIVELES (IdBaseDatos,IdNivel,IdNivelPadre,Codigo,Descripcion) values (" +
            "'" + Converter.fixString(idBaseDatos) + "',0,-1,'DUMMY','DUMMY')";
            write(QUERY, false);
        }


        public override void update()
        {
            // IdNivel is written and also used in the where clause, so only IdNivelPadre, Codigo
            // and Descripcion can actually change.
            string QUERY = "update BDNIVELES set IdBaseDatos = '" + Converter.fixString(this.IdBaseDatos) + "', IdNivel = " +
                            NumberUtil.toString(this.IdNivel) + ", IdNivelPadre = " +
                            NumberUtil.toString(this.IdNivelPadre) + ", Codigo = '" +
                            Converter.fixString(this.Codigo) + "', Descripcion = '" +
                            Converter.fixString(this.Descripcion) + "' where " + this.getWhereCondition();

            update(QUERY, false);
        }

        public override void delete()
        {
            string QUERY = "delete from BDNIVELES where " + this.getWhereCondition();
            delete(QUERY, false);
        }

        public bool Lock()
        {
            string QUERY = "select * from bdniveles where " + this.getWhereCondition() + " for update nowait";
            return read(QUERY);
        }

        public string getWhereCondition()
        {
            string where = "IdBaseDatos = '" + Converter.fixString(IdBaseDatos) + "'" +
                    " and " + "IdNivel = " + NumberUtil.toString(IdNivel) + "";
            return where;
        }

        public long getMaxId()
        {
            // Only IdBaseDatos has to be set. With levels 0, 3 and 7 in that base the result is 7;
            // with no levels, max yields SQL NULL, and the value returned depends on how readLong
            // treats it.
            string sQuery = "select max(IdNivel) MAXIMO from bdniveles " + "where IdBaseDatos = '" + Converter.fixString(IdBaseDatos) + "'";
            return readLong(sQuery, "MAXIMO");
        }

        public void setIdBaseDatos(string IdBaseDatos)
        {
            this.IdBaseDatos = IdBaseDatos;
        }

        public void setIdNivel(long IdNivel)
        {
            this.IdNivel = IdNivel;
        }

        public void setIdNivelPadre(long IdNivelPadre)
        {
            this.IdNivelPadre = IdNivelPadre;
        }

        public void setCodigo(string Codigo)
        {
            this.Codigo = Codigo;
        }

        public void setDescripcion(string Descripcion)
        {
            this.Descripcion = Descripcion;
        }

        public string getIdBaseDatos()
        {
            return IdBaseDatos;
        }

        public long getIdNivel()
        {
            return IdNivel;
        }

        public long getIdNivelPadre()
        {
            return IdNivelPadre;
        }

        public string getCodigo()
        {
            return Codigo;
        }

        public string getDescripcion()
        {
            return Descripcion;
        }

    }
}
