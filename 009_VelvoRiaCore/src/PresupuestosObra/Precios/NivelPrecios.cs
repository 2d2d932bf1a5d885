using System;
using System.Runtime.Serialization;
using Validacion = EvilAttributes;


using NGenerics.DataStructures.General;


namespace VelvoRia.Core.PresupuestosObra.Precios
{
    /// <summary>
    /// Representa la tabla NIVELPRECIOS de Renrerix.
    /// </summary>
    [DataContract(IsReference = true, Name = "PriceLevel", Namespace = "Core")]
    public class NivelPrecios : BusinessObject
    {
        #region Campos privados
        /// <summary>
        /// The key of a price level is the pair idBaseDatos and idNivel. idNivelPadre points to the
        /// parent level in the same price database.
        /// </summary>
        private string idBaseDatos;
        private long idNivel;
        private long idNivelPadre;
        private string codigo;
        private string descripcion;
        /// <summary>
        /// grafo is not a data member and is not reset in the constructors, so it is null until
        /// assigned. It is also not serialized or copied.
        /// </summary>
        private Graph<string> grafo;
        #endregion Campos privados

        public NivelPrecios()
            : base()
        {
            idBaseDatos = string.Empty;
            idNivel = 0L;
            // Parent level 0 is the default for a new level.
            idNivelPadre = 0L;
            codigo = string.Empty;
            descripcion = String.Empty;
        }

        /// <summary>
        /// This constructor assigns the fields directly, so building a level records neither
        /// Modified nor a key change.
        /// </summary>
        public NivelPrecios(string idBaseDatos, long idNivel, long idNivelPadre, string codigo, string descripcion)
            : base()
        {
            this.idBaseDatos = idBaseDatos;
            this.idNivel = idNivel;
            this.idNivelPadre = idNivelPadre;
            this.codigo = codigo;
            this.descripcion = descripcion;
        }

        /// <summary>
        /// Representa el campo IDBASEDATOS en la base de datos del objeto NivelPrecios.
        /// </summary>
        [DataMember(Name = "PriceDbId", Order = 10)]
        [Validacion.ValidateRequired("Campo obligatorio.")] // Campo requerido
        [Validacion.ValidateNotBlankString("El Código no puede quedar en blanco.")] // No admitir string's vacios ("")
        [Validacion.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")] // Largo máximo
        public string IdBaseDatos
        {
            get
            {
                return idBaseDatos;
            }
            set
            {
                if (idBaseDatos != value)
                {
                    this.idBaseDatos = value;
                    // idBaseDatos is part of the composite key, so changing it raises
                    // IsKeyChanged.
                    base.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdBaseDatos");
                }
            }
        }

        /// <summary>
        /// Representa el campo IDNIVEL en la base de datos del objeto NivelPrecios.
        /// </summary>
        [DataMember(Name = "PriceLevelId", Order = 20)]
        [Validacion.ValidateRequired("Campo obligatorio.")] // Campo requerido
        [Validacion.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")] // Largo máximo
        public long IdNivel
        {
            get
            {
                return idNivel;
            }
            set
            {
                if (idNivel != value)
                {
                    this.idNivel = value;
                    // idNivel is the other part of the key, so changing it also raises
                    // IsKeyChanged.
                    base.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdNivel");
                }
            }
        }

        /// <summary>
        /// Representa el campo IDNIVELPADRE en la base de datos del objeto NivelPrecios.
        /// </summary>
        [DataMember(Name = "ParentId", Order = 30)]
        [Validacion.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")] // Largo máximo
        public long IdNivelPadre
        {
            get
            {
                return idNivelPadre;
            }
            set
            {
                // The parent reference is not part of the key. Changing it only marks the level
                // Modified.
                if (idNivelPadre != value)
                {
                    this.idNivelPadre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdNivelPadre");
                }
            }
        }

        /// <summary>
        /// Representa el campo CODIGO en la base de datos del objeto NivelPrecios.
        /// </summary>
        [DataMember(Name = "Code", Order = 40)]
        [Validacion.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string Codigo
        {
            get
            {
                return codigo;
            }
            set
            {
                if (codigo != value)
                {
                    this.codigo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        /// <summary>
        /// Representa el campo DESCRIPCION en la base de datos del objeto NivelPrecios.
        /// </summary>
        [DataMember(Name = "Description", Order = 50)]
        [Validacion.ValidateMaxLength(200, "El largo no puede superar 200 caracteres.")]
        public string Descripcion
        {
            get
            {
                return descripcion;
            }
            set
            {
                if (descripcion != value)
                {
                    this.descripcion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        /// <summary>
        /// The setter neither compares values nor changes the persistence state. Assigning a graph
        /// never makes the level Modified.
        /// </summary>
        public NGenerics.DataStructures.General.Graph<string> Grafo
        {
            get
            {
                return grafo;
            }
            set
            {
                this.grafo = value;
            }
        }


        #region Overrides

        /// <summary>
        /// Determina si el tipo de dato pasado es igual a esta instancia.
        /// </summary>
        /// <param name="obj">Objeto a comparar</param>
        /// <returns>Boleano</returns>
        public override bool Equals(object obj)
        {
            // Two levels are equal only when both the database identifier and the level number
            // match. idBaseDatos must be non-null.
            return (obj is NivelPrecios && this.idBaseDatos.Equals(((NivelPrecios)obj).IdBaseDatos) && this.idNivel.Equals(((NivelPrecios)obj).IdNivel));
        }

        public override int GetHashCode()
        {
            // The hash is the SHA-1 of the identifier followed by the level number, for example
            // "BD01" and 12 give "BD0112". Different pairs can therefore produce the same text,
            // such as "BD01" with 23 and "BD012" with 3. That only causes a hash collision; Equals
            // still tells the two apart.
            return getSHA1(this.idBaseDatos + this.idNivel.ToString()).GetHashCode();
        }

        #endregion Overrides

        #region Metodos IClonable Interface

        /// <summary>
        /// Returns a typed clone from the base class GetClone.
        /// </summary>
        public NivelPrecios Clone()
        {
            return (NivelPrecios)base.GetClone();
        }

        #endregion
        
        #region Copy

        /// <summary>
        /// Copia ade los item de la instancia NivelPrecios pasada como parámetro.
        /// </summary>
        /// <param name="objBO">Objeto BaseDatos</param>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for any type other than NivelPrecios.
            NivelPrecios nivel = (NivelPrecios)objBO;
            
            // Copying through the setters raises IsKeyChanged when the key fields differ. Grafo is
            // not copied and keeps its current value.
            this.IdBaseDatos = nivel.IdBaseDatos;
            this.IdNivel = nivel.IdNivel;
            this.IdNivelPadre = nivel.IdNivelPadre;
            this.Codigo = nivel.Codigo;
            this.Descripcion = nivel.Descripcion;
        }

        #endregion

    }
}
