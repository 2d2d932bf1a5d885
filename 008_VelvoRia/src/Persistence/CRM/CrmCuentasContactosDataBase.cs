using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Text;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
    //Clase que contiene toda la funcionalidad de la tabla CRMCUENTASCONTACTOS con respecto a la persistencia
    //de sus datos. ( Lectura, insercción, actualización y borrado )
	public class CrmCuentasContactosDataBase : GenericDataBaseElement
	{
		private long       idcuenta;                         // Campo IDCUENTA de la tabla
		private long       idcontacto;                        // Campo IDCONTACTO de la tabla
		/// <summary>
		/// Both flags are stored as text; queries in this class treat 'S' as set.
		/// </summary>
		private string     principalCuenta;                             // Campo PRINCIPALCUENTA de la tabla
		private string     principalContacto;                           // Campo PRINCIPALCONTACTO de la tabla

		//Constructor de CrmCuentasContactosDataBase
        // Ello supone que instanciamos el objeto para cargarle definitivamente los datos. En caso de que estemos ya trabajando con ese objeto
        // y queramos volver a cargarlo, deberemos utilizar el método read(string sql)
		public CrmCuentasContactosDataBase (DataBaseAccess dataBaseAccess): 
			base(dataBaseAccess)
		{
		}

		public bool read()
		{
			String sql = "select * from CRMCUENTASCONTACTOS where " + getWhereCondition();
			return base.read(sql);
		}
        //Carga la empresa principal

        public bool readPrincipalCuenta()
        {
            // Finds the main account of the contact set in idcontacto.
            String sql = "select * from CRMCUENTASCONTACTOS where IDCONTACTO = " + NumberUtil.toString(idcontacto) + " and PRINCIPALCUENTA = 'S'";
            return base.read(sql,false);
        }

        public bool readPrincipal()
        {
            // Finds the link marked as main account for the account set in idcuenta; the number is
            // joined directly, without NumberUtil.
            String sql = "select * from CRMCUENTASCONTACTOS where IdCuenta = " + idcuenta + " and PrincipalCuenta = 'S'";
            return base.read(sql, false);
        }
		
        
		//Método que lee el registro correspondiente a la condición actual de la clase
		public bool exists()
		{
			String sql = "select * from CRMCUENTASCONTACTOS where " + getWhereCondition();
			return base.exists(sql);
		}
		
		
		//Método que carga en el objeto que invoque este método la información obtenida a partir 
		//del objeto NotNullDataReader que recibe como parámetro.
		internal override void load(NotNullDataReader reader)
		{
			idcuenta = reader.GetInt64("IDCUENTA");
			idcontacto = reader.GetInt64("IDCONTACTO");
			principalCuenta = reader.GetString("PRINCIPALCUENTA");
			principalContacto = reader.GetString("PRINCIPALCONTACTO");


		}

		//Método que permite insertar en la tabla de base de datos de manera automática a través de los datos almacenados
		//en los campos del objeto sobre el que se invoca      
		public override void write()
		{
			String sql = "insert into CRMCUENTASCONTACTOS"
			+"("
			+"IDCUENTA,"
			+"IDCONTACTO,"
			+"PRINCIPALCUENTA,"
			+"PRINCIPALCONTACTO"
			+") values ("
			+ NumberUtil.toString(idcuenta) +",'"
			+ NumberUtil.toString(idcontacto) +"','"
			+ Converter.fixString(principalCuenta) +"','"
			+ Converter.fixString(principalContacto) +"'"
			+")";
			base.write(sql);
		}

		//Método que permite actualizar un registro de la tabla de base de datos de manera automática a través de los datos almacenados
		//en los campos del objeto sobre el que se invoca  
		public override void update()
		{
			// Only the flags change; to move a link to another account or contact, delete it and
			// write it again.
			String sql = "update CRMCUENTASCONTACTOS set "
			+"PRINCIPALCUENTA = '" + Converter.fixString(principalCuenta) +"',"
			+"PRINCIPALCONTACTO = '" + Converter.fixString(principalContacto) +"'"
			+" where "+getWhereCondition();
			base.update(sql);
		}

		//Método que permite eliminar un registro de la tabla de base de datos de manera automática a través de los datos almacenados
		//en los campos del objeto sobre el que se invoca  
		public override void delete()
		{
			String sql = "delete from CRMCUENTASCONTACTOS where "+ getWhereCondition();
			base.delete(sql);
		}

        public void deleteByCuenta()
        {
            // Removes every contact link of the account, whatever idcontacto holds.
            String sql = "delete from CRMCUENTASCONTACTOS where IDCUENTA = " + NumberUtil.toString(idcuenta);
            base.delete(sql);
        }
        public void deleteByContacto()
        {
            // Removes every account link of the contact, whatever idcuenta holds.
            String sql = "delete from CRMCUENTASCONTACTOS where IDCONTACTO = " + NumberUtil.toString(idcontacto);
            base.delete(sql);
        }
		public bool Lock(){
			String sql = "select * from CRMCUENTASCONTACTOS where " + getWhereCondition() + " for update nowait";
			return base.read(sql);
		}

		//Este método establece la condición para el resto de los métodos para acceder a la tabla utilizando el valor de los campos
		//que formen la clave
		public string getWhereCondition()
		{
            string condition = "IDCUENTA = " + NumberUtil.toString(idcuenta) + " AND IDCONTACTO = " + NumberUtil.toString(idcontacto); 
			return condition;
		}

		//Métodos para establecer los valores de cada campo de la tabla
		public void setidcuenta (long idcuenta)
		{
			this.idcuenta = idcuenta;
		}
        public void setidcontacto(long idcontacto)
        {
            this.idcontacto = idcontacto;
        }
		public void setprincipalCuenta (string principalCuenta)
		{
			this.principalCuenta = principalCuenta;
		}
		public void setprincipalContacto (string principalContacto)
		{
			this.principalContacto = principalContacto;
		}
		//Métodos para obtener cada campo de la tabla
		public long getidcuenta ()
		{
			return idcuenta;
		}
        public long getidcontacto()
        {
            return idcontacto;
        }
		public string getprincipalCuenta ()
		{
			return principalCuenta;
		}
		public string getprincipalContacto ()
		{
			return principalContacto;
		}
		
	}
}
