/*
 * Defines three attributes that carry resource keys for localized display. Two of them only store
 * strings: names, a description and a table for properties, and a table for classes. The category
 * attribute also rewrites the category text: it keeps a leading run of non-letter characters as it
 * is and translates the rest through Regionalizar.traducirTexto.
 */
using System;
using System.ComponentModel;
using System.Resources;

using Zalvovex.WinForms.Util;

namespace Orathor.Reports.Interfaz
{
	/// <summary>
	/// The name is required by the constructor, while Description and Table are set as named
	/// arguments.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property,AllowMultiple=false,Inherited=true)] 
	public class GlobalizedPropertyAttribute: Attribute
	{
		private string resourceName = "";
		private string resourceDescription = "";
		private string resourceTable = "";

		public GlobalizedPropertyAttribute(string name)
		{
			resourceName = name;
		}

		public string Name{
			get{return resourceName;} 
			set{resourceName = value;} 
		}
		public string Description{
			get{return resourceDescription;} 
			set{resourceDescription = value;} 
		}
		public string Table{
			get{return resourceTable;} 
			set{resourceTable = value;} 
		}
	}

    /// <summary>
    /// Applies to classes and holds only a table name, which is read-only once it is built.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class GlobalizedObjectAttribute : Attribute
    {
        private string resourceTable = "";
        public GlobalizedObjectAttribute(string name)
        {
            resourceTable = name;
        }

        public string Table
        {
            get { return resourceTable; }
        }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    class GlobalizedCategoryAttribute : CategoryAttribute
    {
        private string table = "";

        public GlobalizedCategoryAttribute() : base()
		{
		}

		public GlobalizedCategoryAttribute(string name) : base(name)
		{
		}

        public string TableName
        {
            get { return table; }
            set { table = value; }
        }
		/// <summary>
		/// The prefix is kept untranslated so the categories still sort by it. For example,
		/// "02Datos" splits into "02" and "Datos", and the method returns "02" followed by the
		/// translation of "Datos". Any exception returns the value unchanged.
		/// </summary>
		protected override string GetLocalizedString(string value)
		{
			base.GetLocalizedString(value);
			try
			{
                // SACAR el número EN BLANCO, para que se pueda ordenar
				string propCategoryNbr="";
				string propCategoryTxt="";
				bool found=false;
				// The loop stops at the first letter, and everything from that letter on becomes
				// the text to translate.
				for (int i=0; i<value.Length && !found;i++)
				{
					if (!char.IsLetter(value[i]))
					{
						propCategoryNbr+=value[i];
					}
					else
					{
						found=true;
						propCategoryTxt=value.Substring(i);
					}
				}
                propCategoryTxt = propCategoryNbr + Regionalizar.traducirTexto(propCategoryTxt);
                
				return propCategoryTxt;
            }
			catch (Exception)
			{
				return value;
            }
        }

    }
}
