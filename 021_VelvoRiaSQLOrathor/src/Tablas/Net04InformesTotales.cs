/*
 * Creates the Net04InformesTotales table and fills it with a fixed set of rows, running each
 * statement in order on the BBDD passed in. Each row links one node of a report to another node of
 * the same report. Both ends must already exist in Net04InformesEstructura because of the two
 * foreign keys. Construir is the only entry point and must run once, after Net04InformesEstructura
 * holds the referenced nodes; a second run fails at the Create Table statement. Any failure is
 * logged and rethrown, and the statements after the failing one are not run.
 */
using Zalvovex.BasesDatos;
using BrariTor;
using System;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Resumen descriptivo de Net04InformesTotales.
    /// </summary>
    public class Net04InformesTotales
    {
        /// <summary>
        /// Construimos la tabla
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            // Everything from the table creation to the last insert runs inside one try, so a
            // failure at any statement ends the whole method through the catch below.
            try
            {
                // The array holds 89 statements: slot 0 creates the table and slots 1 to 88 insert
                // one row each. The size must equal the highest index plus one. An unassigned slot
                // stays null and would still be handed to ExecuteNonQuery by the loop. A slot
                // beyond the size throws IndexOutOfRangeException while the array is being filled.
                string[] vQuery = new string[89];
                // The composite primary key allows one row per (IdInforme, IdNodo, IdNodoTotal),
                // so the same pair can't be inserted twice in a report. Both foreign keys point at
                // the same (IdInforme, IdNodo) key of Net04InformesEstructura. For example, the
                // row (1,6,11) needs nodes 6 and 11 of report 1 to exist there. Column types use
                // Oracle syntax.
                vQuery[0] = "Create Table Net04InformesTotales "
                                    + "( IdInforme\tNumber(10) not null,"
                                    + " IdNodo\tNumber(10) not null,"
                                    + " IdNodoTotal\tNumber(10) not null,"
                                    + " Constraint PK_Net04InfTot Primary Key (IdInforme,IdNodo,IdNodoTotal),"
                                    + " Constraint FK_Net04InfTot_Net04InfEstr1 Foreign Key (IdInforme,IdNodo) "
                                    + "References Net04InformesEstructura (IdInforme,IdNodo),"
                                    + " Constraint FK_Net04InfTot_Net04InfEstr2 Foreign Key (IdInforme,IdNodoTotal) "
                                    + "References Net04InformesEstructura (IdInforme,IdNodo) "
                                    + ") ";
                // Rows for report 1 run from slot 1 to slot 26. Node 6 has thirteen target nodes
                // (11 to 19 and 23 to 26), and node 10 has thirteen more.
                vQuery[1] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,6,11)";
                vQuery[2] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,6,12)";
                vQuery[3] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,6,13)";
                vQuery[4] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,6,14)";
                vQuery[5] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,6,15)";
                vQuery[6] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,6,16)";
                vQuery[7] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,6,17)";
                vQuery[8] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,6,18)";
                vQuery[9] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,6,19)";
                vQuery[10] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,6,23)";
                vQuery[11] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,6,24)";
                vQuery[12] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,6,25)";
                vQuery[13] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,6,26)";
                // From here node 10 of report 1 takes over, and its targets are not contiguous:
                // 27, 39 to 42, 45 to 49, 52, 53 and 56.
                vQuery[14] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,10,27)";
                vQuery[15] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,10,39)";
                vQuery[16] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,10,40)";
                vQuery[17] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,10,41)";
                vQuery[18] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,10,42)";
                vQuery[19] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,10,45)";
                vQuery[20] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,10,46)";
                vQuery[21] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,10,47)";
                vQuery[22] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,10,48)";
                vQuery[23] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,10,49)";
                vQuery[24] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,10,52)";
                vQuery[25] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,10,53)";
                vQuery[26] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (1,10,56)";
                // Report 2 has five rows in slots 27 to 31: node 5 with targets 3 and 4, and node
                // 10 with targets 7, 8 and 9.
                vQuery[27] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (2,5,3)";
                vQuery[28] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (2,5,4)";
                vQuery[29] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (2,10,7)";
                vQuery[30] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (2,10,8)";
                vQuery[31] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (2,10,9)";
                // Report 3 fills slots 32 to 52 with 21 rows, grouped by source nodes 3, 5, 6 and
                // 8.
                vQuery[32] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,3,9)";
                vQuery[33] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,3,10)";
                vQuery[34] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,3,11)";
                vQuery[35] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,3,12)";
                vQuery[36] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,3,13)";
                vQuery[37] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,3,14)";
                vQuery[38] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,3,15)";
                vQuery[39] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,3,16)";
                vQuery[40] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,3,17)";
                vQuery[41] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,3,18)";
                vQuery[42] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,3,19)";
                vQuery[43] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,3,20)";
                vQuery[44] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,5,21)";
                vQuery[45] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,5,22)";
                vQuery[46] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,5,23)";
                vQuery[47] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,5,24)";
                vQuery[48] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,5,25)";
                // Rows can chain inside a report. Here (3,6,3) has node 3 as target, while node 3
                // is itself the source of rows (3,3,9) to (3,3,20). Likewise (3,6,5) targets node
                // 5, which is the source of (3,5,21) to (3,5,25).
                vQuery[49] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,6,3)";
                vQuery[50] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,6,5)";
                vQuery[51] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,8,6)";
                vQuery[52] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (3,8,26)";
                // Report 4 takes slots 53 to 75, 23 rows, grouped by source nodes 3, 4, 5, 7 and
                // 11.
                vQuery[53] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,3,12)";
                vQuery[54] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,3,15)";
                vQuery[55] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,3,16)";
                vQuery[56] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,3,17)";
                vQuery[57] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,3,22)";
                vQuery[58] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,3,25)";
                vQuery[59] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,3,29)";
                vQuery[60] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,3,34)";
                vQuery[61] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,3,35)";
                vQuery[62] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,3,36)";
                vQuery[63] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,3,37)";
                vQuery[64] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,3,40)";
                vQuery[65] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,4,42)";
                vQuery[66] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,4,49)";
                vQuery[67] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,4,52)";
                vQuery[68] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,4,55)";
                vQuery[69] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,4,56)";
                vQuery[70] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,5,3)";
                vQuery[71] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,5,4)";
                vQuery[72] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,7,5)";
                vQuery[73] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,7,10)";
                vQuery[74] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,11,7)";
                vQuery[75] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (4,11,9)";
                // Report 5 ends the list in slots 76 to 88 with 13 rows for source nodes 13, 25
                // and 26. Slot 88 is the last one an array of 89 can hold, so any new row needs a
                // larger array.
                vQuery[76] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (5,13,4)";
                vQuery[77] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (5,13,8)";
                vQuery[78] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (5,13,11)";
                vQuery[79] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (5,13,12)";
                vQuery[80] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (5,25,13)";
                vQuery[81] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (5,25,15)";
                vQuery[82] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (5,25,19)";
                vQuery[83] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (5,25,22)";
                vQuery[84] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (5,25,23)";
                vQuery[85] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (5,25,24)";
                vQuery[86] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (5,26,13)";
                vQuery[87] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (5,26,25)";
                vQuery[88] = "Insert into NET04INFORMESTOTALES (IDINFORME,IDNODO,IDNODOTOTAL) values (5,26,28)";

                // The foreach walks the array in index order, which puts the Create Table at slot
                // 0 ahead of every insert. Moving an insert before it would fail because the table
                // would not exist yet.
                foreach (string sQuery in vQuery)
                {
                    // Each statement goes to the database separately through the BBDD object and
                    // no result is read. The first statement that throws skips every later slot.
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception ex)
            {
                // The message names the table and the method but not the statement that failed;
                // the detail is carried by the exception itself.
                Log.LogException(ex, "Error al crear la tabla Net04InformesTotales (Construir)");
                // Rethrowing lets the caller see the failure after it has been logged, so the
                // table build is not treated as done.
                throw ex;
            }
        }
	}
}
