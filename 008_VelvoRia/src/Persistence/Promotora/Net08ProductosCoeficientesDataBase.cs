/*
 * Holds one row of net08productoscoeficientes: a decimal COEFICIENTE for a pair of PROMCOD and
 * PRODCOD. The pair is the key in getWhereCondition, which read, exists, update, delete and Lock
 * use, so both codes must be set before those calls; write inserts all three columns. SQL text is
 * built from the current field values and run by the matching base method.
 */
using System.Data.SqlClient;
using System.Data;
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.Promotora
{
    public class Net08ProductosCoeficientesDataBase : GenericDataBaseElement
    {
        private String PROMCOD;
        private String PRODCOD;
        private decimal COEFICIENTE;
        public Net08ProductosCoeficientesDataBase(DataBaseAccess dataBaseAccess)
                : base(dataBaseAccess)
        {
        }

        public bool read()
        {
            String selectStatement = "select * from net08productoscoeficientes where " + getWhereCondition();
            return base.read(selectStatement);
        }

        public bool exists()
        {
            String selectStatement = "select * from net08productoscoeficientes where " + getWhereCondition();
            return base.exists(selectStatement);
        }

        internal override void load(NotNullDataReader reader)
        {
            PROMCOD = reader.GetString("PROMCOD");
            PRODCOD = reader.GetString("PRODCOD");
            COEFICIENTE = reader.GetDecimal("COEFICIENTE");
        }

        public override void write()
        {
            // The coefficient goes into the statement unquoted, as text from NumberUtil.toString,
            // while both codes are quoted after Converter.fixString.
            String insertStatement = "insert into net08productoscoeficientes(PROMCOD,PRODCOD,COEFICIENTE) values ('" + Converter.fixString(PROMCOD) + "','" + Converter.fixString(PRODCOD) + "'," + NumberUtil.toString(COEFICIENTE) + ")";
            base.write(insertStatement);
        }

        public override void update()
        {
            // Both codes in the set clause equal those in the where clause, so in effect only
            // COEFICIENTE changes; changing a code before calling update targets a different pair
            // rather than renaming this one.
            String updateStatement = "update net08productoscoeficientes set PROMCOD = '" + Converter.fixString(PROMCOD) + "', PRODCOD = '" + Converter.fixString(PRODCOD) + "', COEFICIENTE = " + NumberUtil.toString(COEFICIENTE) + " where " + getWhereCondition();
            base.update(updateStatement);
        }

        public override void delete()
        {
            String deleteStatement = "delete from net08productoscoeficientes where " + getWhereCondition();
            base.delete(deleteStatement);
        }

        public bool Lock()
        {
            // Locks the one row for this pair with "for update nowait", which fails at once rather
            // than waiting if the row is already locked.
            String selectStatement = "select * from net08productoscoeficientes where " + getWhereCondition() + " for update nowait";
            return base.read(selectStatement);
        }

        public String getWhereCondition()
        {
            String whereCondition = "PROMCOD = '" + Converter.fixString(PROMCOD) + "' and PRODCOD = '" + Converter.fixString(PRODCOD) + "'";
            return whereCondition;
        }

        public void setPROMCOD(String PROMCOD)
        {
            this.PROMCOD = PROMCOD;
        }
        public void setPRODCOD(String PRODCOD)
        {
            this.PRODCOD = PRODCOD;
        }
        public void setCOEFICIENTE(decimal COEFICIENTE)
        {
            this.COEFICIENTE = COEFICIENTE;
        }
        public String getPROMCOD()
        {
            return PROMCOD;
        }
        public String getPRODCOD()
        {
            return PRODCOD;
        }
        public decimal getCOEFICIENTE()
        {
            return COEFICIENTE;
        }
    }
} //EON
