using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.LogicaNegocio;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Each instance is a detached row buffer: this class never loads one from the database, so the
    /// caller fills the fields and passes the object to Insert or Update. Neither method skips a
    /// field, so unset fields are written with their language defaults: null for strings, 0 for
    /// numbers and DateTime.MinValue for the date.
    /// </summary>
    public class IntArt1
    {

        /// <summary>
        /// Update uses this field as its filter and never rewrites the IntCod column. Delete and
        /// every lookup instead take the IntCod value as a parameter, and all of them filter on the
        /// IntCod column alone.
        /// </summary>
        public long iIntCod;

        /// <summary>
        /// Written by Insert and Update, returned by PrimerCodigoArticulo, and shown as DESCRIPCION
        /// in the cost listings. GetInterCambioTrabajador also joins it to GArticul.ArtCod to fetch
        /// ArtDes.
        /// </summary>
        public string sLIArtCod;																// nvarchar2(20)

        /// <summary>
        /// Quantity column. The cost queries multiply it by LIArtPc, and GetInterCambioTrabajador
        /// returns it negated for rows where the worker appears in LIOGPT and unchanged for rows
        /// where the worker appears in LIDGPT.
        /// </summary>
        public decimal decLIArtUni;																// decimal(13,3)

        /// <summary>
        /// Paired with decLIArtUni: every cost figure in this class is Round(LIArtUni * LIArtPc,
        /// 2), computed per row. For example, 3 units at 2.345 give 7.035, which rounds to 7.04.
        /// </summary>
        public decimal decLIArtPc;																// decimal(14,4)

        public string sLIOEFIm;																	// nchar(1)

        public string sLIOSFIm;																	// nvarchar2(10)

        public long iLIONFIm;																	// int

        public string sLIDEFIm;																	// nchar(1)

        public string sLIDSFIm;																	// nvarchar2(10)

        public long iLIDNFIm;																	// int

        /// <summary>
        /// Held as a long. Construir2 widens this column, LIDInt and IntCod to NUMBER(10), which
        /// accepts values up to 9,999,999,999. A long can hold that range, while an int, whose
        /// maximum is 2,147,483,647, could not.
        /// </summary>
        public long iLIOInt;																	// int

        public long iLIDInt;																	// int

        /// <summary>
        /// Fallback company value. PrimeraEmpresaOrigen and PrimeraEmpresaDestino read the LIIntEmp
        /// column only when the corresponding LIIOCost or LIIDCost column is an empty string.
        /// </summary>
        public string sLIIntEmp;																// nchar(2)

        /// <summary>
        /// Written with TratarFecha. It is read by PrimeraFechaIntercambio, passed to
        /// Trabaja1.Empresa in the GP branches, and compared against both bounds of the inclusive
        /// date range in the cost queries.
        /// </summary>
        public DateTime objDateTimeLIIntFec;													// datetime

        /// <summary>
        /// Read by PrimeraObraOrigen, whose result PrimeraEmpresaOrigen passes to Obra.Empresa when
        /// LIIOCost converts to OB.
        /// </summary>
        public string sLIIOObr;																	// nchar(5)

        public string sLIIOTPre;																// nchar(2)

        public string sLIIOCap;																	// nvarchar2(20)

        /// <summary>
        /// Numeric column, so it is formatted with TratarNumeroNonQuery and read back by
        /// PrimerContratoOrigen through ExecuteInt64.
        /// </summary>
        public long iLIIODCon;																	// int

        public string sLIIODCod;																// nvarchar2(20)

        public string sLIIDObr;																	// nchar(5)

        public string sLIIDTPre;																// nchar(2)

        public string sLIIDCap;																	// nvarchar2(20)

        public long iLIIDDCon;																	// int

        public string sLIIDDCod;																// nvarchar2(20)

        public string sLIIntPmC;																// nchar(1)

        /// <summary>
        /// The four LIIOAD columns have one lookup each, but only LIIOAD1, through
        /// PrimerCentroCostosNivel1Origen, feeds the company lookup: it is passed to Admon1.Empresa
        /// when LIIOCost converts to CC.
        /// </summary>
        public string sLIIOAD1;																	// nvarchar2(15)

        public string sLIIOAD2;																	// nvarchar2(15)

        public string sLIIOAD3;																	// nchar(15)

        public string sLIIOAD4;																	// nchar(15)

        /// <summary>
        /// Destination counterpart of sLIIOAD1. PrimeraEmpresaDestino passes it to Admon1.Empresa
        /// when LIIDCost converts to CC.
        /// </summary>
        public string sLIIDAD1;																	// nvarchar2(15)

        public string sLIIDAD2;																	// nvarchar2(15)

        public string sLIIDAD3;																	// nchar(15)

        public string sLIIDAD4;																	// nchar(15)

        /// <summary>
        /// Selector for PrimeraEmpresaOrigen. An empty string means the LIIntEmp column is used.
        /// Otherwise the value is converted with Enumerados.ToCentroDeNegocio. The outgoing cost
        /// queries match this column against the literal 'GI'.
        /// </summary>
        public string sLIIOCost;																// nchar(2)

        /// <summary>
        /// Selector for PrimeraEmpresaDestino and for the incoming cost queries, which keep only
        /// rows where this column is 'GI'. It works the same way as sLIIOCost, but for the columns
        /// with ID or D.
        /// </summary>
        public string sLIIDCost;																// nchar(2)

        public string sLIIOZ1;																	// nvarchar2(3)

        public string sLIIDZ1;																	// nvarchar2(3)

        public string sLIIOCta1;																// nvarchar2(8)

        public string sLIIDCta1;																// nvarchar2(8)

        /// <summary>
        /// The origin-side cost queries compare TRIM(LIIOInmo) with the trimmed code argument.
        /// PrimeraEmpresaOrigen passes the same column to Inmovili.Empresa in its GI branch.
        /// </summary>
        public string sLIIOInmo;																// nvarchar2(20)

        /// <summary>
        /// The destination-side cost queries compare TRIM(LIIDInmo) with the trimmed code argument.
        /// PrimeraEmpresaDestino passes this column to Inmovili.Empresa in its GI branch.
        /// </summary>
        public string sLIIDInmo;																// nvarchar2(20)

        /// <summary>
        /// Decoded only by CostosInterCambioSalida into REPCON: 'R' becomes REPARACION, 'C' becomes
        /// CONSUMO, and any other value, including NULL, becomes NULL under DECODE with no default.
        /// It is also returned by PrimerTipoInmovilizadoOrigen.
        /// </summary>
        public string sLIIOReCo;																// nvarchar2(2)

        /// <summary>
        /// Decoded only by CostosInterCambioEntrada into REPCON, with the same 'R' and 'C' mapping
        /// as LIIOReCo. It is also returned by PrimerTipoInmovilizadoDestino.
        /// </summary>
        public string sLIIDReCo;																// nvarchar2(2)

        /// <summary>
        /// Read by PrimeraPromocionOrigen. PrimeraEmpresaOrigen uses it for both the PR and AL
        /// categories, which share the Promocio.Empresa lookup.
        /// </summary>
        public string sLIIOProm;																// nvarchar2(20)

        public string sLIIOPre;																	// nvarchar2(20)

        public string sLIIOPar;																	// nvarchar2(20)

        public string sLIIOSub;																	// nvarchar2(20)

        public string sLIIDProm;																// nvarchar2(20)

        public string sLIIDPre;																	// nvarchar2(20)

        public string sLIIDPar;																	// nvarchar2(20)

        public string sLIIDSub;																	// nvarchar2(20)

        public string sLIIOAlqP;																// nchar(1)

        public string sLIIDAlqP;																// nchar(1)

        public string sLIIODesC;																// nchar(1)

        public string sLIIDDesC;																// nchar(1)

        public string sLIIOZ2;																	// nvarchar2(15)

        public string sLIIOZ3;																	// nvarchar2(15)

        public string sLIIOZ4;																	// nvarchar2(15)

        public string sLIIDZ2;																	// nvarchar2(15)

        public string sLIIDZ3;																	// nvarchar2(15)

        public string sLIIOInq;																	// nvarchar2(15)

        public string sLIIDInq;																	// nvarchar2(15)

        public string sLIIDZ4;																	// nvarchar2(15)

        public string sLIIntDen;																// nvarchar2(60)

        public decimal decLIVUni;																// decimal(13,3)

        public decimal decLIVPre;																// decimal(14,4)

        public decimal decLIOVUni;																// decimal(13,3)

        public decimal decLIOVPre;																// decimal(14,4)

        public decimal decLIDVUni;																// decimal(13,3)

        public decimal decLIDVPre;																// decimal(14,4)

        public long iLIOLFIm;																	// int

        public long iLIDLFIm;																	// int

        public string sLIOUCod;																	// nvarchar2(20)

        public string sLIDUCod;																	// nvarchar2(20)

        /// <summary>
        /// Only LIOGE1, through PrimerGastoEstructuraNivel1Origen, reaches GEstru1.Empresa, in the
        /// GE branch. LIOGE2 to LIOGE5 are only read back by their own lookups.
        /// </summary>
        public string sLIOGE1;																	// nvarchar2(10)

        public string sLIOGE2;																	// nvarchar2(10)

        public string sLIOGE3;																	// nvarchar2(10)

        public string sLIOGE4;																	// nvarchar2(10)

        public string sLIOGE5;																	// nvarchar2(10)

        public string sLIDGE1;																	// nvarchar2(10)

        public string sLIDGE2;																	// nvarchar2(10)

        public string sLIDGE3;																	// nvarchar2(10)

        public string sLIDGE4;																	// nvarchar2(10)

        public string sLIDGE5;																	// nvarchar2(10)

        public string sLIOGP;																	// nchar(1)

        public string sLIDGP;																	// nchar(1)

        public string sLIOCodG;																	// nvarchar2(50)

        public string sLIODesG;																	// nvarchar2(50)

        public string sLIDCodG;																	// nvarchar2(50)

        public string sLIDDesG;																	// nvarchar2(50)

        /// <summary>
        /// Worker code on the origin side. PrimeraEmpresaOrigen uses it only when it is greater
        /// than 0. GetInterCambioTrabajador matches it together with Intart.IOCosto = 'GP' and
        /// returns the quantity negated.
        /// </summary>
        public long iLIOGPT;																	// int

        /// <summary>
        /// Worker code on the destination side. PrimeraEmpresaDestino uses it only when it is
        /// greater than 0. GetInterCambioTrabajador matches it together with Intart.IDCosto = 'GP'
        /// and returns the quantity unchanged.
        /// </summary>
        public long iLIDGPT;																	// int


        /// <summary>   
        /// Añade a la tabla de lineas de intercambio almacén el campo LIIntObrCo
        /// y lo inicializa para todas las lineas.
        /// </summary>
        public static void Construir1(BBDD objTransaccion)
        {

            // Both statements start empty and are filled only by the engine branch that matches.
            // The three branches currently build identical text, so an engine-specific change has
            // to be made in that engine's own branch.
            string sExec = "";
            string sProc = "";
            SQL sql = objTransaccion.SQL;

            try
            {
                // The engine checks are tested in order Access, then the three Oracle variants,
                // then SQL Server, so the first one that reports true decides the text.
                if (objTransaccion.IsAccess())
                {
                    sExec = "ALTER TABLE INTART1 ADD LIIntObrCo CHAR(5)";
                    // TratarCadena(null) supplies the value for every existing row, so each row
                    // receives whatever literal that helper produces for a null string.
                    sProc = "UPDATE INTART1 SET LIIntObrCo=" + sql.TratarCadena(null);
                }
                else if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
                {
                    sExec = "ALTER TABLE INTART1 ADD LIIntObrCo CHAR(5)";
                    sProc = "UPDATE INTART1 SET LIIntObrCo=" + sql.TratarCadena(null);
                }
                else if (objTransaccion.IsSqlServer())
                {
                    sExec = "ALTER TABLE INTART1 ADD LIIntObrCo CHAR(5)";
                    sProc = "UPDATE INTART1 SET LIIntObrCo=" + sql.TratarCadena(null);
                }

                // The ALTER must run before the UPDATE, because the UPDATE names LIIntObrCo, which
                // exists only after the ALTER. If the ALTER throws, control jumps to the catch
                // block and the UPDATE is never sent.
                objTransaccion.ExecuteNonQuery(sExec);
                objTransaccion.ExecuteNonQuery(sProc);
            }
            catch (Exception ex)
            {
                // A failure in either statement is logged with a fixed message that does not
                // include the SQL text, then rethrown, so the caller sees the original exception
                // object.
                Log.LogException(ex, "Error al modificar la tabla INTART1");
                throw ex;
            }
        }

        /// <summary>   
        /// Amplía a NUMBER(10) los campos IntCod, LIOInt y LIDInt de la tabla
        /// de lineas de intercambio almacén.
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {
            SQL sql = objBBDD.SQL;
            
            // These statements use the MODIFY ... NUMBER(10) form and are built without any of the
            // IsAccess, IsOracle or IsSqlServer checks used in Construir1, so the same text is
            // sent whatever engine the connection reports.
            string sSQL = "ALTER TABLE INTART1 MODIFY IntCod NUMBER(10)";
            string sSQL2 = "ALTER TABLE INTART1 MODIFY LIOInt NUMBER(10)";
            string sSQL3 = "ALTER TABLE INTART1 MODIFY LIDInt NUMBER(10)";

            try
            {
                // The statements run in array order. An exception stops the loop, so the later
                // columns are not widened, while the ALTERs already executed have been sent to the
                // database.
                foreach (string _sSQL in new string[] { sSQL, sSQL2, sSQL3 })
                {
                    objBBDD.ExecuteNonQuery(_sSQL);
                }
            }
            catch (Exception ex)
            {
                // Logged with the same fixed message as Construir1, without saying which of the
                // three statements failed, then rethrown.
                Log.LogException(ex, "Error al modificar la tabla INTART1");
                throw ex;
            }
        }

        public static long Insert(IntArt1 objIntArt1, BBDD objTransaccion)
        {
            // Initialised before the try block so that the catch block can log it even when
            // building the string fails, for example inside a formatting helper. In that case the
            // logged query is empty.
            string sSQL = "";

            try
            {
                // The column list and the VALUES list are positional: the nth column name receives
                // the nth formatted value. Adding or removing a field therefore means changing the
                // same position in both lists and adding the matching assignment in Update.
                // Strings go through TratarCadena, integer and decimal fields through
                // TratarNumeroNonQuery, and the single date through TratarFecha. IntCod is
                // inserted from iIntCod as given, because nothing here generates a key.
                sSQL = "INSERT INTO IntArt1 ("
                + "IntCod, "
                + "LIArtCod, "
                + "LIArtUni, "
                + "LIArtPc, "
                + "LIOEFIm, "
                + "LIOSFIm, "
                + "LIONFIm, "
                + "LIDEFIm, "
                + "LIDSFIm, "
                + "LIDNFIm, "
                + "LIOInt, "
                + "LIDInt, "
                + "LIIntEmp, "
                + "LIIntFec, "
                + "LIIOObr, "
                + "LIIOTPre, "
                + "LIIOCap, "
                + "LIIODCon, "
                + "LIIODCod, "
                + "LIIDObr, "
                + "LIIDTPre, "
                + "LIIDCap, "
                + "LIIDDCon, "
                + "LIIDDCod, "
                + "LIIntPmC, "
                + "LIIOAD1, "
                + "LIIOAD2, "
                + "LIIOAD3, "
                + "LIIOAD4, "
                + "LIIDAD1, "
                + "LIIDAD2, "
                + "LIIDAD3, "
                + "LIIDAD4, "
                + "LIIOCost, "
                + "LIIDCost, "
                + "LIIOZ1, "
                + "LIIDZ1, "
                + "LIIOCta1, "
                + "LIIDCta1, "
                + "LIIOInmo, "
                + "LIIDInmo, "
                + "LIIOReCo, "
                + "LIIDReCo, "
                + "LIIOProm, "
                + "LIIOPre, "
                + "LIIOPar, "
                + "LIIOSub, "
                + "LIIDProm, "
                + "LIIDPre, "
                + "LIIDPar, "
                + "LIIDSub, "
                + "LIIOAlqP, "
                + "LIIDAlqP, "
                + "LIIODesC, "
                + "LIIDDesC, "
                + "LIIOZ2, "
                + "LIIOZ3, "
                + "LIIOZ4, "
                + "LIIDZ2, "
                + "LIIDZ3, "
                + "LIIOInq, "
                + "LIIDInq, "
                + "LIIDZ4, "
                + "LIIntDen, "
                + "LIVUni, "
                + "LIVPre, "
                + "LIOVUni, "
                + "LIOVPre, "
                + "LIDVUni, "
                + "LIDVPre, "
                + "LIOLFIm, "
                + "LIDLFIm, "
                + "LIOUCod, "
                + "LIDUCod, "
                + "LIOGE1, "
                + "LIOGE2, "
                + "LIOGE3, "
                + "LIOGE4, "
                + "LIOGE5, "
                + "LIDGE1, "
                + "LIDGE2, "
                + "LIDGE3, "
                + "LIDGE4, "
                + "LIDGE5, "
                + "LIOGP, "
                + "LIDGP, "
                + "LIOCodG, "
                + "LIODesG, "
                + "LIDCodG, "
                + "LIDDesG, "
                + "LIOGPT, "
                + "LIDGPT) "
                + "VALUES ("
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iIntCod) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIArtCod) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.decLIArtUni) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.decLIArtPc) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOEFIm) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOSFIm) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIONFIm) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDEFIm) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDSFIm) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIDNFIm) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIOInt) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIDInt) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIntEmp) + ", "
                + objTransaccion.SQL.TratarFecha(objIntArt1.objDateTimeLIIntFec) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOObr) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOTPre) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOCap) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIIODCon) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIODCod) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDObr) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDTPre) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDCap) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIIDDCon) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDDCod) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIntPmC) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOAD1) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOAD2) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOAD3) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOAD4) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDAD1) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDAD2) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDAD3) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDAD4) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOCost) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDCost) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOZ1) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDZ1) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOCta1) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDCta1) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOInmo) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDInmo) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOReCo) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDReCo) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOProm) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOPre) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOPar) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOSub) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDProm) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDPre) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDPar) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDSub) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOAlqP) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDAlqP) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIODesC) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDDesC) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOZ2) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOZ3) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOZ4) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDZ2) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDZ3) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOInq) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDInq) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDZ4) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIntDen) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.decLIVUni) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.decLIVPre) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.decLIOVUni) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.decLIOVPre) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.decLIDVUni) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.decLIDVPre) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIOLFIm) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIDLFIm) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOUCod) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDUCod) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOGE1) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOGE2) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOGE3) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOGE4) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOGE5) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDGE1) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDGE2) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDGE3) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDGE4) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDGE5) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOGP) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDGP) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOCodG) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIODesG) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDCodG) + ", "
                + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDDesG) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIOGPT) + ", "
                + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIDGPT) + ")";

               // Whatever ExecuteNonQuery reports is returned unchanged to the caller.
               long lResultado = objTransaccion.ExecuteNonQuery(sSQL);

                return lResultado;
            }
            catch (Exception ex)
            {
                // The full statement is logged, so the log of a failed insert shows every
                // formatted value that was sent.
                Log.LogException(ex, "Parámetros extra: Query = " + sSQL);
                throw ex;
            }
        }

        public static long Update(IntArt1 objIntArt1, BBDD objTransaccion)
        {
            // Set to empty before the try block so the catch block always has a string to log.
            string sSQL = "";

            try
            {
                // Every data column is overwritten from the object, including fields the caller
                // never set. For example, an object with only sLIArtCod and iIntCod filled writes
                // 0 into the numeric columns and whatever TratarCadena gives for null into the
                // other string columns. IntCod is not in the SET list and is only used in the
                // WHERE clause.
                sSQL = "UPDATE IntArt1 SET "
                + "LIArtCod = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIArtCod) + ", "
                + "LIArtUni = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.decLIArtUni) + ", "
                + "LIArtPc = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.decLIArtPc) + ", "
                + "LIOEFIm = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOEFIm) + ", "
                + "LIOSFIm = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOSFIm) + ", "
                + "LIONFIm = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIONFIm) + ", "
                + "LIDEFIm = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDEFIm) + ", "
                + "LIDSFIm = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDSFIm) + ", "
                + "LIDNFIm = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIDNFIm) + ", "
                + "LIOInt = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIOInt) + ", "
                + "LIDInt = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIDInt) + ", "
                + "LIIntEmp = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIntEmp) + ", "
                + "LIIntFec = " + objTransaccion.SQL.TratarFecha(objIntArt1.objDateTimeLIIntFec) + ", "
                + "LIIOObr = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOObr) + ", "
                + "LIIOTPre = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOTPre) + ", "
                + "LIIOCap = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOCap) + ", "
                + "LIIODCon = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIIODCon) + ", "
                + "LIIODCod = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIODCod) + ", "
                + "LIIDObr = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDObr) + ", "
                + "LIIDTPre = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDTPre) + ", "
                + "LIIDCap = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDCap) + ", "
                + "LIIDDCon = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIIDDCon) + ", "
                + "LIIDDCod = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDDCod) + ", "
                + "LIIntPmC = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIntPmC) + ", "
                + "LIIOAD1 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOAD1) + ", "
                + "LIIOAD2 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOAD2) + ", "
                + "LIIOAD3 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOAD3) + ", "
                + "LIIOAD4 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOAD4) + ", "
                + "LIIDAD1 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDAD1) + ", "
                + "LIIDAD2 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDAD2) + ", "
                + "LIIDAD3 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDAD3) + ", "
                + "LIIDAD4 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDAD4) + ", "
                + "LIIOCost = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOCost) + ", "
                + "LIIDCost = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDCost) + ", "
                + "LIIOZ1 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOZ1) + ", "
                + "LIIDZ1 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDZ1) + ", "
                + "LIIOCta1 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOCta1) + ", "
                + "LIIDCta1 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDCta1) + ", "
                + "LIIOInmo = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOInmo) + ", "
                + "LIIDInmo = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDInmo) + ", "
                + "LIIOReCo = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOReCo) + ", "
                + "LIIDReCo = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDReCo) + ", "
                + "LIIOProm = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOProm) + ", "
                + "LIIOPre = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOPre) + ", "
                + "LIIOPar = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOPar) + ", "
                + "LIIOSub = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOSub) + ", "
                + "LIIDProm = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDProm) + ", "
                + "LIIDPre = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDPre) + ", "
                + "LIIDPar = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDPar) + ", "
                + "LIIDSub = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDSub) + ", "
                + "LIIOAlqP = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOAlqP) + ", "
                + "LIIDAlqP = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDAlqP) + ", "
                + "LIIODesC = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIODesC) + ", "
                + "LIIDDesC = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDDesC) + ", "
                + "LIIOZ2 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOZ2) + ", "
                + "LIIOZ3 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOZ3) + ", "
                + "LIIOZ4 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOZ4) + ", "
                + "LIIDZ2 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDZ2) + ", "
                + "LIIDZ3 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDZ3) + ", "
                + "LIIOInq = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIOInq) + ", "
                + "LIIDInq = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDInq) + ", "
                + "LIIDZ4 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIDZ4) + ", "
                + "LIIntDen = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIIntDen) + ", "
                + "LIVUni = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.decLIVUni) + ", "
                + "LIVPre = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.decLIVPre) + ", "
                + "LIOVUni = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.decLIOVUni) + ", "
                + "LIOVPre = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.decLIOVPre) + ", "
                + "LIDVUni = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.decLIDVUni) + ", "
                + "LIDVPre = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.decLIDVPre) + ", "
                + "LIOLFIm = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIOLFIm) + ", "
                + "LIDLFIm = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIDLFIm) + ", "
                + "LIOUCod = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOUCod) + ", "
                + "LIDUCod = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDUCod) + ", "
                + "LIOGE1 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOGE1) + ", "
                + "LIOGE2 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOGE2) + ", "
                + "LIOGE3 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOGE3) + ", "
                + "LIOGE4 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOGE4) + ", "
                + "LIOGE5 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOGE5) + ", "
                + "LIDGE1 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDGE1) + ", "
                + "LIDGE2 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDGE2) + ", "
                + "LIDGE3 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDGE3) + ", "
                + "LIDGE4 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDGE4) + ", "
                + "LIDGE5 = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDGE5) + ", "
                + "LIOGP = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOGP) + ", "
                + "LIDGP = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDGP) + ", "
                + "LIOCodG = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIOCodG) + ", "
                + "LIODesG = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIODesG) + ", "
                + "LIDCodG = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDCodG) + ", "
                + "LIDDesG = " + objTransaccion.SQL.TratarCadena(objIntArt1.sLIDDesG) + ", "
                + "LIOGPT = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIOGPT) + ", "
                + "LIDGPT = " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt1.iLIDGPT)
                + " WHERE"
                + objTransaccion.SQL.TratarNumero("IntCod", objIntArt1.iIntCod);

                // The statement ends with 'WHERE' and no trailing space, so the text from
                // TratarNumero("IntCod", ...) is appended directly. Delete and every lookup use
                // the same concatenation. The filter is on IntCod alone, so every row with that
                // value receives the same set of values.
                long lResultado = objTransaccion.ExecuteNonQuery(sSQL);
                // The value from ExecuteNonQuery is passed back so the caller can inspect it.
                return lResultado;
            }
            catch (Exception ex)
            {
                // The full statement text is logged before rethrowing, as in Insert.
                Log.LogException(ex, "Parámetros extra: Query = " + sSQL);
                throw ex;
            }
        }

        public static void Delete(long iCodigoIntercambio, BBDD objTransaccion)
        {
            // Kept outside the try block so the catch block can log the statement, or an empty
            // string if building it failed.
            string sSQL = "";

            try
            {
                // Every row whose IntCod equals the argument is removed. The value returned by
                // ExecuteNonQuery is discarded, so the caller cannot tell whether any row matched.
                sSQL = "DELETE FROM IntArt1 WHERE" + objTransaccion.SQL.TratarNumero("IntCod", iCodigoIntercambio);
                objTransaccion.ExecuteNonQuery(sSQL);
            }
            catch (Exception ex)
            {
                // Logged with the statement and rethrown, the same pattern as Insert and Update.
                Log.LogException(ex, "Parámetros extra: Query = " + sSQL);
                throw ex;
            }
        }

        /// <summary>
        /// Devuelve el código del primer artículo de intercambio a partir de su identificador
        /// </summary>
        public static string PrimerCodigoArticulo(long iContador, BBDD objBBDD)
        {
            // Like all the single-column lookups below, this has no try/catch, so a database error
            // reaches the caller without being logged here. The value comes back through
            // ExecuteString.
            string _sSQL;
            _sSQL = "SELECT LIArtCod FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        /// <summary>
        /// Devuelve el número de unidades del primer artículo de intercambio a partir de su identificador
        /// </summary>
        public static decimal PrimerUnidades(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Read through ExecuteDecimal, so the column's decimal(13,3) scale is kept rather than
            // being converted to a string.
            _sSQL = "SELECT LIArtUni FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteDecimal(_sSQL);
        }

        /// <summary>
        /// Devuelve la fecha del intercambio a partir de su identificador
        /// </summary>
        public static DateTime PrimeraFechaIntercambio(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Read through ExecuteDateTime. Both PrimeraEmpresaOrigen and PrimeraEmpresaDestino
            // call this in their GP branch, because the row has a single date column shared by
            // both sides.
            _sSQL = "SELECT LIIntFec FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);

            return objBBDD.ExecuteDateTime(_sSQL);
        }

        public static string PrimerCentroDeNegocioOrigen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Its result is the selector that PrimeraEmpresaOrigen compares with "" and converts
            // to a CentroDeNegocio value.
            _sSQL = "SELECT LIIOCost FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);

            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimeraEmpresaOrigen(long iContador, BBDD objBBDD)
        {
            string sValor = "";
            // Resolves a company in up to three database round trips: read LIIOCost, read the
            // column that matches its category, then call that category's Empresa helper. The GP
            // branch may need a fourth, for the date.
            string sCentroDeNegocio = IntArt1.PrimerCentroDeNegocioOrigen(iContador, objBBDD);

            // An empty category skips the conversion and returns the LIIntEmp column directly.
            if (sCentroDeNegocio.Equals(""))
            {
                string _sSQL;
                _sSQL = "SELECT LIIntEmp FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);

                sValor = objBBDD.ExecuteString(_sSQL);
            }
            else
            {
                // A non-empty value is converted before dispatch. Categories not handled below
                // leave sValor as the empty string.
                Enumerados.CentroDeNegocio cn = Enumerados.ToCentroDeNegocio(sCentroDeNegocio);

                // PR and AL share one branch: both resolve the company from LIIOProm through
                // Promocio.Empresa.
                if (cn.Equals(Enumerados.CentroDeNegocio.PR) || cn.Equals(Enumerados.CentroDeNegocio.AL))
                {
                    sValor = Promocio.Empresa(IntArt1.PrimeraPromocionOrigen(iContador, objBBDD), objBBDD);
                }
                else if (cn.Equals(Enumerados.CentroDeNegocio.OB))
                {
                    // OB resolves the company from LIIOObr through Obra.Empresa.
                    sValor = Obra.Empresa(IntArt1.PrimeraObraOrigen(iContador, objBBDD), objBBDD);
                }
                else if (cn.Equals(Enumerados.CentroDeNegocio.GI))
                {
                    // GI resolves the company from LIIOInmo through Inmovili.Empresa.
                    sValor = Inmovili.Empresa(IntArt1.PrimerInmovilizadoOrigen(iContador, objBBDD), objBBDD);
                }
                else if (cn.Equals(Enumerados.CentroDeNegocio.CC))
                {
                    // CC uses only the first level, LIIOAD1, passed to Admon1.Empresa.
                    sValor = Admon1.Empresa(IntArt1.PrimerCentroCostosNivel1Origen(iContador, objBBDD), objBBDD);
                }
                else if (cn.Equals(Enumerados.CentroDeNegocio.GE))
                {
                    // GE uses only the first level, LIOGE1, passed to GEstru1.Empresa.
                    sValor = GEstru1.Empresa(IntArt1.PrimerGastoEstructuraNivel1Origen(iContador, objBBDD), objBBDD);
                }
                else if (cn.Equals(Enumerados.CentroDeNegocio.GP))
                {
                    // GP is the only branch that needs two values: the worker code and, when that
                    // is positive, the exchange date.
                    long codTrabajador = IntArt1.PrimerGPTrabajadorOrigen(iContador, objBBDD);

                    // A worker code of 0 or less skips Trabaja1.Empresa, so the method returns "".
                    // For example, LIIOCost = "GP" with LIOGPT = 0 yields an empty company.
                    if (codTrabajador > 0)
                    {
                        // The company is resolved for the date in LIIntFec, so Trabaja1.Empresa
                        // receives that date as well as the worker code.
                        sValor = Trabaja1.Empresa(codTrabajador, IntArt1.PrimeraFechaIntercambio(iContador, objBBDD), objBBDD);
                    }
                }

            }

            // The result is "" when the category has no branch, or is GP with no positive worker
            // code. Otherwise it is whatever the chosen helper or LIIntEmp returned.
            return sValor;
        }


        public static string PrimeraCategoriaOrigen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns LIOGP, which is not used by any other method in this class.
            _sSQL = "SELECT LIOGP FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerDescompuestoOrigen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIIODCod column for the given IntCod.
            _sSQL = "SELECT LIIODCod FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static long PrimerContratoOrigen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Read with ExecuteInt64 because LIIODCon is a numeric column.
            _sSQL = "SELECT LIIODCon FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteInt64(_sSQL);
        }

        public static string PrimeraZonaOrigen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns only LIIOZ1. The LIIOZ2 to LIIOZ4 columns have no lookup in this class.
            _sSQL = "SELECT LIIOZ1 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerUnitarioOrigen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns LIOUCod, which is a separate column from the article code in LIArtCod.
            _sSQL = "SELECT LIOUCod FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimeraObraOrigen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Called by PrimeraEmpresaOrigen in its OB branch.
            _sSQL = "SELECT LIIOObr FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerCapituloOrigen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIIOCap column for the given IntCod.
            _sSQL = "SELECT LIIOCap FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimeraPromocionOrigen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Called by PrimeraEmpresaOrigen for both the PR and AL categories.
            _sSQL = "SELECT LIIOProm FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerPresupuestoOrigen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns LIIOPre. Together with LIIOPar and LIIOSub, this is one of three consecutive
            // string columns read by separate lookups.
            _sSQL = "SELECT LIIOPre FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimeraPartidaOrigen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIIOPar column for the given IntCod.
            _sSQL = "SELECT LIIOPar FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimeraSubpartidaOrigen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIIOSub column for the given IntCod.
            _sSQL = "SELECT LIIOSub FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerInmovilizadoOrigen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Called by PrimeraEmpresaOrigen in its GI branch. The same column is also the one the
            // outgoing cost queries match after TRIM.
            _sSQL = "SELECT LIIOInmo FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerCentroCostosNivel1Origen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Level 1 is the only cost-centre level that PrimeraEmpresaOrigen uses, in its CC
            // branch.
            _sSQL = "SELECT LIIOAD1 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerCentroCostosNivel2Origen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns LIIOAD2. No other method here uses this level.
            _sSQL = "SELECT LIIOAD2 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerCentroCostosNivel3Origen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns LIIOAD3, an nchar(15) column, so the value may come back padded with
            // trailing spaces.
            _sSQL = "SELECT LIIOAD3 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerCentroCostosNivel4Origen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns LIIOAD4, also nchar(15), so the value may be padded in the same way as level
            // 3.
            _sSQL = "SELECT LIIOAD4 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerGastoEstructuraNivel1Origen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Called by PrimeraEmpresaOrigen in its GE branch.
            _sSQL = "SELECT LIOGE1 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerGastoEstructuraNivel2Origen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIOGE2 column for the given IntCod.
            _sSQL = "SELECT LIOGE2 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerGastoEstructuraNivel3Origen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIOGE3 column for the given IntCod.
            _sSQL = "SELECT LIOGE3 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerGastoEstructuraNivel4Origen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIOGE4 column for the given IntCod.
            _sSQL = "SELECT LIOGE4 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerGastoEstructuraNivel5Origen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIOGE5 column for the given IntCod.
            _sSQL = "SELECT LIOGE5 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static long PrimerGPTrabajadorOrigen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Read with ExecuteInt64. PrimeraEmpresaOrigen treats a result of 0 or less as meaning
            // there is no worker.
            _sSQL = "SELECT LIOGPT FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteInt64(_sSQL);
        }

        public static string PrimerTipoInmovilizadoOrigen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the raw LIIOReCo code. Only CostosInterCambioSalida turns it into the
            // REPARACION or CONSUMO text.
            _sSQL = "SELECT LIIOReCo FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string CuentaOrigen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIIOCta1 column for the given IntCod.
            _sSQL = "SELECT LIIOCta1 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string GastoOrigen(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns LIOCodG, the code column, not the description column LIODesG.
            _sSQL = "SELECT LIOCodG FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }


        public static string PrimerCentroDeNegocioDestino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Its result is the selector that PrimeraEmpresaDestino compares with "" and converts
            // to a CentroDeNegocio value.
            _sSQL = "SELECT LIIDCost FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);

            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimeraEmpresaDestino(long iContador, BBDD objBBDD)
        {
            string sValor = "";
            // Mirrors PrimeraEmpresaOrigen step for step, but reads the destination-side columns:
            // LIIDCost, LIIDProm, LIIDObr, LIIDInmo, LIIDAD1, LIDGE1 and LIDGPT.
            string sCentroDeNegocio = IntArt1.PrimerCentroDeNegocioDestino(iContador, objBBDD);

            // An empty category returns the LIIntEmp column. Origin and destination share this
            // single company column.
            if (sCentroDeNegocio.Equals(""))
            {
                string _sSQL;
                _sSQL = "SELECT LIIntEmp FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);

                sValor = objBBDD.ExecuteString(_sSQL);
            }
            else
            {
                // The value is converted the same way as on the origin side. Categories without a
                // branch leave the result as "".
                Enumerados.CentroDeNegocio cn = Enumerados.ToCentroDeNegocio(sCentroDeNegocio);

                if (cn.Equals(Enumerados.CentroDeNegocio.PR) || cn.Equals(Enumerados.CentroDeNegocio.AL))
                {
                    // PR and AL both resolve through LIIDProm and Promocio.Empresa.
                    sValor = Promocio.Empresa(IntArt1.PrimeraPromocionDestino(iContador, objBBDD), objBBDD);
                }
                else if (cn.Equals(Enumerados.CentroDeNegocio.OB))
                {
                    // OB resolves through LIIDObr and Obra.Empresa.
                    sValor = Obra.Empresa(IntArt1.PrimeraObraDestino(iContador, objBBDD), objBBDD);
                }
                else if (cn.Equals(Enumerados.CentroDeNegocio.GI))
                {
                    // GI resolves through LIIDInmo and Inmovili.Empresa.
                    sValor = Inmovili.Empresa(IntArt1.PrimerInmovilizadoDestino(iContador, objBBDD), objBBDD);
                }
                else if (cn.Equals(Enumerados.CentroDeNegocio.CC))
                {
                    // CC uses only the first destination level, LIIDAD1.
                    sValor = Admon1.Empresa(IntArt1.PrimerCentroCostosNivel1Destino(iContador, objBBDD), objBBDD);
                }
                else if (cn.Equals(Enumerados.CentroDeNegocio.GE))
                {
                    // GE uses only the first destination level, LIDGE1.
                    sValor = GEstru1.Empresa(IntArt1.PrimerGastoEstructuraNivel1Destino(iContador, objBBDD), objBBDD);
                }
                else if (cn.Equals(Enumerados.CentroDeNegocio.GP))
                {
                    // The destination worker comes from LIDGPT, not from LIOGPT.
                    long codTrabajador = IntArt1.PrimerGPTrabajadorDestino(iContador, objBBDD);

                    // As on the origin side, a worker code of 0 or less skips the lookup and
                    // returns "".
                    if (codTrabajador > 0)
                    {
                        // Uses the same shared LIIntFec date as the origin side, because the row
                        // has one date column.
                        sValor = Trabaja1.Empresa(codTrabajador, IntArt1.PrimeraFechaIntercambio(iContador, objBBDD), objBBDD);
                    }
                }

            }

            // Returns "" unless one of the branches above or the LIIntEmp fallback produced a
            // value.
            return sValor;
        }



        public static string PrimeraCategoriaDestino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns LIDGP, the destination counterpart of PrimeraCategoriaOrigen.
            _sSQL = "SELECT LIDGP FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerDescompuestoDestino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIIDDCod column for the given IntCod.
            _sSQL = "SELECT LIIDDCod FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static long PrimerContratoDestino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Read with ExecuteInt64 because LIIDDCon is a numeric column.
            _sSQL = "SELECT LIIDDCon FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteInt64(_sSQL);
        }

        public static string PrimeraZonaDestino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns only LIIDZ1. LIIDZ2 to LIIDZ4 have no lookup here.
            _sSQL = "SELECT LIIDZ1 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerUnitarioDestino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIDUCod column for the given IntCod.
            _sSQL = "SELECT LIDUCod FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimeraObraDestino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Called by PrimeraEmpresaDestino in its OB branch.
            _sSQL = "SELECT LIIDObr FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerCapituloDestino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIIDCap column for the given IntCod.
            _sSQL = "SELECT LIIDCap FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimeraPromocionDestino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Called by PrimeraEmpresaDestino for both the PR and AL categories.
            _sSQL = "SELECT LIIDProm FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerPresupuestoDestino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIIDPre column for the given IntCod.
            _sSQL = "SELECT LIIDPre FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimeraPartidaDestino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIIDPar column for the given IntCod.
            _sSQL = "SELECT LIIDPar FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimeraSubpartidaDestino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIIDSub column for the given IntCod.
            _sSQL = "SELECT LIIDSub FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerInmovilizadoDestino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Called by PrimeraEmpresaDestino in its GI branch. This is also the column the
            // incoming cost queries match after TRIM.
            _sSQL = "SELECT LIIDInmo FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerCentroCostosNivel1Destino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Level 1 is the only destination cost-centre level that PrimeraEmpresaDestino uses.
            _sSQL = "SELECT LIIDAD1 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerCentroCostosNivel2Destino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIIDAD2 column for the given IntCod.
            _sSQL = "SELECT LIIDAD2 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerCentroCostosNivel3Destino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns LIIDAD3, an nchar(15) column, so the value may come back padded with
            // trailing spaces.
            _sSQL = "SELECT LIIDAD3 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerCentroCostosNivel4Destino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns LIIDAD4, also nchar(15), so the value may be padded in the same way as level
            // 3.
            _sSQL = "SELECT LIIDAD4 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerGastoEstructuraNivel1Destino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Called by PrimeraEmpresaDestino in its GE branch.
            _sSQL = "SELECT LIDGE1 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerGastoEstructuraNivel2Destino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIDGE2 column for the given IntCod.
            _sSQL = "SELECT LIDGE2 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerGastoEstructuraNivel3Destino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIDGE3 column for the given IntCod.
            _sSQL = "SELECT LIDGE3 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerGastoEstructuraNivel4Destino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIDGE4 column for the given IntCod.
            _sSQL = "SELECT LIDGE4 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string PrimerGastoEstructuraNivel5Destino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIDGE5 column for the given IntCod.
            _sSQL = "SELECT LIDGE5 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static long PrimerGPTrabajadorDestino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Read with ExecuteInt64. PrimeraEmpresaDestino treats a result of 0 or less as
            // meaning there is no worker.
            _sSQL = "SELECT LIDGPT FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteInt64(_sSQL);
        }

        public static string PrimerTipoInmovilizadoDestino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the raw LIIDReCo code. Only CostosInterCambioEntrada decodes it into text.
            _sSQL = "SELECT LIIDReCo FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string CuentaDestino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns the LIIDCta1 column for the given IntCod.
            _sSQL = "SELECT LIIDCta1 FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }

        public static string GastoDestino(long iContador, BBDD objBBDD)
        {
            string _sSQL;
            // Returns LIDCodG, the code column, not the description column LIDDesG.
            _sSQL = "SELECT LIDCodG FROM IntArt1 WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
            return objBBDD.ExecuteString(_sSQL);
        }
        public static decimal CuentaExplotacionInvolizadoCostoEntrada(string sCodigo, DateTime dtFechaDesde,
                                                    DateTime dtFechaHasta, BBDD objTransaccion)
        {
            // Rounds each row to two decimals before summing, so two rows of 3 × 2.345 = 7.035
            // each round to 7.04 and sum to 14.08, where rounding the raw total 14.07 would give
            // 14.07. Both date bounds are inclusive. Both sides of the code comparison are
            // trimmed, and sCodigo must not be null because .Trim() is called on it. When no row
            // matches, SUM yields SQL NULL, and the returned value then depends on how
            // ExecuteDecimal converts it.
            string sSQL = "SELECT SUM(Round(LIArtUni * LIArtPc, 2)) COSTO "
                        + "FROM  INTART1 "
                        + "WHERE LIIDCost = 'GI' AND TRIM(LIIDInmo) = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim())
                        + " AND  LIIntFec >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)
                        + " AND  LIIntFec <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta);

            // The single aggregated value is read with ExecuteDecimal.
            return objTransaccion.ExecuteDecimal(sSQL);
       }
        public static decimal CuentaExplotacionInvolizadoCostoSalida(string sCodigo, DateTime dtFechaDesde,
                                                    DateTime dtFechaHasta, BBDD objTransaccion)
        {

            // Same per-row rounding and inclusive date range as the incoming sum, but on LIIOCost
            // and LIIOInmo. Multiplying the total by -1 makes the result negative, so 14.08
            // becomes -14.08 and the two methods' results can be added directly.
            string sSQL = "SELECT   SUM(Round(LIArtUni * LIArtPc, 2)) * -1  COSTO "
                        + " FROM  INTART1 "
                        + " WHERE LIIOCost = 'GI' AND TRIM(LIIOInmo) = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim())
                        + " AND  LIIntFec >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)
                        + " AND  LIIntFec <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta);

            // The single aggregated value is read with ExecuteDecimal.
            return objTransaccion.ExecuteDecimal(sSQL);
        }

        public static DataTable CostosInterCambioEntrada(string sCodigo, DateTime dtFechaDesde,
                                                    DateTime dtFechaHasta, BBDD objTransaccion)
        {

            // One output row per matching line, with fixed column names and order: FECHA, TIPO,
            // DESCRIPCION, TARIFA, UNIDADES, COSTOS, INGRESOS, CC, CC_CODIGO, CC_DESCRIPCION,
            // DOCUMENTO, PROV_CODIGO, PROV_NOMBRE and REPCON. CostosInterCambioSalida uses the
            // same layout. Columns with no source here are filled with ' ' or 0, and DOCUMENTO is
            // IntCod converted to text with TO_CHAR. The row filter matches
            // CuentaExplotacionInvolizadoCostoEntrada, so the listed COSTOS should add up to that
            // method's sum.
            string sSQL = " SELECT "
                        + "   INTART1.LIINTFEC FECHA, "
                        + "   'INTERCAMBIO' TIPO,"
                        + "   INTART1.LIARTCOD DESCRIPCION,"
                        + "   ' ' TARIFA, "
                        + "                                        0 UNIDADES, "
                        + "                                        Round(LIARTUNI * LIARTPC, 2) COSTOS,"
                        + "                0 INGRESOS, "
                        + "                                           ' ' CC,"
                        + "                                              ' ' CC_CODIGO,"
                        + "                                       ' ' CC_DESCRIPCION,"
                        + "                                       TO_CHAR(INTCOD) DOCUMENTO,"
                        + "                                       0 PROV_CODIGO,"
                        + "                                       ' ' PROV_NOMBRE "
                        + " , DECODE(INTART1.LIIDRECO,'R','REPARACION', "
                        + "         'C','CONSUMO') REPCON "
                        + "FROM  "
                        + "   INTART1  "
                        + "WHERE  "
                        + "   LIIDCost = 'GI' "
                        + " AND TRIM(LIIDInmo) = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim())
                        + " AND  LIIntFec >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)
                        + " AND  LIIntFec <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta);

            // A new, empty table is filled by CargarDataTable and returned as it is, with columns
            // named by the aliases in the SELECT.
            var dtReg = new DataTable();
            objTransaccion.CargarDataTable(dtReg, sSQL); 

            return dtReg;

        }
        public static DataTable CostosInterCambioSalida(string sCodigo, DateTime dtFechaDesde,
                                                    DateTime dtFechaHasta, BBDD objTransaccion)
        {
            // Same column layout as CostosInterCambioEntrada, but COSTOS is negated and REPCON
            // decodes LIIORECO. The row filter matches CuentaExplotacionInvolizadoCostoSalida, so
            // the listed COSTOS should add up to that method's negative total.
            string sSQL = " SELECT   INTART1.LIINTFEC FECHA,                           "
                        + "'INTERCAMBIO' TIPO,                              INTART1.LIARTCOD DESCRIPCION,                      "
                        + "' ' TARIFA,                                         0 UNIDADES,                                          "
                        + "Round(LIARTUNI * LIARTPC, 2) * -1 COSTOS,          0 INGRESOS,                                        "
                        + "' ' CC,                                              ' ' CC_CODIGO,                                     "
                        + "' ' CC_DESCRIPCION,                                 TO_CHAR(INTCOD) DOCUMENTO,                          "
                        + "0 PROV_CODIGO,                                      ' ' PROV_NOMBRE                                    "
                        + ", DECODE(INTART1.LIIORECO,'R','REPARACION', "
                        + "         'C','CONSUMO') REPCON "
                        + "FROM   "
                        + "INTART1  "
                        + "WHERE   "
                        + "LIIOCost = 'GI'  "
                        + "AND TRIM(LIIOInmo) = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim())
                        + " AND  LIIntFec >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)
                        + " AND  LIIntFec <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)
                        ;
            // Filled and returned the same way as in CostosInterCambioEntrada.
            var dtReg = new DataTable(); ;
            objTransaccion.CargarDataTable(dtReg, sSQL);

            return dtReg;

        }

        /// <summary>
        /// The two halves joined by UNION ALL cover the worker on each side: the first matches
        /// Intart.IOCosto = 'GP' with LIOGPT and negates LIArtUni, the second matches
        /// Intart.IDCosto = 'GP' with LIDGPT and keeps it positive. For example, 4 units moving
        /// from worker 17 to worker 23 show as -4 for 17 and +4 for 23. The filters use the header
        /// columns IOCosto and IDCosto, not LIIOCost and LIIDCost. The date filter has only a lower
        /// bound.
        /// </summary>
        public static DataTable GetInterCambioTrabajador(long iCodTrabajador, DateTime dFechaFiltro, BBDD objBBDD)
        {
                        
            //filtro por fecha del cursor
            string sSQL = "select " 
                        + "   IntFec as IntercambioFecha, "
                        + "   LIArtCod as IntercambioCodigo, "
                        + "   ArtDes as IntercambioDescripcion, "
                        + "   LIArtUni * (-1) as IntercambioCantidad  "
                        + "from Intart inner join Intart1 on (Intart.IntCod = Intart1.IntCod) left join GArticul on (GArticul.ArtCod = Intart1.LiArtCod and GArticul.EmibCod = Intart.IntEmp)  "
                        + "where Intart.IntFec >= " + objBBDD.SQL.TratarFecha(dFechaFiltro)
                        + " AND (Intart.IOCosto = 'GP' AND Intart1.LIOGPT = " + objBBDD.SQL.TratarNumero(iCodTrabajador) + ") "
                        + "UNION ALL "
                        + "select " 
                        + "   IntFec as IntercambioFecha, "
                        + "   LIArtCod as IntercambioCodigo, "
                        + "   ArtDes as IntercambioDescripcion, "
                        + "   LIArtUni as IntercambioCantidad  "
                        + "from Intart inner join Intart1 on (Intart.IntCod = Intart1.IntCod) left join GArticul on (GArticul.ArtCod = Intart1.LiArtCod and GArticul.EmibCod = Intart.IntEmp)  "
                        + "where Intart.IntFec >= " + objBBDD.SQL.TratarFecha(dFechaFiltro)
                        + " AND (Intart.IDCosto =  'GP'  AND Intart1.LIDGPT = " + objBBDD.SQL.TratarNumero(iCodTrabajador) + ") ";

            // The table is named DetalleTrabajador. The left join on GArticul means a line whose
            // article code and company have no match still appears, with a null
            // IntercambioDescripcion.
            DataTable dtDevolucion = new DataTable("DetalleTrabajador");
            // CargarDataTable fills the table from the combined query, so rows from both halves
            // appear in a single table.
            objBBDD.CargarDataTable(dtDevolucion, sSQL);

            return dtDevolucion;
        }
    }
}
