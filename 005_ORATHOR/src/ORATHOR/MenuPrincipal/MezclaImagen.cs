using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace ORATHOR.MenuPrincipal
{
    /// <summary>
    /// Blends an overlay onto a copy of a base image and returns the result as JPEG bytes; both
    /// input images are disposed here, so callers must not use them afterwards.
    /// </summary>
    public class MezclaImagen
    {
        /// <summary>
        /// Esta funcion, mezcla las dos imagenes, sobreponiendo una en la otra.
        /// Se usa el parametro relativo=true, para diferenciar si los parametros que toma son relativos 
        /// al tamaño de la imagen original, o si son absolutos.
        /// </summary>
        /// <param name="imagenOrigen"></param>
        /// <param name="imagenSuperpuesta"></param>
        /// <param name="anchorelativo">El porcentaje en tanto por uno que representa la nueva anchura con respecto a
        /// la imagen original</param>
        /// <param name="altorelativo">El porcentaje en tanto por uno que representa la nueva altura con respecto a
        /// la imagen original</param>
        /// <param name="posrelativaX">El porcentaje en tanto por uno que representa la nueva pos de la X de la img 
        /// Superpuesta con respecto a la imagenOriginal</param>
        /// <param name="posrelativaY">El porcentaje en tanto por uno que representa la nueva pos de la Y de la img 
        /// Superpuesta con respecto a la imagenOriginal</param>
        /// <param name="relativo">Si es true, los datos como el ancho relativo o la posición X relativa, se 
        /// interpretan como proporcional a la imagen original. Si es false, se interpretan como la medida absoluta
        /// de la imagen a superponer o de la posición de la imagen a mezclar( es decir, seria un pixel de píxel de la
        /// imagen origina).</param>
        /// <returns>El stream en memoria con la imagen mezclada en formato JPEG</returns>
        public static MemoryStream Mezcla(System.Drawing.Image imagenOrigen,
                                          System.Drawing.Image imagenSuperpuesta,
                                          double anchorelativo, double altorelativo,
                                          double posrelativaX, double posrelativaY, bool relativo)
        {
            System.Drawing.Image largeImg = imagenOrigen;
            System.Drawing.Image smallImg = imagenSuperpuesta;
            double a1, a2, a3, a4;
            if (relativo)
            {
                // Fractions are scaled by the base size, so 0.5 on a 200-pixel-wide image places
                // the overlay at x = 100; widths and heights scale the same way.
                a1 = posrelativaX * largeImg.Width;
                a2 = posrelativaY * largeImg.Height;
                a3 = anchorelativo * largeImg.Width;
                a4 = altorelativo * largeImg.Height;
            }
            else
            {
                // With relativo false the values are taken as pixels of the base image, not of the
                // overlay.
                a1 = posrelativaX;
                a2 = posrelativaY;
                a3 = anchorelativo;
                a4 = altorelativo;
            }
            System.Drawing.Image imageToUse = imagenOrigen;
            
            // The output is always 24-bit RGB at the base image's size, so any transparency in the
            // base is lost; the overlay is still blended by its own alpha when drawn.
            System.Drawing.Image imageToReturn = new Bitmap(largeImg.Width, largeImg.Height, PixelFormat.Format24bppRgb);
            Graphics imageGraphics = Graphics.FromImage(imageToReturn);
            imageGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            imageGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            imageGraphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            
            Rectangle rect = new Rectangle(0, 0, largeImg.Width, largeImg.Height);
            // The base is copied first so that the overlay drawn next lands on top of it.
            imageGraphics.DrawImage(imageToUse, rect, rect, GraphicsUnit.Pixel);            
            // The casts truncate toward zero, so 10.9 becomes 10; an overlay placed partly outside
            // the base is clipped.
            imageGraphics.DrawImage(smallImg,
            new Rectangle((int)(a1), (int)(a2), (int)(a3), (int)(a4)),
            new Rectangle(0, 0, smallImg.Width, smallImg.Height), System.Drawing.GraphicsUnit.Pixel); 

            // The stream is left open and positioned at its end; callers must rewind it before
            // reading and must dispose it.
            MemoryStream ms = new MemoryStream();
            imageToReturn.Save(ms, ImageFormat.Jpeg);
            // largeImg and imageToUse are the same object as imagenOrigen, so it is disposed
            // twice.
            largeImg.Dispose();
            imageToUse.Dispose();
            imageToReturn.Dispose();
            imageGraphics.Dispose();

            return ms; 
        }
    }
}
