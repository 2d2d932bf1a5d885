using System;
using System.Linq;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
    /// <summary>
    /// Clase que gesiona el elemento en la base da datos para la tabla CRMCONTACTOSNOTAS.
    /// </summary>
    public class CrmContactosNotasDataBase : GenericDataBaseElement
    {
        #region Miembros

        private Int64 idcontacto;
        private Int64 idnota;
        private DateTime fecha;
        private string usuario;
        private string nota;

        #endregion

        #region Constructores _________________________________________________

        /// <summary>
        /// Constructor que inicializa la clase con el acceso recibido.
        /// </summary>
        /// <param name="dataBaseAccess"> Acceso utilizado por la clase.
        /// </param>
        public CrmContactosNotasDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        #endregion

        #region Metodos _______________________________________________________

        /// <summary>
        /// Lee el elemento de la base de datos.
        /// </summary>
        /// <returns> True se existe el elemento false si no existe.
        /// </returns>
        /// <exception cref="PersistenceException"> Si se produce algun error.
        /// </exception>
        public bool read()
        {
            // Both idcontacto and idnota must be set before calling, because the condition is
            // built from the current field values.
            string sql = "select * from CRMCONTACTOSNOTAS where " + getWhereCondition();
            return read(sql);
        }

        /// <summary>
        /// Indica si el elemento existe en la base de datos.
        /// </summary>
        /// <returns> True se existe.
        /// </returns>
        /// <exception cref="PersistenceException"> Si se produce algun error.
        /// </exception>
        public bool exists()
        {
            // This runs the same query as read() but only reports whether a row matched. The
            // fields are not loaded.
            string sql = "select * from CRMCONTACTOSNOTAS where " + getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// The container also calls this once per row. The column names must match the
        /// CRMCONTACTOSNOTAS table.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            idcontacto = reader.GetInt64("IDCONTACTO");
            idnota = reader.GetInt64("IDNOTA");
            fecha = reader.GetDateTime("FECHA");
            usuario = reader.GetString("USUARIO");
            nota = reader.GetString("NOTA");
        }

        /// <summary>
        /// Lee el mayor idNota por el idContacto.
        /// </summary>
        public long readMaxId()
        {
            // Notes are numbered per contact, so this only looks at rows for the current
            // idcontacto. If that contact has notes 1, 2 and 5, it returns 5.
            string sql = "select MAX(IDNOTA) AS ID from CRMCONTACTOSNOTAS where IDCONTACTO = " + idcontacto.ToString();
            return readLong(sql, "ID");
        }

        /// <summary>
        /// Escribe el elemento en la base de datos.
        /// </summary>
        /// <exception cref="PersistenceException"> Si se produce algun error.
        /// </exception>
        public override void write()
        {
            // The note number is always recomputed here as the highest for this contact plus one,
            // so any value given to setidnota is replaced. With a highest note of 4 the new note
            // gets 5. Two different contacts can each have a note 1.
            idnota = readMaxId() + 1;
            // The column list and the values must stay in the same order. Text values go through
            // Converter.fixString before being placed inside quotes. The date is not quoted
            // because DateUtil supplies the whole literal.
            string sql = "insert into CRMCONTACTOSNOTAS(IDCONTACTO,IDNOTA,FECHA,USUARIO,NOTA) values (" +
              NumberUtil.toString(idcontacto) + "," +
              NumberUtil.toString(idnota) + "," +
              DateUtil.getCompleteDateRepresentation(fecha) + ",'" +
              Converter.fixString(usuario) + "','" +
              Converter.fixString(nota) + "')";
            write(sql);
        }

        /// <summary>
        /// Actualiza el elemento en la base de datos.
        /// </summary>
        /// <exception cref="PersistenceException"> Si se produce algun error.
        /// </exception>
        public override void update()
        {
            // Only FECHA, USUARIO and NOTA change. The key columns are used only to find the row.
            string sql = "update CRMCONTACTOSNOTAS set " +
              "FECHA = " + DateUtil.getCompleteDateRepresentation(fecha) + "," +
              "USUARIO = '" + Converter.fixString(usuario) + "'," +
              "NOTA = '" + Converter.fixString(nota) + "' where " +
              getWhereCondition();
            update(sql);
        }

        /// <summary>
        /// Borra el elemento en la base de datos.
        /// </summary>
        /// <exception cref="PersistenceException"> Si se produce algun error.
        /// </exception>
        public override void delete()
        {
            // This removes the single note identified by both keys.
            string sql = "delete from CRMCONTACTOSNOTAS where " + getWhereCondition();
            delete(sql);
        }

        /// <summary>
        /// Borra las notas de un Contacto el elemento en la base de datos.
        /// </summary>
        /// <exception cref="PersistenceException"> Si se produce algun error.
        /// </exception>
        public void deleteByContacto()
        {
            // This removes every note of the contact. Only idcontacto needs to be set; idnota is
            // ignored.
            string sql = "delete from CRMCONTACTOSNOTAS where IDCONTACTO = " + NumberUtil.toString(idcontacto);
            delete(sql);
        }

        /// <summary>
        /// Bloquea el elemento en la base de datos.
        /// </summary>
        public bool Lock()
        {
            // The row stays locked until the transaction ends. With nowait, a row already locked
            // by another session makes the statement fail at once instead of waiting. The return
            // value is the same as read().
            string sql = "select * from CRMCONTACTOSNOTAS where " + getWhereCondition() +
              " for update nowait";
            return read(sql);
        }

        /// <summary>
        /// Obtiene la condicion para obtener un unico elemento en una busqueda
        /// filtrada por identificadores primarios.
        /// </summary>
        /// <returns> La condicion que representa un elemento en la base de
        /// datos.
        /// </returns>
        public string getWhereCondition()
        {
            // Both keys are needed to pick out one note. For contact 12 and note 3 the condition
            // requires IDCONTACTO 12 and IDNOTA 3 together.
            string condition = "IDCONTACTO = " + NumberUtil.toString(idcontacto) + " AND " + "IDNOTA = " + NumberUtil.toString(idnota);
            return condition;
        }

        /// <summary>
        /// Establece el valor del miembro idcontacto.
        /// </summary>
        /// <param name="idcontacto"> Valor del miembro idcontacto.
        /// </param>
        public void setidcontacto(Int64 idcontacto)
        {
            this.idcontacto = idcontacto;
        }

        /// <summary>
        /// Establece el valor del miembro idnota.
        /// </summary>
        /// <param name="idnota"> Valor del miembro idnota.
        /// </param>
        public void setidnota(Int64 idnota)
        {
            // write() overwrites this value. It only matters for read, exists, update, delete and
            // Lock.
            this.idnota = idnota;
        }

        /// <summary>
        /// Establece el valor del miembro fecha.
        /// </summary>
        /// <param name="fecha"> Valor del miembro fecha.
        /// </param>
        public void setfecha(DateTime fecha)
        {
            this.fecha = fecha;
        }

        /// <summary>
        /// Establece el valor del miembro usuario.
        /// </summary>
        /// <param name="usuario"> Valor del miembro usuario.
        /// </param>
        public void setusuario(string usuario)
        {
            this.usuario = usuario;
        }

        /// <summary>
        /// Establece el valor del miembro nota.
        /// </summary>
        /// <param name="nota"> Valor del miembro nota.
        /// </param>
        public void setnota(string nota)
        {
            this.nota = nota;
        }

        /// <summary>
        /// Obtiene el miembro idcontacto.
        /// </summary>
        /// <return> Miembro idcontacto.
        /// </return>
        public Int64 getidcontacto()
        {
            return this.idcontacto;
        }

        /// <summary>
        /// Obtiene el miembro idnota.
        /// </summary>
        /// <return> Miembro idnota.
        /// </return>
        public Int64 getidnota()
        {
            return this.idnota;
        }

        /// <summary>
        /// Obtiene el miembro fecha.
        /// </summary>
        /// <return> Miembro fecha.
        /// </return>
        public DateTime getfecha()
        {
            return this.fecha;
        }

        /// <summary>
        /// Obtiene el miembro usuario.
        /// </summary>
        /// <return> Miembro usuario.
        /// </return>
        public string getusuario()
        {
            return this.usuario;
        }

        /// <summary>
        /// Obtiene el miembro nota.
        /// </summary>
        /// <return> Miembro nota.
        /// </return>
        public string getnota()
        {
            return this.nota;
        }

        #endregion
    }
}
