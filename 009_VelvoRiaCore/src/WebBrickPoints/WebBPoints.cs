/*
 * Describes a points item identified by a code, with a description, a point count, a
 * single-character state and a container of related price entries. DataMember is placed on the
 * properties, so serialization reads and writes through them. Setters report Modified by property
 * name only when the value changes, and Codigo also raises IsKeyChanged. Equality and hashing use
 * the code alone.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;

namespace VelvoRia.Core.WebBrickPoints
{
    /// <summary>
    /// Objeto de negocio WebBPoints
    /// </summary>
    [DataContract(IsReference = true)]
    public class WebBPoints : BusinessObject
    {
        string codigo;
        string descripcion;
        long puntos;
        string estado;

        /// <summary>
        /// Price entries for this item; the default constructor creates an empty container, and the
        /// other constructor stores whatever reference it is given.
        /// </summary>
        BusinessContainer<WebBPointsPrecios> webBPointsPrecios;

        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public WebBPoints()
        {
            codigo = string.Empty;
            descripcion = string.Empty;
            puntos = 0;
            estado = string.Empty;

            webBPointsPrecios = new BusinessContainer<WebBPointsPrecios>();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public WebBPoints(string codigo, string descripcion, long puntos, string estado, BusinessContainer<WebBPointsPrecios> webBPointsPrecios)
        {
            this.codigo = codigo;
            this.descripcion = descripcion;
            this.puntos = puntos;
            this.estado = estado;

            // The reference is stored as given, so the caller and this object share the same
            // container, and passing null leaves the property null.
            this.webBPointsPrecios = webBPointsPrecios;

        }


        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        public string Codigo
        {
            get { return codigo; }
            set
            {
                // Codigo is the identity used by Equals and GetHashCode, so changing it also
                // raises IsKeyChanged.
                if (codigo != value)
                {
                    codigo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [DataMember]
        public string Descripcion
        {
            get { return descripcion; }
            set
            {
                if (descripcion != value)
                {
                    descripcion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long Puntos
        {
            get { return puntos; }
            set
            {
                if (puntos != value)
                {
                    puntos = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Puntos");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string Estado
        {
            get { return estado; }
            set
            {
                if (estado != value)
                {
                    estado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Estado");
                }
            }
        }

        [DataMember]
        public BusinessContainer<WebBPointsPrecios> WebBPointsPrecios
        {
            get { return webBPointsPrecios; }
            // No change check or persistence state here; replacing the container is not reported
            // as a modification.
            set { webBPointsPrecios = value; }
        }


        #region "Equals Overridden"
        /// <summary>
        /// Compara este objeto con el indicado aplicando criterios de igualdad
        /// propios de esta clase de objeto.
        /// </summary>
        /// <param name="obj">Objeto con el cual se va a comparar</param>
        public override bool Equals(object obj)
        {
            // Ordinal, case-sensitive comparison of the codes: "A1" and "a1" are different items,
            // and a null codigo on this object throws.
            return ((obj is WebBPoints) && (codigo.Equals(((WebBPoints)obj).Codigo)));
        }

        /// <summary>
        /// Retorna el código HASH asociado a este objeto.
        /// </summary>
        public override int GetHashCode()
        {
            // Hashes the same code that Equals compares, so equal items hash alike.
            return this.codigo.GetHashCode();
        }


        #endregion

        /// <summary>
        /// Retorna un nuevo objeto WebBPoints desde el objeto actual
        /// </summary>
        public WebBPoints Clone()
        {
            return (WebBPoints)this.GetClone();
        }

        /// <summary>
        /// Copia los datos desde el objeto indicado a este objeto.
        /// </summary>
        /// <param name="objBO">Objeto con los datos a copiar.</param>
        public override void Copy(BusinessObject objBO)
        {
            WebBPoints obj = (WebBPoints)objBO;

            // Only the four scalar values are copied, through their setters; the price container
            // of this object is left as it was.
            this.Codigo = obj.Codigo;
            this.Descripcion = obj.Descripcion;
            this.Puntos = obj.Puntos;
            this.Estado = obj.Estado;
        }
    } //End of Class
}
