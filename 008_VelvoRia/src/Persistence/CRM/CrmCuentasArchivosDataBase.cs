using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Collections.Generic;
using System.Text;
using System.Data.OracleClient;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
	//Clase que contiene toda la funcionalidad de la tabla CRMCUENTASARCHIVOS con respecto a la persistencia
	//de sus datos. ( Lectura, insercción, actualización y borrado )
	public class CrmCuentasArchivosDataBase : GenericDataBaseElement
	{
		private long       IDCUENTA;                         // Campo IDCUENTA de la tabla
		private long       IDARCHIVO;                        // Campo IDARCHIVO de la tabla
		private string     TIPO;                             // Campo TIPO de la tabla
		private string     NOMBRE;                           // Campo NOMBRE de la tabla
		private string     DESCRIPCION;                      // Campo DESCRIPCION de la tabla
		private int        IDTIPOARCHIVO;                    // Campo IDTIPOARCHIVO de la tabla
		private System.DateTime FECHAALTA;                       // Campo FECHAALTA de la tabla
		private string     PORDEFECTO;                       // Campo PORDEFECTO de la tabla
		private byte[]     ARCHIVO;                          // Campo ARCHIVO de la tabla
		private int        SIZE_KB;                          // Campo SIZE_KB de la tabla
		private string     USUARIO;                          // Campo USUARIO de la tabla

		//Constructor de CrmCuentasArchivosDataBase
		// Ello supone que instanciamos el objeto para cargarle definitivamente los datos. En caso de que estemos ya trabajando con ese objeto
		// y queramos volver a cargarlo, deberemos utilizar el método read(string sql)
		public CrmCuentasArchivosDataBase (DataBaseAccess dataBaseAccess): 
			base(dataBaseAccess)
		{
		}

		public bool read()
		{
			String sql = "select * from CRMCUENTASARCHIVOS where " + getWhereCondition();
			return base.read(sql);
		}
		
		public bool readImagenCrmCuentaPorDefecto()
		{
			// Picks the account's default image; only IDCUENTA needs to be set. If several rows
			// match, which one is loaded depends on base.read.
			String sql = "select * from CRMCUENTASARCHIVOS where TIPO='Imagen' and PORDEFECTO='S' AND IDCUENTA = " + NumberUtil.toString(IDCUENTA);
			return base.read(sql);
		}

		//Método que lee el registro correspondiente a la condición actual de la clase
		public bool exists()
		{
			String sql = "select * from CRMCUENTASARCHIVOS where " + getWhereCondition();
			return base.exists(sql);
		}
		
		
		
		//Nos dice si el tipo de archivo que hemos elegido esta siendo utilizado en varios archivos
		public bool existsTipoArchivo()
		{
			// True when any file, in any account, uses this file type, so the type is still in
			// use.
			String sql = "select * from CRMCUENTASARCHIVOS where IDTIPOARCHIVO ="+IDTIPOARCHIVO;
			return base.exists(sql);
		}
		
		//Método que carga en el objeto que invoque este método la información obtenida a partir 
		//del objeto NotNullDataReader que recibe como parámetro.
		internal override void load(NotNullDataReader reader)
		{
			IDCUENTA = reader.GetInt64("IDCUENTA");
			IDARCHIVO = reader.GetInt64("IDARCHIVO");
			TIPO = reader.GetString("TIPO");
			NOMBRE = reader.GetString("NOMBRE");
			DESCRIPCION = reader.GetString("DESCRIPCION");
			IDTIPOARCHIVO = reader.GetInt32("IDTIPOARCHIVO");
			FECHAALTA = reader.GetDateTime("FECHAALTA");
			PORDEFECTO = reader.GetString("PORDEFECTO");
			SIZE_KB = reader.GetInt32("SIZE_KB");
			USUARIO = reader.GetString("USUARIO");
			
			// The BLOB is read last and its failure is ignored, so queries that omit the ARCHIVO
			// column, such as readByIdCuentaAndTipo, still load the other fields and leave ARCHIVO
			// unchanged.
			try
			{
				ARCHIVO = reader.GetBLOB("ARCHIVO");
			}
			catch
			{
				
			}
			
		}

		//Método que permite insertar en la tabla de base de datos de manera automática a través de los datos almacenados
		//en los campos del objeto sobre el que se invoca     
		public override void write()
		{
            //Obtenemos el siguiente IDARCHIVO
            getSecuenceIdArchivo();

			// The row goes in without the file content; the BLOB is written by a second statement
			// once the row exists. SIZE_KB is sent quoted, so it relies on the database converting
			// the text to a number.
			String sql = "insert into CRMCUENTASARCHIVOS(IDCUENTA,IDARCHIVO,TIPO,NOMBRE,SIZE_KB,DESCRIPCION,USUARIO,IDTIPOARCHIVO,FECHAALTA,PORDEFECTO "+
                            " ) values (" + NumberUtil.toString(IDCUENTA)+","+ NumberUtil.toString(IDARCHIVO) + ",'" + Converter.fixString(TIPO) +
                            "','" + Converter.fixString(NOMBRE) + "','" +  NumberUtil.toString(SIZE_KB) +  "','" + Converter.fixString(DESCRIPCION) + "','" + Converter.fixString(USUARIO) + "',";
            //Si el campo IDTIPOARCHIVO es 0 guardamos null
            if (IDTIPOARCHIVO == 0)
            {
                sql += "null,";
            }
            else
            {
                sql += NumberUtil.toString(IDTIPOARCHIVO) + ",";
            }
            // FECHAALTA is always today's date on insert, whatever setFECHAALTA was given.
            sql += DateUtil.getCompleteDateRepresentation(System.DateTime.Today) + ",'" + Converter.fixString(PORDEFECTO) +"')";
            
            //Ahora Insertamos el Blob del Archivo
            String sql2 = "update CRMCUENTASARCHIVOS set ARCHIVO=:ARCHIVO where " + getWhereCondition();
            Dictionary<string, Byte[]> blob = new Dictionary<string, Byte[]>();
            blob.Add(":ARCHIVO", ARCHIVO);
            // The insert must run before the BLOB update, since that update finds the row by the
            // IDARCHIVO just assigned.
            base.write(sql);
            // With no file content the ARCHIVO column is left empty.
            if (ARCHIVO !=null)
            {
                base.update(sql2, blob);
            }

		}

        /// <summary>
        /// Assigns IDARCHIVO as one more than the highest in the whole table, for example 41 when
        /// the highest is 40. The FOR UPDATE on that highest row makes other writers wait until
        /// this transaction ends.
        /// </summary>
        private void getSecuenceIdArchivo()
        {
            NotNullDataReader dataReader = null;
            long cod = 1;
            try
            {
                String sql = "select idarchivo from CRMCUENTASARCHIVOS where IDARCHIVO = (select max(IDARCHIVO) from CRMCUENTASARCHIVOS) for update";
                dataReader = dataBaseAccess.executeQuery(sql);
                // If the table is empty the lock query finds no row and IDARCHIVO stays 1.
                if (dataReader.Read())
                {
                    // The first reader is closed before reusing the variable, so the finally block
                    // only closes the second one.
                    dataReader.Close();
                    sql = "select max(IDARCHIVO) as MaxCod from CRMCUENTASARCHIVOS";
                    dataReader = dataBaseAccess.executeQuery(sql);
                    if (dataReader.Read())
                    {
                        cod = dataReader.GetInt64("MaxCod") + 1;
                    }
                }
            }
            catch (System.Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getSecuenceIdArchivo> : " + e.Message, e);
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
            IDARCHIVO = cod;
        }

		//Método que permite actualizar un registro de la tabla de base de datos de manera automática a través de los datos almacenados
		//en los campos del objeto sobre el que se invoca  
		public override void update()
		{
            String sql = "update CRMCUENTASARCHIVOS set "+ 
            "IDCUENTA = " + NumberUtil.toString(IDCUENTA) + 
            ", IDARCHIVO = " + NumberUtil.toString(IDARCHIVO)+
            ", TIPO = '" + Converter.fixString(TIPO)+
            "', NOMBRE = '" + Converter.fixString(NOMBRE)+
            "', SIZE_KB = " + NumberUtil.toString(SIZE_KB) +
            ", DESCRIPCION = '" + Converter.fixString(DESCRIPCION)+
            "', USUARIO = '" + Converter.fixString(USUARIO)+
            "', ";
            //Si el campo IDTIPOARCHIVO es 0 guardamos null
            if (IDTIPOARCHIVO == 0)
            {
                sql += "IDTIPOARCHIVO = null,";
            }
            else
            {
                sql += "IDTIPOARCHIVO = " + NumberUtil.toString(IDTIPOARCHIVO) + ", ";
            }
            //Si hay nueva imagen la actualizo
            String sql2 = "update CRMCUENTASARCHIVOS set ARCHIVO=:ARCHIVO where " + getWhereCondition();
            Dictionary<string, Byte[]> blob = new Dictionary<string, Byte[]>();
            blob.Add(":ARCHIVO", ARCHIVO);
            // Unlike write, update keeps the stored FECHAALTA value from the object.
            sql += "FECHAALTA = " + DateUtil.getCompleteDateRepresentation(FECHAALTA) + 
            ", PORDEFECTO = '" + Converter.fixString(PORDEFECTO)+    
            "' where "+getWhereCondition();
            //Guardo los campos
            base.update(sql);
            // A null ARCHIVO keeps the stored file; only new content replaces it.
            if (ARCHIVO !=null)
            {
                base.update(sql2, blob);
            }
		}

		//Método que permite eliminar un registro de la tabla de base de datos de manera automática a través de los datos almacenados
		//en los campos del objeto sobre el que se invoca  
		public override void delete()
		{
			String sql = "delete from CRMCUENTASARCHIVOS where "+ getWhereCondition();
			base.delete(sql);
		}

        public void deleteByCuenta()
        {
            // Deletes every file of the account set in IDCUENTA, regardless of IDARCHIVO.
            String sql = "delete from CRMCUENTASARCHIVOS where IDCUENTA = " + NumberUtil.toString(IDCUENTA);
            base.delete(sql);
        }
		public bool Lock(){
			String sql = "select * from CRMCUENTASARCHIVOS where " + getWhereCondition() + " for update nowait";
			return base.read(sql);
		}

		//Este método establece la condición para el resto de los métodos para acceder a la tabla utilizando el valor de los campos
		//que formen la clave
		public string getWhereCondition()
		{            
			// Both IDCUENTA and IDARCHIVO form the key; IDARCHIVO comes from getSecuenceIdArchivo
			// on insert.
			string condition = "IDCUENTA = " + NumberUtil.toString(IDCUENTA) + " and IDARCHIVO = " + NumberUtil.toString(IDARCHIVO) ;
			return condition;
		}

		//Métodos para establecer los valores de cada campo de la tabla
		public void setIDCUENTA (long IDCUENTA)
		{
			this.IDCUENTA = IDCUENTA;
		}
		public void setIDARCHIVO (long IDARCHIVO)
		{
			this.IDARCHIVO = IDARCHIVO;
		}
		public void setTIPO (string TIPO)
		{
			this.TIPO = TIPO;
		}
		public void setNOMBRE (string NOMBRE)
		{
			this.NOMBRE = NOMBRE;
		}
		public void setDESCRIPCION (string DESCRIPCION)
		{
			this.DESCRIPCION = DESCRIPCION;
		}
		public void setIDTIPOARCHIVO (int IDTIPOARCHIVO)
		{
			this.IDTIPOARCHIVO = IDTIPOARCHIVO;
		}
		
		public void setUSUARIO (String USUARIO)
		{
			this.USUARIO = USUARIO;
		}
		
		public void setFECHAALTA (System.DateTime FECHAALTA)
		{
			this.FECHAALTA = FECHAALTA;
		}
		public void setPORDEFECTO (string PORDEFECTO)
		{
			this.PORDEFECTO = PORDEFECTO;
		}
		public void setARCHIVO (byte[] ARCHIVO)
		{
			this.ARCHIVO = ARCHIVO;
		}
		public void setSIZE_KB (int SIZE_KB)
		{
			this.SIZE_KB = SIZE_KB;
		}

		//Métodos para obtener cada campo de la tabla
		public long getIDCUENTA ()
		{
			return IDCUENTA;
		}
		public long getIDARCHIVO ()
		{
			return IDARCHIVO;
		}
		public string getTIPO ()
		{
			return TIPO;
		}
		public string getNOMBRE ()
		{
			return NOMBRE;
		}
		public string getDESCRIPCION ()
		{
			return DESCRIPCION;
		}
		public int getIDTIPOARCHIVO ()
		{
			return IDTIPOARCHIVO;
		}
		public String getUSUARIO ()
		{
			return USUARIO;
		}
		public System.DateTime getFECHAALTA ()
		{
			return FECHAALTA;
		}
		public string getPORDEFECTO ()
		{
			return PORDEFECTO;
		}
		public byte[] getARCHIVO ()
		{
			return ARCHIVO;
		}
		public int getSIZE_KB ()
		{
			return SIZE_KB;
		}
		
	}
}
