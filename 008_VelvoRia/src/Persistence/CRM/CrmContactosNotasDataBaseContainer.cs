using System;
using System.Linq;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.CRM
{
    /// <summary>
    /// Clase que gesiona los elementos en la base da datos para la tabla CRMCONTACTOSNOTAS.
    /// </summary>
    public class CrmContactosNotasDataBaseContainer : GenericDataBaseContainer
    {
        #region Constructores _________________________________________________

        /// <summary>
        /// Constructor que inicializa la clase con el acceso recibido.
        /// </summary>
        /// <param name="dataBaseAccess"> Acceso utilizado por la clase.
        /// </param>
        public CrmContactosNotasDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        #endregion

        #region Metodos _______________________________________________________

        /// <summary>
        /// Lee los elementos de la base de datos.
        /// </summary>
        /// <exception cref="PersistenceException"> Si se produce algun error.
        /// </exception>
        public override void read()
        {
            // This reads every note of every contact, in no particular order.
            string sql = "select * from CRMCONTACTOSNOTAS";
            read(sql);
        }

        /// <summary>
        /// The reader is consumed to the end. Each row becomes a new element that shares this
        /// container's database access, and elements are added in the order the reader returns
        /// them.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                CrmContactosNotasDataBase crmcontactosnotas =
                    new CrmContactosNotasDataBase(dataBaseAccess);
                crmcontactosnotas.load(reader);
                Add(crmcontactosnotas);
            }
        }

        /// <summary>
        /// Lee el elemento de la base de datos por medio del idContacto.
        /// </summary>
        public void readNotasByIdContacto(Int64 idcontacto)
        {
            // Only the given contact's notes are read. Because write() numbers notes upward,
            // ordering by IDNOTA descending lists the newest first, for example 5, 4, 2.
            string sql = " select* from CRMCONTACTOSNOTAS ";
            sql += "WHERE IDCONTACTO = " + idcontacto.ToString();
            sql += " ORDER BY IDNOTA DESC";
            read(sql);
        }

        /// <summary>
        /// Borra el contenido de la tabla.
        /// </summary>
        public override void truncate()
        {
            // This empties the whole table for all contacts, not just the elements loaded in this
            // container.
            string sql = "truncate table CRMCONTACTOSNOTAS";
            truncate(sql);
        }

        #endregion
    }
}
