/*
 * Maps one row of the net03clientesshm table, keyed by CodCli, onto private fields, and turns
 * those fields into SQL text for the read, exists, write, update and delete helpers inherited from
 * GenericDataBaseElement. Fields are filled through the set methods or by load from a query
 * result. write then inserts them as a new row and update rewrites the existing one.
 * getWhereCondition supplies the key filter shared by read, exists, update and delete, so CodCli
 * must be set before any of those. readByCif reaches a row through the tecli table instead.
 * Strings go through Converter.fixString and are quoted here, while numbers and dates are placed
 * unquoted.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.SistemaLicencias
{
    public class Net03ClientesZALVOVEXDataBase : GenericDataBaseElement
    {

        // NET03CLIENTESSHM
        private int CodCli ;
        /// <summary>
        /// Each field from here to VecesSobrePasado mirrors a column of the same name, and load,
        /// write and update list them in the same order, so adding a column means changing all
        /// three.
        /// </summary>
        private System.DateTime FecCaducProg ;
        private System.DateTime FecCaducMante ;
        private string TipoBD ;
        private string VersionBd ;
        private string TarjetaRed ;
        private string IPPublica ;
        private string NombreEquipo ;
        private string CIFIntroducido ;
        private string VersionAnterior ;
        private string VersionActual ;
        private System.DateTime FechaVersionDat ;
        private System.DateTime FechaRegAct ;
        private int VecesSobrePasado ;


        public Net03ClientesZALVOVEXDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        { }


        public bool read()
        {
            // Filters on CodCli alone, so setCodCli must come first; the other fields play no part
            // in the lookup.
            string sqlString = "select * from net03clientesshm where " + getWhereCondition();
            return read(sqlString);
        }

        public bool readByCif(string cif)
        {
            // Joins on tecli.CltCod to find the row whose client has CltDni equal to cif. No field
            // of this object is part of the filter, so it works on a fresh instance. Selecting
            // only net03clientesshm.* keeps the column set identical to what load expects, and the
            // tecli columns never reach it.
            string sqlString = "select net03clientesshm.* " +
                               "from net03clientesshm, tecli " +
                               "where " +
                               "net03clientesshm.CodCli = tecli.CltCod " +
                               "and tecli.CltDni = '" + Converter.fixString(cif) + "'";

            return read(sqlString);
        }

        public bool exists()
        {
            // Uses the same key filter as read, so it tests for a row with the current CodCli
            // regardless of the other fields.
            string sqlString = "select * from net03clientesshm where " + getWhereCondition();
            return exists(sqlString);
        }

        /// <summary>
        /// Reads the reader's current row by column name and does not advance it; the container
        /// calls reader.Read before each call. Since queries use select *, these names must match
        /// the table columns exactly.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            CodCli = reader.GetInt32("CodCli");
            FecCaducProg = reader.GetDateTime("FecCaducProg");
            FecCaducMante = reader.GetDateTime("FecCaducMante");
            TipoBD = reader.GetString("TipoBD");
            VersionBd = reader.GetString("VersionBd");
            TarjetaRed = reader.GetString("TarjetaRed");
            IPPublica = reader.GetString("IPPublica");
            NombreEquipo = reader.GetString("NombreEquipo");
            CIFIntroducido = reader.GetString("CIFIntroducido");
            VersionAnterior = reader.GetString("VersionAnterior");
            VersionActual = reader.GetString("VersionActual");
            FechaVersionDat = reader.GetDateTime("FechaVersionDat");
            FechaRegAct = reader.GetDateTime("FechaRegAct");
            VecesSobrePasado = reader.GetInt32("VecesSobrePasado");
        }

        public override void write()
        {
            // Inserts all fourteen columns. Text values are wrapped in single quotes after
            // Converter.fixString, while the output of NumberUtil.toString and
            // DateUtil.getCompleteDateRepresentation is placed bare, so that output has to stand
            // as a complete SQL value.
            string sqlString = "insert into net03clientesshm(CodCli,FecCaducProg,FecCaducMante,TipoBD,VersionBd,TarjetaRed,IPPublica,NombreEquipo,CIFIntroducido,VersionAnterior,VersionActual,FechaVersionDat,FechaRegAct,VecesSobrePasado) values (" + NumberUtil.toString(CodCli) + "," + DateUtil.getCompleteDateRepresentation(FecCaducProg) + "," + DateUtil.getCompleteDateRepresentation(FecCaducMante) + ",'" + Converter.fixString(TipoBD) + "','" + Converter.fixString(VersionBd) + "','" + Converter.fixString(TarjetaRed) + "','" + Converter.fixString(IPPublica) + "','" + Converter.fixString(NombreEquipo) + "','" + Converter.fixString(CIFIntroducido) + "','" + Converter.fixString(VersionAnterior) + "','" + Converter.fixString(VersionActual) + "'," + DateUtil.getCompleteDateRepresentation(FechaVersionDat) + "," + DateUtil.getCompleteDateRepresentation(FechaRegAct) + "," + NumberUtil.toString(VecesSobrePasado) + ")";

            write(sqlString);
        }

        public override void update()
        {
            // Rewrites every column, CodCli included, and the where clause is built from that same
            // current CodCli. After setCodCli(7) on an object loaded with code 5, the statement
            // looks for CodCli 7, and the row with 5 is untouched.
            string sqlString = "update net03clientesshm set CodCli = " + NumberUtil.toString(CodCli) + ", FecCaducProg = " + DateUtil.getCompleteDateRepresentation(FecCaducProg) + ", FecCaducMante = " + DateUtil.getCompleteDateRepresentation(FecCaducMante) + ", TipoBD = '" + Converter.fixString(TipoBD) + "', VersionBd = '" + Converter.fixString(VersionBd) + "', TarjetaRed = '" + Converter.fixString(TarjetaRed) + "', IPPublica = '" + Converter.fixString(IPPublica) + "', NombreEquipo = '" + Converter.fixString(NombreEquipo) + "', CIFIntroducido = '" + Converter.fixString(CIFIntroducido) + "', VersionAnterior = '" + Converter.fixString(VersionAnterior) + "', VersionActual = '" + Converter.fixString(VersionActual) + "', FechaVersionDat = " + DateUtil.getCompleteDateRepresentation(FechaVersionDat) + ", FechaRegAct = " + DateUtil.getCompleteDateRepresentation(FechaRegAct) + ", VecesSobrePasado = " + NumberUtil.toString(VecesSobrePasado) + " where " + getWhereCondition();

            update(sqlString);
        }

        public override void delete()
        {
            // Removes the rows matching the current CodCli. An int field that was never set holds
            // 0, so the filter then targets code 0.
            string sqlString = "delete from net03clientesshm where " + getWhereCondition();

            delete(sqlString);
        }

        public string getWhereCondition()
        {
            string whereCondition;

            // CodCli is the only key column, and its number text goes in without quotes.
            whereCondition = "CodCli = " + NumberUtil.toString(CodCli);

            return whereCondition;
        }

        /// <summary>
        /// The set methods only assign fields; nothing reaches the database until write, update or
        /// delete is called.
        /// </summary>
        public void setCodCli(int CodCli)
        {
            this.CodCli = CodCli;
        }

        public void setFecCaducProg(System.DateTime FecCaducProg)
        {
            this.FecCaducProg = FecCaducProg;
        }

        public void setFecCaducMante(System.DateTime FecCaducMante)
        {
            this.FecCaducMante = FecCaducMante;
        }

        public void setTipoBD(string TipoBD)
        {
            this.TipoBD = TipoBD;
        }

        public void setVersionBd(string VersionBd)
        {
            this.VersionBd = VersionBd;
        }

        public void setTarjetaRed(string TarjetaRed)
        {
            this.TarjetaRed = TarjetaRed;
        }

        public void setIPPublica(string IPPublica)
        {
            this.IPPublica = IPPublica;
        }

        public void setNombreEquipo(string NombreEquipo)
        {
            this.NombreEquipo = NombreEquipo;
        }

        public void setCIFIntroducido(string CIFIntroducido)
        {
            this.CIFIntroducido = CIFIntroducido;
        }

        public void setVersionAnterior(string VersionAnterior)
        {
            this.VersionAnterior = VersionAnterior;
        }

        public void setVersionActual(string VersionActual)
        {
            this.VersionActual = VersionActual;
        }

        public void setFechaVersionDat(System.DateTime FechaVersionDat)
        {
            this.FechaVersionDat = FechaVersionDat;
        }

        public void setFechaRegAct(System.DateTime FechaRegAct)
        {
            this.FechaRegAct = FechaRegAct;
        }

        public void setVecesSobrePasado(int VecesSobrePasado)
        {
            this.VecesSobrePasado = VecesSobrePasado;
        }

        /// <summary>
        /// The get methods return what load or the last set call stored. Fields never set hold
        /// their defaults: 0, null or DateTime.MinValue.
        /// </summary>
        public int getCodCli()
        {
            return CodCli;
        }

        public System.DateTime getFecCaducProg()
        {
            return FecCaducProg;
        }

        public System.DateTime getFecCaducMante()
        {
            return FecCaducMante;
        }

        public string getTipoBD()
        {
            return TipoBD;
        }

        public string getVersionBd()
        {
            return VersionBd;
        }

        public string getTarjetaRed()
        {
            return TarjetaRed;
        }

        public string getIPPublica()
        {
            return IPPublica;
        }

        public string getNombreEquipo()
        {
            return NombreEquipo;
        }

        public string getCIFIntroducido()
        {
            return CIFIntroducido;
        }

        public string getVersionAnterior()
        {
            return VersionAnterior;
        }

        public string getVersionActual()
        {
            return VersionActual;
        }

        public System.DateTime getFechaVersionDat()
        {
            return FechaVersionDat;
        }

        public System.DateTime getFechaRegAct()
        {
            return FechaRegAct;
        }

        public int getVecesSobrePasado()
        {
            return VecesSobrePasado;
        }
        
    }
}
