/*
 * Holds one note attached to an item, keyed by item id and note id, with a date, the user code,
 * the note text and a display name for that user. The key, date, user and text are ordered
 * contract members that Copy transfers. UsuarioNombre is serialized too, but neither the
 * five-argument constructor nor Copy sets it. The setters report Modified only on a real change,
 * and the two id setters also raise IsKeyChanged. Equality and hashing use the item id and note id
 * only.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Almacenes 
{
    /// <summary>
    /// Clase que representa a la entidad AlmArticuloNota
    /// </summary>
    [DataContract(Name = "WarehouseItemNote", IsReference = true)]
    public class AlmArticuloNota : BusinessObject
    {
        #region Atributos Privados
        
        private long idArticulo; 
        private long idNota;
        private DateTime fecha; 
        private string usuario; 
        private string nota;
        /// <summary>
        /// Carries the user's display name alongside the user code in Usuario. Only its own setter
        /// and the default constructor assign it.
        /// </summary>
        private string usuarioNombre;
        
        #endregion

        #region Constructores

        public AlmArticuloNota()
        {
            this.idArticulo = 0;
            this.idNota = 0;
            // Takes today's local date at midnight and labels it Utc without shifting the clock
            // value. The stored time is therefore local midnight carrying a Utc kind.
            this.fecha = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Utc);
            this.usuario = String.Empty;
            this.nota = String.Empty;
            this.usuarioNombre = String.Empty;
        }

        /// <summary>
        /// usuarioNombre is not assigned here, so it keeps the field default of null until its
        /// setter runs.
        /// </summary>
        public AlmArticuloNota(long idArticulo, long idNota, DateTime fecha, string usuario, string nota)
        {
            this.idArticulo = idArticulo;
            this.idNota = idNota;
            this.fecha = fecha;
            this.usuario = usuario;
            this.nota = nota;
        }

        #endregion

        #region Propiedades Públicas

        [DataMember(Name = "ItemId", Order = 10)]
        [EvilAttributes.ValidateRequired("Campo obligatorio."), EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdArticulo
        {
            get { return this.idArticulo; }
            set
            {
                if (this.idArticulo != value)
                {
                    this.idArticulo = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticulo");
                }
            }
        }
  
        [DataMember(Name = "NoteId", Order = 20)]
        [EvilAttributes.ValidateRequired("Campo obligatorio."), EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdNota
        {
            get { return this.idNota; }
            set
            {
                if (this.idNota != value)
                {
                    // The note id is half of the key, so a real change raises IsKeyChanged.
                    this.idNota = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdNota");
                }
            }
        }
  
        [DataMember(Name = "Date", Order = 30)]
        public DateTime Fecha
        {
            get { return this.fecha; }
            set
            {
                // DateTime inequality compares ticks only and ignores Kind. Assigning the same
                // clock time with a different Kind is therefore treated as no change.
                if (this.fecha != value)
                {
                    this.fecha = value; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
        }
  
        [DataMember(Name = "User", Order = 40)]
        [EvilAttributes.ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string Usuario
        {
            get { return this.usuario; }
            set
            {
                if (this.usuario != value)
                {
                    this.usuario = value; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Usuario");
                }
            }
        }
    
        /// <summary>
        /// Note text is validated up to 4000 characters; storing it still counts as an ordinary,
        /// non-key change.
        /// </summary>
        [DataMember(Name = "Note", Order = 50)]
        [EvilAttributes.ValidateMaxLength(4000, "El largo no puede superar 4000 caracteres.")]
        public string Nota
        {
            get { return this.nota; }
            set
            {
                if (this.nota != value)
                {
                    this.nota = value; 
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nota");
                }
            }
        }

        /// <summary>
        /// With no Name or Order, DataContractSerializer uses the property name. Members without an
        /// Order are written first, in alphabetical order, so this one comes before ItemId.
        /// </summary>
        [DataMember]
        public string UsuarioNombre
        {
            get { return this.usuarioNombre; }
            set
            {
                if (this.usuarioNombre != value)
                {
                    this.usuarioNombre = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UsuarioNombre");
                }
            }
        }

        #endregion

        #region Funciones Públicas

        public override bool Equals(object obj)
        {
            // A note matches another when both the item id and the note id are the same. The date,
            // user and text are ignored.
            return (obj is AlmArticuloNota && this.IdArticulo.Equals(((AlmArticuloNota)obj).IdArticulo) && this.IdNota.Equals(((AlmArticuloNota)obj).IdNota));
        }

        public override int GetHashCode()
        {
            // Item 4 with note 1 and item 1 with note 4 add the same two string hashes, so they
            // share a hash without being equal.
            return this.IdArticulo.ToString().GetHashCode() + this.IdNota.ToString().GetHashCode();
        }

        public AlmArticuloNota Clone()
        {
            return (AlmArticuloNota)this.GetClone();
        }

        /// <summary>
        /// Transfers the key, date, user and text through their setters. UsuarioNombre on the
        /// target keeps whatever value it already had.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            AlmArticuloNota objOrigenBO = (AlmArticuloNota)objBO;
            this.IdArticulo = objOrigenBO.IdArticulo;
            this.IdNota = objOrigenBO.IdNota;
            this.Fecha = objOrigenBO.Fecha;
            this.Usuario = objOrigenBO.Usuario;
            this.Nota = objOrigenBO.Nota;
        }

        #endregion
    }
}
