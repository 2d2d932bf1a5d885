/*
 * Maps one row of articulosfamilias, identified by IdArticuloFamilia alone and holding a name and
 * an Activo flag. Reads, exists checks, updates and deletes all filter through getWhereCondition,
 * so the id field must be set before them. New rows take their id from readMaxId plus one rather
 * than from the caller. write stores that id back into the object, so a later update or delete
 * targets the inserted row.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Almacenes
{
	public class ArticulosFamiliasDataBase : GenericDataBaseElement
	{   
		private Int64 IdArticuloFamilia ;
		private String Nombre ;
		private String Activo ;

		public ArticulosFamiliasDataBase(DataBaseAccess dataBaseAccess) : 
			base(dataBaseAccess)
		{						
		}

		public bool read()
		{ 

			String query = "select * from articulosfamilias where " + this.getWhereCondition();
			return read(query);
		}

		/// <summary>
		/// Matches on both id and Nombre, so it finds a row only when the stored name equals the
		/// field exactly.
		/// </summary>
		public bool readByCodeDesc()
		{ 

			String query = "select * from articulosfamilias " + 
				"where IdArticuloFamilia = " + NumberUtil.toString(IdArticuloFamilia) + 
				" and Nombre = '" + Converter.fixString(Nombre) + "'";
			return read(query);
		}

		public bool exists()
		{ 
			String query = "select * from articulosfamilias where " + this.getWhereCondition();
			return exists(query);
		}

		internal override void load (NotNullDataReader reader)
		{ 					
		 	IdArticuloFamilia = reader.GetInt64("IdArticuloFamilia");
			Nombre = reader.GetString("Nombre");
			Activo = reader.GetString("Activo");
		}
		
		public int readMaxId ()
		{
			// Reads the largest family id across the whole table, which write uses to number the
			// next insert.
			String query = "select max(IdArticuloFamilia) as Id from articulosfamilias ";
            return readInt(query,"Id");
		}

		public override void write()
		{
            // Any id set before write is ignored: if the table's highest id is 7, the new row gets
            // 8.
            int nextId = readMaxId() + 1;
            
            String query = "insert into articulosfamilias" + "(IdArticuloFamilia,Nombre,"
            + "Activo) values (" + NumberUtil.toString(nextId) + ",'" + Converter.fixString(Nombre) + "','" + Converter.fixString(Activo) + "')"; 
			write(query);
			// Assigned after the insert, so if write throws, the object keeps its previous id.
			IdArticuloFamilia = nextId;
		}

		public override void update()
		{ 
			// Only Nombre and Activo change, and the id stays the row's key.
			String query = "update articulosfamilias set Nombre = '" + Converter.fixString(Nombre) + "', Activo = '" + Converter.fixString(Activo) + "' where " + this.getWhereCondition();
			update(query); 
		}

		public override void delete()
		{ 
			String query = "delete from articulosfamilias where " + this.getWhereCondition();
			delete(query); 
		}

		public String getWhereCondition()
		{ 
			String whereCondition = "IdArticuloFamilia = " + NumberUtil.toString(IdArticuloFamilia);
			return whereCondition;
		}

		public void setIdArticuloFamilia(Int64 IdArticuloFamilia)
		{
			this.IdArticuloFamilia=IdArticuloFamilia;
		}

		public void setNombre(String Nombre)
		{
			this.Nombre=Nombre;
		}

		public void setActivo(String Activo)
		{
			this.Activo=Activo;
		}

		public Int64 getIdArticuloFamilia()
		{
			return IdArticuloFamilia;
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
