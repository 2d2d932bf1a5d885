/*
 * Represents one row of CRMOPORTUNIDADESCONTACTOS, keyed by opportunity, opportunity version and
 * contact, with a PRINCIPAL text value. Callers fill the fields through the setters or through
 * load from a data reader. They then call read, exists, Lock, write, update or delete, each of
 * which builds SQL from those fields and passes it to the matching inherited method.
 * getWhereCondition supplies the three-column key for most of these, so the key setters must run
 * first; unset keys stay 0.
 */
using System;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.CRM
{
	public class CrmOportunidadesContactosDataBase : GenericDataBaseElement
	{

		public CrmOportunidadesContactosDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
            
        }

		/// <summary>
		/// The first three fields form the row key used by getWhereCondition; PRINCIPAL is the only
		/// column that update changes.
		/// </summary>
		long IDOPORTUNIDAD;
		long IDOPORTUNIDADVERSION;
		long IDCONTACTO;
		string PRINCIPAL;

		public bool read()
        {
                string sql = "select * from CRMOPORTUNIDADESCONTACTOS where " + this.getWhereCondition();
                return this.read(sql);
        }

        public bool exists() {
                string sql = "select * from CRMOPORTUNIDADESCONTACTOS where " + this.getWhereCondition();
                return this.exists(sql);
		}


		internal override void load(NotNullDataReader reader)
        {
            // Columns are read by name, so the select must return all four of them.
            IDOPORTUNIDAD = reader.GetInt64("IDOPORTUNIDAD");
			IDOPORTUNIDADVERSION = reader.GetInt64("IDOPORTUNIDADVERSION");
			IDCONTACTO = reader.GetInt64("IDCONTACTO");
			PRINCIPAL = reader.GetString("PRINCIPAL");
        }

		public override void write()
        {
			
			
            // Numeric key values go in unquoted, while PRINCIPAL is passed through fixString and
            // wrapped in single quotes. All four fields are written as they stand, so they must be
            // set before this call.
            string sql = "insert into CRMOPORTUNIDADESCONTACTOS(IDOPORTUNIDAD,IDOPORTUNIDADVERSION,IDCONTACTO,PRINCIPAL) " +
                                    "values (" +
											"" + VelvoRia.Utils.NumberUtil.toString(IDOPORTUNIDAD) + "" + "," + 
											"" + VelvoRia.Utils.NumberUtil.toString(IDOPORTUNIDADVERSION) + "" + "," + 
											"" + VelvoRia.Utils.NumberUtil.toString(IDCONTACTO) + "" + "," + 
											"'" + Util.Converter.fixString(PRINCIPAL) + "'" +
                                            ")";
      
            this.write(sql);
        }

        public override void update()
        {
            // Only PRINCIPAL is set here; changing a key field instead changes which row the where
            // clause targets.
            string sql = "update CRMOPORTUNIDADESCONTACTOS set " +
									"PRINCIPAL = '" + Util.Converter.fixString(PRINCIPAL) + "'" +
                                    " where " + this.getWhereCondition();
            this.update(sql);
      
        }

        public override void delete()
        {
            string sql = "delete from CRMOPORTUNIDADESCONTACTOS where " + this.getWhereCondition();
            this.delete(sql);
        }

		public void deleteByOportunidad()
        {
            // Matches on opportunity and version only and leaves IDCONTACTO out, so every contact
            // row of that opportunity version is deleted, not just this one.
            string sql = "delete from CRMOPORTUNIDADESCONTACTOS where " +
                            "IDOPORTUNIDAD = " + VelvoRia.Utils.NumberUtil.toString(this.IDOPORTUNIDAD) + " and IDOPORTUNIDADVERSION = " + VelvoRia.Utils.NumberUtil.toString(this.IDOPORTUNIDADVERSION);
            this.delete(sql);
        }


        public bool Lock()
        {
                        // for update nowait asks the database to lock the matching row and not
                        // wait if another session already holds it.
                        string sql = "select * from CRMOPORTUNIDADESCONTACTOS where " + this.getWhereCondition() + " for update nowait";
        return this.read(sql);
        }


        public String getWhereCondition()
        {
            // Used by read, exists, Lock, update and delete; deleteByOportunidad builds its own
            // two-column condition instead.
            String condition = "IDOPORTUNIDAD = " + VelvoRia.Utils.NumberUtil.toString(this.IDOPORTUNIDAD) + " and IDOPORTUNIDADVERSION = " + VelvoRia.Utils.NumberUtil.toString(this.IDOPORTUNIDADVERSION) + " and IDCONTACTO = " + VelvoRia.Utils.NumberUtil.toString(this.IDCONTACTO);
            return condition;
        }

		public void setIDOPORTUNIDAD(long IDOPORTUNIDAD)
         {
                this.IDOPORTUNIDAD = IDOPORTUNIDAD;
         }

		public void setIDOPORTUNIDADVERSION(long IDOPORTUNIDADVERSION)
         {
                this.IDOPORTUNIDADVERSION = IDOPORTUNIDADVERSION;
         }

		public void setIDCONTACTO(long IDCONTACTO)
         {
                this.IDCONTACTO = IDCONTACTO;
         }

		public void setPRINCIPAL(string PRINCIPAL)
         {
                this.PRINCIPAL = PRINCIPAL;
         }

		public long getIDOPORTUNIDAD()
         {
                return this.IDOPORTUNIDAD;
         }

		public long getIDOPORTUNIDADVERSION()
         {
                return this.IDOPORTUNIDADVERSION;
         }

		public long getIDCONTACTO()
         {
                return this.IDCONTACTO;
         }

		public string getPRINCIPAL()
         {
                return this.PRINCIPAL;
         }




	}
}
