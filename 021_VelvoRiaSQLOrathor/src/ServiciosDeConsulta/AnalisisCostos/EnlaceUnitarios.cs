/*
 * Links cost records and work-order lines to a unitario of the active obra's production budget.
 * The three dsUnitarioDes overloads list the candidate unitarios for an obra, optionally narrowed
 * to one capítulo and then one descomposición. The ActualizarEnlace methods write a chosen
 * unitario code back into the labour, machinery or material source tables. Every query first
 * resolves the production budget type with ObraPres.PresuProduccion and builds SQL text by
 * concatenation, passing text values through TextoSQL and numeric text through NumeroSQL.
 */
using System;
using System.Data;
using System.Globalization;

using BrariTor;
using Zalvovex.BasesDatos;

using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    /// <summary>
    /// Clase que contiene los diferentes procedimientos para asignar un unitario al procedencia
    /// </summary>
    public class EnlaceUnitarios
    {
        /// <summary>
        /// Preparar un texto para incluirlo entre comillas simples en un comando sql
        /// </summary>
        /// <param name="sTexto">texto a preparar</param>
        /// <returns>texto con las comillas simples duplicadas</returns>
        private static string TextoSQL(string sTexto)
        {
            // Doubles each single quote so the value stays inside one quoted SQL literal, e.g.
            // l'obra becomes l''obra. A null input returns null, and C# string concatenation then
            // inserts nothing between the surrounding quotes.
            return sTexto == null ? null : sTexto.Replace("'", "''");
        }

        /// <summary>
        /// Preparar un valor numérico entero para incluirlo en un comando sql
        /// </summary>
        /// <param name="sNumero">texto con el número</param>
        /// <returns>número entero en formato invariante</returns>
        private static string NumeroSQL(string sNumero)
        {
            // Parses with NumberStyles.Integer, which allows surrounding whitespace and a leading
            // sign, then prints the value invariantly, so " 42" becomes "42" and "-7" stays "-7".
            // Text that is empty, has decimals or is out of the long range makes long.Parse throw
            // before any SQL is built.
            return long.Parse(sNumero, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Obtener el conjunto de capítulo o descomposiciones asociadas a un unitario
        /// de orden de obra
        /// </summary>
        /// <param name="sObraIN">Obra a detallar</param>
        /// <param name="objBBDD">archivo de acceso a datos</param>
        /// <returns>DataSet</returns>
        public static DataSet dsUnitarioDes(string sObraIN, BBDD objBBDD)
        {
            // The DataSet is created here, filled by the two queries below and returned to the
            // caller.
            DataSet objDataSet = new DataSet();

            //producción correspondiente a la obra activa
            string sTPre = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Materials path: MedProdu lines are joined to ParDesco, which only checks that the
            // descomposición exists, then to ParDesc3, whose ParUniCod selects the ParUnit row.
            // Every join also matches ObrCod and TPreCod, so no unitario from another obra or
            // budget type can enter. Capítulos whose code starts with '#' are excluded.
            string sComandoSQLMat = " SELECT DISTINCT ParUnit.ParUniCod as Unitario, ParUnit.ParUniDes as Descripcion, ParUnit.ParUniTip as Tipo "+
                                    " FROM ((MedProdu INNER JOIN ParDesco  ON "+
                                    " MedProdu.ObrCod = ParDesco.ObrCod AND "+
                                    " MedProdu.TPreCod = ParDesco.TPreCod AND "+
                                    " MedProdu.MedDesCod = ParDesco.ParDesCod) "+
                                    " INNER JOIN ParDesc3 ON "+
                                    " MedProdu.ObrCod = ParDesc3.ObrCod AND "+
                                    " MedProdu.TPreCod = ParDesc3.TPreCod AND "+
                                    " MedProdu.MedDesCod = ParDesc3.ParDesCod) "+
                                    " INNER JOIN ParUnit ON "+
                                    " MedProdu.ObrCod = ParUnit.ObrCod AND "+
                                    " MedProdu.TPreCod = ParUnit.TPreCod AND "+
                                    " ParDesc3.ParUniCod = ParUnit.ParUniCod "+
                                    " WHERE MedProdu.ObrCod = '" + TextoSQL(sObraIN) + "' AND MedProdu.TPreCod = '" + sTPre + "' AND MedProdu.MedCapCod NOT LIKE '#%'";

            // Machinery path: the descomposición reaches its unitario indirectly. ParDesc2 gives
            // an auxiliary code ParDAuxCod, which must exist in ParAuxil, and ParAuxi3 maps that
            // auxiliary code to a ParUnit row. The obra-wide '#' exclusion is applied here as
            // well.
            string sComandoSQLMaq = " SELECT DISTINCT ParUnit.ParUniCod as Unitario, ParUnit.ParUniDes as Descripcion, ParUnit.ParUniTip as Tipo "+
                                    " FROM ((((MedProdu INNER JOIN ParDesco  ON "+
                                    " MedProdu.ObrCod = ParDesco.ObrCod AND "+
                                    " MedProdu.TPreCod = ParDesco.TPreCod AND "+
                                    " MedProdu.MedDesCod = ParDesco.ParDesCod) "+
                                    " INNER JOIN ParDesc2 ON "+
                                    " MedProdu.ObrCod = ParDesc2.ObrCod AND "+
                                    " MedProdu.TPreCod = ParDesc2.TPreCod AND "+
                                    " MedProdu.MedDesCod = ParDesc2.ParDesCod) "+
                                    " INNER JOIN ParAuxil ON "+
                                    " MedProdu.ObrCod = ParAuxil.ObrCod AND "+
                                    " MedProdu.TPreCod = ParAuxil.TPreCod AND "+
                                    " ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) "+
                                    " INNER JOIN ParAuxi3 ON "+
                                    " MedProdu.ObrCod = ParAuxi3.ObrCod AND "+
                                    " MedProdu.TPreCod = ParAuxi3.TPreCod AND "+
                                    " ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) "+
                                    " INNER JOIN ParUnit ON "+
                                    " MedProdu.ObrCod = ParUnit.ObrCod AND "+
                                    " MedProdu.TPreCod = ParUnit.TPreCod AND "+
                                    " ParAuxi3.ParUniCod = ParUnit.ParUniCod "+
                                    " WHERE MedProdu.ObrCod = '" + TextoSQL(sObraIN) + "' AND MedProdu.TPreCod = '" + sTPre + "' AND MedProdu.MedCapCod NOT LIKE '#%'";

            // Both result sets are loaded under the same table name, UnitarioDes, with the
            // materials query first. DISTINCT acts within each query only, so it does not remove a
            // unitario that both queries return.
            objBBDD.CargarDataSet(objDataSet,sComandoSQLMat , "UnitarioDes");
            // The machinery rows are loaded second, into the same UnitarioDes table name as the
            // materials rows.
            objBBDD.CargarDataSet(objDataSet,sComandoSQLMaq , "UnitarioDes");

            // The DataSet is returned as filled. If neither query matches, it is returned as
            // CargarDataSet leaves it, with no check made here.
            return objDataSet;
        }

        /// <summary>
        /// Obtener el conjunto de capítulo o descomposiciones asociadas a un unitario
        /// de orden de obra
        /// </summary>
        /// <param name="sObraIN">Obra a detallar</param>
        /// <param name="sCapituloIN">Capitulo a detallar</param>
        /// <param name="objBBDD">archivo de acceso a datos</param>
        /// <returns>DataSet</returns>
        public static DataSet dsUnitarioDes(string sObraIN, string sCapituloIN, BBDD objBBDD)
        {
            // Same two-query shape as the obra-wide overload, narrowed to one capítulo through
            // MedProdu.MedCapCod.
            DataSet objDataSet = new DataSet();

            //producción correspondiente a la obra activa
            string sTPre = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // No NOT LIKE '#%' filter is applied here. A capítulo such as '#01' is dropped by the
            // obra-wide overload, but it is returned when passed explicitly.
            string sComandoSQLMat = " SELECT DISTINCT ParUnit.ParUniCod as Unitario, ParUnit.ParUniDes as Descripcion, ParUnit.ParUniTip as Tipo " +
                                    " FROM ((MedProdu INNER JOIN ParDesco  ON " +
                                    " MedProdu.ObrCod = ParDesco.ObrCod AND " +
                                    " MedProdu.TPreCod = ParDesco.TPreCod AND " +
                                    " MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                                    " INNER JOIN ParDesc3 ON " +
                                    " MedProdu.ObrCod = ParDesc3.ObrCod AND " +
                                    " MedProdu.TPreCod = ParDesc3.TPreCod AND " +
                                    " MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                                    " INNER JOIN ParUnit ON " +
                                    " MedProdu.ObrCod = ParUnit.ObrCod AND " +
                                    " MedProdu.TPreCod = ParUnit.TPreCod AND " +
                                    " ParDesc3.ParUniCod = ParUnit.ParUniCod " +
                                    " WHERE MedProdu.ObrCod = '" + TextoSQL(sObraIN) + "' AND MedProdu.MedCapCod = '" + TextoSQL(sCapituloIN) +
                                    "' AND MedProdu.TPreCod = '" + sTPre + "'";

            // Machinery counterpart, filtered on the same capítulo, so both halves of UnitarioDes
            // describe the same capítulo.
            string sComandoSQLMaq = " SELECT DISTINCT ParUnit.ParUniCod as Unitario, ParUnit.ParUniDes as Descripcion, ParUnit.ParUniTip as Tipo " +
                                    " FROM ((((MedProdu INNER JOIN ParDesco  ON " +
                                    " MedProdu.ObrCod = ParDesco.ObrCod AND " +
                                    " MedProdu.TPreCod = ParDesco.TPreCod AND " +
                                    " MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                                    " INNER JOIN ParDesc2 ON " +
                                    " MedProdu.ObrCod = ParDesc2.ObrCod AND " +
                                    " MedProdu.TPreCod = ParDesc2.TPreCod AND " +
                                    " MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                                    " INNER JOIN ParAuxil ON " +
                                    " MedProdu.ObrCod = ParAuxil.ObrCod AND " +
                                    " MedProdu.TPreCod = ParAuxil.TPreCod AND " +
                                    " ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                                    " INNER JOIN ParAuxi3 ON " +
                                    " MedProdu.ObrCod = ParAuxi3.ObrCod AND " +
                                    " MedProdu.TPreCod = ParAuxi3.TPreCod AND " +
                                    " ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                                    " INNER JOIN ParUnit ON " +
                                    " MedProdu.ObrCod = ParUnit.ObrCod AND " +
                                    " MedProdu.TPreCod = ParUnit.TPreCod AND " +
                                    " ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
                                    " WHERE MedProdu.ObrCod = '" + TextoSQL(sObraIN) + "' " +
                                    " AND MedProdu.MedCapCod = '" + TextoSQL(sCapituloIN) + "'  AND MedProdu.TPreCod = '" + sTPre + "'";

            // Loaded in the same order as the other overloads: materials first, then machinery,
            // both under UnitarioDes.
            objBBDD.CargarDataSet(objDataSet, sComandoSQLMat, "UnitarioDes");
            objBBDD.CargarDataSet(objDataSet, sComandoSQLMaq, "UnitarioDes");

            return objDataSet;
        }

        /// <summary>
        /// Obtener el conjunto de capítulo o descomposiciones asociadas a un unitario
        /// de orden de obra
        /// </summary>
        /// <param name="sObraIN">Obra a detallar</param>
        /// <param name="sCapituloIN">Capitulo a detallar</param>
        /// <param name="sDescompIN">descomposicion a detallar</param>
        /// <param name="objBBDD">archivo de acceso a datos</param>
        /// <returns>DataSet</returns>
        public static DataSet dsUnitarioDes(string sObraIN, string sCapituloIN, string sDescompIN, BBDD objBBDD)
        {
            // Narrowest overload: obra, capítulo and descomposición are all fixed. The ParDesco
            // join still requires the descomposición to exist for that obra and budget type.
            DataSet objDataSet = new DataSet();

            //producción correspondiente a la obra activa
            string sTPre = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // MedDesCod is fixed here in addition to the capítulo. The query therefore returns
            // only the unitarios that ParDesc3 lists for that one descomposición.
            string sComandoSQLMat = " SELECT DISTINCT ParUnit.ParUniCod as Unitario, ParUnit.ParUniDes as Descripcion, ParUnit.ParUniTip as Tipo " +
                                    " FROM ((MedProdu INNER JOIN ParDesco  ON " +
                                    " MedProdu.ObrCod = ParDesco.ObrCod AND " +
                                    " MedProdu.TPreCod = ParDesco.TPreCod AND " +
                                    " MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                                    " INNER JOIN ParDesc3 ON " +
                                    " MedProdu.ObrCod = ParDesc3.ObrCod AND " +
                                    " MedProdu.TPreCod = ParDesc3.TPreCod AND " +
                                    " MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                                    " INNER JOIN ParUnit ON " +
                                    " MedProdu.ObrCod = ParUnit.ObrCod AND " +
                                    " MedProdu.TPreCod = ParUnit.TPreCod AND " +
                                    " ParDesc3.ParUniCod = ParUnit.ParUniCod " +
                                    " WHERE MedProdu.ObrCod = '" + TextoSQL(sObraIN) + "' " +
                                    " AND MedProdu.MedCapCod = '" + TextoSQL(sCapituloIN) + "' " +
                                    " AND MedProdu.MedDesCod = '" + TextoSQL(sDescompIN) + "' " +
                                    " AND MedProdu.TPreCod = '" + sTPre + "'";

            // Machinery path for one descomposición. Each auxiliary code that ParDesc2 lists for
            // it can contribute its own ParAuxi3 unitarios, so several rows may come back.
            string sComandoSQLMaq = " SELECT DISTINCT ParUnit.ParUniCod as Unitario, ParUnit.ParUniDes as Descripcion, ParUnit.ParUniTip as Tipo " +
                                    " FROM ((((MedProdu INNER JOIN ParDesco  ON " +
                                    " MedProdu.ObrCod = ParDesco.ObrCod AND " +
                                    " MedProdu.TPreCod = ParDesco.TPreCod AND " +
                                    " MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                                    " INNER JOIN ParDesc2 ON " +
                                    " MedProdu.ObrCod = ParDesc2.ObrCod AND " +
                                    " MedProdu.TPreCod = ParDesc2.TPreCod AND " +
                                    " MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                                    " INNER JOIN ParAuxil ON " +
                                    " MedProdu.ObrCod = ParAuxil.ObrCod AND " +
                                    " MedProdu.TPreCod = ParAuxil.TPreCod AND " +
                                    " ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                                    " INNER JOIN ParAuxi3 ON " +
                                    " MedProdu.ObrCod = ParAuxi3.ObrCod AND " +
                                    " MedProdu.TPreCod = ParAuxi3.TPreCod AND " +
                                    " ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                                    " INNER JOIN ParUnit ON " +
                                    " MedProdu.ObrCod = ParUnit.ObrCod AND " +
                                    " MedProdu.TPreCod = ParUnit.TPreCod AND " +
                                    " ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
                                    " WHERE MedProdu.ObrCod = '" + TextoSQL(sObraIN) + "' " +
                                    " AND MedProdu.MedCapCod = '" + TextoSQL(sCapituloIN) + "' " +
                                    " AND MedProdu.MedDesCod = '" + TextoSQL(sDescompIN) + "' " +
                                    " AND MedProdu.TPreCod = '" + sTPre + "'";

            // Loaded in the same order under UnitarioDes as in the other two overloads.
            objBBDD.CargarDataSet(objDataSet, sComandoSQLMat, "UnitarioDes");
            objBBDD.CargarDataSet(objDataSet, sComandoSQLMaq, "UnitarioDes");

            return objDataSet;
        }

        /// <summary>
        /// Actualizar el registro de la tabla de maoparte para asignar a un unitario de orden de obra
        /// </summary>
        /// <param name="objDateTimeFecha">fecha de partse</param>
        /// <param name="iPConLin">código de enlace del registro en partes</param>
        /// <param name="sCodUnitario">código de unitario de salida</param>
        /// <param name="objBBDD">archivo de acceso a datos</param>
        public static void ActualizarEnlaceMAO(DateTime objDateTimeFecha, long iPConLin, string sCodUnitario, BBDD objBBDD)
        {
            // Targets the ParTra row identified by part date plus PContLin and overwrites PUniCod.
            // The date goes through TratarFecha so its literal follows the active database's SQL
            // dialect.
            string sComandoSQL = "UPDATE ParTra SET PUniCod = '" + TextoSQL(sCodUnitario) +
                                 "' WHERE PFech = " + objBBDD.SQL.TratarFecha(objDateTimeFecha) + " AND PContLin = " + Convert.ToString(iPConLin);
            // The result of ExecuteNonQuery is not inspected. A date and line pair that matches no
            // row therefore returns silently, with nothing updated.
            objBBDD.ExecuteNonQuery(sComandoSQL);
        }

        /// <summary>
        /// Actualizar el registro de la tabla de maquinaria asignar a un unitario de orden de obra
        /// </summary>
        /// <param name="objDateTimeFecha">fecha de partse</param>
        /// <param name="iPConLin">código de enlace del registro en partes</param>
        /// <param name="sCodUnitario">código de unitario de salida</param>
        /// <param name="objBBDD">archivo de acceso a datos</param>
        public static void ActualizarEnlaceMAQ(DateTime objDateTimeFecha, long iPConLin, string sCodUnitario, BBDD objBBDD)
        {
            // Machinery counterpart of ActualizarEnlaceMAO. It uses the PartesI1 table, keyed by
            // PIFech and PIConLin, and writes PIUniCod.
            string sComandoSQL = "UPDATE PartesI1 SET PIUniCod = '" + TextoSQL(sCodUnitario) +
                                 "' WHERE PIFech = " + objBBDD.SQL.TratarFecha(objDateTimeFecha) + " AND PIConLin = " + Convert.ToString(iPConLin);
            // As with labour, the affected row count is ignored, so a missing part line raises no
            // error here.
            objBBDD.ExecuteNonQuery(sComandoSQL);
        }

        /// <summary>
        /// Actualizar el registro de la tabla de materiales para asignar a un unitario de orden de obra
        /// </summary>
        /// <param name="objArray">valores del registro de costo a enlazar</param>
        /// <param name="sCodUnitario">código de unitario de salida</param>
        /// <param name="objBBDD">archivo de acceso a datos</param>
        public static void ActualizarEnlaceMAT(object[] objArray, string sCodUnitario, BBDD objBBDD)
        {
            // objArray is read by position. Index 0 holds the origin tag that chooses the target
            // table below, and Trim removes padding before the tag is compared.
            string sOrigen = Convert.ToString(objArray[0]).Trim();
            // The provider is later passed through NumeroSQL. A blank or non-integer value here
            // throws in the Factura branch, but the other branches never read it.
            string sProveedor = Convert.ToString(objArray[1]).Trim();
            string sArticulo = Convert.ToString(objArray[3]).Trim();
            string sNDocumen = Convert.ToString(objArray[5]).Trim();
            // Index 2 is formatted as an SQL date literal through TratarFecha. Only the Factura
            // branch uses it, as the FCGFec value.
            string sObraCod = objBBDD.SQL.TratarFecha(objArray[2]);
            // The sThis1, sThis2 and sThis3 values are positional keys whose meaning changes by
            // branch. sThis2 appears in the Factura, Gasto and both IntArt1 updates, while sThis1
            // is used only for Factura and sThis3 only for Gasto.
            string sThis1 = Convert.ToString(objArray[9]).Trim();
            string sThis2 = Convert.ToString(objArray[10]).Trim();
            string sThis3 = Convert.ToString(objArray[11]).Trim();
            // "Error" is a sentinel value. It stays unchanged when the origin tag matches no
            // branch, and the guard at the end then skips execution.
            string sComandoSQL = "Error";

            // Four tags share the invoice and delivery-note table. Both the accented and
            // unaccented spellings of Albarán are accepted, so either form routes to CosFaol.
            if (sOrigen == "Factura" || sOrigen == "F.Global" || sOrigen == "Albaran" || sOrigen == "Albarán")
            {
                // The CosFaol line is located by the session company, the FCGalbFac value, the
                // numeric provider, the document number, the date and the line counter FCGLCon.
                // All numeric parts go through NumeroSQL, so a malformed value throws before
                // anything is sent to the database.
                sComandoSQL = "UPDATE CosFaol SET FCGLCodUni = '" + TextoSQL(sCodUnitario) + "' WHERE EmIBCod = '" + TextoSQL(DatosUserGeneral.Empresa) +
                               "' AND FCGalbFac = '" + TextoSQL(sThis1) + "' AND PrRCod = " + NumeroSQL(sProveedor) + 
                               "  AND FCGNro = '" + TextoSQL(sNDocumen) + "' AND FCGFec = " + sObraCod + 
                               " AND FCGLCon = " + NumeroSQL(sThis2);
            }
            else if (sOrigen == "Gasto")
            {
                // Expense lines are located only by company, GICont and GILCont, taken from
                // positions 10 and 11. Provider, document and date play no part in this branch.
                sComandoSQL = "UPDATE CosGiol SET GILUCod = '" + TextoSQL(sCodUnitario) + "' WHERE GIEmp = '" + TextoSQL(DatosUserGeneral.Empresa) + "' " +
                               "AND GICont = " + NumeroSQL(sThis2) +
                               " AND GILCont = " + NumeroSQL(sThis3);
            }
            else if (sOrigen == "InterDestino")
            {
                // Writes the unitario on the destination side of an internal transfer.
                // dtInterDestinoSueltosMAT lists only rows whose LIDUCod is ' ', so once a
                // non-blank code is stored the row no longer appears there.
                sComandoSQL = "UPDATE IntArt1 SET LIDUCod = '" + TextoSQL(sCodUnitario) + "' WHERE IntCod = " + NumeroSQL(sThis2) +
                              " AND LIArtCod = '" + TextoSQL(sArticulo) + "'";
            }
            else if (sOrigen == "InterOrigen")
            {
                // Origin-side equivalent: it sets LIOUCod. Any non-blank code likewise removes the
                // row from dtInterOrigenSueltosMAT, which filters on LIOUCod = ' '.
                sComandoSQL = "UPDATE IntArt1 SET LIOUCod = '" + TextoSQL(sCodUnitario) + "' WHERE IntCod = " + NumeroSQL(sThis2) +
                              " AND LIArtCod = '" + TextoSQL(sArticulo) + "'";
            }
            // An unrecognised origin tag leaves the sentinel in place, so the method returns
            // without error and without touching the database.
            if (!sComandoSQL.Equals("Error"))
            {
                objBBDD.ExecuteNonQuery(sComandoSQL);
            }
        }
    }
}
