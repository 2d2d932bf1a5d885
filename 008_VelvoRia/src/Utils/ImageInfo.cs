/*
 * Read-only holder for an image's id, name, description, raw bytes and a length value. Each value
 * is set only through a constructor and exposed through a getter.
 */
namespace VelvoRia.Utils
{
    /// <summary>
    /// Contiene la informacion de la imagen
    /// </summary>
    public class ImageInfo
    {
        private string _id;
        private string _desc;
        private string _nombre;
        private byte[] _bytes;
        private int _lenght;

        public string Id
        {
            get { return _id; }
        }

        public string Descripcion
        {
            get { return _desc; }
        }

        public string Nombre
        {
            get { return _nombre; }
        }

        public byte[] Bytes
        {
            get { return _bytes; }
        }

        public int Lenght
        {
            get { return _lenght; }
        }

        /// <summary>
        /// An empty instance has empty strings, null bytes and a length of 0.
        /// </summary>
        public ImageInfo()
        {
            _id = string.Empty;
            _nombre = string.Empty;
            _bytes = null;
            _lenght = 0;
            _desc = string.Empty;
        }

        public ImageInfo(string id, string nombre, string descripcion, byte[] bytes, int lenght)
        {
            _id = id;
            _nombre = nombre;
            _bytes = bytes;
            // The length is stored as given and is not checked against bytes.Length.
            _lenght = lenght;
            _desc = descripcion;
        }
    }
}
