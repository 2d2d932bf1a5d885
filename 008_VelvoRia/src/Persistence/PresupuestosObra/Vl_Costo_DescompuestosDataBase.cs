/*
 * Holds one row of vl_costo_descompuestos, keyed by OBRA, PRESUPUESTO and DESCOMPUESTO, with COSTO
 * as its only other value. read and exists build their where clause from the current key fields,
 * so those must be set before either call. load fills all four fields from the reader's current
 * row.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra
{	
	public class Vl_Costo_DescompuestosDataBase : GenericDataBaseElement 
    {	
  		private string	OBRA;
  		private string	PRESUPUESTO;
  		private string	DESCOMPUESTO;
  		/// <summary>
  		/// COSTO is not part of getWhereCondition, so setting it does not change which row read or
  		/// exists finds.
  		/// </summary>
  		private decimal	COSTO;

        public Vl_Costo_DescompuestosDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        { 
        }
		
		public bool read()
		{
			string queryString="select * from vl_costo_descompuestos where " + getWhereCondition();		
			return read(queryString);
		}

        public bool exists()
        {
            string queryString = "select * from vl_costo_descompuestos where " + getWhereCondition();
            return exists(queryString);
        }

        internal override void load(NotNullDataReader reader)
        {

            OBRA = reader.GetString("OBRA");
            PRESUPUESTO = reader.GetString("PRESUPUESTO");
            DESCOMPUESTO = reader.GetString("DESCOMPUESTO");
            // GetDecimal keeps the cost as a decimal, so the value is not converted through a
            // floating-point type.
            COSTO = reader.GetDecimal("COSTO");
            
        }
	
        public string getWhereCondition()
        {
            string sWhereCondition;
            // All three key values are written as quoted strings after Converter.fixString, joined
            // with and, so each is compared as text.
            sWhereCondition = "OBRA = '" + Converter.fixString(OBRA) + "' and PRESUPUESTO = '" + Converter.fixString(PRESUPUESTO) + "' and DESCOMPUESTO = '" + Converter.fixString(DESCOMPUESTO) + "'";
            return sWhereCondition;
        }

        public void setOBRA(string OBRA)
        {
            this.OBRA = OBRA;
        }

        public void setPRESUPUESTO(string PRESUPUESTO)
        {
            this.PRESUPUESTO = PRESUPUESTO;
        }

        public void setDESCOMPUESTO(string DESCOMPUESTO)
        {
            this.DESCOMPUESTO = DESCOMPUESTO;
        }

        public void setCOSTO(decimal COSTO)
        {
            this.COSTO = COSTO;
        }
     
        public string getOBRA()
        {
            return OBRA;
        }

        public string getPRESUPUESTO()
        {
            return PRESUPUESTO;
        }

        public string getDESCOMPUESTO()
        {
            return DESCOMPUESTO;
        }

        public decimal getCOSTO()
        {
            return COSTO;
        }

        public override void write()
        {
             
        }

        public override void update()
        {

        }

        public override void delete()
        {

        }
	}
}
