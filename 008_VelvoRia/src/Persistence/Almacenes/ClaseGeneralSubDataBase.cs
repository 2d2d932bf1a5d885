/*
 * Maps one row of the clasegeneralsub table to fields and builds the SQL text to read, check,
 * insert, update and delete that row, handing each statement to the inherited helpers. A row is
 * keyed by IdClaseGeneral and IdClaseGeneralSub together. read, exists, update and delete find the
 * row through getWhereCondition, so both key setters must be called first. write ignores the
 * current IdClaseGeneralSub and numbers the new row itself within the current IdClaseGeneral.
 */
using System;	
using System.Data;	
using System.Data.OleDb;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Almacenes
{   
	public class ClaseGeneralSubDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// IdClaseGeneral scopes the numbering of IdClaseGeneralSub, and the pair forms the key
        /// used by every where clause in this class.
        /// </summary>
        private long IdClaseGeneral;
        private long IdClaseGeneralSub;
        private string Nombre;
        private string Activo;
						
		public ClaseGeneralSubDataBase( DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
		{
		}

        public bool read()
        {
            String storeProcedure = "select * from clasegeneralsub where " + getWhereCondition();
            return read(storeProcedure);
        }

        public bool exists()
        {
            String storeProcedure = "select * from clasegeneralsub where " + getWhereCondition();
            return exists(storeProcedure);
        }				

		/// <summary>
		/// Expects a reader already positioned on a row and copies the four columns by name; the
		/// container calls this once per row it reads.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
            IdClaseGeneral = reader.GetInt64("IdClaseGeneral");
            IdClaseGeneralSub = reader.GetInt64("IdClaseGeneralSub");
            Nombre = reader.GetString("Nombre");
            Activo = reader.GetString("Activo");
		}

        /// <summary>
        /// The maximum is taken only among rows of the current IdClaseGeneral, so sub ids are
        /// numbered per parent: if parent 3 has subs 1 and 2, this returns 2.
        /// </summary>
        public int readMaxId()
        {
            String storeProcedure = "select max(IdClaseGeneralSub) as Id from clasegeneralsub where IdClaseGeneral = " + IdClaseGeneral.ToString();
            return readInt(storeProcedure, "Id");
        }

        /// <summary>
        /// The new id is the parent's current maximum plus one, so with subs 1 and 2 the insert
        /// uses 3. The field is set only after write returns, so a later update or delete targets
        /// the inserted row.
        /// </summary>
        public override void write()
        {
            int id = readMaxId() + 1;
            String storeProcedure = "insert into clasegeneralsub(" +
                "IdClaseGeneral,IdClaseGeneralSub,Nombre,Activo) values (" + 
                NumberUtil.toString(IdClaseGeneral) + "," + 
                NumberUtil.toString(id) + ",'" + 
                Converter.fixString(Nombre) + "','" + 
                Converter.fixString(Activo) + "')";
            write(storeProcedure);
            IdClaseGeneralSub = id;
        }

		/// <summary>
		/// Only Nombre and Activo are rewritten; the key columns come from the fields and stay as
		/// they are.
		/// </summary>
		public override void update()
		{
            String storeProcedure = "update clasegeneralsub set Nombre = '" + 
                Converter.fixString(Nombre) + "', Activo = '" + 
                Converter.fixString(Activo) + "' " +
                "where " + getWhereCondition();

			update(storeProcedure);
		}

		public override void delete()
		{
            String storeProcedure = "delete from clasegeneralsub where " + getWhereCondition();
			delete(storeProcedure);
        }

        public String getWhereCondition()
        {
            String where = "IdClaseGeneral = " + NumberUtil.toString(IdClaseGeneral) + " and IdClaseGeneralSub = " + NumberUtil.toString(IdClaseGeneralSub);
            return where;
        }

        public void setIdClaseGeneral( long IdClaseGeneral )
        {
            this.IdClaseGeneral = IdClaseGeneral;
        }
        
        public void setIdClaseGeneralSub( long IdClaseGeneralSub )
        {
            this.IdClaseGeneralSub = IdClaseGeneralSub;
        }
        
        public void setNombre( String Nombre )
        {
            this.Nombre = Nombre;
        }
        
        public void setActivo( String Activo )
        {
            this.Activo = Activo;
        }

        public long getIdClaseGeneral()
        {
            return this.IdClaseGeneral;
        }
        
        public long getIdClaseGeneralSub()
        {
            return this.IdClaseGeneralSub;
        }
        
        public String getNombre()
        {
            return this.Nombre;
        }
        
        public String getActivo()
        {
            return this.Activo;
        }
    }
}
