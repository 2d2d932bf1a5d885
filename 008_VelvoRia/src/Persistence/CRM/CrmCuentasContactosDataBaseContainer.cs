using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Text;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
    //Clase que permite consultar un conjunto de registros de la tabla de base de datos CRMCUENTASCONTACTOS, como para consutlar todos los registros, registros
    //según unos valores dados, etc.. De manera automática o ad-hoc.
	public class CrmCuentasContactosDataBaseContainer:GenericDataBaseContainer
	{
        //Constructor de la clase CrmCuentasContactosDataBaseContainer
        //Se le pasa como parámetro un objeto de la clase DataBaseAccess, que dependerá del proveedor utilizado
        //(MySQL, Oracle, etc..), que permitirá ejecutar las sentencias SQL invocadas.
		public CrmCuentasContactosDataBaseContainer(DataBaseAccess dataBaseAccess):
			base(dataBaseAccess)
		{
		}

		//Método que permite recuperar todos los registros de la tabla CRMCUENTASCONTACTOS
		public override void read()
		{
			String sql = "select * from CRMCUENTASCONTACTOS";
			base.read(sql);
		}
				
		internal override void load(NotNullDataReader reader) {
			while (reader.Read()){
				CrmCuentasContactosDataBase dataBase = new CrmCuentasContactosDataBase(dataBaseAccess);
				dataBase.load(reader);
				this.Add(dataBase);
			}
		}

        public void readByCuenta(long idcuenta)
        {

            String sql = " select * from CRMCUENTASCONTACTOS ";
            sql += "WHERE IDCUENTA = " + NumberUtil.toString(idcuenta);
            base.read(sql);
        }
        public void readByContacto(long idcontacto)
        {
            String sql = "select * from CRMCUENTASCONTACTOS ";
            sql += "WHERE IDCONTACTO = " + NumberUtil.toString(idcontacto);
            base.read(sql);
        }

        /// <summary>
        /// Returns the contact links of every account that is a client, competitor or partner in
        /// the given opportunity version. cuenta and contacto are comma-separated id lists; an
        /// empty one is not filtered.
        /// </summary>
        public void readByFilterAndOportunidad(string cuenta, string contacto, long idOportunidad, long idOportunidadVersion, int begin, int end)
        {
            string sql = "SELECT * FROM CRMCUENTASCONTACTOS WHERE IDCUENTA IN " +
                    " ( SELECT DISTINCT IDCUENTA FROM " +
                    " ( " +
                    " SELECT IDCUENTA FROM CRMOPORTUNIDADESCLIENTES " +
                    " WHERE IDOPORTUNIDAD = " + NumberUtil.toString(idOportunidad) +
                    " AND IDOPORTUNIDADVERSION = " + NumberUtil.toString(idOportunidadVersion) +
                    " UNION " +
                    " SELECT IDCUENTA FROM CRMOPORTUNIDADESCOMPETIDORES " +
                    " WHERE IDOPORTUNIDAD = " + NumberUtil.toString(idOportunidad) +
                    " AND IDOPORTUNIDADVERSION = " + NumberUtil.toString(idOportunidadVersion) +
                    " UNION " +
                    " SELECT IDCUENTA FROM CRMOPORTUNIDADESSOCIOS " +
                    " WHERE IDOPORTUNIDAD = " + NumberUtil.toString(idOportunidad) +
                    " AND IDOPORTUNIDADVERSION = " + NumberUtil.toString(idOportunidadVersion) +
             " ) CUENTAS "; ;
            // The WHERE here filters the inner CUENTAS subquery, so IDCONTACTO is resolved there
            // and not against CRMCUENTASCONTACTOS.
            if (cuenta.Length > 0 || contacto.Length > 0)
            {
                sql += " WHERE ";
                if (!cuenta.Equals(String.Empty))
                {
                    sql += " IDCUENTA in (" + toIdList(cuenta) + ") ";
                }
                // AND joins the two filters only when both are present; with just a contact filter
                // it starts the WHERE itself.
                if (!contacto.Equals(String.Empty) && !cuenta.Equals(String.Empty))
                {
                    sql += " AND IDCONTACTO in (" + toIdList(contacto) + ") ";
                }
                else if(!contacto.Equals(String.Empty))
                {
                    sql += " IDCONTACTO in (" + toIdList(contacto) + ") ";
                }

            }

            // Closes the IN list opened at the start.
            sql += ")";
            // Both -1 reads every matching row without paging.
            if (begin == -1 && end == -1)
            {
                base.read(sql,false);
            }
            else
            {
                base.readPagination(sql, begin, end,false);
            }
        
        }

        //Deja en la lista de identificadores solo dígitos, comas, espacios y signos menos
        private static string toIdList(string ids)
        {
            StringBuilder result = new StringBuilder();
            foreach (char c in ids)
            {
                if (char.IsDigit(c) || c == ',' || c == ' ' || c == '-')
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }
	
		public override void truncate()
		{
			String sql = "truncate table CRMCUENTASCONTACTOS";
			base.truncate(sql);
		}
	}
}
