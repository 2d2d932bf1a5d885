/*
 * Lists the files attached to supplier invoices and delivery notes whose cost lines are charged to
 * a given code. The list can be limited to a set of companies and can leave out image files.
 * read(codObra, empresas, imagen) builds one UNION query over two paths. The first path takes
 * files attached directly to the COSFAOC document. The second takes files attached to the FACALB
 * header linked through FACALB1. The query goes to the base read(sql), and load turns each result
 * row into an ArchivoFacturasAlbaranDataBase added here.
 */
#region

using System;
using System.Collections;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

#endregion

namespace VelvoRia.Persistence.ImputacionCostos.Facturas {
    public class ArchivoFacturasAlbaranDataBaseContainer : GenericDataBaseContainer {

        public ArchivoFacturasAlbaranDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public override void read() {
            string sql = string.Empty;
            read(sql);
        }

        /// <summary>
        /// Builds the IN list. Each code is passed through Converter.fixString, wrapped in quotes
        /// and followed by a comma. For example, ["01","02"] gives "'01','02',", and the step below
        /// trims it to "'01','02'".
        /// </summary>
        public void read(string codObra, ArrayList empresas, bool imagen) {
            string empSql = string.Empty;
            foreach (string empresaCod in empresas) {
                empSql += "'" + Converter.fixString(empresaCod) + "',";
            }
            // A comma exists only if at least one code was appended, and then the last character
            // removed is that trailing comma. An empty list leaves empSql empty, and no company
            // filter is added.
            int pos = empSql.LastIndexOf(',');
            if (pos != -1)
                empSql = empSql.Substring(0, empSql.Length - 1);
            
            // First branch: COSFAOL lines with cost type 'OB' whose FCGLOBR or FCGLOBALM equals
            // codObra, joined to their COSFAOC header. From there it reaches files in
            // NET07FACTURASARCHIVOS sharing the header's five-part key. DISTINCT is needed because
            // a header with several matching lines would repeat each of its files.
            string sql =
                "SELECT TIPODOCUMENTO, TIPOARCHIVO, NOMBRE, DESCRIPCION, TIPOORIGEN, EMPRESACOD, EMPRESANOM, PROVEEDORCOD, PROVEEDORNOM, NUMERO, FECHA, LINEA, TIPO " +
                " FROM (" +
                "SELECT DISTINCT NET02TIPOSARCHIVOS.DESCRIPCION TIPODOCUMENTO, " +
                "Decode(TRIM(NET07FACTURASARCHIVOS.TIPOFICHERO),'Imagen','IMAGEN','DOCUMENTO') TIPOARCHIVO, " +
                "NET07FACTURASARCHIVOS.NOMBREFICHERO NOMBRE, NET07FACTURASARCHIVOS.DESCRIPCION DESCRIPCION, " +
                "DECODE(COSFAOC.FCGALBFAC,'A','ALBARAN','FACTURA') TIPOORIGEN, COSFAOC.EMIBCOD EMPRESACOD, " +
                "EMPRESAS.EMIBDEN EMPRESANOM, " +
                "COSFAOC.PRRCOD PROVEEDORCOD, DECODE(TRIM(REPRO.PRREMPR),null,TRIM(REPRO.PRRNOM) || ' ' || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2), TRIM(REPRO.PRREMPR)) PROVEEDORNOM, " +
                "COSFAOC.FCGNRO NUMERO, COSFAOC.FCGFEC FECHA, NET07FACTURASARCHIVOS.FACTURAARCHIVOCODIGO LINEA, " +
                "NET07FACTURASARCHIVOS.FCGALBFAC TIPO " +
                "FROM COSFAOL INNER JOIN COSFAOC ON (COSFAOL.EMIBCOD = COSFAOC.EMIBCOD AND COSFAOL.FCGALBFAC = COSFAOC.FCGALBFAC AND COSFAOL.PRRCOD = COSFAOC.PRRCOD AND COSFAOL.FCGNRO = COSFAOC.FCGNRO AND COSFAOL.FCGFEC = COSFAOC.FCGFEC) " +
                "INNER JOIN NET07FACTURASARCHIVOS ON (COSFAOC.EMIBCOD = NET07FACTURASARCHIVOS.EMIBCOD AND COSFAOC.FCGALBFAC = NET07FACTURASARCHIVOS.FCGALBFAC AND COSFAOC.PRRCOD = NET07FACTURASARCHIVOS.PRRCOD AND COSFAOC.FCGNRO = NET07FACTURASARCHIVOS.FCGNRO AND COSFAOC.FCGFEC = NET07FACTURASARCHIVOS.FCGFEC) " +
                "INNER JOIN EMPRESAS ON (COSFAOC.EMIBCOD = EMPRESAS.EMIBCOD) " +
                "INNER JOIN REPRO ON (COSFAOC.PRRCOD = REPRO.PRRCOD) " +
                "LEFT JOIN NET02TIPOSARCHIVOS ON (NET07FACTURASARCHIVOS.IDTIPOARCHIVO = NET02TIPOSARCHIVOS.IDTIPOARCHIVO) " +
                "WHERE COSFAOL.FCGLCOSTO = 'OB' AND (COSFAOL.FCGLOBR ='" + Converter.fixString(codObra) + "' OR COSFAOL.FCGLOBALM = '" + Converter.fixString(codObra) + "') ";
            // These filters are appended before the UNION text, so they restrict only the first
            // branch. The second branch receives its own copies below.
            if (empSql != string.Empty)
                sql += "AND COSFAOC.EMIBCOD IN (" + empSql + ") ";
            // When imagen is false, image files are dropped. Under SQL comparison rules, the <>
            // test also drops rows whose TIPOFICHERO is null.
            if (!imagen)
                sql += "AND NET07FACTURASARCHIVOS.TIPOFICHERO <> 'Imagen' ";
            // Second branch: COSFAOL rows of type 'A' go to COSFAOC, then to FACALB1 rows of type
            // 'F' matching number, date and FCGALBCONT. From FACALB1 it reaches the FACALB header
            // and that header's files. UNION also removes rows that come out identical from both
            // branches.
            sql += " UNION " +
                "SELECT DISTINCT NET02TIPOSARCHIVOS.DESCRIPCION TIPODOCUMENTO, " +
                "Decode(TRIM(NET07FACTURASALBARANESARCHIVOS.TIPOFICHERO),'Imagen','IMAGEN','DOCUMENTO') TIPOARCHIVO, " +
                "SUBSTR(NET07FACTURASALBARANESARCHIVOS.FALBARCHNOM,1,100) NOMBRE, SUBSTR(NET07FACTURASALBARANESARCHIVOS.FALBARCHDES,1,100) DESCRIPCION, " +
                "DECODE(FACALB.FCALBFAC,'A','ALBARAN','FACTURA>ALBARAN') TIPOORIGEN, FACALB.EMIBCOD EMPRESACOD, " +
                "EMPRESAS.EMIBDEN EMPRESANOM, " +
                "FACALB.PRRCOD PROVEEDORCOD, DECODE(TRIM(REPRO.PRREMPR),null,TRIM(REPRO.PRRNOM) || ' ' || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2), TRIM(REPRO.PRREMPR)) PROVEEDORNOM, " +
                "FACALB.FNRO NUMERO, FACALB.FFEC FECHA, NET07FACTURASALBARANESARCHIVOS.FALBARCHNRO LINEA, " +
                "NET07FACTURASALBARANESARCHIVOS.FCALBFAC TIPO " +
                "FROM COSFAOL INNER JOIN COSFAOC ON (COSFAOL.EMIBCOD = COSFAOC.EMIBCOD AND COSFAOL.FCGALBFAC = COSFAOC.FCGALBFAC AND COSFAOL.PRRCOD = COSFAOC.PRRCOD AND COSFAOL.FCGNRO = COSFAOC.FCGNRO AND COSFAOL.FCGFEC = COSFAOC.FCGFEC) " +
                "INNER JOIN FACALB1 ON (COSFAOC.EMIBCOD = FACALB1.EMIBCOD AND COSFAOC.PRRCOD = FACALB1.PRRCOD AND COSFAOC.FCGNRO = FACALB1.FLNRO AND COSFAOC.FCGFEC = FACALB1.FLFEC AND COSFAOC.FCGALBCONT = FACALB1.FLALBCONT) " +
                "INNER JOIN FACALB ON (FACALB.EMIBCOD = FACALB1.EMIBCOD AND FACALB.FCALBFAC = FACALB1.FCALBFAC AND FACALB.PRRCOD = FACALB1.PRRCOD AND FACALB.FNRO = FACALB1.FNRO AND FACALB.FFEC = FACALB1.FFEC) " +
                "INNER JOIN NET07FACTURASALBARANESARCHIVOS ON (NET07FACTURASALBARANESARCHIVOS.EMIBCOD = FACALB.EMIBCOD AND NET07FACTURASALBARANESARCHIVOS.FCALBFAC = FACALB.FCALBFAC AND NET07FACTURASALBARANESARCHIVOS.PRRCOD = FACALB.PRRCOD AND NET07FACTURASALBARANESARCHIVOS.FNRO = FACALB.FNRO AND NET07FACTURASALBARANESARCHIVOS.FFEC = FACALB.FFEC) " +
                "LEFT JOIN NET02TIPOSARCHIVOS ON (NET07FACTURASALBARANESARCHIVOS.IDTIPOARCHIVO = NET02TIPOSARCHIVOS.IDTIPOARCHIVO) " +
                "INNER JOIN EMPRESAS ON (EMPRESAS.EMIBCOD = FACALB.EMIBCOD) " +
                "INNER JOIN REPRO ON (REPRO.PRRCOD = FACALB.PRRCOD) " +
                "WHERE COSFAOL.FCGALBFAC = 'A' AND FACALB1.FCALBFAC = 'F' AND COSFAOL.FCGLCOSTO = 'OB' AND (COSFAOL.FCGLOBR ='" + Converter.fixString(codObra) + "' OR COSFAOL.FCGLOBALM = '" + Converter.fixString(codObra) + "') ";
            if (empSql != string.Empty)
                sql += "AND FACALB.EMIBCOD IN (" + empSql + ") ";
            if (!imagen)
                sql += "AND NET07FACTURASALBARANESARCHIVOS.TIPOFICHERO <> 'Imagen' ";
            // The closing parenthesis ends the derived table, so the ORDER BY sorts the combined
            // rows. Sorting is by origin label, then company, date, supplier, number and file
            // line.
            sql += ") ORDER BY TIPOORIGEN, EMPRESACOD, FECHA, PROVEEDORCOD, NUMERO, LINEA";
            read(sql);
        }

        /// <summary>
        /// Advances the reader itself and adds one element per result row. Each element's load
        /// reads only the current row.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
            while (reader.Read()) {
                ArchivoFacturasAlbaranDataBase archivo = new ArchivoFacturasAlbaranDataBase(dataBaseAccess);
                archivo.load(reader);
                Add(archivo);
            }
        }

        public override void truncate() {
        }
    }
}
