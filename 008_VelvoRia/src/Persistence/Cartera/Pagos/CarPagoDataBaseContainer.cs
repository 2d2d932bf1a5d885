/*
 * Loads sets of carpago rows into a container. Each read variant builds a select string and passes
 * it to the GenericDataBaseContainer base, and load turns every row of the reader into a
 * CarPagoDataBase element. The filters differ in which columns must be blank (a single space),
 * zero, or equal to an "unpaid" date marker. All read variants except read and readByDesc restrict
 * the rows to one EMIBCOD.
 */
namespace VelvoRia.Persistence.Cartera.Pagos
{

    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.Util;
    using System;


    public class CarPagoDataBaseContainer : GenericDataBaseContainer
    {
    public CarPagoDataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess)
    {
    }

    public override void read()
            {
            String sSQL = "select * from carpago";
            read(sSQL);
            }

    /// <summary>
    /// An empty searchText returns the whole table. Otherwise the 18 string columns are joined with
    /// or, each matched as a prefix: "AB" gives "EMIBCOD like 'AB%' or CPFACNRO like 'AB%' ...". A
    /// null searchText throws at the Length check.
    /// </summary>
    public void readByDesc(String searchText, int rows)

            {
                String sSQL = "select * from carpago";

                if (searchText.Length > 0)
                {
                    sSQL += " where " + "EMIBCOD like '" + Converter.fixString(searchText) + "%'";
                    sSQL += " or " + "CPFACNRO like '" + Converter.fixString(searchText) + "%'";
                    sSQL += " or " + "CPTIP like '" + Converter.fixString(searchText) + "%'";
                    sSQL += " or " + "CPDOM like '" + Converter.fixString(searchText) + "%'";
                    sSQL += " or " + "CPCTAORI like '" + Converter.fixString(searchText) + "%'";
                    sSQL += " or " + "CPBLOQUEO like '" + Converter.fixString(searchText) + "%'";
                    sSQL += " or " + "CPOBRCOD like '" + Converter.fixString(searchText) + "%'";
                    sSQL += " or " + "CPRETEN like '" + Converter.fixString(searchText) + "%'";
                    sSQL += " or " + "CPEJE like '" + Converter.fixString(searchText) + "%'";
                    sSQL += " or " + "CPEJEACEP like '" + Converter.fixString(searchText) + "%'";
                    sSQL += " or " + "CPCTAACEP like '" + Converter.fixString(searchText) + "%'";
                    sSQL += " or " + "CPBANPRO like '" + Converter.fixString(searchText) + "%'";
                    sSQL += " or " + "CPAGEPRO like '" + Converter.fixString(searchText) + "%'";
                    sSQL += " or " + "CPDCPRO like '" + Converter.fixString(searchText) + "%'";
                    sSQL += " or " + "CPCTAPRO like '" + Converter.fixString(searchText) + "%'";
                    sSQL += " or " + "CPFACEMP like '" + Converter.fixString(searchText) + "%'";
                    sSQL += " or " + "CPNROTAL like '" + Converter.fixString(searchText) + "%'";
                    sSQL += " or " + "CPEMPDCP like '" + Converter.fixString(searchText) + "%'";

                }

                // A rows value of zero or less means no limit. A positive value is applied by
                // DBFormatter.selectTopRows, after the where clause is complete.
                if (rows > 0)
                {
                    sSQL = DBFormatter.selectTopRows(sSQL, rows);
                }

                read(sSQL);
            }

    /// <summary>
    /// Reads until the reader is exhausted. Each row gets a new element that shares this
    /// container's dataBaseAccess and fills its own fields through CarPagoDataBase.load.
    /// </summary>
    internal override void load(NotNullDataReader reader)
              {
              while (reader.Read())
              {
              CarPagoDataBase carPagoDataBase = new CarPagoDataBase(dataBaseAccess);
              carPagoDataBase.load(reader);

 

              Add(carPagoDataBase);
              }
              }


            public override void truncate()
            {
                    String sSQL = "truncate table carpago";
                    truncate(sSQL);
            }

            /// <summary>
            /// Selects rows for one company and type that are not blocked, not linked by CPEmpDCP
            /// or CPNroDCP, not grouped, not domiciled, with a payment date equal to
            /// DateUtil.NullValueGenexus, and due on or before dtHasta.
            /// </summary>
            public void readByFilter(String sCodEmpresa, String sTipo, DateTime dtDesde,DateTime dtHasta)
            {
                String sSQL = "select * from carpago where EmibCod='" + Converter.fixString(sCodEmpresa) + "' and";
                sSQL += " CPTip='" + Converter.fixString(sTipo) + "' and";
                sSQL += " CPBloqueo=' ' and";
                sSQL += " CPEmpDCP=' ' and";
                sSQL += " CPNroDCP=0 and";
                sSQL += " CPRecAgru=0 and";
                sSQL += " CPDom=' ' and";
                sSQL += " CPFecPag=" + DateUtil.getDateRepresentation(DateUtil.NullValueGenexus) + " and";
                sSQL += " CPFVto <= " + DateUtil.getDateRepresentation(dtHasta);
                // Passing DateTime.MinValue as dtDesde removes the lower bound on the due date.
                if (dtDesde != DateTime.MinValue)
                {
                    sSQL += " and CPFVto >= " + DateUtil.getDateRepresentation(dtDesde);
                }
                read(sSQL);
            }

            public void readNroDCPByFilter(String sCodEmpresa, Int64 iNroDcp)
            {
                String sSQL = "select * from carpago where EmibCod='" + Converter.fixString(sCodEmpresa) + "' and CPNroDCP=" + iNroDcp.ToString();
                read(sSQL);
            }

            /// <summary>
            /// The iNroDcp argument is compared with CPRECAGRU here, not with CPNroDCP.
            /// </summary>
            public void readNroAGRUByFilter(String sCodEmpresa, Int64 iNroDcp)
            {
                String sSQL = "select * from carpago where EmibCod='" + Converter.fixString(sCodEmpresa) + "' and CPRECAGRU=" + iNroDcp.ToString();
                read(sSQL);
            }

            /// <summary>
            /// Uses the same conditions as readByFilter, except that CPDom must be non-blank and no
            /// due-date range is added.
            /// </summary>
            public void readLastWorkDomiciliByFilter(String sCodEmpresa, String sTipo, DateTime dtDesde, DateTime dtHasta)
            {
                String sSQL = "select * from carpago where EmibCod='" + Converter.fixString(sCodEmpresa) + "' and";
                sSQL += " CPTip='" + Converter.fixString(sTipo) + "' and";
                sSQL += " CPBloqueo=' ' and";
                sSQL += " CPEmpDCP=' ' and";
                sSQL += " CPNroDCP=0 and";
                sSQL += " CPRecAgru=0 and";
                sSQL += " CPDom <> ' ' and";
                sSQL += " CPFecPag=" + DateUtil.getDateRepresentation(DateUtil.NullValueGenexus);
                read(sSQL);
            }

            public void readActualizarCtas(String codEmpresa)
            {
                // The unpaid payment date is written here as the literal '01/01/0001', not through
                // DateUtil.NullValueGenexus.
                String sSQL = "select * from carpago where EMIBCOD = '" + Converter.fixString(codEmpresa) + "' and CPEmpDCP = ' ' and CPNroDCP = 0 and CPRecAgru = 0 and  CPFecPag = '01/01/0001'";
                read(sSQL);
            }
    }
}
