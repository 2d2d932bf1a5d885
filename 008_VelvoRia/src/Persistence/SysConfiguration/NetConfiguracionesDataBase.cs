/*
 * Maps one row of netconfiguraciones and builds the SQL for the inherited read, exists, write,
 * update and delete helpers, using column VersionBDD as the key. readFirst fetches a row without
 * any key, and Lock fetches the keyed row with a row lock. The C# field is named VersionBBDD while
 * the column is VersionBDD, so every SQL string here uses the column name and every accessor uses
 * the field name.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.SysConfiguration
{
    public class NetConfiguracionesDataBase : GenericDataBaseElement
    {

        // NETCONFIGURACIONES
        private long VersionBBDD ;
        /// <summary>
        /// These fields mirror columns of the same name in the order load, write and update use.
        /// VersionBBDD above is the exception, since it is stored in column VersionBDD.
        /// </summary>
        private string CIF ;
        private string DatosXML ;
        private int VecesSobrepasadoLicencias ;
        private long RegId ;
        private long IdSecuencia ;
        private string AdminGoogleCuenta ;
        private string AdminGooglePwd ;


        public NetConfiguracionesDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        { }


        public bool read()
        {
            // Filters on VersionBDD only, so setVersionBBDD must come first.
            string sqlString = "select * from netconfiguraciones where " + getWhereCondition();
            return read(sqlString);
        }

        public bool readFirst()
        {
            // No filter is applied, and DBFormatter.selectTopRows gets a count of 1. There is no
            // order by, so the database decides which row comes first.
            string sqlString = "select * from netconfiguraciones";
            sqlString = DBFormatter.selectTopRows(sqlString, 1);
            return read(sqlString);
        }

        public bool exists()
        {
            string sqlString = "select * from netconfiguraciones where " + getWhereCondition();
            return exists(sqlString);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Column VersionBDD feeds field VersionBBDD. RegId and IdSecuencia are read as 64-bit
            // values, while VecesSobrepasadoLicencias is read as 32-bit.
            VersionBBDD = reader.GetInt64("VersionBDD");
            CIF = reader.GetString("CIF");
            DatosXML = reader.GetString("DatosXML");
            VecesSobrepasadoLicencias = reader.GetInt32("VecesSobrepasadoLicencias");
            RegId = reader.GetInt64("RegId");
            IdSecuencia = reader.GetInt64("IdSecuencia");
            AdminGoogleCuenta = reader.GetString("AdminGoogleCuenta");
            AdminGooglePwd = reader.GetString("AdminGooglePwd");
        }

        public override void write()
        {
            // Inserts all eight columns. The four text values are quoted after
            // Converter.fixString, and the four numbers are not.
            string sqlString = "insert into netconfiguraciones(VersionBDD,CIF,DatosXML,VecesSobrepasadoLicencias,RegId,IdSecuencia,AdminGoogleCuenta,AdminGooglePwd) values (" + NumberUtil.toString(VersionBBDD) + ",'" + Converter.fixString(CIF) + "','" + Converter.fixString(DatosXML) + "'," + NumberUtil.toString(VecesSobrepasadoLicencias) + "," + NumberUtil.toString(RegId) + "," + NumberUtil.toString(IdSecuencia) + ",'" + Converter.fixString(AdminGoogleCuenta) + "','" + Converter.fixString(AdminGooglePwd) + "')";

            write(sqlString);
        }

        public override void update()
        {
            // VersionBDD is rewritten from the same field used in the where clause. Changing it
            // through setVersionBBDD before update targets rows with the new value, not the loaded
            // one.
            string sqlString = "update netconfiguraciones set VersionBDD = " + NumberUtil.toString(VersionBBDD) + ", CIF = '" + Converter.fixString(CIF) + "', DatosXML = '" + Converter.fixString(DatosXML) + "', VecesSobrepasadoLicencias = " + NumberUtil.toString(VecesSobrepasadoLicencias) + ", RegId = " + NumberUtil.toString(RegId) + ", IdSecuencia = " + NumberUtil.toString(IdSecuencia) + ", AdminGoogleCuenta = '" + Converter.fixString(AdminGoogleCuenta) + "', AdminGooglePwd = '" + Converter.fixString(AdminGooglePwd) + "' where " + getWhereCondition();

            update(sqlString);
        }

        public override void delete()
        {
            // Removes every row with the current VersionBDD. A long field that was never set is 0,
            // so the filter then targets version 0.
            string sqlString = "delete from netconfiguraciones where " + getWhereCondition();

            delete(sqlString);
        }
        
        public bool Lock()
        {
            // Appends for update nowait to the keyed select, so the matching row is locked for the
            // current transaction. If another transaction already holds it, the database raises an
            // error at once instead of waiting. The bool comes from read(string), as it does for
            // read.
            string sqlString = "select * from netconfiguraciones where " + getWhereCondition() + " for update nowait";
            return read(sqlString);
        }
 
 
        public string getWhereCondition()
        {
            string whereCondition;

            // The number text of VersionBBDD goes in unquoted, so the key is a numeric comparison
            // on column VersionBDD.
            whereCondition = "VersionBDD = " + NumberUtil.toString(VersionBBDD);

            return whereCondition;
        }

        public void setVersionBBDD(long VersionBBDD)
        {
            this.VersionBBDD = VersionBBDD;
        }

        public void setCIF(string CIF)
        {
            this.CIF = CIF;
        }

        public void setDatosXML(string DatosXML)
        {
            this.DatosXML = DatosXML;
        }

        public void setVecesSobrepasadoLicencias(int VecesSobrepasadoLicencias)
        {
            this.VecesSobrepasadoLicencias = VecesSobrepasadoLicencias;
        }

        public void setRegId(long RegId)
        {
            this.RegId = RegId;
        }

        public void setIdSecuencia(long IdSecuencia)
        {
            this.IdSecuencia = IdSecuencia;
        }

        public void setAdminGoogleCuenta(string AdminGoogleCuenta)
        {
            this.AdminGoogleCuenta = AdminGoogleCuenta;
        }

        public void setAdminGooglePwd(string AdminGooglePwd)
        {
            this.AdminGooglePwd = AdminGooglePwd;
        }

        /// <summary>
        /// The get methods return what load or the set methods last stored; long and int fields
        /// never set are 0, and strings are null.
        /// </summary>
        public long getVersionBBDD()
        {
            return VersionBBDD;
        }

        public string getCIF()
        {
            return CIF;
        }

        public string getDatosXML()
        {
            return DatosXML;
        }

        public int getVecesSobrepasadoLicencias()
        {
            return VecesSobrepasadoLicencias;
        }
        
        public long getRegId()
        {
            return RegId;
        }

        public long getIdSecuencia()
        {
            return IdSecuencia;
        }
        
        public string getAdminGoogleCuenta()
        {
            return AdminGoogleCuenta;
        }
        
        public string getAdminGooglePwd()
        {
            return AdminGooglePwd;
        }
    }
}
