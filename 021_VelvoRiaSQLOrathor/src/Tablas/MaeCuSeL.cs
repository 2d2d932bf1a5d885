/*
 * Creates the MAECUSEL account-line table, then reshapes its plan '01' rows in two later steps.
 * Construir creates the table keyed on (MaCuCod, MaCuCta) with a foreign key to MaeCuSeC, so
 * MaeCuSeC must exist first. Construir1 runs on Oracle connections only: it adds the MaCuTip
 * column, classifies plan '01' accounts by their leading digits, and replaces eighteen accounts
 * with fixed rows. Construir2, also Oracle-only, removes plan '01' accounts whose code is longer
 * than five characters. The methods share no state, but Construir must run before the other two
 * because they alter and trim the table it creates.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;


namespace VelvoRia.SQLOrathor.Tablas
{

    /// <summary>
    /// Operaciones sobre la base de datos para la tabla MAECUSEL
    /// <txtTitle>
    /// Operaciones sobre la tabla MAECUSEL
    /// </txtTitle>
    /// </summary>
    public class MaeCuSeL
    {
        /// <summary>
        /// Creates the account lines of the plans in MaeCuSeC (MACUTIP is added later by
        /// Construir1). The accounts of plan '01' are not seeded here: no list of them ships with
        /// the program, only the ones Construir1 inserts.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            // Unlike Construir1 and Construir2, this method has no dialect check, so the CREATE is
            // sent on every kind of connection.
            try
            {
                // MaCuCta is CHAR(15), so stored codes are blank-padded to fifteen characters.
                // This padding is why Construir2 trims a code before measuring its length, and why
                // the LIKE prefixes in Construir1 still match.
                objBBDD.ExecuteNonQuery("Create Table MaeCuSeL "
                + "( "
                + "MaCuCod Char(2) not null, "
                + "MaCuCta Char(15) not null, "
                + "MaCuCds Char(60), "
                + "MaCuBor Char(1), "
                + "CONSTRAINT PK_MaeCuSeL PRIMARY KEY (MaCuCod, MaCuCta), "
                + "CONSTRAINT FK_MaeCuSeL_MaeCuSeC FOREIGN KEY (MaCuCod) REFERENCES MaeCuSeC (MaCuCod)"
                + ")");
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so it still reaches the caller, and the
                // table is left as the database left it.
                Log.LogException(ex, "Error al crear la tabla MaeCuSeL");
                throw ex;
            }
        }

        /// <summary>
        /// Método para adaptar la tabla MaeCuSeL
        /// </summary>
        /// <param name="objBBDD">Conexión a la base de datos</param>
        public static void Construir1(BBDD objBBDD)
        {

            // On a non-Oracle connection the whole method is skipped, so MaCuTip is never added
            // and no plan '01' row is changed.
            if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
            {

                // The statements run one by one, and this method performs no rollback. If one
                // statement fails, those already executed stay applied and the ones after it are
                // not run.
                try
                {
                    // The ALTER must come first because every later statement writes MACUTIP. The
                    // UPDATEs set the type from prefixes of MACUCTA, and only within plan '01'. No
                    // listed prefix is a prefix of another: the single digits are 1, 2, 3, 6, 7, 8
                    // and 9, while every longer pattern starts with 4 or 5. So each account
                    // matches at most one UPDATE, and the order of the UPDATEs does not change the
                    // result. For example, '4300' matches '43%' and becomes 'A', and '2400'
                    // matches '2%' and becomes 'A'. Codes such as '420' or '0100' match no pattern
                    // and keep MACUTIP null.
                    String[] sQuerys = {    "ALTER TABLE MAECUSEL ADD MaCuTip CHAR(1)"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '1%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '2%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '3%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'G' WHERE MACUCTA LIKE '6%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'I' WHERE MACUCTA LIKE '7%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'G' WHERE MACUCTA LIKE '8%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'I' WHERE MACUCTA LIKE '9%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '40%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '41%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '43%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '44%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '50%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '51%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '52%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '53%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '54%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '57%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '460%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '465%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '466%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '470%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '471%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '472%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '473%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '474%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '475%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '476%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '477%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '479%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '480%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '485%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '490%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '493%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '499%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '550%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '551%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '552%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '553%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '554%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '555%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '556%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '557%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '558%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '560%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '561%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '565%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '566%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '567%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '568%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '569%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '580%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '581%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '582%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '583%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '584%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '585%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '586%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '587%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '588%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '589%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '593%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '594%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '595%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '596%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '597%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '598%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '599%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '5590%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'A' WHERE MACUCTA LIKE '5593%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '5595%' AND MACUCOD = '01'"
											,"UPDATE MAECUSEL SET MACUTIP = 'P' WHERE MACUCTA LIKE '5598%' AND MACUCOD = '01'"
											
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '117'"
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '222'"
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '223'"
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '224'"
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '225'"
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '226'"
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '227'"
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '228'"
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '229'"
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '2400'"
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '272'"
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '2810'"
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '5520'"
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '801'"
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '803'"
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '901'"
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '903'"
											,"Delete From MaeCuSel Where MACUCOD = '01' AND MACUCTA = '990'"
											
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','117','Reservas voluntarias','S','P')"
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','222','Inversiones en construcciones','S','A')"
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','223','Inversiones en construcciones','S','A')"
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','224','Inversiones en construcciones','S','A')"
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','225','Inversiones en construcciones','S','A')"
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','226','Inversiones en construcciones','S','A')"
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','227','Inversiones en construcciones','S','A')"
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','228','Inversiones en construcciones','S','A')"
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','229','Inversiones en construcciones','S','A')"
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','2400','Participaciones a largo plazo en partes vinculadas','S','A')"
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','272','Gastos por Intereses Diferidos','N','A')"
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','2810','Amortización acumulada del inmovilizado material','N','A')"
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','5520','Cuenta corriente con otras personas y entidades vinculadas','S','A')"
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','801',' ','S','G')"
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','803',' ','S','G')"
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','901',' ','S','I')"
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','903',' ','S','I')"
											,"Insert into MaeCuSel (MACUCOD,MACUCTA,MACUCDS,MACUBOR,MACUTIP) values ('01','990',' ','S','I')"                                              
                                            };

                    // The eighteen DELETEs run before the eighteen INSERTs of the same (MACUCOD,
                    // MACUCTA) pairs. This order keeps the INSERTs from violating the primary key,
                    // whether or not those rows existed before. A DELETE that finds no row simply
                    // affects nothing. Each inserted row sets MACUTIP itself, because the UPDATEs
                    // ran before the row existed. For example, '2810' is removed if present and
                    // then inserted with MaCuBor 'N' and type 'A'.
                    foreach (String sQuery in sQuerys)
                    {
                        // Each statement is sent on its own through the same connection, in array
                        // order.
                        objBBDD.ExecuteNonQuery(sQuery);
                    }
                }
                catch (Exception e)
                {
                    // On a second run the ALTER fails, because Oracle rejects adding a column that
                    // already exists. That error is logged here and rethrown, and none of the
                    // UPDATE, DELETE or INSERT statements run.
                    Log.LogException(e, "Error al crear la tabla MaeCuSeL (Construir1)");
                    throw e;
                }                
            }
        }

        /// <summary>
        /// Método para adaptar la tabla MaeCuSeL eliminando los datos no validos
        /// </summary>
        /// <param name="objBBDD">Conexión a la base de datos</param>
        public static void Construir2(BBDD objBBDD)
        {

            // On a non-Oracle connection this step is skipped, and long plan '01' codes stay in
            // the table.
            if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
            {

                try
                {
                    // TRIM is needed because MACUCTA is CHAR(15): without it, LENGTH returns
                    // fifteen for every code, and every plan '01' row would be deleted. For
                    // example, '57200001' trims to eight characters and is deleted, while '5520'
                    // and five-character codes such as '57000' stay. The eighteen codes that
                    // Construir1 inserts have at most four characters, so they survive this step.
                    // Rows of other plans are never touched.
                    String[] sQuerys = { "DELETE FROM MAECUSEL WHERE MACUCOD = '01' AND LENGTH(TRIM(MACUCTA)) > 5"
                                        };

                    // The array holds one statement, but the loop runs any statement added to it
                    // in order.
                    foreach (String sQuery in sQuerys)
                    {
                        objBBDD.ExecuteNonQuery(sQuery);
                    }
                }
                catch (Exception e)
                {
                    // The error is logged and rethrown, so the caller learns that the cleanup did
                    // not complete.
                    Log.LogException(e, "Error al crear la tabla MaeCuSeL");
                    throw e;
                }
            }
        }

    }
}
