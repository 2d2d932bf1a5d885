using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
    //Clase que permite consultar un conjunto de registros de la tabla de base de datos CRMCUENTASARCHIVOS, como para consutlar todos los registros, registros
    //según unos valores dados, etc.. De manera automática o ad-hoc.
	public class CrmCuentasArchivosDataBaseContainer:GenericDataBaseContainer
	{
		//Constructor de la clase CrmCuentasArchivosDataBaseContainer
		//Se le pasa como parámetro un objeto de la clase DataBaseAccess, que dependerá del proveedor utilizado
        //(MySQL, Oracle, etc..), que permitirá ejecutar las sentencias SQL invocadas.
		public CrmCuentasArchivosDataBaseContainer(DataBaseAccess dataBaseAccess):
			base(dataBaseAccess)
		{
		}

		//Método que permite recuperar todos los registros de la tabla CRMCUENTASARCHIVOS
		public override void read()
		{
			String sql = "select * from CRMCUENTASARCHIVOS";
			base.read(sql);
		}


		//Método que permite recuperar los registros de la tabla CRMCUENTASARCHIVOS en base a sus campos Descripción y un número de filas
		public void readByDesc (string searchText, int rows)
		{
			String sql ="select * from CRMCUENTASARCHIVOS";
			if(searchText.Length > 0)
			{
                sql += " where translate(upper(TIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PORDEFECTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// rows of zero or less means no row limit.
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			base.read(sql);
		}

		//Método para obtener los registros de la tabla a partir de la cuenta
		public void readByCodCuenta(long idCuenta)
		{
            String sql = "select * from CRMCUENTASARCHIVOS where IDCUENTA = " + NumberUtil.toString(idCuenta);
			base.read(sql);
		}
        
        public void readByIdCuentaAndTipo(long idCuenta,String tipo)
        {
            // Lists the columns so the file contents are not fetched; load then skips ARCHIVO on
            // its own.
            String sql = "select IDCUENTA,IDARCHIVO,TIPO,NOMBRE,DESCRIPCION,IDTIPOARCHIVO,FECHAALTA,PORDEFECTO,SIZE_KB,USUARIO from CRMCUENTASARCHIVOS where IDCUENTA = " + NumberUtil.toString(idCuenta) + " and TIPO='" + Converter.fixString(tipo) +"'";
            base.read(sql);
        }

		internal override void load(NotNullDataReader reader) {
			while (reader.Read()){
				CrmCuentasArchivosDataBase dataBase = new CrmCuentasArchivosDataBase(dataBaseAccess);
				dataBase.load(reader);
				this.Add(dataBase);
			}
		}

		public override void truncate()
		{
			// Removes every file of every account at once.
			String sql = "truncate table CRMCUENTASARCHIVOS";
			base.truncate(sql);
		}
	}
}
