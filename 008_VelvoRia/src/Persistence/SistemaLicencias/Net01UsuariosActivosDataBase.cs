/*
 * Holds one net01usuariosactivos row keyed by UsuarioActivoCodigo, with the NombreEquipoWindows,
 * NombreUsuarioWindows, NombreUsuarioAplicacion, Aplicacion and MAC strings and FechaUltimaAccion.
 * load copies the columns into fields. write and update render the fields into SQL literals
 * through Converter.fixString, NumberUtil.toString and DateUtil.getCompleteDateRepresentation.
 * getWhereCondition scopes read, exists, update, updateTimeStamp and delete to the key.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.SistemaLicencias
{
    public class Net01UsuariosActivosDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Key used by getWhereCondition and inserted explicitly by write, so it must be set, since
        /// it starts at 0, before write, read, exists, update or delete.
        /// </summary>
        private Int64 UsuarioActivoCodigo;
        private String NombreEquipoWindows;
        private String NombreUsuarioWindows;
        private String NombreUsuarioAplicacion;
        private String Aplicacion;
        private String MAC;
        private DateTime FechaUltimaAccion;

        public Net01UsuariosActivosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        
        public Boolean read()
        {
            String sql = "select * from net01usuariosactivos where " + getWhereCondition();

            return read(sql);
        }
        /// <summary>
        /// Devuel true si existe un usuario con los parámetros pasados
        /// </summary>
        public Boolean readByName(String nombreUsuarioAplicacion, String aplicacion, String nombreEquipoWindows, String nombreUsuarioWindows)
        {
            // Looks the row up by four exact string equalities instead of by UsuarioActivoCodigo,
            // so it can be called before the key is known; no case or accent folding is applied.
            String sql = "select * from net01usuariosactivos where NombreUsuarioAplicacion = '" + Converter.fixString(nombreUsuarioAplicacion) + "'" +
             "AND Aplicacion = '" + Converter.fixString(aplicacion) + "'" +
             "AND NombreEquipoWindows = '" + Converter.fixString(nombreEquipoWindows) + "'" +
             "AND NombreUsuarioWindows = '" + Converter.fixString(nombreUsuarioWindows) + "'";

            return read(sql);
        }

        public Boolean exists()
        {
            String sql = "select * from net01usuariosactivos where " + getWhereCondition();

            return exists(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            this.UsuarioActivoCodigo = reader.GetInt64("UsuarioActivoCodigo");

            this.NombreEquipoWindows = reader.GetString("NombreEquipoWindows");

            this.NombreUsuarioWindows = reader.GetString("NombreUsuarioWindows");

            this.NombreUsuarioAplicacion = reader.GetString("NombreUsuarioAplicacion");

            this.Aplicacion = reader.GetString("Aplicacion");

            this.MAC = reader.GetString("MAC");

            this.FechaUltimaAccion = reader.GetDateTime("FechaUltimaAccion");

        }

        public override void write()
        {
            // The date is appended without surrounding quotes, so the output of
            // DateUtil.getCompleteDateRepresentation is placed directly as an SQL expression,
            // while the string columns are quoted after Converter.fixString.
            String sql = "insert into net01usuariosactivos(UsuarioActivoCodigo,"+
                "NombreEquipoWindows,NombreUsuarioWindows,NombreUsuarioAplicacion,Aplicacion,MAC,FechaUltimaAccion) values (" + NumberUtil.toString(UsuarioActivoCodigo) + ","+
                "'" + Converter.fixString(NombreEquipoWindows) + "'," +
                "'" + Converter.fixString(NombreUsuarioWindows) + "'," +
                "'" + Converter.fixString(NombreUsuarioAplicacion) + "'," +
                "'" + Converter.fixString(Aplicacion) + "'," +
                "'" + Converter.fixString(MAC) + "'," +
                DateUtil.getCompleteDateRepresentation(FechaUltimaAccion) + ")";

            write(sql);
        }

        public override void update()
        {
            // Rewrites every column including the key, but the WHERE uses that same current key,
            // so this call cannot move the row to a different code.
            String sql = "update net01usuariosactivos set UsuarioActivoCodigo = " + NumberUtil.toString(UsuarioActivoCodigo) + ", NombreEquipoWindows = '" + Converter.fixString(NombreEquipoWindows) + "', NombreUsuarioWindows = '" + Converter.fixString(NombreUsuarioWindows) + "', NombreUsuarioAplicacion = '" + Converter.fixString(NombreUsuarioAplicacion) + "', Aplicacion = '" + Converter.fixString(Aplicacion) + "', MAC = '" + Converter.fixString(MAC) + "', FechaUltimaAccion = " + DateUtil.getCompleteDateRepresentation(FechaUltimaAccion) + " where " + getWhereCondition();

            update(sql);
        }

        public void updateTimeStamp()
        {
            // Takes the value from the database clock, SYSDATE, and leaves the in-memory
            // FechaUltimaAccion untouched, so getFechaUltimaAccion keeps its old value until the
            // row is loaded again.
            String sql = "update net01usuariosactivos set FechaUltimaAccion = SYSDATE where " + getWhereCondition();

            update(sql);
        }

        public override void delete()
        {
            String sql = "delete from net01usuariosactivos where " + getWhereCondition();

            delete(sql);
        }

        public String getWhereCondition()
        {
            // The key is written as a bare number through NumberUtil.toString, so a key left at 0
            // targets a row whose code is 0.
            String sql = "UsuarioActivoCodigo = " + NumberUtil.toString(UsuarioActivoCodigo);

            return sql;
        }

        public void setUsuarioActivoCodigo(Int64 UsuarioActivoCodigo)
        {
            this.UsuarioActivoCodigo = UsuarioActivoCodigo;
        }

        public void setNombreEquipoWindows(String NombreEquipoWindows)
        {
            this.NombreEquipoWindows = NombreEquipoWindows;
        }

        public void setNombreUsuarioWindows(String NombreUsuarioWindows)
        {
            this.NombreUsuarioWindows = NombreUsuarioWindows;
        }

        public void setNombreUsuarioAplicacion(String NombreUsuarioAplicacion)
        {
            this.NombreUsuarioAplicacion = NombreUsuarioAplicacion;
        }

        public void setAplicacion(String Aplicacion)
        {
            this.Aplicacion = Aplicacion;
        }

        public void setMAC(String MAC)
        {
            this.MAC = MAC;
        }

        public void setFechaUltimaAccion(DateTime FechaUltimaAccion)
        {
            this.FechaUltimaAccion = FechaUltimaAccion;
        }


        public Int64 getUsuarioActivoCodigo()
        {
            return UsuarioActivoCodigo;
        }

        public String getNombreEquipoWindows()
        {
            return NombreEquipoWindows;
        }

        public String getNombreUsuarioWindows()
        {
            return NombreUsuarioWindows;
        }

        public String getNombreUsuarioAplicacion()
        {
            return NombreUsuarioAplicacion;
        }

        public String getAplicacion()
        {
            return Aplicacion;
        }

        public String getMAC()
        {
            return MAC;
        }

        public DateTime getFechaUltimaAccion()
        {
            return FechaUltimaAccion;
        }
    }
}
