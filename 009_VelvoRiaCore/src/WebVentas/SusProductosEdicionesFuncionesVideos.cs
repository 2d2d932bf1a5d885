/*
 * Links one function of a product edition, in one language, to a video link. Four codes (product,
 * edition, function and language) form the key that Equals, GetHashCode and IsKeyChanged follow,
 * and EnlaceVideo is the only value outside it. The parameterless constructor empties every field,
 * the full constructor assigns the fields directly, and the setters report each real change to
 * ChangePersistenceState. Copy and Clone offer two ways to duplicate an instance, and Copy goes
 * through the setters.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.WebVentas
{
    /// <summary>
    /// Metadata information for SusProductosEdicionesFuncionesVideos BO
    /// </summary>
    [DataContract(IsReference = true)]
    public class SusProductosEdicionesFuncionesVideos : BusinessObject
    {
        /// <summary>
        /// The first four fields form the key; enlaceVideo carries the ValidateMaxLength(1000)
        /// limit and plays no part in equality or hashing.
        /// </summary>
        string productoCodigo;
        string edicionCodigo;
        string funcionCodigo;
        string idioma;
        string enlaceVideo;
				
        /// <summary>
        /// Constructor for SusProductosEdicionesFuncionesVideos
        /// </summary>
        public SusProductosEdicionesFuncionesVideos()
        {
			// Empty strings rather than null, so Equals and GetHashCode can call methods on every
			// key field of a default-built instance.
			productoCodigo = String.Empty;
            edicionCodigo = String.Empty;
            funcionCodigo = String.Empty;
            idioma = String.Empty;
            enlaceVideo = String.Empty;
        }

        /// <summary>
        /// Modifying Constructor for SusProductosEdicionesFuncionesVideos
        /// </summary>
		public SusProductosEdicionesFuncionesVideos(string productoCodigo, string edicionCodigo, string funcionCodigo, string idioma, string enlaceVideo)
        {
			// Writes the fields directly, so construction records no persistence change and raises
			// no IsKeyChanged.
			this.productoCodigo = productoCodigo;
            this.edicionCodigo = edicionCodigo;
            this.funcionCodigo = funcionCodigo;
            this.idioma = idioma;
            this.enlaceVideo = enlaceVideo;
        }

        /// <summary>
        /// ProductoCodigo
        /// </summary>
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string ProductoCodigo { 
             get { 
               return this.productoCodigo; 
             }
          
             set { 
                 if (this.productoCodigo != value) {
                     this.productoCodigo = value;
                     this.IsKeyChanged = true;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "ProductoCodigo");
                 }
             }
         }
         
        
        /// <summary>
        /// EdicionCodigo
        /// </summary>
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string EdicionCodigo { 
             get { 
               return this.edicionCodigo; 
             }
          
             set { 
                 if (this.edicionCodigo != value) {
                     this.edicionCodigo = value;
                     this.IsKeyChanged = true;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "EdicionCodigo");
                 }
             }
         }
         
        
        /// <summary>
        /// FuncionCodigo
        /// </summary>
        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string FuncionCodigo { 
             get { 
               return this.funcionCodigo; 
             }
          
             set { 
                 // A same-value assignment is skipped; a new function code marks FuncionCodigo
                 // Modified and flags the key, as the other three key setters do.
                 if (this.funcionCodigo != value) {
                     this.funcionCodigo = value;
                     this.IsKeyChanged = true;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "FuncionCodigo");
                 }
             }
         }
         
        
        /// <summary>
        /// Idioma
        /// </summary>
        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Idioma { 
             get { 
               return this.idioma; 
             }
          
             set { 
                 // Because the language is part of the key, the same function can have one row per
                 // language, e.g. one video for "es" and another for "en", and the two are not
                 // Equal.
                 if (this.idioma != value) {
                     this.idioma = value;
                     this.IsKeyChanged = true;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "Idioma");
                 }
             }
         }
         
        
        /// <summary>
        /// EnlaceVideo
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1000, "El largo no puede superar 1000 caracteres.")]
        public string EnlaceVideo { 
             get { 
               return this.enlaceVideo; 
             }
          
             set { 
                 // Changing the link marks only EnlaceVideo Modified; IsKeyChanged keeps whatever
                 // value it had.
                 if (this.enlaceVideo != value) {
                     this.enlaceVideo = value;
                      ChangePersistenceState(PersistenceStateEnum.Modified, "EnlaceVideo");
                 }
             }
         }

        /// <summary>
        /// Compare two SusProductosEdicionesFuncionesVideos
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Matches on the four key codes using ordinal, case-sensitive string comparison; two
            // rows that differ only in EnlaceVideo count as equal.
            return (obj is SusProductosEdicionesFuncionesVideos &&
                    (this.productoCodigo.Equals(((SusProductosEdicionesFuncionesVideos)obj).ProductoCodigo)&&
                     this.edicionCodigo.Equals(((SusProductosEdicionesFuncionesVideos)obj).EdicionCodigo)&&
                     this.funcionCodigo.Equals(((SusProductosEdicionesFuncionesVideos)obj).FuncionCodigo)&&
                     this.idioma.Equals(((SusProductosEdicionesFuncionesVideos)obj).Idioma)
                     ));
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Adds the four key hash codes, which wrap on overflow; equal keys give equal hashes,
            // while the same values moved between fields give the same sum and collide.
            var hash = this.productoCodigo.GetHashCode()+
                       this.edicionCodigo.GetHashCode()+
                       this.funcionCodigo.GetHashCode()+
                       this.idioma.GetHashCode()
                       ;
            return hash; 
        }

        /// <summary>
        /// Clone current object
        /// </summary>
        public new SusProductosEdicionesFuncionesVideos Clone()
        {
            // The `new` modifier hides the base Clone; the result of GetClone is cast, which
            // throws InvalidCastException if it is not this type.
            return (SusProductosEdicionesFuncionesVideos)this.GetClone();
        }

        /// <summary>
        /// Copies all property values of objBO into this instance.
        /// </summary>
        /// <param name="objBO">BO to copy</param>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws for any other BusinessObject type; each value then goes through its
            // setter, so only the values that differ are marked Modified.
            SusProductosEdicionesFuncionesVideos objSusProductosEdicionesFuncionesVideos = (SusProductosEdicionesFuncionesVideos)objBO;
			this.ProductoCodigo = objSusProductosEdicionesFuncionesVideos.ProductoCodigo;
			this.EdicionCodigo = objSusProductosEdicionesFuncionesVideos.EdicionCodigo;
			this.FuncionCodigo = objSusProductosEdicionesFuncionesVideos.FuncionCodigo;
			this.Idioma = objSusProductosEdicionesFuncionesVideos.Idioma;
			this.EnlaceVideo = objSusProductosEdicionesFuncionesVideos.EnlaceVideo;
        }
    }
}
