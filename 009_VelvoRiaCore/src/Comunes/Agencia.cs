using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Comunes
{
   /// <summary>
   /// Represents a business object for Agencia Entity.
   /// </summary>
   [DataContract(IsReference = true)]
   public class Agencia : BusinessObject
   {

      #region  Atributes

      /// <summary>	
      /// Field/Atribute for Bancod property
      /// </summary>
      private string bancod;
      /// <summary>	
      /// Field/Atribute for Agecod property
      /// </summary>
      private string agecod;
      /// <summary>	
      /// Field/Atribute for Denominacion property
      /// </summary>
      private string denominacion;
      /// <summary>	
      /// Field/Atribute for Direccion property
      /// </summary>
      private string direccion;
      /// <summary>	
      /// Field/Atribute for CodPostal property
      /// </summary>
      private Int64 codPostal;

      #endregion

      #region constructors

      /// <summary>
      /// Create a new instance of <see cref="Agencia"/>.
      /// </summary>
      public Agencia()
      {
         // Create a new object
         this.bancod = String.Empty;
         this.agecod = String.Empty;
         this.denominacion = String.Empty;
         this.direccion = String.Empty;
         this.codPostal = 0;
      }

      /// <summary>
      /// Create a new instance of <see cref="Agencia"/>.
      /// </summary>
      internal Agencia(string bancod, string agecod, string denominacion, string direccion, Int64 codPostal)
      {
         this.bancod = bancod;
         this.agecod = agecod;
         this.denominacion = denominacion;
         this.direccion = direccion;
         this.codPostal = codPostal;
      }

      #endregion

      #region Properties

      /// <summary>	
      /// Gets or sets the Bancod of the current Agencia object.
      /// </summary>
      [ValidateRequired( "Campo obligatorio." )]
      [ValidateMaxLength( 4, "El largo no puede superar 4 caracteres." )]
      [ValidateNotBlankString( "El Código de banco no puede ser vacio." )]
      public string Bancod
      {
         // Each setter marks the object Modified only when the value actually changes. Assigning
         // the same value leaves the persistence state untouched.
         get { return bancod; }
         set
         {
            if( bancod != value )
            {
               bancod = value;
               // Changing a key field sets IsKeyChanged in addition to marking the object
               // Modified.
               IsKeyChanged = true;
               this.ChangePersistenceState( PersistenceStateEnum.Modified, "Bancod" );
            }
         }
      }

      /// <summary>	
      /// Gets or sets the Agecod of the current Agencia object.
      /// </summary>
      [ValidateRequired( "Campo obligatorio." )]
      [ValidateMaxLength( 4, "El largo no puede superar 4 caracteres." )]
      [ValidateNotBlankString( "El Código de agencia no puede ser vacio." )]
      public string Agecod
      {
         get { return agecod; }
         set
         {
            if( agecod != value )
            {
               agecod = value;
               IsKeyChanged = true;
               this.ChangePersistenceState( PersistenceStateEnum.Modified, "Agecod" );
            }
         }
      }

      /// <summary>	
      /// Gets or sets the Denominacion of the current Agencia object.
      /// </summary>
      [ValidateMaxLength( 30, "El largo no puede superar 30 caracteres." )]
      public string Denominacion
      {
         get { return denominacion; }
         set
         {
            if( denominacion != value )
            {
               denominacion = value;
               this.ChangePersistenceState( PersistenceStateEnum.Modified, "Denominacion" );
            }
         }
      }

      /// <summary>	
      /// Gets or sets the Direccion of the current Agencia object.
      /// </summary>
      [ValidateMaxLength( 30, "El largo no puede superar 30 caracteres." )]
      public string Direccion
      {
         get { return direccion; }
         set
         {
            if( direccion != value )
            {
               direccion = value;
               this.ChangePersistenceState( PersistenceStateEnum.Modified, "Direccion" );
            }
         }
      }

      /// <summary>	
      /// Gets or sets the CodPostal of the current Agencia object.
      /// </summary>
      [ValidateRequired( "Campo obligatorio." )]
      [ValidateMaxLength( 10, "El largo no puede superar 10 dígitos." )]
      [ValidatePositiveNumber( "El Código Postal debe ser mayor que cero." )]
      public Int64 CodPostal
      {
         get { return codPostal; }
         set
         {
            if( codPostal != value )
            {
               codPostal = value;
               this.ChangePersistenceState( PersistenceStateEnum.Modified, "CodPostal" );
            }
         }
      }

      #endregion

      #region BusinessObject implementation

      /// <summary>
      /// Compara el objeto actual con otro objeto del mismo tipo.
      /// </summary>
      /// <returns>True si es igual, Falso si no es igual.</returns>
      public override bool Equals( object obj )
      {
         if (!(obj is Agencia)) return false;

         return
            this.bancod.Equals(((Agencia)obj).Bancod)
            && this.agecod.Equals(((Agencia)obj).Agecod)
         ;
      }

      /// <summary>
      /// Use as hashcode the bancod and agecod values
      /// </summary>
      public override int GetHashCode()
      {
         // The hash code uses the same two fields as Equals, so equal branches always hash alike.
         // Both fields must be non-null.
         return this.bancod.GetHashCode() + this.agecod.GetHashCode();
      }

      /// <summary>
      /// Crea una copia del objeto.
      /// </summary>
      /// <returns>Clone.</returns>
      public new Agencia Clone()
      {
         return (Agencia)base.GetClone();
      }

      /// <summary>
      /// Copia los valores del objeto recibido en el objeto actual.
      /// </summary>
      public override void Copy(BusinessObject objBO)
      {
         // Copying goes through the property setters, so every field that differs sets Modified,
         // and a key change sets IsKeyChanged. objBO must be an Agencia, or the cast throws.
         Agencia itemTmp = (Agencia)objBO;

         this.Bancod = itemTmp.Bancod;
         this.Agecod = itemTmp.Agecod;
         this.Denominacion = itemTmp.Denominacion;
         this.Direccion = itemTmp.Direccion;
         this.CodPostal = itemTmp.CodPostal;
      }

      #endregion

   }
}
