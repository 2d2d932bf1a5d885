using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Windows.Resources;
using System.Xml.Schema;

namespace VelvoRia.Utils
{
    /// <summary>
    /// Clase para realizar el proceso de la traducción para la aplicación.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TranslatorBase
    {
        #region ATRIBUTOS

        /// <summary>
        /// cadena para identificar las claves cuyas traducciones estén en todas las pantallas.
        /// </summary>
        private const string ALL_SCREENS = "TODAS";

        /// <summary>
        /// constante para indentificar las claves traducidas por zalvovex.
        /// </summary> 
        private const string PROPIETARIO_ZALVOVEX = "ZALVOVEX";

        /// <summary>
        /// diccionario para todos los idiomas.
        /// </summary>      
        private static Dictionary<string, Dictionary<string, string>> _fullDictionary = null;

        /// <summary>
        /// cadena para controlar el idioma al que debe traducido en cada momento.
        /// </summary>      
        private string _language;
        /// <summary>
        /// Language is used as a key into the shared dictionary and must be one of the codes in the
        /// languages element. Otherwise Translate swallows the KeyNotFoundException and returns the
        /// text unchanged.
        /// </summary>
        [DataMember]
        public string Language { get { return _language; } set { _language = value; } }

        /// <summary>
        /// diccicionario para los que no ha sido posible traducidir para utilizar en el idioma principal.
        ///| [clave;propietario;texto_a_traducir,traducción pendiente] |.
        /// </summary>        
        private BusinessContainer<TraduccionPendiente> _traduccionesPendientes;
        /// <summary>
        /// The backing field is static, so setting FullDictionary, including through
        /// deserialization, replaces the dictionary for every TranslatorBase instance.
        /// </summary>
        [DataMember]
        public Dictionary<string, Dictionary<string, string>> FullDictionary { get { return _fullDictionary; } set { _fullDictionary = value; } }

        /// <summary>
        /// diccicionario para los que no ha sido posible traducidir para utilizar en el idioma principal.
        ///| [clave;propietario;texto_a_traducir,traducción pendiente] |.
        /// </summary>        
        [DataMember]
        public BusinessContainer<TraduccionPendiente> TraduccionesPendientes { get { return _traduccionesPendientes; } set { _traduccionesPendientes = value; } }
        #endregion ATRIBUTOS

        #region CONSTRUCTORES
        /// <summary>
        /// constructor por defecto.
        /// </summary>
        public TranslatorBase()
        {
            // The parameterless constructor defaults to "en", the same code used by DoTranslateEN
            // and as the first loading fallback.
            _language = "en";
            _traduccionesPendientes = new BusinessContainer<TraduccionPendiente>();
        }

        public TranslatorBase(string language)
        {
            _language = language;
            _traduccionesPendientes = new BusinessContainer<TraduccionPendiente>();
        }

        /// <summary>
        /// constructor para inicializar el propiedad _language y cargar el estático (propio de la clase) 
        /// _fullDictionary que contiene todas las cadenas. Para el idioma dado.
        /// </summary>      
        /// <param name="language">cadena con la abreviatura del idioma al que se quiere traduccir. "es" o "en".</param>
        public TranslatorBase(string language, string loginResource) : this(language)
        {
            //cargar todas las traducciones
            loadLoginDictionary(loginResource);
        }
        #endregion CONSTRUCTORES

        #region METODOS PUBLICOS Y PROTEGIDOS

        /// <summary>
        /// Traduce un texto dado con el idioma por defecto, dada las clave año, owner y texto que lo identifican unívocamente.
        /// </summary>
        /// <param name="text">el texto a traducir</param>
        /// <returns>string con el texto traducido o el mismo cadena si no se ha encontrado traducción.</returns>
        public string Translate(string text)
        {
            return Translate(string.Empty, text);
        }

        /// <summary>
        /// Traduce un texto dado en ingles.
        /// </summary>
        /// <param name="text">el texto a traducir</param>
        /// <returns>string con el texto traducido o el mismo cadena si no se ha encontrado traducción.</returns>
        public string TranslateEN(string text)
        {
            // Null or empty text returns empty. Unlike Translate, a miss returns null rather than
            // the text, and a missing "en" dictionary throws instead of being caught.
            if (!string.IsNullOrEmpty(text))
                return DoTranslateEN(BuildKey(ALL_SCREENS, PROPIETARIO_ZALVOVEX, text));
            return string.Empty;
        }
        #endregion METODOS PUBLICOS Y PROTEGIDOS

        #region METODOS PRIVADOS
        /// <summary>
        /// Traduce un texto dado con el idioma por defecto, dada las clave año, owner y texto que lo identifican unívocamente.
        /// </summary>
        /// <param name="screenID">Identificador de pantalla (o TODAS)</param>
        /// <param name="text">el texto a traducir</param>
        /// <returns>string con el texto traducido o el mismo cadena si no se ha encontrado traducción.</returns>
        private string Translate(string screenID, string text)
        {
            try
            {
                if (text != null)
                {
                    // Keys always use ALL_SCREENS and PROPIETARIO_ZALVOVEX. For example, "Save"
                    // becomes "TODAS;ZALVOVEX;SAVE".
                    string result = DoTranslate(BuildKey(ALL_SCREENS, PROPIETARIO_ZALVOVEX, text));

                    // si no hay traducción, metemos la cadena en el diccionario para los que no hay traducción y
                    // devolvemos la cadena en el idioma por defecto.
                    if (string.IsNullOrEmpty(result))
                    {
                        //si no exite en el tema base también traducimos al idioma base
                        if (!(_fullDictionary[_language].Values.Contains(text)))
                        {
                            TraduccionPendiente traduccionPendiente = new TraduccionPendiente(text, _language);
                            // A pending entry is added only when the container does not already
                            // report it as contained, so repeated misses are not queued again.
                            if (!_traduccionesPendientes.Contains(traduccionPendiente))
                                _traduccionesPendientes.Add(traduccionPendiente);
                        }

                        result = text;
                    }

                    return result;
                }
            }
            catch
            { }

            // A null text returns null. Any exception, such as no dictionary loaded or an unknown
            // language, returns the text untranslated.
            return text;
        }

        /// <summary>
        /// Realiza el proceso de traducción para la clave compuesta dada en el diccionario estático para el idioma de configuración (_language).
        /// </summary>
        /// <param name="text">el texto a traducir</param>
        /// <returns>string con el texto traducido o null si no se ha encontrado traducción.</returns>
        private string DoTranslate(string text)
        {
            // Lookup uppercases again and replaces "\n" with a space. A loaded entry whose content
            // is empty counts as a miss upstream.
            string key = text.ToUpper().Replace("\n", " ");
            if (_fullDictionary[_language].Keys.Contains(key)) return _fullDictionary[_language][key];
            return null;
        }

        /// <summary>
        /// Realiza el proceso de traducción para la clave compuesta dada en el diccionario estático para el idioma inglés.
        /// </summary>
        /// <param name="text">el texto a traducir</param>
        /// <returns>string con el texto traducido o null si no se ha encontrado traducción.</returns>
        private string DoTranslateEN(string text)
        {
            string key = text.ToUpper().Replace("\n", " ");
            if (_fullDictionary["en"].Keys.Contains(key)) return _fullDictionary["en"][key];
            return null;
        }

        /// <summary>
        /// Lee el fichero de traducciones para las pantallas de login e inicia la variable de traducción
        /// </summary>
        private void loadLoginDictionary(string loginResource)
        {
            // This replaces the shared static dictionary, so creating a translator with a login
            // resource discards any full dictionary loaded earlier.
            _fullDictionary = new Dictionary<string, Dictionary<string, string>>();
            //Cargamos primero el diccionario de Login
            StreamResourceInfo loginDictionaryFile = Application.GetResourceStream(new Uri(loginResource, UriKind.Relative));
            // If the resource is not found the dictionary stays empty, and later Translate calls
            // return their input unchanged.
            if (loginDictionaryFile != null)
            {
                XDocument xDocument = XDocument.Load(XmlReader.Create(loginDictionaryFile.Stream));
                if (xDocument != null) loadXMLDictionary(xDocument);
            }
        }

        public static void LoadFullDictionary(string path)
        {
            // The shared dictionary is replaced before the file is read. If reading fails, the
            // dictionary is left empty. A missing file throws from FileStream.
            _fullDictionary = new Dictionary<string, Dictionary<string, string>>();
            XDocument xDocument = null;

            Stream dictionaryStream = new FileStream(path,
                  FileMode.Open, FileAccess.Read);
            if (dictionaryStream != null)
            {
                xDocument = XDocument.Load(new StreamReader(dictionaryStream));
                loadXMLDictionary(xDocument);
            }
        }

        private static void loadXMLDictionary(XDocument xDocument)
        {
            if (xDocument != null)
            {
                string[] arrayOfIdiomas = null;
                // The document must contain a languages element, because First() throws
                // InvalidOperationException without one. For example, "es, en" becomes ["es",
                // "en"] after trimming.
                if (xDocument.Descendants("languages") != null)
                {
                    string[] arrayOfLanguages = xDocument.Descendants("languages").First().Value.Split(',');
                    arrayOfIdiomas = arrayOfLanguages.Select(lang => lang.Trim()).ToArray();
                }

                string code_string;
                string contenido;
                string key;
                foreach (XElement llu in xDocument.Descendants("literal"))
                {
                    // Every literal needs a code-string child, otherwise .Value throws
                    // NullReferenceException and loading stops partway.
                    code_string = llu.Element("code-string").Value;
                    foreach (string idioma in arrayOfIdiomas)
                    {
                        if (!_fullDictionary.ContainsKey(idioma)) _fullDictionary.Add(idioma, new Dictionary<string, string>());

                        contenido = string.Empty;
                        try
                        {
                            // Fallback order is the element for that language, then en, then es,
                            // then empty. With languages "es,en,fr" and a literal that has only
                            // es, fr gets the es text.
                            if (llu.Element(idioma) != null) contenido = llu.Element(idioma).Value;
                            else if (llu.Element("en") != null) contenido = llu.Element("en").Value;
                            else if (llu.Element("es") != null) contenido = llu.Element("es").Value;
                        }
                        catch { }

                        key = BuildKey(ALL_SCREENS, PROPIETARIO_ZALVOVEX, code_string);
                        // Keys are uppercased, so code-strings differing only in case collide, and
                        // the first one loaded wins.
                        if (!_fullDictionary[idioma].ContainsKey(key))
                            _fullDictionary[idioma].Add(key, contenido);
                    }
                }
            }
        }
        #endregion METODOS PRIVADOS

        /// <summary>
        /// envia las cadenas introducida en el diccionario dictionaryUntranslated a un fichero externo para 
        /// poder ser traducidas posteriomente.
        /// </summary>
        public virtual void GuardarTraduccionesPendientes() { }

        /// <summary>
        /// crear la clave única para cada cadena formada por pantalla, propietario y cadena original.
        /// </summary>
        /// <param name="screen">cadena que identifica la pantalla</param>
        /// <param name="owner">cadena que identifica el propietario del tema</param>
        /// <param name="text">cadena que identifica la cadena en idioma original</param>
        /// <returns>string con pantalla;owner;texto</returns>
        private static string BuildKey(string screen, string owner, string text)
        {
            // Example: ("TODAS", "ZALVOVEX", "Hello") gives "TODAS;ZALVOVEX;HELLO". ToUpper uses
            // the current culture, so keys depend on the culture active at load and lookup time.
            return (screen + ";" + owner + ";" + text).ToUpper();
        }

    }
}
