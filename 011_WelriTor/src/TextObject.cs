/*
 * Holds three independent strings in a plain property bag; the constructor sets each to an empty
 * string, so a new instance returns no null until a caller assigns one.
 */
namespace WelriTor
{
    using System.ComponentModel;
    using System.ComponentModel.Design;

    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this object as an expandable node with
    /// its three strings as sub-properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TextObject
    {
        private string formatted;
        private string plainText;
        private string formattedText;
        /// <summary>
        /// Texto Formato
        /// </summary>
        public string Formatted
        {
            get { return this.formatted; }
            set { this.formatted = value; }
        }
        /// <summary>
        /// Texto no Formato
        /// </summary>
        public string PlainText
        {
            get { return this.plainText; }
            set { this.plainText = value; }
        }
        /// <summary>
        /// Texto Formatiado
        /// </summary>
        public string FormattedText
        {
            get { return this.formattedText; }
            set { this.formattedText = value; }
        }

        /// <summary>
        /// Setters accept null and nothing keeps the three values in sync.
        /// </summary>
        public TextObject()
        {
            this.formatted = string.Empty;
            this.formattedText = string.Empty;
            this.plainText = string.Empty;
        }
    }
}
