/*
 * A text line attached to a works project, identified by project code and line number, holding up
 * to 60 characters of text. Its three properties carry [DataMember], so they are what the data
 * contract serializer writes under the "Core" namespace. Setters report changes through
 * ChangePersistenceState and set IsKeyChanged for the two key fields, while Copy writes the
 * backing fields directly and records nothing.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VelvoRia.Core.PresupuestosObra.Obras
    {
    [DataContract(IsReference = true, Namespace = "Core")]
    public class DocumentoObra : BusinessObject
        {
		#region Member Variables

		private string codObra;
		private int nroLinea;
		private string linea;

		#endregion

		#region Constructors

		public DocumentoObra()
		{
		    codObra = string.Empty;
		    nroLinea = 0;
		    linea = string.Empty;
		}

		public DocumentoObra(string codObra, int nroLinea, string linea)
		{
			this.codObra = codObra;
			this.nroLinea = nroLinea;
			this.linea = linea;
		}

		#endregion

		#region Properties

		[ValidateRequired("Campo obligatorio.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		[DataMember]
		public string CodObra
		{
		    get { return this.codObra; }
		    set
		    {
		        if (this.codObra != value)
		        {
		            this.codObra = value;
		            this.IsKeyChanged = true;
		            this.ChangePersistenceState(PersistenceStateEnum.Modified, "codObra");
		        }
		    }
		}

		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		[ValidateRequired("Campo obligatorio.")]
		[DataMember]
		public int NroLinea
		{
		    get { return this.nroLinea; }
		    set
		    {
		        // Line number is part of the key, so a real change raises IsKeyChanged as well as
		        // Modified.
		        if (this.nroLinea != value)
		        {
		            this.nroLinea = value;
		            this.IsKeyChanged = true;
		            this.ChangePersistenceState(PersistenceStateEnum.Modified, "nroLinea");
		        }
		    }
		}

		[ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
		[DataMember]
		public string Linea
		{
		    get { return this.linea; }
		    set
		    {
		        if (this.linea != value)
		        {
		            this.linea = value;
		            this.ChangePersistenceState(PersistenceStateEnum.Modified, "linea");
		        }
		    }
		}

		#endregion

		#region Methods

		public override bool Equals(object obj)
		{
			return obj is DocumentoObra
                && (this.codObra.Equals(((DocumentoObra)obj).CodObra)
                  && this.nroLinea.Equals(((DocumentoObra)obj).NroLinea));
		}

		/// <summary>
		/// The line number is hashed through its string form (3 as the hash of "3") and added to
		/// the code's hash, wrapping on overflow when unchecked.
		/// </summary>
		public override int GetHashCode()
		{
			return this.codObra.GetHashCode()
				 + this.nroLinea.ToString().GetHashCode();
		}
		public DocumentoObra Clone()
		{
            return (DocumentoObra)this.GetClone();
		}

		#endregion

        #region Copy

        /// <summary>
        /// Unlike the setters, direct field assignment leaves the persistence state and
        /// IsKeyChanged as they were, even when the key values change.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            DocumentoObra objSource = (DocumentoObra)objBO;
            this.codObra = objSource.CodObra;
            this.nroLinea = objSource.NroLinea;
            this.linea = objSource.Linea;
        }

        #endregion

    }
}
