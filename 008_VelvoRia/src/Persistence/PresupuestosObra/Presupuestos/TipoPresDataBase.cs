using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// Representa un asistente de la tabla tipopres
    /// </summary>
    public class TipoPresDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// ControlCosto and Certificacion are stored in the columns TPreCos and TPreCer. Renaming a
        /// field does not change the column it maps to.
        /// </summary>
        private string TPreCod;
        private string TPreDes;
        private string PorDefecto;
        private string ControlCosto;
        private string Certificacion;

        /// <summary>
        /// Crea un asistente de la tabla tipopres
        /// </summary>
        /// <param name="dataBaseAccess">DataBaseAccess con la que crear el asistente</param>
        public TipoPresDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Realiza una consulta de la tabla tipopres.
        /// </summary>
        /// <returns>True obtenido los datos correctamente.</returns>
        public bool read()
        {
            // The row is identified by TPreCod alone, through getWhereCondition.
            string sSql = "select * from TIPOPRES where " + getWhereCondition();
            return read(sSql);
        }

        /// <summary>
        /// Realiza una consulta de la tabla tipopres usando el codigo y la desc de la entidad.
        /// </summary>
        /// <returns>True obtenido los datos correctamente.</returns>
        public bool readByCodeDesc()
        {
            // Both code and description must match, ignoring case but not accents. Both fields
            // must be set, or ToUpper throws NullReferenceException.
            string sSql = "select * from TIPOPRES where upper(TPreCod) = '" + Converter.fixString(TPreCod.ToUpper()) + "' and upper(TPreDes) = '" + Converter.fixString(TPreDes.ToUpper()) + "'";
            return read(sSql);
        }

        /// <summary>
        /// Comprueba si existe un codigo de entidad con estos datos.
        /// </summary>
        public bool exists()
        {
            string sSql = "select * from TIPOPRES where " + getWhereCondition();
            return exists(sSql);
        }

        /// <summary>
        /// Carga la entidad <c>TipoPres</c>.
        /// </summary>
        /// <param name="reader">Lector de datos.</param>
        internal override void load(NotNullDataReader reader)
        {
            // The column names here must stay in step with write and update, which use the same
            // five columns.
            TPreCod = reader.GetString("TPreCod");
            TPreDes = reader.GetString("TPreDes");
            PorDefecto = reader.GetString("PorDefecto");
            ControlCosto = reader.GetString("TPreCos");
            Certificacion = reader.GetString("TPreCer");
       }
     
        /// <summary>
        /// Guarda en la tabla tipopres la entidad.
        /// </summary>
        public override void write()
        {
            // The column list and the values list are matched by position, so reordering one
            // requires reordering the other.
            string sSql = "insert into TIPOPRES(TPreCod,TPreDes,PorDefecto,TPreCos,TPreCer) values ('" + Converter.fixString(TPreCod) + "','" + Converter.fixString(TPreDes) + "','" + Converter.fixString(PorDefecto) + "','" + Converter.fixString(ControlCosto) + "','" + Converter.fixString(Certificacion) + "')";
            write(sSql);
        }

        /// <summary>
        /// Actualiza  en la tabla tipopres la entidad.
        /// </summary>
        public override void update()
        {
            // TPreCod is rewritten with the same value the where clause uses. After setTPreCod,
            // this statement targets the row holding the new code, not the one read before.
            string sSql = "update TIPOPRES set TPreCod = '" + Converter.fixString(TPreCod) + "', TPreDes = '" + Converter.fixString(TPreDes) + "', PorDefecto = '" + Converter.fixString(PorDefecto) + "', TPreCos = '" + Converter.fixString(ControlCosto) + "', TPreCer = '" + Converter.fixString(Certificacion) + "' where " + getWhereCondition();
            update(sSql);
        }

        /// <summary>
        /// Borra en la tabla tipopres la entidad.
        /// </summary>
        public override void delete()
        {
            string sSql = "delete from TIPOPRES where " + getWhereCondition();
            delete(sSql);
        }


        /// <summary>
        /// Bloquea el registro.
        /// </summary>
        public bool Lock()
        {
            // nowait makes the database fail at once if another session holds the row, instead of
            // blocking. The lock lasts until the current transaction ends.
            string sSql = "select * from TIPOPRES where " + getWhereCondition() + " for update nowait";
            return read(sSql);
        }



        /// <summary>
        /// Obtiene la condicion with para formar la sentencia.
        /// </summary>
        /// <returns>condicion con parametros.</returns>
        public string getWhereCondition()
        {
            // read, exists, update, delete and Lock all depend on this single-column key.
            string sSql = "TPreCod = '" + Converter.fixString(TPreCod) + "'";
            return sSql;
        }
        
        ///<summary>
        /// Fija el valor del código.
        /// </summary>
        public void setTPreCod(string TPreCod)
        {
            this.TPreCod = TPreCod;
        }
        
        ///<summary>
        /// Fija el valor de la descripción.
        /// </summary>
        public void setTPreDes(string TPreDes)
        {
            this.TPreDes = TPreDes;
        }
        
        ///<summary>
        /// Fija el valor del es por defecto.
        /// </summary>
        public void setPorDefecto(string PorDefecto)
        {
            this.PorDefecto = PorDefecto;
        }
        
        ///<summary>
        /// Fija el valor de el control del costo.
        /// </summary>
        public void setControlCosto(string ControlCosto)
        {
            this.ControlCosto = ControlCosto;
        }
        
        ///<summary>
        /// Fija el valor de la certificación.
        /// </summary>
        public void setCertificacion(string Certificacion)
        {
            this.Certificacion = Certificacion;
        }
        
        ///<summary>
        /// Obtiene el valor del código.
        /// </summary>
        public string getTPreCod()
        {
            return TPreCod;
        }

        ///<summary>
        /// Obtiene el valor de la descripción.
        /// </summary>
        public string getTPreDes()
        {
            return TPreDes;
        }

        ///<summary>
        /// Obtiene el valor del es por defecto.
        /// </summary>
        public string getPorDefecto()
        {
            return PorDefecto;
        }

        ///<summary>
        /// Obtiene el valor del control del costo.
        /// </summary>
        public string getControlCosto()
        {
            return ControlCosto;
        }

        ///<summary>
        /// Obtiene el valor de la certificación.
        /// </summary>
        public string getCertificacion()
        {
            return Certificacion;
        }
    }
}
