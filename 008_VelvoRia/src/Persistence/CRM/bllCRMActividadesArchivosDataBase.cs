/*
 * Stores file attachments for CRM activities in the crmactividadesarchivos table and reads them
 * back. CRMActividadesArchivosDataBase mirrors one row keyed by IdActividad and IdArchivo: callers
 * set the key fields, then read, exists, Lock, update and delete all build their WHERE clause from
 * getWhereCondition, and load copies a reader row into the fields. Saving runs in two steps: one
 * SQL statement writes the scalar columns, then a second, parameterized statement stores the file
 * bytes. CRMActividadesArchivosDataBaseContainer runs list, search, count and pagination queries
 * and turns each result row into a new element that shares its DataBaseAccess.
 */
using VelvoRia.Config;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM {
    /// <summary>
    /// One instance stands for one row; IdActividad and IdArchivo must be set before any call that
    /// goes through getWhereCondition, or the SQL targets whatever key the fields hold (zero by
    /// default).
    /// </summary>
    public class CRMActividadesArchivosDataBase:GenericDataBaseElement {
        private Int64 IdActividad;
        private Int64 IdArchivo;
        private String Tipo;
        private String Nombre;
        private String Descripcion;
        private Int32 IdTipoArchivo;
        private String PorDefecto;
        /// <summary>
        /// Taken as given through setSize_KB; nothing in this class derives it from the length of
        /// Archivo.
        /// </summary>
        private Int32 Size_KB;
        /// <summary>
        /// Never part of the insert or update text; only updateBlobFields sends these bytes, and
        /// only when they are not null.
        /// </summary>
        private Byte[] Archivo;
        private String Usuario;
        private DateTime FechaAlta;

		public CRMActividadesArchivosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        #region Read


        public Boolean read() {
            String sq = "select * from crmactividadesarchivos where " + getWhereCondition();
            return read( sq );
        }

        /// <summary>
        /// Looks up the row for this IdActividad and Tipo that is flagged PorDefecto = 'S'; only
        /// those two fields need to be set, not IdArchivo.
        /// </summary>
        public Boolean readPorDefecto() {
            String sq = "select * from CRMACTIVIDADESARCHIVOS where IdActividad = " + NumberUtil.toString( IdActividad ) + " and Tipo = '" + Converter.fixString( Tipo ) + "' and PorDefecto = 'S'";
            return read( sq, false );
        }


        public Boolean exists() {
            String sq = "select * from crmactividadesarchivos where " + getWhereCondition();
            return exists( sq );
        }

        #endregion

        internal override void load(NotNullDataReader reader) {
            IdActividad = reader.GetInt64( "IdActividad" );
            IdArchivo = reader.GetInt64( "IdArchivo" );
            Tipo = reader.GetString( "Tipo" );
            Nombre = reader.GetString( "Nombre" );
            Descripcion = reader.GetString( "Descripcion" );
            IdTipoArchivo = reader.GetInt32( "IdTipoArchivo" );
            PorDefecto = reader.GetString("PorDefecto");
            Size_KB = reader.GetInt32("Size_KB");
            Archivo = reader.GetBLOB("Archivo");
            Usuario = reader.GetString( "Usuario" );
            FechaAlta = reader.GetDateTime( "FechaAlta" );
        }

        /// <summary>
        /// Computes the next file number within one activity as the largest existing IdArchivo plus
        /// one, e.g. existing numbers 1, 2 and 5 give 6; if the reader returns no row the result
        /// stays 1.
        /// </summary>
        public Int64 getNextIdArchivo() {
            Int64 value = 1;
            NotNullDataReader nrd = null;
            try {
                String sq = "select max(IdArchivo) as MaxIdArchivo from CRMACTIVIDADESARCHIVOS where IdActividad = " + IdActividad;
                nrd = dataBaseAccess.executeQuery( sq, false );
                if (nrd.Read()) {
                    value = nrd.GetInt64(("MaxIdArchivo")) + 1;
                } 
            } catch (Exception e) {
                // Any failure is rethrown as PersistenceException tagged with the runtime class
                // name and method, keeping the original as inner exception.
                throw new PersistenceException( "Error in class " + GetType().Name + "<getNextIdArchivo> : " + e.Message, e);
            } finally {
                // The reader is closed whether the query succeeded or failed.
                if (nrd != null) nrd.Close();
            }
            return value;

        }

        /// <summary>
        /// The insert has to run first so that the row exists when updateBlobFields matches it by
        /// key to store the file bytes.
        /// </summary>
        public override void write() {
            String sq = "insert into crmactividadesarchivos(IdActividad,IdArchivo,Tipo,Nombre,Descripcion,IdTipoArchivo,PorDefecto,Size_KB,Usuario,FechaAlta) values (" + NumberUtil.toString( IdActividad ) + "," + NumberUtil.toString( IdArchivo ) + ",'" + Converter.fixString( Tipo ) + "','" + Converter.fixString( Nombre ) + "','" + Converter.fixString( Descripcion ) + "'," + NumberUtil.nullableToString( IdTipoArchivo ) + ",'" + Converter.fixString(PorDefecto) + "'," + NumberUtil.toString(Size_KB) + ",'" + Converter.fixString( Usuario ) + "'," + DateUtil.getCompleteDateRepresentation( FechaAlta ) + ")";
            write( sq );
            updateBlobFields();
        }

        /// <summary>
        /// SET and WHERE both use the current IdActividad and IdArchivo, so this rewrites the other
        /// columns of that row and cannot move it to a new key.
        /// </summary>
        public override void update() {
            String sq = "update crmactividadesarchivos set IdActividad = " + NumberUtil.toString( IdActividad ) + ", IdArchivo = " + NumberUtil.toString( IdArchivo ) + ", Tipo = '" + Converter.fixString( Tipo ) + "', Nombre = '" + Converter.fixString( Nombre ) + "', Descripcion = '" + Converter.fixString( Descripcion ) + "', IdTipoArchivo = " + NumberUtil.nullableToString( IdTipoArchivo ) + ", PorDefecto = '" + Converter.fixString(PorDefecto) + "', Size_KB = " + NumberUtil.toString(Size_KB) + ", Usuario = '" + Converter.fixString( Usuario ) + "', FechaAlta = " + DateUtil.getCompleteDateRepresentation( FechaAlta ) + " where " + getWhereCondition();
            update( sq );
            updateBlobFields();
        }

        /// <summary>
        /// Skipped when Archivo is null, so an update with no bytes leaves the stored file
        /// unchanged.
        /// </summary>
        private void updateBlobFields() {
			if (Archivo != null) {
                // MySQL parameters are written with "@" and other repositories with ":"; the
                // dictionary key must carry the same prefix as the placeholder in the SQL.
                String parameterPrefix = (Configuration.SqlRepositoryType == "MySQL" ? "@" : ":");
				String sq = "update CRMACTIVIDADESARCHIVOS set Archivo=" + parameterPrefix + "Archivo where " + getWhereCondition();
				Dictionary<String, Byte[]> parameters = new Dictionary<String, Byte[]>();
                parameters.Add( parameterPrefix + "Archivo", Archivo );
				update( sq, parameters );
			}
        }

        public override void delete() {
            String sq = "delete from crmactividadesarchivos where " + getWhereCondition();
            delete( sq );
        }

        /// <summary>
        /// "for update nowait" locks the matched row and fails at once rather than waiting if
        /// another session already holds it; the result is the same Boolean that read returns.
        /// </summary>
        public Boolean Lock() {
            String sq = "select * from crmactividadesarchivos where " + getWhereCondition() + " for update nowait";
            return read( sq );
        }


        public String getWhereCondition() {
            String sq = "IdActividad = " + NumberUtil.toString( IdActividad ) + " and IdArchivo = " + NumberUtil.toString( IdArchivo );
            return sq;
        }

        public void setIdActividad(Int64 IdActividad) { this.IdActividad = IdActividad; }
        public void setIdArchivo(Int64 IdArchivo) { this.IdArchivo = IdArchivo; }
        public void setTipo(String Tipo) { this.Tipo = Tipo; }
        public void setNombre(String Nombre) { this.Nombre = Nombre; }
        public void setDescripcion(String Descripcion) { this.Descripcion = Descripcion; }
        public void setIdTipoArchivo(Int32 IdTipoArchivo) { this.IdTipoArchivo = IdTipoArchivo; }
        public void setPorDefecto(String PorDefecto) { this.PorDefecto = PorDefecto; }
        public void setSize_KB(Int32 Size_KB) { this.Size_KB = Size_KB; }
        public void setArchivo(Byte[] Archivo) { this.Archivo = Archivo; }
        public void setUsuario(String Usuario) { this.Usuario = Usuario; }
        public void setFechaAlta(DateTime FechaAlta) { this.FechaAlta = FechaAlta; }
        public Int64 getIdActividad() { return IdActividad; }
        public Int64 getIdArchivo() { return IdArchivo; }
        public String getTipo() { return Tipo; }
        public String getNombre() { return Nombre; }
        public String getDescripcion() { return Descripcion; }
        public Int32 getIdTipoArchivo() { return IdTipoArchivo; }
        public String getPorDefecto() { return PorDefecto; }
        public Int32 getSize_KB() { return Size_KB; }
        public Byte[] getArchivo() { return Archivo; }
        public String getUsuario() { return Usuario; }
        public DateTime getFechaAlta() { return FechaAlta; }
    }

    /// <summary>
    /// Holds a list of CRMActividadesArchivosDataBase elements; each query method replaces or fills
    /// that list through the base read, readPagination or readInt helpers.
    /// </summary>
    public class CRMActividadesArchivosDataBaseContainer : GenericDataBaseContainer {
        public CRMActividadesArchivosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public override void read() {
            String sq = "select * from crmactividadesarchivos";
            read( sq );
        }

        /// <summary>
        /// searchText must not be null, since its Length is read. An empty string keeps the full
        /// table; otherwise a row matches when any of five text columns contains the text.
        /// </summary>
        public void readByDesc( String searchText, Int32 rows) {
            String sq = "select * from crmactividadesarchivos";
            if (searchText.Length>0) {
                // Both sides are upper-cased and accented vowels and Ñ are mapped to plain
                // letters, so a search for "camion" matches a Nombre of "Camión".
                sq += " where translate(upper(Tipo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString( searchText )+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sq += " or translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString( searchText )+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sq += " or translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString( searchText )+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sq += " or translate(upper(PorDefecto),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString( searchText )+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sq += " or translate(upper(Usuario),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString( searchText )+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A value of 0 or less applies no row limit.
            if(rows > 0) sq = DBFormatter.selectTopRows( sq, rows );
            read( sq );
        }

        public void readByActividad(Int64 idActividad, String tipoAdjunto) {
            String sq = "select * from CRMACTIVIDADESARCHIVOS where IdActividad = " + NumberUtil.toString( idActividad ) + " and Tipo = '" + Converter.fixString( tipoAdjunto ) + "'";
            read( sq, false );
        }

        /// <summary>
        /// Uses the same filter text as readByFilterAndPagination, so the count describes the rows
        /// those pages are drawn from.
        /// </summary>
        public Int32 countByFilter( String searchText ) {
            String sq = "select count(*) as cantidad from crmactividadesarchivos";
            if (searchText.Length>0) {
                sq += " where translate(upper(Tipo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString( searchText )+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sq += " or translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString( searchText )+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sq += " or translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString( searchText )+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sq += " or translate(upper(PorDefecto),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString( searchText )+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sq += " or translate(upper(Usuario),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString( searchText )+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return readInt( sq, "cantidad" );
        }

        public void readByFilterAndPagination(String searchText, Int32 begin, Int32 end) {
            String sq = "select * from crmactividadesarchivos";            
            if (searchText.Length>0) {
                sq += " where translate(upper(Tipo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString( searchText )+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sq += " or translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString( searchText )+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sq += " or translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString( searchText )+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sq += " or translate(upper(PorDefecto),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString( searchText )+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sq += " or translate(upper(Usuario),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString( searchText )+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }            
            readPagination( sq, begin, end );
        }

        /// <summary>
        /// Walks every remaining reader row, builds a fresh element with the container's
        /// DataBaseAccess, and lets that element copy the current row.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
            while (reader.Read()) {
                CRMActividadesArchivosDataBase crmActividadesArchivosDataBase = new CRMActividadesArchivosDataBase(dataBaseAccess);
                crmActividadesArchivosDataBase.load( reader );
                Add( crmActividadesArchivosDataBase );
            }
        }

        public override void truncate() {
            String sq = "truncate table crmactividadesarchivos";
            truncate( sq );
        }
		
	    /// <summary>
	    /// Removes every attachment of the given activity in one statement, whatever its Tipo.
	    /// </summary>
	    public void deleteByActividad(Int64 idActividad) {
            String sq = "delete from CRMACTIVIDADESARCHIVOS where IdActividad = " + NumberUtil.toString( idActividad );
            delete( sq, false );
        }
    }
}
