using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// Representa un asistente de la tabla unidades
    /// </summary>
    public class UnidadesDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// The row key is the six fields ObrCod, TPreCod, CapCod, ParDesCon, ParDesCod and MedLNum.
        /// MedDes and the four measures are data only.
        /// </summary>
        private string ObrCod;
        private string TPreCod;
        private string CapCod;
        private int ParDesCon;
        private string ParDesCod;
        private int MedLNum;
        private string MedDes;
        /// <summary>
        /// The container total multiplies MedUni, MedAlt, MedLon and MedLat per line. A zero in any
        /// of them makes that line add nothing.
        /// </summary>
        private decimal MedUni;
        private decimal MedAlt;
        private decimal MedLat;
        private decimal MedLon;

        /// <summary>
        /// Crea un asistente de la tabla unidades
        /// </summary>
        /// <param name="dataBaseAccess">DataBaseAccess con la que crear el asistente</param>
        public UnidadesDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Realiza una consulta de la tabla unidades.
        /// </summary>
        /// <returns>True obtenido los datos correctamente.</returns>
        public bool read()
        {
            string sSql = "select * from unidades where " + getWhereCondition();
            return read(sSql);
        }

        /// <summary>
        /// Comprueba si existe un codigo de entidad con estos datos.
        /// </summary>
        public bool exists()
        {
            string sSql = "select * from unidades where " + getWhereCondition();
            return exists(sSql);
        }

        /// <summary>
        /// Carga la entidad <c>Unidades</c>.
        /// </summary>
        /// <param name="reader">Lector de datos.</param>
        internal override void load(NotNullDataReader reader)
        {
            ObrCod = reader.GetString("ObrCod");
            TPreCod = reader.GetString("TPreCod");
            CapCod = reader.GetString("CapCod");
            // The counters are read as Int32 and the measures as decimal. The column types must
            // allow these conversions.
            ParDesCon = reader.GetInt32("ParDesCon");
            ParDesCod = reader.GetString("ParDesCod");
            MedLNum = reader.GetInt32("MedLNum");
            MedDes = reader.GetString("MedDes");
            MedUni = reader.GetDecimal("MedUni");
            MedAlt = reader.GetDecimal("MedAlt");
            MedLat = reader.GetDecimal("MedLat");
            MedLon = reader.GetDecimal("MedLon");
       }
     
        /// <summary>
        /// Guarda en la tabla unidades la entidad.
        /// </summary>
        public override void write()
        {
            // Text values go between quotes. Numbers come from NumberUtil.toString without quotes,
            // so their rendering must be a valid SQL number literal. The column and value lists
            // are matched by position.
            string sSql = "insert into unidades(ObrCod,TPreCod,CapCod,ParDesCon,ParDesCod,MedLNum,MedDes,MedUni,MedAlt,MedLat,MedLon) values ('" + Converter.fixString(ObrCod) + "','" + Converter.fixString(TPreCod) + "','" + Converter.fixString(CapCod) + "'," + NumberUtil.toString(ParDesCon) + ",'" + Converter.fixString(ParDesCod) + "'," + NumberUtil.toString(MedLNum) + ",'" + Converter.fixString(MedDes) + "'," + NumberUtil.toString(MedUni) + "," + NumberUtil.toString(MedAlt) + "," + NumberUtil.toString(MedLat) + "," + NumberUtil.toString(MedLon) + ")";
            write(sSql);
        }

        /// <summary>
        /// Actualiza  en la tabla unidades la entidad.
        /// </summary>
        public override void update()
        {
            // All key columns are also rewritten, but the where clause uses the current field
            // values. Changing a key field with a setter before update therefore targets the row
            // with the new key.
            string sSql = "update unidades set ObrCod = '" + Converter.fixString(ObrCod) + "', TPreCod = '" + Converter.fixString(TPreCod) + "', CapCod = '" + Converter.fixString(CapCod) + "', ParDesCon = " + NumberUtil.toString(ParDesCon) + ", ParDesCod = '" + Converter.fixString(ParDesCod) + "', MedLNum = " + NumberUtil.toString(MedLNum) + ", MedDes = '" + Converter.fixString(MedDes) + "', MedUni = " + NumberUtil.toString(MedUni) + ", MedAlt = " + NumberUtil.toString(MedAlt) + ", MedLat = " + NumberUtil.toString(MedLat) + ", MedLon = " + NumberUtil.toString(MedLon) + " where " + getWhereCondition();
            update(sSql);
        }

        /// <summary>
        /// Borra en la tabla unidades la entidad.
        /// </summary>
        public override void delete()
        {
            // Removes only the one line matching all six key values.
            string sSql = "delete from unidades where " + getWhereCondition();
            delete(sSql);
        }


        /// <summary>
        /// Bloquea el registro.
        /// </summary>
        public bool Lock()
        {
            // The lock request fails immediately if another session holds the row. Otherwise the
            // row stays locked until the transaction ends.
            string sSql = "select * from unidades where " + getWhereCondition() + " for update nowait";
            return read(sSql);
        }



        /// <summary>
        /// Obtiene la condicion with para formar la sentencia.
        /// </summary>
        /// <returns>condicion con parametros.</returns>
        public string getWhereCondition()
        {
            // All six parts are needed. Omitting MedLNum would make update or delete act on every
            // measurement line of the same descompuesto.
            string sSql = "ObrCod = '" + Converter.fixString(ObrCod) + "' and TPreCod = '" + Converter.fixString(TPreCod) + "' and CapCod = '" + Converter.fixString(CapCod) + "' and ParDesCon = " + NumberUtil.toString(ParDesCon) + " and ParDesCod = '" + Converter.fixString(ParDesCod) + "' and MedLNum = " + NumberUtil.toString(MedLNum);
            return sSql;
        }
        
        ///<summary>
        /// Fija el valor de el código de obra.
        /// </summary>
        public void setObrCod(string ObrCod)
        {
            this.ObrCod = ObrCod;
        }
        
        ///<summary>
        /// Fija el valor de el tipo de precio.
        /// </summary>
        public void setTPreCod(string TPreCod)
        {
            this.TPreCod = TPreCod;
        }
        
        ///<summary>
        /// Fija el valor de el codigo de capitulo.
        /// </summary>
        public void setCapCod(string CapCod)
        {
            this.CapCod = CapCod;
        }
        
        ///<summary>
        /// Fija el valor de el contador de descompuesto.
        /// </summary>
        public void setParDesCon(int ParDesCon)
        {
            this.ParDesCon = ParDesCon;
        }
        
        ///<summary>
        /// Fija el valor de el codigo de descompuesto.
        /// </summary>
        public void setParDesCod(string ParDesCod)
        {
            this.ParDesCod = ParDesCod;
        }
        
        ///<summary>
        /// Fija el valor de el numero linea medicion.
        /// </summary>
        public void setMedLNum(int MedLNum)
        {
            this.MedLNum = MedLNum;
        }
        
        ///<summary>
        /// Fija el valor de la descripción.
        /// </summary>
        public void setMedDes(string MedDes)
        {
            this.MedDes = MedDes;
        }
        
        ///<summary>
        /// Fija el valor de las unidades.
        /// </summary>
        public void setMedUni(decimal MedUni)
        {
            this.MedUni = MedUni;
        }
        
        ///<summary>
        /// Fija el valor de la altura.
        /// </summary>
        public void setMedAlt(decimal MedAlt)
        {
            this.MedAlt = MedAlt;
        }
        
        ///<summary>
        /// Fija el valor de la latitud.
        /// </summary>
        public void setMedLat(decimal MedLat)
        {
            this.MedLat = MedLat;
        }
        
        ///<summary>
        /// Fija el valor de la longitud.
        /// </summary>
        public void setMedLon(decimal MedLon)
        {
            this.MedLon = MedLon;
        }
        
        ///<summary>
        /// Obtiene el valor de el código de obra.
        /// </summary>
        public string getObrCod()
        {
            return ObrCod;
        }

        ///<summary>
        /// Obtiene el valor de el tipo de precio.
        /// </summary>
        public string getTPreCod()
        {
            return TPreCod;
        }

        ///<summary>
        /// Obtiene el valor de el codigo de capitulo.
        /// </summary>
        public string getCapCod()
        {
            return CapCod;
        }

        ///<summary>
        /// Obtiene el valor de el contador de descompuesto.
        /// </summary>
        public int getParDesCon()
        {
            return ParDesCon;
        }

        ///<summary>
        /// Obtiene el valor de el codigo de descompuesto.
        /// </summary>
        public string getParDesCod()
        {
            return ParDesCod;
        }

        ///<summary>
        /// Obtiene el valor de el numero linea medicion.
        /// </summary>
        public int getMedLNum()
        {
            return MedLNum;
        }

        ///<summary>
        /// Obtiene el valor de la descripción.
        /// </summary>
        public string getMedDes()
        {
            return MedDes;
        }

        ///<summary>
        /// Obtiene el valor de las unidades.
        /// </summary>
        public decimal getMedUni()
        {
            return MedUni;
        }

        ///<summary>
        /// Obtiene el valor de la altura.
        /// </summary>
        public decimal getMedAlt()
        {
            return MedAlt;
        }

        ///<summary>
        /// Obtiene el valor de la latitud.
        /// </summary>
        public decimal getMedLat()
        {
            return MedLat;
        }

        ///<summary>
        /// Obtiene el valor de la longitud.
        /// </summary>
        public decimal getMedLon()
        {
            return MedLon;
        }

        /// <summary>
        /// Borra en la tabla unidades los datos de la obra.
        /// </summary>
        public void deleteByObra(string obrcod)
        {
            // Uses the argument, not this instance's fields. It deletes every line of that obra
            // across all price types, chapters and descompuestos.
            string sSql = "delete from unidades where ObrCod = '" + Converter.fixString(obrcod) + "'";
            delete(sSql);
        }
    }
}
