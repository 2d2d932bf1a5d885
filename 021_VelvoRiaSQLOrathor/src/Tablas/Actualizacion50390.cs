/*
 * Upgrades a relational database schema and its data in two phases through a BBDD object that
 * executes SQL text. CambiarEstructuraBD runs a fixed list of DDL statements that drop and
 * recreate tables, create new ones, add and widen columns and create indexes. ConvertirDatosBD
 * then runs DML that fills the new country table and populates the new and changed columns from
 * existing values. The second phase depends on the first, because its inserts and updates target
 * tables and columns that exist only after the DDL has run. Each phase sends its statements one at
 * a time in array order, stops at the first failure, logs it and rethrows it.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Holds the two static steps of this upgrade and keeps no state of its own, so everything
	/// either method uses comes from the BBDD argument and the statement literals. Callers should
	/// run CambiarEstructuraBD first and ConvertirDatosBD only after it returns without throwing,
	/// on the same database. For example, every INSERT INTO PAIS in the data step supplies three
	/// values, and PAIS only gets its third column, PaisConNeg, from an ALTER in the schema step;
	/// reversing the calls makes the data step fail on its first statement.
	/// </summary>
	public class Actualizacion50390
	{
        /// <summary>
        /// Changes the schema of the database reached through objBBDD and returns nothing;
        /// returning normally means every statement ran. It recreates G12PROSU, keyed on (ObrCod,
        /// PrRCod, CapCod, ParDesCod, TipoSubC) with foreign keys to Obras and RePro, so any rows
        /// G12PROSU held are lost. It creates G12SUBPR, whose key puts SubCoCod in front of that
        /// same five-column set, plus PAIS and PROMGRUV, keyed on (PromCod, PromGruVen). It then
        /// adds and changes columns in existing tables and creates eight indexes.
        /// </summary>
        public static void CambiarEstructuraBD(BBDD objBBDD)
        {
            // Nothing here checks the current schema first, so the method only suits a database in
            // the exact state it expects. DROP TABLE G12PROSU throws if that table is absent, and
            // the CREATE TABLE and ALTER ... ADD statements throw if their table or column already
            // exists, which also makes a second run fail. The try covers the whole body, so any
            // such exception reaches the single catch below. No transaction is opened or rolled
            // back in this method, so statements that ran before a failure stay applied.
            try
			{
                #region Sentencias
                // Order inside this array matters. G12PROSU is dropped and recreated before
                // G12SUBPR, whose composite foreign key (ObrCod, PrRCod, CapCod, ParDesCod,
                // TipoSubC) must match G12PROSU's five-column primary key column for column. PAIS
                // is created with two columns and only later gets PaisConNeg through ALTER.
                // PROVINCI receives RegiACod and PaisCod before UPROVIN1 and IPROVIN2 index them;
                // moving an index or ALTER above the statement that creates its column makes it
                // fail. NUMBER(5,2) or NUMERIC(5,2) holds at most 999.99, and NUMBER(17,2) up to
                // 15 integer digits plus 2 decimals.
                string[] sentenciasSQL = {
                                             "DROP TABLE G12PROSU",

                                             "CREATE TABLE G12PROSU (ObrCod CHAR(5) NOT NULL,PrRCod NUMBER(5) NOT NULL,CapCod CHAR(10) NOT NULL,ParDesCod CHAR(15) NOT NULL, TipoSubC CHAR(20) NOT NULL, FePetici DATE, FeRecepc DATE, FPCod CHAR(5), Iva CHAR(2), Retencio NUMBER(17,2), Anticipo NUMBER(17,2), Unidades NUMBER(17,2), Importe NUMBER(17,2), Aval NUMBER(17,2), AvalAcep NUMBER(1), Propuest NUMBER(1), Autoriza NUMBER(1), PreObser CHAR(255), PosObser CHAR(255), PRIMARY KEY (ObrCod,PrRCod,CapCod,ParDesCod,TipoSubC), FOREIGN KEY (ObrCod) REFERENCES Obras (ObrCod),  FOREIGN KEY (PrRCod) REFERENCES RePro (PrRCod))",
                                             "CREATE TABLE G12SUBPR (SubCoCod NUMBER(10) NOT NULL,ObrCod CHAR(5) NOT NULL,PrRCod NUMBER(5) NOT NULL,CapCod CHAR(10) NOT NULL, ParDesCod CHAR(15) NOT NULL,TipoSubC CHAR(20) NOT NULL,PRIMARY KEY(SubCoCod,ObrCod,PrRCod,CapCod,ParDesCod,TipoSubC),FOREIGN KEY (ObrCod,PrRCod,CapCod,ParDesCod,TipoSubC) REFERENCES G12PROSU (ObrCod,PrRCod,CapCod,ParDesCod,TipoSubC))",
                          
                                             "CREATE TABLE PAIS (PaisCod CHAR(10) NOT null, PaisNom CHAR(30), PRIMARY KEY(PaisCod))",
                                             "CREATE TABLE PROMGRUV (PromCod CHAR(4) NOT null, PromGruVen CHAR(6) NOT null, PromEntMin NUMBER (5,2), PromFIIMin NUMBER (5,2), PromPlaMax NUMBER(4), PromGruCom NUMBER (17,2), PromGruCoT CHAR (1), PromGruRes NUMBER (17,2), PromGruReT CHAR (1), PRIMARY KEY(PromCod,PromGruVen))",
                          
                                             "ALTER TABLE CONTTER ADD ConRegi NUMBER(10)",
                                             "ALTER TABLE CONTTER ADD ConCodP NUMBER(10)",
                                             "ALTER TABLE CPOSTALE ADD CPOSACOD CHAR(20)",
                                             "ALTER TABLE EMPRESAS ADD EmUltPrArt CHAR(1)",
                                             "ALTER TABLE GAPRO ADD ArtPrDUC NUMBER(5,2)",
                                             "ALTER TABLE INTART ADD (IntFecCon DATE, IOEmp CHAR(10), IDEmp CHAR(10), IOAsiNro NUMERIC(10), IDAsiNro NUMERIC(10), IOEje CHAR(2), IDEje CHAR(2))",
                                             "ALTER TABLE INTART1 ADD (LIIntFecCo DATE, LIIOEmp CHAR(10), LIIDEmp CHAR(10), LIIOAsiNro NUMERIC(10), LIIDAsiNro NUMERIC(10), LIIOEje CHAR(2), LIIDEje CHAR(2))",
                                             "ALTER TABLE INTART ADD (IntFecCD DATE)",
                                             "ALTER TABLE INTART1 ADD (LIIntFecCD DATE)",
                                             "ALTER TABLE PAIS ADD PaisConNeg CHAR(1)",
                                             "ALTER TABLE PROVINCI ADD RegiACod CHAR(10) ADD PaisCod CHAR(10)",
                                             "ALTER TABLE RETENCIO ADD ReteCPais CHAR(10)",
                                             "ALTER TABLE VENDEDOR ADD USERCOD CHAR(10)",
                                             "ALTER TABLE AUXLASI MODIFY AxReteProv NUMBER(10)",
                                             "ALTER TABLE COSFAOC MODIFY ReteProv NUMBER(10)",
                                             "ALTER TABLE CPOSTALE MODIFY RegiCod NUMBER(10)",
                                             "ALTER TABLE EMPRESAS MODIFY EmIBPais CHAR(10)",
                                             "ALTER TABLE EMPRESAS MODIFY EmIBCIF CHAR(25)",
                                             "ALTER TABLE FACALB MODIFY ReteProv NUMBER(10)",
                                             "ALTER TABLE FACREP MODIFY FRRETEPROV NUMBER(10)",
                                             "ALTER TABLE FACSOP MODIFY FSRETEPROV NUMBER(10)",
                                             "ALTER TABLE GAVIVA MODIFY GAVPorI NUMERIC(5,2)",
                                             "ALTER TABLE GAVIVA MODIFY GAVRecI NUMERIC(5,2)",
                                             "ALTER TABLE GAVIVA MODIFY GAVIgiI NUMERIC(5,2)",
                                             "ALTER TABLE GFAVE11 MODIFY GPORIIM NUMERIC(5,2)",
                                             "ALTER TABLE GFAVE11 MODIFY GRECIIM NUMERIC(5,2)",
                                             "ALTER TABLE GFAVE11 MODIFY GIGIIIM NUMERIC(5,2)",
                                             "ALTER TABLE GTARIFA1 MODIFY TARLCOD NUMBER(5)",
                                             "ALTER TABLE IMFRA MODIFY ReteProv NUMBER(10)",
                                             "ALTER TABLE IMFRA11 MODIFY PORIIM NUMERIC(5,2)",
                                             "ALTER TABLE IMFRA11 MODIFY RECIIM NUMERIC(5,2)",
                                             "ALTER TABLE IMFRA11 MODIFY IGIIIM NUMERIC(5,2)",
                                             "ALTER TABLE IVAS MODIFY IvasPor NUMERIC(5,2)",
                                             "ALTER TABLE IVAS MODIFY IvasRec NUMERIC(5,2)",
                                             "ALTER TABLE IVAS MODIFY IvasIgi NUMERIC(5,2)",
                                             "ALTER TABLE PRODUCTO MODIFY ProdNReg CHAR(255)",
                                             "ALTER TABLE PROVINCI MODIFY RegiCod NUMBER(10)",
                                             "ALTER TABLE RECFACG1 MODIFY FCGIPOR NUMERIC(5,2)",
                                             "ALTER TABLE RECFACG1 MODIFY FCGIPORR NUMERIC(5,2)",
                                             "ALTER TABLE RECFACG1 MODIFY FCGIPORI NUMERIC(5,2)",
                                             "ALTER TABLE REPRO MODIFY PRRETEPROV NUMBER(10)",
                                             "ALTER TABLE RESERVAS MODIFY REPROVRET NUMBER(10)",
                                             "ALTER TABLE RETENCI2 MODIFY ReteProv NUMBER(10)",
                                             "ALTER TABLE TECLI MODIFY CltRetePro NUMBER(10)",
                                             "ALTER TABLE VENTAI13 MODIFY AVIVAPOR NUMERIC(5,2)",
                                             
                                             "CREATE INDEX IAUXMAI1 ON AUXMAIL (AUXCP)",
                                             "CREATE INDEX COSFAOC1 ON COSFAOC (EMIBCOD,FCGALBFAC,FCGNRO,PRRCOD,FCGFEC)",
                                             "CREATE INDEX COSFAOC2 ON COSFAOC (EMIBCOD,FCGALBFAC,FCGFECC,FCGNRO,PRRCOD,FCGFEC)",
                                             "CREATE INDEX IEMPRES6 ON EMPRESAS (EmIBPais)",
                                             "CREATE INDEX UPROVIN1 ON PROVINCI (RegiACod ,PaisCod)",
                                             "CREATE INDEX IPROVIN2 ON PROVINCI (PaisCod)",
                                             "CREATE INDEX IRETENC4 ON RETENCIO (ReteCPais)",
                                             "CREATE INDEX IVENDEDO ON VENDEDOR (USERCOD)"
                                         };
                #endregion

                // Runs the statements strictly in array order, one call each, so the dependency
                // order of the array holds at run time. The first statement that throws ends the
                // loop. For example, if ALTER TABLE PAIS ADD PaisConNeg failed, none of the later
                // ALTER, MODIFY or CREATE INDEX statements would be attempted, while the tables
                // created before it would remain in the database.
                foreach (String Sentencia in sentenciasSQL)
                {
                    // This method neither opens nor closes objBBDD, so the connection's lifetime
                    // belongs to the caller. None of these statements returns rows, and the result
                    // of ExecuteNonQuery is discarded, so nothing here checks what a statement
                    // changed; only an exception signals failure. Each string is sent as a
                    // complete literal with no parameters, so editing a statement means editing
                    // its text in the array above.
                    objBBDD.ExecuteNonQuery(Sentencia);
                }
			}
            catch (Exception oException)
			{
                // Logs the exception with a message marked as the DDL phase, which tells it apart
                // from the DML-phase message in ConvertirDatosBD when both kinds appear in the
                // log. The message text does not include the statement that failed, so the
                // exception object passed along is the only detail recorded about which statement
                // it was.
                Log.LogException(oException, "Error al actualizar la versión 5.0390 (DDL)");
				// Rethrows the same exception after logging, so the caller still sees the failure
				// and can avoid calling ConvertirDatosBD on a partly changed schema. Catching
				// without rethrowing here would let the caller go on to the data step against
				// missing tables or columns, where its inserts and updates would then fail.
				throw oException;
			}
        }

        /// <summary>
        /// Loads reference data and fills columns that CambiarEstructuraBD added or changed, so it
        /// needs that method to have succeeded on the same database first. It inserts the country
        /// list into PAIS, sets EmUltPrArt to 'N' for every company, rewrites EMPRESAS.EMIBPAIS
        /// from old numeric codes to letter codes, derives CPOSACOD, REGIACOD and PAISCOD from
        /// existing columns, and finally seeds two counters in CONTTER. Returning normally means
        /// every statement ran.
        /// </summary>
        public static void ConvertirDatosBD(BBDD objBBDD)
        {
            // Nothing here checks whether the data was already converted. A second run throws on
            // the first INSERT, because 'AD' already exists as a PAIS primary key. If the schema
            // step has not run, PAIS or the new columns are missing and the early statements
            // throw. Any exception reaches the single catch below; this method opens no
            // transaction, so rows inserted or updated before a failure stay as they are.
            try
            {
                #region Sentencias
                // Every INSERT INTO PAIS gives three positional values with no column list, so it
                // relies on PAIS holding exactly PaisCod, PaisNom and PaisConNeg in that order, as
                // the schema step leaves it; the third value is 0 in every row. The EMIBPAIS
                // remapping turns '00' or a blank into 'ES', '01' into 'EC', '02' into 'CL', '03'
                // into 'PE' and '04' into 'MX', leaving other values unchanged. It must come
                // before the CPOSTALE and PROVINCI updates, which compare SELECT MAX(EMIBPAIS)
                // FROM EMPRESAS with 'ES'.
                string[] sentenciasSQL = {
                                             "INSERT INTO PAIS VALUES ('AD','Andorra',0)",
                                             "INSERT INTO PAIS VALUES ('AE','Emiratos Arabes Unidos',0)",
                                             "INSERT INTO PAIS VALUES ('AF','Afganistan',0)",
                                             "INSERT INTO PAIS VALUES ('AG','Antigua y Barbuda',0)",
                                             "INSERT INTO PAIS VALUES ('AI','Anguilla',0)",
                                             "INSERT INTO PAIS VALUES ('AL','Albania',0)",
                                             "INSERT INTO PAIS VALUES ('AM','Armenia',0)",
                                             "INSERT INTO PAIS VALUES ('AN','Antillas Holandesas',0)",
                                             "INSERT INTO PAIS VALUES ('AO','Angola',0)",
                                             "INSERT INTO PAIS VALUES ('AR','Argentina',0)",
                                             "INSERT INTO PAIS VALUES ('AS','Samoa Americana',0)",
                                             "INSERT INTO PAIS VALUES ('AT','Austria',0)",
                                             "INSERT INTO PAIS VALUES ('AU','Australia',0)",
                                             "INSERT INTO PAIS VALUES ('AW','Aruba',0)",
                                             "INSERT INTO PAIS VALUES ('AZ','Azerbaijan',0)",
                                             "INSERT INTO PAIS VALUES ('BA','Bosnia y Herzegovina',0)",
                                             "INSERT INTO PAIS VALUES ('BB','Barbados',0)",
                                             "INSERT INTO PAIS VALUES ('BD','Bangladesh',0)",
                                             "INSERT INTO PAIS VALUES ('BE','Belgica',0)",
                                             "INSERT INTO PAIS VALUES ('BF','Burkina Faso',0)",
                                             "INSERT INTO PAIS VALUES ('BG','Bulgaria',0)",
                                             "INSERT INTO PAIS VALUES ('BH','Bahrein',0)",
                                             "INSERT INTO PAIS VALUES ('BI','Burundi',0)",
                                             "INSERT INTO PAIS VALUES ('BJ','Benin',0)",
                                             "INSERT INTO PAIS VALUES ('BM','Bermuda',0)",
                                             "INSERT INTO PAIS VALUES ('BN','Brunei',0)",
                                             "INSERT INTO PAIS VALUES ('BO','Bolivia',0)",
                                             "INSERT INTO PAIS VALUES ('BR','Brasil',0)",
                                             "INSERT INTO PAIS VALUES ('BS','Bahamas',0)",
                                             "INSERT INTO PAIS VALUES ('BT','Butan',0)",
                                             "INSERT INTO PAIS VALUES ('BU','Myanmar',0)",
                                             "INSERT INTO PAIS VALUES ('BW','Botswana',0)",
                                             "INSERT INTO PAIS VALUES ('BY','Belarus',0)",
                                             "INSERT INTO PAIS VALUES ('BZ','Belice',0)",
                                             "INSERT INTO PAIS VALUES ('CA','Canada',0)",
                                             "INSERT INTO PAIS VALUES ('CC','Islas Cocos (Keeling)',0)",
                                             "INSERT INTO PAIS VALUES ('CF','Republica Centroafricana',0)",
                                             "INSERT INTO PAIS VALUES ('CG','Congo',0)",
                                             "INSERT INTO PAIS VALUES ('CH','Suiza',0)",
                                             "INSERT INTO PAIS VALUES ('CI','Costa de Marfil',0)",
                                             "INSERT INTO PAIS VALUES ('CK','Islas Cook',0)",
                                             "INSERT INTO PAIS VALUES ('CL','Chile',0)",
                                             "INSERT INTO PAIS VALUES ('CM','Camerun',0)",
                                             "INSERT INTO PAIS VALUES ('CN','China',0)",
                                             "INSERT INTO PAIS VALUES ('CO','Colombia',0)",
                                             "INSERT INTO PAIS VALUES ('CR','Costa Rica',0)",
                                             "INSERT INTO PAIS VALUES ('CU','Cuba',0)",
                                             "INSERT INTO PAIS VALUES ('CV','Cabo Verde',0)",
                                             "INSERT INTO PAIS VALUES ('CX','Isla Christmas',0)",
                                             "INSERT INTO PAIS VALUES ('CY','Chipre',0)",
                                             "INSERT INTO PAIS VALUES ('CZ','Republica Checa',0)",
                                             "INSERT INTO PAIS VALUES ('DE','Alemania',0)",
                                             "INSERT INTO PAIS VALUES ('DJ','Djibouti',0)",
                                             "INSERT INTO PAIS VALUES ('DK','Dinamarca',0)",
                                             "INSERT INTO PAIS VALUES ('DM','Dominica',0)",
                                             "INSERT INTO PAIS VALUES ('DO','Republica Dominicana',0)",
                                             "INSERT INTO PAIS VALUES ('DZ','Argelia',0)",
                                             "INSERT INTO PAIS VALUES ('EC','Ecuador',0)",
                                             "INSERT INTO PAIS VALUES ('EE','Estonia',0)",
                                             "INSERT INTO PAIS VALUES ('EG','Egipto',0)",
                                             "INSERT INTO PAIS VALUES ('EH','Sahara Occidental',0)",
                                             "INSERT INTO PAIS VALUES ('ER','Eritrea',0)",
                                             "INSERT INTO PAIS VALUES ('ES','España',0)",
                                             "INSERT INTO PAIS VALUES ('ET','Etiopia',0)",
                                             "INSERT INTO PAIS VALUES ('EU','Unión Europea',0)",
                                             "INSERT INTO PAIS VALUES ('FI','Finlandia',0)",
                                             "INSERT INTO PAIS VALUES ('FJ','Fiji',0)",
                                             "INSERT INTO PAIS VALUES ('FM','Micronesia, Estado Federal',0)",
                                             "INSERT INTO PAIS VALUES ('FO','Isla Feroe',0)",
                                             "INSERT INTO PAIS VALUES ('FR','Francia',0)",
                                             "INSERT INTO PAIS VALUES ('GA','Gabon',0)",
                                             "INSERT INTO PAIS VALUES ('GB','Reino-Unido de Gran Bretaña',0)",
                                             "INSERT INTO PAIS VALUES ('GD','Granada',0)",
                                             "INSERT INTO PAIS VALUES ('GE','Georgia',0)",
                                             "INSERT INTO PAIS VALUES ('GF','Guayana Francesa',0)",
                                             "INSERT INTO PAIS VALUES ('GH','Ghana',0)",
                                             "INSERT INTO PAIS VALUES ('GI','Gibraltar',0)",
                                             "INSERT INTO PAIS VALUES ('GL','Groenlandia',0)",
                                             "INSERT INTO PAIS VALUES ('GM','Gambia',0)",
                                             "INSERT INTO PAIS VALUES ('GN','Guinea',0)",
                                             "INSERT INTO PAIS VALUES ('GP','Guadalupe',0)",
                                             "INSERT INTO PAIS VALUES ('GQ','Guinea Ecuatorial',0)",
                                             "INSERT INTO PAIS VALUES ('GR','Grecia',0)",
                                             "INSERT INTO PAIS VALUES ('GT','Guatemala',0)",
                                             "INSERT INTO PAIS VALUES ('GU','Guam',0)",
                                             "INSERT INTO PAIS VALUES ('GW','Guinea-Bissau',0)",
                                             "INSERT INTO PAIS VALUES ('GY','Guyana',0)",
                                             "INSERT INTO PAIS VALUES ('HK','Hong Kong',0)",
                                             "INSERT INTO PAIS VALUES ('HN','Honduras',0)",
                                             "INSERT INTO PAIS VALUES ('HR','Croacia',0)",
                                             "INSERT INTO PAIS VALUES ('HT','Haiti',0)",
                                             "INSERT INTO PAIS VALUES ('HU','Hungria',0)",
                                             "INSERT INTO PAIS VALUES ('ID','Indonesia',0)",
                                             "INSERT INTO PAIS VALUES ('IE','Irlanda',0)",
                                             "INSERT INTO PAIS VALUES ('IL','Israel',0)",
                                             "INSERT INTO PAIS VALUES ('IM','Isla de Man',0)",
                                             "INSERT INTO PAIS VALUES ('IN','India',0)",
                                             "INSERT INTO PAIS VALUES ('IO','British Indian Ocean Ter.',0)",
                                             "INSERT INTO PAIS VALUES ('IQ','Irak',0)",
                                             "INSERT INTO PAIS VALUES ('IR','Iran',0)",
                                             "INSERT INTO PAIS VALUES ('IS','Islandia',0)",
                                             "INSERT INTO PAIS VALUES ('IT','Italia',0)",
                                             "INSERT INTO PAIS VALUES ('JM','Jamaica',0)",
                                             "INSERT INTO PAIS VALUES ('JO','Jordania',0)",
                                             "INSERT INTO PAIS VALUES ('JP','Japon',0)",
                                             "INSERT INTO PAIS VALUES ('KE','Kenia',0)",
                                             "INSERT INTO PAIS VALUES ('KG','Kirguistan',0)",
                                             "INSERT INTO PAIS VALUES ('KH','Kampuchea democratica',0)",
                                             "INSERT INTO PAIS VALUES ('KI','Kiribati',0)",
                                             "INSERT INTO PAIS VALUES ('KM','Islas Comoras',0)",
                                             "INSERT INTO PAIS VALUES ('KN','St.Kitts y Nevis y Anguilla',0)",
                                             "INSERT INTO PAIS VALUES ('KP','Corea, Rep.Pop.Democratica',0)",
                                             "INSERT INTO PAIS VALUES ('KR','Corea, República de',0)",
                                             "INSERT INTO PAIS VALUES ('KW','Kuwait',0)",
                                             "INSERT INTO PAIS VALUES ('KY','Islas Cayman',0)",
                                             "INSERT INTO PAIS VALUES ('KZ','Kazakhstan',0)",
                                             "INSERT INTO PAIS VALUES ('LA','Laos Rep. Dem. Pop.',0)",
                                             "INSERT INTO PAIS VALUES ('LB','Libano',0)",
                                             "INSERT INTO PAIS VALUES ('LC','Santa Lucia',0)",
                                             "INSERT INTO PAIS VALUES ('LI','Liechtenstein',0)",
                                             "INSERT INTO PAIS VALUES ('LK','Sri Lanka',0)",
                                             "INSERT INTO PAIS VALUES ('LR','Liberia',0)",
                                             "INSERT INTO PAIS VALUES ('LS','Lesotho',0)",
                                             "INSERT INTO PAIS VALUES ('LT','Lituania',0)",
                                             "INSERT INTO PAIS VALUES ('LU','Luxemburgo',0)",
                                             "INSERT INTO PAIS VALUES ('LV','Letonia',0)",
                                             "INSERT INTO PAIS VALUES ('LY','Libia, Jamahiriya Arabe',0)",
                                             "INSERT INTO PAIS VALUES ('MA','Marruecos',0)",
                                             "INSERT INTO PAIS VALUES ('MC','Monaco',0)",
                                             "INSERT INTO PAIS VALUES ('MD','Republica de Moldavia',0)",
                                             "INSERT INTO PAIS VALUES ('MG','Madagascar',0)",
                                             "INSERT INTO PAIS VALUES ('MH','Islas Marshall',0)",
                                             "INSERT INTO PAIS VALUES ('MI','Islas Midway',0)",
                                             "INSERT INTO PAIS VALUES ('MK','Macedonia',0)",
                                             "INSERT INTO PAIS VALUES ('ML','Mali',0)",
                                             "INSERT INTO PAIS VALUES ('MN','Mongolia',0)",
                                             "INSERT INTO PAIS VALUES ('MO','Macao',0)",
                                             "INSERT INTO PAIS VALUES ('MP','Marianas (islas del norte)',0)",
                                             "INSERT INTO PAIS VALUES ('MQ','Martinica',0)",
                                             "INSERT INTO PAIS VALUES ('MR','Mauritania',0)",
                                             "INSERT INTO PAIS VALUES ('MS','Montserrat',0)",
                                             "INSERT INTO PAIS VALUES ('MT','Malta',0)",
                                             "INSERT INTO PAIS VALUES ('MU','Mauricio',0)",
                                             "INSERT INTO PAIS VALUES ('MV','Maldivas',0)",
                                             "INSERT INTO PAIS VALUES ('MW','Malawi',0)",
                                             "INSERT INTO PAIS VALUES ('MX','Mexico',0)",
                                             "INSERT INTO PAIS VALUES ('MY','Malasia',0)",
                                             "INSERT INTO PAIS VALUES ('MZ','Mozambique',0)",
                                             "INSERT INTO PAIS VALUES ('NA','Namibia',0)",
                                             "INSERT INTO PAIS VALUES ('NC','Nueva Caledonia',0)",
                                             "INSERT INTO PAIS VALUES ('NE','Niger',0)",
                                             "INSERT INTO PAIS VALUES ('NF','Isla Norfolk',0)",
                                             "INSERT INTO PAIS VALUES ('NG','Nigeria',0)",
                                             "INSERT INTO PAIS VALUES ('NI','Nicaragua',0)",
                                             "INSERT INTO PAIS VALUES ('NL','Holanda',0)",
                                             "INSERT INTO PAIS VALUES ('NO','Noruega',0)",
                                             "INSERT INTO PAIS VALUES ('NP','Nepal',0)",
                                             "INSERT INTO PAIS VALUES ('NR','Nauru',0)",
                                             "INSERT INTO PAIS VALUES ('NU','Niue',0)",
                                             "INSERT INTO PAIS VALUES ('NZ','Nueva Zelandia',0)",
                                             "INSERT INTO PAIS VALUES ('OM','Oman',0)",
                                             "INSERT INTO PAIS VALUES ('PA','Panama',0)",
                                             "INSERT INTO PAIS VALUES ('PC','Islas del Pacifico',0)",
                                             "INSERT INTO PAIS VALUES ('PE','Peru',0)",
                                             "INSERT INTO PAIS VALUES ('PF','Polinesia Francesa',0)",
                                             "INSERT INTO PAIS VALUES ('PG','Papua Nueva Guinea',0)",
                                             "INSERT INTO PAIS VALUES ('PH','Filipinas',0)",
                                             "INSERT INTO PAIS VALUES ('PK','Pakistan',0)",
                                             "INSERT INTO PAIS VALUES ('PL','Poland',0)",
                                             "INSERT INTO PAIS VALUES ('PM','Saint Pierre y Miquelon',0)",
                                             "INSERT INTO PAIS VALUES ('PR','Puerto Rico',0)",
                                             "INSERT INTO PAIS VALUES ('PT','Portugal',0)",
                                             "INSERT INTO PAIS VALUES ('PY','Paraguay',0)",
                                             "INSERT INTO PAIS VALUES ('QA','Qatar',0)",
                                             "INSERT INTO PAIS VALUES ('RO','Rumania',0)",
                                             "INSERT INTO PAIS VALUES ('RU','Rusia',0)",
                                             "INSERT INTO PAIS VALUES ('RW','Ruanda',0)",
                                             "INSERT INTO PAIS VALUES ('SA','Arabia Saudita',0)",
                                             "INSERT INTO PAIS VALUES ('SB','Islas Salomon',0)",
                                             "INSERT INTO PAIS VALUES ('SC','Seychelles',0)",
                                             "INSERT INTO PAIS VALUES ('SD','Sudan',0)",
                                             "INSERT INTO PAIS VALUES ('SE','Suecia',0)",
                                             "INSERT INTO PAIS VALUES ('SG','Singapur',0)",
                                             "INSERT INTO PAIS VALUES ('SH','Santa Helena',0)",
                                             "INSERT INTO PAIS VALUES ('SI','Eslovenia, República de',0)",
                                             "INSERT INTO PAIS VALUES ('SJ','Svalbard y Jan Mayen (islas)',0)",
                                             "INSERT INTO PAIS VALUES ('SK','Slovakia, República de',0)",
                                             "INSERT INTO PAIS VALUES ('SL','Sierra Leona',0)",
                                             "INSERT INTO PAIS VALUES ('SM','San Marino',0)",
                                             "INSERT INTO PAIS VALUES ('SN','Senegal',0)",
                                             "INSERT INTO PAIS VALUES ('SO','Somalia',0)",
                                             "INSERT INTO PAIS VALUES ('SR','Suriname',0)",
                                             "INSERT INTO PAIS VALUES ('ST','Sao Tome y Principe',0)",
                                             "INSERT INTO PAIS VALUES ('SU','Union Sovietica',0)",
                                             "INSERT INTO PAIS VALUES ('SV','El Salvador',0)",
                                             "INSERT INTO PAIS VALUES ('SWA','Swazilandia',0)",
                                             "INSERT INTO PAIS VALUES ('SY','Siria, República Arabe',0)",
                                             "INSERT INTO PAIS VALUES ('SZ','Suazilandia',0)",
                                             "INSERT INTO PAIS VALUES ('TAD','Tadjikstan',0)",
                                             "INSERT INTO PAIS VALUES ('TC','Islas Turcas y Caicos',0)",
                                             "INSERT INTO PAIS VALUES ('TD','Chad',0)",
                                             "INSERT INTO PAIS VALUES ('TG','Togo',0)",
                                             "INSERT INTO PAIS VALUES ('TH','Tailandia',0)",
                                             "INSERT INTO PAIS VALUES ('TJ','Tajikistan, República de',0)",
                                             "INSERT INTO PAIS VALUES ('TK','Tokelau',0)",
                                             "INSERT INTO PAIS VALUES ('TM','Turkmenistan',0)",
                                             "INSERT INTO PAIS VALUES ('TN','Tunez',0)",
                                             "INSERT INTO PAIS VALUES ('TO','Tonga',0)",
                                             "INSERT INTO PAIS VALUES ('TP','Timor Oriental',0)",
                                             "INSERT INTO PAIS VALUES ('TR','Turquia',0)",
                                             "INSERT INTO PAIS VALUES ('TT','Trinidad y Tabago',0)",
                                             "INSERT INTO PAIS VALUES ('TV','Tuvalu',0)",
                                             "INSERT INTO PAIS VALUES ('TW','Taiwan (prov. China)',0)",
                                             "INSERT INTO PAIS VALUES ('TZ','Tanzania, República Unida de',0)",
                                             "INSERT INTO PAIS VALUES ('UA','Ucrania',0)",
                                             "INSERT INTO PAIS VALUES ('UG','Uganda',0)",
                                             "INSERT INTO PAIS VALUES ('US','EE.UU.',0)",
                                             "INSERT INTO PAIS VALUES ('UY','Uruguay',0)",
                                             "INSERT INTO PAIS VALUES ('UZ','Uzbekistan, República de',0)",
                                             "INSERT INTO PAIS VALUES ('VC','San Vincente y las Granadinas',0)",
                                             "INSERT INTO PAIS VALUES ('VE','Venezuela',0)",
                                             "INSERT INTO PAIS VALUES ('VG','British Virgin Islands',0)",
                                             "INSERT INTO PAIS VALUES ('VI','Islas Virgenes Britanicas',0)",
                                             "INSERT INTO PAIS VALUES ('VN','Vietnam',0)",
                                             "INSERT INTO PAIS VALUES ('VU','Vanuatu',0)",
                                             "INSERT INTO PAIS VALUES ('WK','Wake, isla',0)",
                                             "INSERT INTO PAIS VALUES ('WS','Samoa Occidental',0)",
                                             "INSERT INTO PAIS VALUES ('YE','Yemen',0)",
                                             "INSERT INTO PAIS VALUES ('YU','Yugoslavia',0)",
                                             "INSERT INTO PAIS VALUES ('ZA','Africa del sur',0)",
                                             "INSERT INTO PAIS VALUES ('ZM','Zambia',0)",
                                             "INSERT INTO PAIS VALUES ('ZR','Zaire',0)",
                                             "INSERT INTO PAIS VALUES ('ZW','Zimbabwe',0)",

                                             // Actualización de nuevos campos codificados
                                             "UPDATE EMPRESAS SET EmUltPrArt = 'N'",
                                             "UPDATE EMPRESAS SET EMIBPAIS = 'ES' WHERE EMIBPAIS = '00' OR EMIBPAIS = ' '",
                                             "UPDATE EMPRESAS SET EMIBPAIS = 'EC' WHERE EMIBPAIS = '01'",
                                             "UPDATE EMPRESAS SET EMIBPAIS = 'CL' WHERE EMIBPAIS = '02'",
                                             "UPDATE EMPRESAS SET EMIBPAIS = 'PE' WHERE EMIBPAIS = '03'",
                                             "UPDATE EMPRESAS SET EMIBPAIS = 'MX' WHERE EMIBPAIS = '04'",
                                             "UPDATE CPOSTALE SET CPOSACOD = TO_CHAR(CPOSCOD)",
                                             "UPDATE CPOSTALE SET CPOSACOD = '0' || TO_CHAR(CPOSCOD) WHERE CPOSCOD < 10000 AND (SELECT MAX(EMIBPAIS) FROM EMPRESAS) = 'ES'",
                                             "UPDATE PROVINCI SET REGIACOD = TO_CHAR(REGICOD)",
                                             "UPDATE PROVINCI SET PAISCOD = (SELECT MAX(EMIBPAIS) FROM EMPRESAS)",
                                             "UPDATE PROVINCI SET REGIACOD = '0' || TO_CHAR(REGICOD) WHERE REGICOD < 10 AND (SELECT MAX(EMIBPAIS) FROM EMPRESAS) = 'ES'",
                                             "UPDATE CONTTER SET CONREGI = (SELECT MAX(REGICOD) + 1 FROM PROVINCI)",
                                             "UPDATE CONTTER SET CONCODP = (SELECT MAX(CPOSCOD) + 1 FROM CPOSTALE)"
                                         };
                #endregion

                // Running in array order is what makes the fill-then-overwrite pairs work.
                // CPOSACOD is first set to the text of CPOSCOD for every row, then rows below
                // 10000 are overwritten with a leading zero, but only when MAX(EMIBPAIS) is 'ES'.
                // For example, 8001 gives '8001' and then '08001', while 28001 stays '28001'.
                // REGIACOD follows the same pattern with a threshold of 10, so REGICOD 8 becomes
                // '08'. Because MAX picks the greatest code across all companies, companies in
                // 'ES' and 'MX' yield 'MX', and no zeros are added anywhere.
                foreach (String Sentencia in sentenciasSQL)
                {
                    // As in the schema step, the first failing statement ends the loop and later
                    // statements never run. PAISCOD is set from MAX(EMIBPAIS) for every PROVINCI
                    // row, so all provinces get the same country code. The last two statements set
                    // CONREGI and CONCODP in every CONTTER row to one more than the current
                    // highest REGICOD and CPOSCOD; for example, a highest REGICOD of 52 gives 53.
                    // If PROVINCI or CPOSTALE has no rows, MAX yields NULL and NULL + 1 is NULL,
                    // so that counter is stored as NULL.
                    objBBDD.ExecuteNonQuery(Sentencia);
                }
            }
            catch (Exception oException)
            {
                // Logs with a message marked as the DML phase, so a data-conversion failure can be
                // told apart from a schema failure in the log. As in the schema step, the failing
                // statement's text is not part of the message, and only the exception itself
                // carries details of what went wrong.
                Log.LogException(oException, "Error al actualizar la versión 5.0390 (DML)");
                // Rethrows so the caller learns the data conversion did not finish. Earlier
                // statements are not undone here, so the tables may be partly converted. For
                // example, PAIS may already hold every country while EMPRESAS still carries old
                // numeric codes, or CPOSACOD may be filled while REGIACOD and the CONTTER counters
                // are not.
                throw oException;
            }
        }
	}
}
