/*
 * Maps one row of WfTareasAsignadas, keyed by workflow code, task number and Guid, to an object
 * with get and set accessors. Values come in from a data reader through load and go out as SQL
 * text built by concatenation, which the inherited write, update, delete, read and exists run. The
 * three binary columns take a separate path: write and update first run a statement for the scalar
 * columns, then a second update that binds the blobs as named parameters and matches the row with
 * the same key condition. Extra read methods pick a row by Guid alone, by Guid and task number, or
 * by Guid plus a custom activity name.
 */
using System;
using System.Text;
using System.Collections.Generic;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Workflow.Tareas
{
    public class WfTareasAsignadasDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// WFT_WCode, WFT_NumeroTarea and WFT_Guid together form the key that getWhereCondition
        /// builds. They must hold the target row's values before update, delete, read or exists
        /// run.
        /// </summary>
        private string WFT_WCode;
        private int WFT_NumeroTarea;
        private string WFT_Guid;
        private int WFT_NroProceso;
        private string WFT_IdPersona;
        private string WFT_IdRol;
        private DateTime WFT_FechaAsig;
        private string WFT_AsignadoPor;
        private string WFT_Estado;
        private string WFT_Comentario;
        /// <summary>
        /// WFT_Input, WFT_Output and WFT_TipoResultado are never put into SQL text. They are only
        /// bound as parameters of the blob update statements.
        /// </summary>
        private byte[] WFT_Input;
        private byte[] WFT_Output;
        private byte[] WFT_TipoResultado;
        private int WFT_Nivel;
        private int WFT_NroEjecuciones;
        /// <summary>
        /// Revertido and EjecExitosa are stored as strings. The constructor starts both as "N", and
        /// nothing here checks what values they later receive.
        /// </summary>
        private string WFT_Revertido;
        private string WFT_EjecExitosa;

        /// <summary>
        /// Every field starts non-null: empty strings, zeros, DateTime.MinValue and empty byte
        /// arrays. An object written right after construction therefore stores empty blobs and the
        /// minimum date rather than concatenating nulls.
        /// </summary>
        public WfTareasAsignadasDataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess)
        {
            WFT_WCode = string.Empty;
            WFT_NumeroTarea = 0;
            WFT_Guid = string.Empty;
            WFT_NroProceso = 0;
            WFT_IdPersona = string.Empty;
            WFT_IdRol = string.Empty;
            WFT_FechaAsig = DateTime.MinValue;
            WFT_AsignadoPor = string.Empty;
            WFT_Estado = string.Empty;
            WFT_Comentario = string.Empty;
            WFT_Input = new byte[0];
            WFT_Output = new byte[0];
            WFT_TipoResultado = new byte[0];
            WFT_Nivel = 0;
            WFT_NroEjecuciones = 0;
            WFT_Revertido = "N";
            WFT_EjecExitosa = "N";
            
        }

        /// <summary>
        /// Copies the reader's current row by column name, so column order in the result set does
        /// not matter. It does not call Read itself, so the caller must already have positioned the
        /// reader on a row.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            WFT_WCode = reader.GetString("WFT_WCode");
            WFT_NumeroTarea = reader.GetInt32("WFT_NumeroTarea");
            WFT_Guid = reader.GetString("WFT_Guid");
            WFT_NroProceso = reader.GetInt32("WFT_NroProceso");
            WFT_IdRol = reader.GetString("WFT_IdRol");
            WFT_IdPersona = reader.GetString("WFT_IdPersona");
            WFT_FechaAsig = reader.GetDateTime("WFT_FechaAsig");
            WFT_AsignadoPor = reader.GetString("WFT_AsignadoPor");
            WFT_Estado = reader.GetString("WFT_Estado");
            WFT_Comentario = reader.GetString("WFT_Comentario");
            WFT_Input = reader.GetBLOB("WFT_Input");
            WFT_Output = reader.GetBLOB("WFT_Output");
            WFT_TipoResultado = reader.GetBLOB("WFT_TipoResultado");
            WFT_Nivel = reader.GetInt32("WFT_Nivel");
            WFT_NroEjecuciones = reader.GetInt32("WFT_NroEjecuciones");
            WFT_Revertido = reader.GetString("WFT_Revertido");
            WFT_EjecExitosa = reader.GetString("WFT_EjecExitosa");
        }

        /// <summary>
        /// Inserts in two steps. The insert covers every column except the three blobs, and the
        /// update then fills the blobs on the row just created. The order matters, because the
        /// update's key condition can only match after the insert exists.
        /// </summary>
        public override void write()
        {
            // Numbers pass through NumberUtil.toString and the date through
            // DateUtil.getDateRepresentation, and both are placed without quotes. Each string goes
            // through Converter.fixString and is wrapped in single quotes.
            string sentenceWrite = "insert into WfTareasAsignadas (WFT_WCode, WFT_NumeroTarea, WFT_Guid, WFT_NroProceso, WFT_IdPersona, WFT_IdRol, WFT_FechaAsig, WFT_AsignadoPor, WFT_Estado, WFT_Comentario,WFT_Nivel,WFT_NroEjecuciones,WFT_Revertido,WFT_EjecExitosa) values ('" + Converter.fixString(WFT_WCode) + "', " + NumberUtil.toString(WFT_NumeroTarea) + ", '" + Converter.fixString(WFT_Guid) + "'," + NumberUtil.toString(WFT_NroProceso) + ",'" + Converter.fixString(WFT_IdPersona) + "','" + Converter.fixString(WFT_IdRol) + "'," + DateUtil.getDateRepresentation(WFT_FechaAsig) + ", '" + Converter.fixString(WFT_AsignadoPor) + "', '" + Converter.fixString(WFT_Estado) + "', '" + Converter.fixString(WFT_Comentario) + "', " + NumberUtil.toString(WFT_Nivel) + "," + NumberUtil.toString(WFT_NroEjecuciones) + ", '" + Converter.fixString(WFT_Revertido) + "', '" + Converter.fixString(WFT_EjecExitosa) + "' ) ";
            string sentenceUpdate = "update WfTareasAsignadas set WFT_Input=:WFT_Input, WFT_Output=:WFT_Output, WFT_TipoResultado=:WFT_TipoResultado " + getWhereCondition();
            // The dictionary keys carry the colon prefix so that they match the placeholders
            // written into the update text exactly.
            Dictionary<string, Byte[]> parameters = new Dictionary<string, byte[]>();

            parameters.Add(":WFT_Input", WFT_Input);
            parameters.Add(":WFT_Output", WFT_Output);
            parameters.Add(":WFT_TipoResultado", WFT_TipoResultado);

            write(sentenceWrite);
            update(sentenceUpdate, parameters);
        }

        /// <summary>
        /// Rewrites every non-key column: scalar columns in the first statement, blobs in the
        /// second. The key columns are not in either set list. Changing WCode, NumeroTarea or Guid
        /// before calling update retargets the statement to another row; it does not rename this
        /// one.
        /// </summary>
        public override void update()
        {
            string updateSentence = "update WfTareasAsignadas set WFT_NroProceso = " + NumberUtil.toString(WFT_NroProceso) + ",WFT_IdPersona = '" + Converter.fixString(WFT_IdPersona) + "',WFT_IdRol = '" + Converter.fixString(WFT_IdRol) + "',WFT_FechaAsig = " + DateUtil.getDateRepresentation(WFT_FechaAsig) + ", WFT_AsignadoPor = '" + Converter.fixString(WFT_AsignadoPor) + "', WFT_Estado = '" + Converter.fixString(WFT_Estado) + "', WFT_Comentario = '" + Converter.fixString(WFT_Comentario) + "', WFT_Nivel = " + NumberUtil.toString(WFT_Nivel) + ", WFT_NroEjecuciones = " + NumberUtil.toString(WFT_NroEjecuciones) + ", WFT_Revertido = '" + Converter.fixString(WFT_Revertido) + "', WFT_EjecExitosa = '" + Converter.fixString(WFT_EjecExitosa) + "' " + getWhereCondition();
            string updateBlobSentence = "update WfTareasAsignadas set WFT_Input=:WFT_Input, WFT_Output=:WFT_Output, WFT_TipoResultado=:WFT_TipoResultado " + getWhereCondition();
            Dictionary<string, Byte[]> parameters = new Dictionary<string, byte[]>();

            parameters.Add(":WFT_Input", WFT_Input);
            parameters.Add(":WFT_Output", WFT_Output);
            parameters.Add(":WFT_TipoResultado", WFT_TipoResultado);

            update(updateSentence);
            // Runs after the scalar update and uses the same key condition, so both statements
            // affect the same row.
            update(updateBlobSentence, parameters);
        }

        /// <summary>
        /// Loads the task of instance guid whose code and task number match a workflowcustomact row
        /// named qualifiedName. The correlated exists ties WCA_CodigoWF to WFT_WCode and
        /// WCA_OrdenEjecucion to WFT_NumeroTarea. Only the arguments are used, not the fields set
        /// on this object.
        /// </summary>
        public bool readByWFInstance(string guid, string qualifiedName)
        {
            string readSentence = "select * from wftareasasignadas where WFT_Guid = '" + Converter.fixString(guid) + "' and exists (select * from workflowcustomact where WCA_CustomActNom = '" + Converter.fixString(qualifiedName) + "' and WCA_CodigoWF = WFT_WCode and WFT_NumeroTarea = WCA_OrdenEjecucion)";
            return read(readSentence);
        }

        /// <summary>
        /// Deletes only the row matching the full three-part key held in the fields.
        /// </summary>
        public override void delete()
        {
            string deleteSentence = "delete from WfTareasAsignadas " + getWhereCondition();
            delete(deleteSentence);
        }

        /// <summary>
        /// Uses the same key select as exists, but loads the row into the fields, while exists only
        /// reports whether it is there.
        /// </summary>
        public bool read()
        {
            string readSentence = "select * from WfTareasAsignadas " + getWhereCondition();
            return read(readSentence);
        }

        public bool exists()
        {
            string existsSentence = "select * from WfTareasAsignadas " + getWhereCondition();
            return exists(existsSentence);
        }

        /// <summary>
        /// Filters by the Guid stored on this object only and keeps the first row through
        /// DBFormatter.selectTopRows. There is no order by, so when an instance has several tasks,
        /// the one that gets loaded depends on the database's row order.
        /// </summary>
        public bool readByGuid()
        {
            string readSentence = "select * from WfTareasAsignadas where WFT_Guid = '" + Converter.fixString(WFT_Guid) + "'";
            readSentence = DBFormatter.selectTopRows(readSentence, 1);
            return read(readSentence);
        }

        /// <summary>
        /// The returned text already starts with the where keyword, so callers append it directly
        /// after the table name. The tracking class's condition omits the keyword instead.
        /// </summary>
        private string getWhereCondition()
        {
            string whereCondition = "where WFT_WCode = '" + Converter.fixString(WFT_WCode) + "' and WFT_NumeroTarea = " + NumberUtil.toString(WFT_NumeroTarea) + " and WFT_Guid = '" + Converter.fixString(WFT_Guid) + "'";

            return whereCondition;
        }

        /// <summary>
        /// Takes Guid and task number as arguments and does not filter by workflow code. The load
        /// then overwrites all fields, key fields included.
        /// </summary>
        public bool readByOrdenEjecucion(string guid, int ordenEjecucion)
        {
            string readSentence = "select * from wftareasasignadas where WFT_Guid = '" + Converter.fixString(guid) + "' and WFT_NumeroTarea = " + NumberUtil.toString(ordenEjecucion);
            return read(readSentence);
        }

        public int getWFT_NroProceso()
        {
            return this.WFT_NroProceso;
        }

        public string getWFT_IdPersona()
        {
            return this.WFT_IdPersona;
        }

        public string getWFT_IdRol()
        {
            return this.WFT_IdRol;
        }

        public string getWFT_WCode()
        {
            return this.WFT_WCode;
        }

        public DateTime getWFT_FechaAsig()
        {
            return this.WFT_FechaAsig;
        }

        public int getWFT_NumeroTarea()
        {
            return this.WFT_NumeroTarea;
        }

        public string getWFT_AsignadoPor()
        {
            return this.WFT_AsignadoPor;
        }
      
        public string getWFT_Estado()
        {
            return this.WFT_Estado;
        }

        public string getWFT_Comentario()
        {
            return this.WFT_Comentario;
        }

        public string getWFT_Guid()
        {
            return this.WFT_Guid;
        }

        /// <summary>
        /// The getters for the three blobs return the stored array itself. Changing its bytes
        /// changes what the next write or update stores.
        /// </summary>
        public byte[] getWFT_Input()
        {
            return this.WFT_Input;
        }

        public byte[] getWFT_Output()
        {
            return this.WFT_Output;
        }

        public byte[] getWFT_TipoResultado()
        {
            return this.WFT_TipoResultado;
        }

        public int getWFT_Nivel()
        {
            return this.WFT_Nivel;
        }

        public int getWFT_NroEjecuciones()
        {
            return this.WFT_NroEjecuciones;
        }

        public string getWFT_Revertido()
        {
            return this.WFT_Revertido;
        }

        public string getWFT_EjecExitosa()
        {
            return this.WFT_EjecExitosa;
        }

        public void setWFT_NroProceso(int WFT_NroProceso)
        {
            this.WFT_NroProceso = WFT_NroProceso;
        }

        public void setWFT_IdPersona(string WFT_IdPersona)
        {
            this.WFT_IdPersona = WFT_IdPersona;
        }

        public void setWFT_IdRol(string WFT_IdRol)
        {
            this.WFT_IdRol = WFT_IdRol;
        }

        /// <summary>
        /// Setting WCode, NumeroTarea or Guid changes which row the key-based update, delete, read
        /// and exists address.
        /// </summary>
        public void setWFT_WCode(string WFT_WCode)
        {
            this.WFT_WCode = WFT_WCode;
        }

        public void setWFT_FechaAsig(DateTime WFT_FechaAsig)
        {
            this.WFT_FechaAsig = WFT_FechaAsig;
        }

        public void setWFT_NumeroTarea(int WFT_NumeroTarea)
        {
            this.WFT_NumeroTarea = WFT_NumeroTarea;
        }

        public void setWFT_AsignadoPor(string WFT_AsignadoPor)
        {
            this.WFT_AsignadoPor = WFT_AsignadoPor;
        }

     
        public void setWFT_Estado(string WFT_Estado)
        {
            this.WFT_Estado = WFT_Estado;
        }

        public void setWFT_Comentario(string WFT_Comentario)
        {
            this.WFT_Comentario = WFT_Comentario;
        }

        public void setWFT_Guid(string WFT_Guid)
        {
            this.WFT_Guid = WFT_Guid;
        }

        /// <summary>
        /// The blob setters keep the caller's array reference, without copying it.
        /// </summary>
        public void setWFT_Input(byte[] WFT_Input)
        {
            this.WFT_Input = WFT_Input;
        }

        public void setWFT_Output(byte[] WFT_Output)
        {
            this.WFT_Output = WFT_Output;
        }

        public void setWFT_TipoResultado(byte[] WFT_TipoResultado)
        {
            this.WFT_TipoResultado = WFT_TipoResultado;
        }

        public void setWFT_Nivel(int WFT_Nivel)
        {
            this.WFT_Nivel = WFT_Nivel;
        }

        public void setWFT_NroEjecuciones(int WFT_NroEjecuciones)
        {
            this.WFT_NroEjecuciones = WFT_NroEjecuciones;
        }

        public void setWFT_Revertido(string WFT_Revertido)
        {
            this.WFT_Revertido = WFT_Revertido;
        }

        public void setWFT_EjecExitosa(string WFT_EjecExitosa)
        {
            this.WFT_EjecExitosa = WFT_EjecExitosa;
        }

    }
}
