/*
 * Checks that Oracle DDL and foreign-key rules, sent through BBDD, give the results Oracle gives.
 * One test builds a parent and a child table with named constraints, a view that names a column
 * not yet added, and later ALTERs. It then checks lengths, the view and each constraint. The other
 * test deletes from a table whose foreign key points to itself. Each test drops its own objects
 * first, so it can rerun on the same database.
 */
using System;
using Xunit;
using Zalvovex.BasesDatos;

namespace ZalvovexBasesDatos.Tests
{
	// The program's Oracle SQL that MariaDB's Oracle mode words or runs otherwise, run through
	// BBDD on the OracleMS path as Oracle runs it.
	public class OracleEnMariaDBTests
	{
		[Fact]
		public void DdlDeOracleDejaLasTablasComoOracle()
		{
			BBDD objBBDD = BasesDatosTests.Abrir();
			// The view is dropped before its table, and the child table is named before the parent
			// it references.
			objBBDD.ExecuteNonQuery("DROP VIEW IF EXISTS V006DDL");
			objBBDD.ExecuteNonQuery("DROP TABLE IF EXISTS T006DDLHIJA, T006DDL");
			// NOTAS is fixed-width, so LENGTH counts all its 1000 characters.
			objBBDD.ExecuteNonQuery("CREATE TABLE T006DDL (COD NUMBER(10) CONSTRAINT PKT006DDL PRIMARY KEY, NOMBRE VARCHAR2(10 BYTE) CONSTRAINT NNT006DDL NOT NULL ENABLE, NOTAS CHAR(1000 BYTE))");
			objBBDD.ExecuteNonQuery("CREATE TABLE T006DDLHIJA (COD NUMBER(5) CONSTRAINT NNT006DDLHIJA NOT NULL CONSTRAINT FKT006DDLHIJA REFERENCES T006DDL (COD))");
			// A FORCE view of a column still to come.
			objBBDD.ExecuteNonQuery("CREATE OR REPLACE FORCE VIEW V006DDL AS SELECT TO_CHAR(COD) CODIGO, TIPO FROM T006DDLHIJA GROUP BY COD, TIPO, 0");
			// Both ADD clauses run in one statement; the CHECK allows only 'A' or 'B' in TIPO,
			// which the insert of 'C' probes.
			objBBDD.ExecuteNonQuery("ALTER TABLE T006DDLHIJA ADD TIPO CHAR(1) ADD CONSTRAINT CKT006DDLHIJA CHECK (TIPO IN ('A', 'B'))");
			// Only the length changes: the named NOT NULL must survive, which the insert with a
			// NULL name checks.
			objBBDD.ExecuteNonQuery("ALTER TABLE T006DDL MODIFY (NOMBRE VARCHAR2(20))");
			// This lifts only the NOT NULL; the foreign key stays, so a NULL code is accepted but
			// code 2 is not.
			objBBDD.ExecuteNonQuery("ALTER TABLE T006DDLHIJA MODIFY (COD NULL)");

			// A 20-character name fits only after the widening to VARCHAR2(20).
			objBBDD.ExecuteNonQuery("INSERT INTO T006DDL VALUES (1, '" + new string('n', 20) + "', '" + new string('x', 1000) + "')");
			objBBDD.ExecuteNonQuery("INSERT INTO T006DDLHIJA VALUES (1, 'A')");
			objBBDD.ExecuteNonQuery("INSERT INTO T006DDLHIJA VALUES (NULL, 'B')");
			// 20 name characters plus 1000 note characters give 1020.
			Assert.Equal(1020, objBBDD.ExecuteInt("SELECT LENGTH(NOMBRE) + LENGTH(NOTAS) FROM T006DDL"));
			Assert.Equal("1", objBBDD.ExecuteString("SELECT CODIGO FROM V006DDL WHERE TIPO = 'A'"));
			// What each statement left as it was, or added, still holds.
			Assert.ThrowsAny<Exception>(() => objBBDD.ExecuteNonQuery("INSERT INTO T006DDL VALUES (2, NULL, NULL)"));
			Assert.ThrowsAny<Exception>(() => objBBDD.ExecuteNonQuery("INSERT INTO T006DDLHIJA VALUES (1, 'C')"));
			// ORA-02291 is raised because no parent row has code 2.
			Assert.Contains("ORA-02291", Assert.ThrowsAny<Exception>(() => objBBDD.ExecuteNonQuery("INSERT INTO T006DDLHIJA VALUES (2, 'A')")).Message);
			objBBDD.ExecuteNonQuery("ALTER TABLE T006DDLHIJA DROP CONSTRAINT FKT006DDLHIJA");
		}

		// Oracle checks a table's foreign key to itself when the statement ends.
		[Fact]
		public void BorrarEnUnaTablaQueSeReferenciaASiMismaMiraLaSentenciaEntera()
		{
			BBDD objBBDD = BasesDatosTests.Abrir();
			objBBDD.ExecuteNonQuery("DROP TABLE IF EXISTS T006ARBOL");
			// PADRE references COD of the same table.
			objBBDD.ExecuteNonQuery("CREATE TABLE T006ARBOL (COD NUMBER(5) PRIMARY KEY, PADRE NUMBER(5), RAMA CHAR(1), CONSTRAINT FKT006ARBOL FOREIGN KEY (PADRE) REFERENCES T006ARBOL (COD))");
			// These rows form two trees: 2 hangs from 1 in branch A, and 4 hangs from 3 in branch
			// B.
			objBBDD.ExecuteNonQuery("INSERT INTO T006ARBOL VALUES (1, NULL, 'A')");
			objBBDD.ExecuteNonQuery("INSERT INTO T006ARBOL VALUES (2, 1, 'A')");
			objBBDD.ExecuteNonQuery("INSERT INTO T006ARBOL VALUES (3, NULL, 'B')");
			objBBDD.ExecuteNonQuery("INSERT INTO T006ARBOL VALUES (4, 3, 'B')");

			// Parent 1 and child 2 go in one statement. At statement end no child is left without
			// a parent, so both rows are deleted.
			Assert.Equal(2, objBBDD.ExecuteNonQuery("DELETE FROM T006ARBOL WHERE RAMA = 'A'"));
			objBBDD.beginTransaction();
			// Row 4 still references 3, so Oracle's child-record error ORA-02292 is expected.
			Assert.Contains("ORA-02292", Assert.ThrowsAny<Exception>(() => objBBDD.ExecuteNonQuery("DELETE FROM T006ARBOL WHERE COD = 3")).Message);
			// The failed delete removed nothing, so rows 3 and 4 remain.
			Assert.Equal(2, objBBDD.ExecuteInt("SELECT COUNT(*) FROM T006ARBOL"));
			objBBDD.commitTransaction();
		}
	}
}
