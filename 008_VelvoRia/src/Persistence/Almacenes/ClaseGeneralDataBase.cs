/*
 * Maps one row of clasegeneral, identified by IdClaseGeneral alone and holding a name and an
 * Activo flag. Reads, exists checks, updates and deletes filter through getWhereCondition, so the
 * id must be set first. write ignores any id set by the caller. It numbers the new row as the
 * table's highest id plus one and stores that id back into the object.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Almacenes
{
	public class ClaseGeneralDataBase : GenericDataBaseElement
	{   
		private Int64 IdClaseGeneral ;
		private String Nombre ;
		private String Activo ;

		public ClaseGeneralDataBase(DataBaseAccess dataBaseAccess) : 
			base(dataBaseAccess)
		{						
		}

		public bool read()
		{ 

			String query = "select * from clasegeneral where " + this.getWhereCondition();
			return read(query);
		}

		/// <summary>
		/// Matches on both id and Nombre, so it finds a row only when the stored name equals the
		/// field exactly.
		/// </summary>
		public bool readByCodeDesc()
		{ 

			String query = "select * from clasegeneral " +
				"where IdClaseGeneral = " + NumberUtil.toString(IdClaseGeneral) +
				" and Nombre = '" + Converter.fixString(Nombre) + "'";
			return read(query);
		}

		public bool exists()
		{ 
			String query = "select * from clasegeneral where " + this.getWhereCondition();
			return exists(query);
		}

		internal override void load (NotNullDataReader reader)
		{ 					
		 	IdClaseGeneral = reader.GetInt64("IdClaseGeneral");
			Nombre = reader.GetString("Nombre");
			Activo = reader.GetString("Activo");
		}
		
		public int readMaxId ()
		{
			// Reads the largest id across the whole table, which write uses to number the next
			// insert.
			String query = "select max(IdClaseGeneral) as Id from clasegeneral ";
            return readInt(query,"Id");
		}

		public override void write()
		{
            // If the highest existing id is 12, the inserted row gets 13.
            int nextId = readMaxId() + 1;
            
            String query = "insert into clasegeneral" + "(IdClaseGeneral,Nombre,"
            + "Activo) values (" + NumberUtil.toString(nextId) + ",'" + Converter.fixString(Nombre) + "','" + Converter.fixString(Activo) + "')"; 
			write(query);
			// Assigned after the insert, so if write throws, the object keeps its previous id.
			IdClaseGeneral = nextId;
		}

		public override void update()
		{ 
			// Only Nombre and Activo change, and the id stays the key.
			String query = "update clasegeneral set Nombre = '" + Converter.fixString(Nombre) + "', Activo = '" + Converter.fixString(Activo) + "' where " + this.getWhereCondition();
			update(query); 
		}

		public override void delete()
		{ 
			String query = "delete from clasegeneral where " + this.getWhereCondition();
			delete(query); 
		}

		public String getWhereCondition()
		{ 
			String whereCondition = "IdClaseGeneral = " + NumberUtil.toString(IdClaseGeneral);
			return whereCondition;
		}

		public void setIdClaseGeneral(Int64 IdClaseGeneral)
		{
			this.IdClaseGeneral=IdClaseGeneral;
		}

		public void setNombre(String Nombre)
		{
			this.Nombre=Nombre;
		}

		public void setActivo(String Activo)
		{
			this.Activo=Activo;
		}

		public Int64 getIdClaseGeneral()
		{
			return IdClaseGeneral;
		}

		public String getNombre()
		{
			return Nombre;
		}

		public String getActivo()
		{
			return Activo;
		}		
	}
}
