/*
 * Builds the Oracle table SEGROLES, the role list whose SG_CODIGO is referenced by
 * NETGRAFICOS.IDROL, so it must be created before that table. Each permission column is a
 * one-character flag that a CHECK limits to 'S' or 'N'. Construir2 later adds SG_MODIFICARFILTRO
 * and sets it to 'N' on every existing row.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class SegRoles
    {
        #region constructor
        public SegRoles()
        {
        }

        #endregion constructor

        #region Construccion De Tabla

        public static void Construir(BBDD objBBDD)
        {
            SQL SQL = objBBDD.SQL;

            try
            {
                // None of the flag columns is NOT NULL, and a CHECK constraint accepts NULL, so a
                // flag may be 'S', 'N' or NULL; the primary key constraint is named PK_SEGGRUPOS.
                string sCreateTable = "CREATE TABLE SEGROLES ( SG_CODIGO VARCHAR2(10 BYTE) NOT NULL, SG_DENOMINACION VARCHAR2(30 BYTE), SG_EDITARINFORME VARCHAR2(1 BYTE), SG_CREARINFORME VARCHAR2(1 BYTE), SG_ELIMINARINFORME VARCHAR2(1 BYTE), SG_RENOMBRARINFORME VARCHAR2(1 BYTE), SG_ABRIRINFORME VARCHAR2(1 BYTE), SG_CREARCARPETA VARCHAR2(1 BYTE), SG_RENOMBRARCARPETA VARCHAR2(1 BYTE), SG_ELIMINARCARPETA VARCHAR2(1 BYTE), SG_COPIARINFORME VARCHAR2(1 BYTE), SG_CLONARINFORME VARCHAR2(1 BYTE), SG_CONFIGMENU VARCHAR2(1 BYTE), CONSTRAINT CK_SG_EDITARINFORME CHECK (SG_EDITARINFORME in ('S','N')), CONSTRAINT CK_SG_CREARINFORME CHECK (SG_CREARINFORME in ('S','N')), CONSTRAINT CK_SG_ELIMINARINFORME CHECK (SG_ELIMINARINFORME in ('S','N')), CONSTRAINT CK_SG_RENOMBRARINFORME CHECK (SG_RENOMBRARINFORME in ('S','N')), CONSTRAINT CK_SG_ABRIRINFORME CHECK (SG_ABRIRINFORME in ('S','N')), CONSTRAINT CK_SG_CREARCARPETA CHECK (SG_CREARCARPETA in ('S','N')), CONSTRAINT CK_SG_RENOMBRARCARPETA CHECK (SG_RENOMBRARCARPETA in ('S','N')), CONSTRAINT CK_SG_ELIMINARCARPETA CHECK (SG_ELIMINARCARPETA in ('S','N')), CONSTRAINT CK_SG_COPIARINFORME CHECK (SG_COPIARINFORME in ('S','N')), CONSTRAINT CK_SG_CLONARINFORME CHECK (SG_CLONARINFORME in ('S','N')), CONSTRAINT CK_SG_CONFIGMENU CHECK (SG_CONFIGMENU in ('S','N')), CONSTRAINT PK_SEGGRUPOS PRIMARY KEY (SG_CODIGO) )";

                String[] sqlScripts = new string[] { sCreateTable };

                foreach (string sql in sqlScripts)
                    objBBDD.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla SegRoles");
                throw ex;
            }

        }	

        /// <summary>
        /// Nuevo campo para el filtro.
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {
            SQL SQL = objBBDD.SQL;

            try
            {
                string sAlterTable = "ALTER TABLE SEGROLES ADD SG_MODIFICARFILTRO VARCHAR2(1)";
                string sUpdate = "UPDATE SEGROLES SET SG_MODIFICARFILTRO = 'N'";
                
                // The ALTER must run before the UPDATE that fills the new column. A second run
                // fails at the ALTER because the column already exists, and the UPDATE is then
                // skipped. The new column gets no CHECK constraint, unlike the older flags.
                String[] sqlScripts = new string[2] { sAlterTable, sUpdate };

                foreach (string sql in sqlScripts)
                    objBBDD.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla SegRoles (Construir2)");
                throw ex;
            }

        }	


        #endregion
    }
}
