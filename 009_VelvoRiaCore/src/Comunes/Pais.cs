/*
 * Holds a country record, made of a code, a name and a flag stored as the text "S" or "N", as a
 * serialisable business object keyed by Codigo. Setters report Modified to the BusinessObject base
 * before assigning, and only when the value differs; a code change also raises IsKeyChanged.
 * Equals and GetHashCode use the code alone.
 */
namespace VelvoRia.Core.Comunes
{
	using System.Xml.XPath;

	#region Validaciones Automaticas
	using EvilAttributes;
	#endregion

	using System.Runtime.Serialization;

	[DataContract (IsReference = true)]
    public class Pais : BusinessObject
	{
		#region Declaración de variables

		private string sCodigo;
		private string sNombre;
		private string sControl;

        #endregion

        #region Propiedades

        [DataMember]
        [ValidateRequired("Debe ingresar un código")]
        [ValidateMaxLength(10, "El Código no puede superar los 10 caracteres")]
        [ValidateNotBlankString("El Código no puede quedar en blanco")]
        public string Codigo
        {
            get { return sCodigo; }
            set
            {
                // Unlike the other classes, the change is reported before the field is written,
                // and the assignment below runs even when the value is unchanged.
                if (value != sCodigo)
                {
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");//change tracking
                    IsKeyChanged = true;//keyChange	
                }

                sCodigo = value;

            }
        }

        [DataMember]
        [ValidateRequired("Campo Requerido")]
        [ValidateMaxLength(30, "El Nombre no puede superar los 30 caracteres")]
        [ValidateNotBlankString("El Nombre no puede quedar en blanco")]
        public string Nombre
        {
            get { return sNombre; }
            set
            {
                if (value != sNombre)
                {
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre"); //change tracking    
                }
                sNombre = value;
            }
        }

        [DataMember]
        public bool ContabilidadNegativa
        {
            get
            {
                // Only the exact text "S" reads true, so the empty string left by the
                // parameterless constructor reads false.
                if (sControl == "S") return true;
                else return false;
            }
            set
            {
                string neonControl;

                if (value)
                {
                    neonControl = "S";
                }
                else { neonControl = "N"; }

                // Compares the text, not the bool: on a new object sControl is "", so setting
                // false still writes "N" and reports ContabilidadNegativa as Modified.
                if (neonControl != sControl)
                {
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ContabilidadNegativa");
                }
                sControl = neonControl;
            }
        }

			
		#endregion


		#region Constructores
			
		public Pais()
		{
			sCodigo = "";
			sNombre = "";
			sControl = "";
		}
			
		/// <summary>
		/// Direct assignment stores the control text as given, so any value other than "S" reads
		/// false through ContabilidadNegativa.
		/// </summary>
		public Pais(string id, string nombre, string control)
		{
			sCodigo		= id;
			sNombre		= nombre;
			sControl	= control;

		}

		#endregion

		#region Metodos

		public override bool Equals(object obj)
		{
            // Compares codes ordinally; GetHashCode below reads the same code through the
            // property, so the two stay consistent.
            if ((obj is Pais) && sCodigo.Equals(((Pais)obj).Codigo))
                return true;
            else
                return false;
		}

		public override int GetHashCode()
		{
			return this.Codigo.GetHashCode();
		}

		public Pais Clone()
		{
			return (Pais)GetClone();
		}

		/// <summary>
		/// Copies through the properties, so differences are tracked; the flag passes as a bool, so
		/// a source holding "" arrives here as "N".
		/// </summary>
		public override void Copy(BusinessObject pais)
		{
			this.Codigo		= ((Pais)pais).Codigo;
			this.Nombre		= ((Pais)pais).Nombre;
			this.ContabilidadNegativa = ((Pais)pais).ContabilidadNegativa;
		}

		#endregion
	
	}
}
