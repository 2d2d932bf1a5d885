/*
 * Maps one row of articulosfamiliassub, a subfamily identified by the pair IdArticuloFamilia and
 * IdArticuloFamiliaSub. The parent id must be set before write. readMaxId numbers subfamilies
 * within that family, and write inserts the row under it. Every other operation filters through
 * getWhereCondition on both ids, so both must be set first.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Almacenes
{
	public class ArticulosFamiliasSubDataBase : GenericDataBaseElement
	{   
		private Int64 IdArticuloFamilia ;
		private Int64 IdArticuloFamiliaSub ;
		private String Nombre ;
		private String Activo ;

		public ArticulosFamiliasSubDataBase(DataBaseAccess dataBaseAccess) : 
			base(dataBaseAccess)
		{						
		}

		public bool read()
		{ 

			String query = "select * from articulosfamiliassub where " + this.getWhereCondition();
			return read(query);
		}

		public bool exists()
		{ 
			String query = "select * from articulosfamiliassub where " + this.getWhereCondition();
			return exists(query);
		}

		internal override void load (NotNullDataReader reader)
		{ 					
		 	IdArticuloFamilia = reader.GetInt64("IdArticuloFamilia");
			IdArticuloFamiliaSub = reader.GetInt64("IdArticuloFamiliaSub");
			Nombre = reader.GetString("Nombre");
			Activo = reader.GetString("Activo");
		}
		
		/// <summary>
		/// Numbering is scoped to the current family, so it restarts per family. If family 3 holds
		/// subfamilies 1 and 2, the next is 3, whatever ids other families use.
		/// </summary>
		public int readMaxId ()
		{
			String query = "select max(IdArticuloFamiliaSub) as Id from articulosfamiliassub where IdArticuloFamilia = " + IdArticuloFamilia.ToString();
            return readInt(query,"Id");
		}

		public override void write()
		{
            // Any IdArticuloFamiliaSub set before the insert is ignored, and the computed id
            // replaces it.
            int nextId = readMaxId() + 1;
            
            String query = "insert into articulosfamiliassub" + "(IdArticuloFamilia,IdArticuloFamiliaSub,Nombre,"
            + "Activo) values (" + NumberUtil.toString(this.IdArticuloFamilia) + ","+ NumberUtil.toString(nextId) + ",'" + Converter.fixString(Nombre) + "','" + Converter.fixString(Activo) + "')"; 
			write(query);
			// Assigned after the insert, so if write throws, the object keeps its previous sub id.
			IdArticuloFamiliaSub = nextId;
		}

		public override void update()
		{ 
			// Both ids stay fixed, and only the name and flag change.
			String query = "update articulosfamiliassub set Nombre = '" + Converter.fixString(Nombre) + "', Activo = '" + Converter.fixString(Activo) + "' where " + this.getWhereCondition();
			update(query); 
		}

		public override void delete()
		{ 
			String query = "delete from articulosfamiliassub where " + this.getWhereCondition();
			delete(query); 
		}

		public String getWhereCondition()
		{ 
			// Both ids are needed because a sub id alone repeats across families.
			String whereCondition = "IdArticuloFamilia = " + NumberUtil.toString(IdArticuloFamilia) + " and IdArticuloFamiliaSub = " 
			+ NumberUtil.toString(IdArticuloFamiliaSub);
			return whereCondition;
		}

		public void setIdArticuloFamilia(Int64 IdArticuloFamilia)
		{
			this.IdArticuloFamilia=IdArticuloFamilia;
		}

		public void setIdArticuloFamiliaSub(Int64 IdArticuloFamiliaSub)
		{
			this.IdArticuloFamiliaSub=IdArticuloFamiliaSub;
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

		public Int64 getIdArticuloFamiliaSub()
		{
			return IdArticuloFamiliaSub;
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
