using Infragistics.Win.Misc;
using WelriTor;
using System.Windows.Forms;

namespace Zalvovex.Interfaces
{
    /// <summary>
    /// Clase que se encarga de gestionar la aniamción que se ve cuando se está cargando algo en la aplicación
    /// </summary>
    public class Animacion
    {
        /// <summary>
        /// Objeto que contiene la animación
        /// </summary>
        private ZalvovexAnimationControl objZalvovexAnimationControl;

        /// <summary>
        /// Variable que se usa para saber el estado de la animación
        /// </summary>
        private bool bIniciado = false;

        /// <summary>
        /// Constructor de la clase, que recibe la animación que se va a reproducir
        /// </summary>
        /// <param name="objZalvovexAnimationControlAnimacion">Control que contiene la animación</param>
        public Animacion(ZalvovexAnimationControl objZalvovexAnimationControlAnimacion)
        {
            // The control is kept, not copied; every later call acts on this same instance.
            objZalvovexAnimationControl = objZalvovexAnimationControlAnimacion;
            objZalvovexAnimationControl.AutoCenter = true;
            bIniciado = false;
            // An empty file name gets the default loading clip beside the executable; a file name
            // already set by the caller is left as is.
            if (objZalvovexAnimationControl.FileName.Equals(""))
            {
                objZalvovexAnimationControl.FileName = Application.StartupPath + "\\Animaciones\\Cargando.avi";
            }
        }

        /// <summary>
        /// Same setup as the other constructor, but every property access goes through
        /// ThreadSafeInvoker so it may be called from a thread that does not own the control. The
        /// flag value is never read; it only selects this overload.
        /// </summary>
        public Animacion(ZalvovexAnimationControl objZalvovexAnimationControlAnimacion, bool flag)
        {
            objZalvovexAnimationControl = objZalvovexAnimationControlAnimacion;
            ThreadSafeInvoker.SetAnimationControlAutoCenter(objZalvovexAnimationControl, true);
            bIniciado = false;
            if (ThreadSafeInvoker.GetAnimationControlFileName(objZalvovexAnimationControl).Equals(""))
            {
                ThreadSafeInvoker.SetAnimationControlFileName(objZalvovexAnimationControl, Application.StartupPath + "\\Animaciones\\Cargando.avi");
            }
        }

        /// <summary>
        /// Método que inicia la animación
        /// </summary>
        public void IniciarAnimacion()
        {
            // bIniciado makes repeated start calls harmless: only the first one opens and plays
            // the clip until a stop resets the flag.
            if (!bIniciado)
            {
                bIniciado = true;
                Reproducir();
            }
        }

        /// <summary>
        /// Método que inicia la animación
        /// </summary>
        private void Reproducir()
        {
            // The clip must be opened before Play; the control is shown before playing so the
            // first frames are visible. Play(-1) repeats the clip until Stop.
            objZalvovexAnimationControl.Open();
            objZalvovexAnimationControl.Visible = true;
            objZalvovexAnimationControl.Play(-1);
        }

        /// <summary>
        /// Método que detiene la animación
        /// </summary>
        public void DetenerAnimacion()
        {
            // Stopping when not started does nothing, so Close is never called on a clip that was
            // not opened here.
            if (bIniciado)
            {
                objZalvovexAnimationControl.Visible = false;
                objZalvovexAnimationControl.Stop();
                objZalvovexAnimationControl.Close();
                bIniciado = false;
            }
        }

        /// <summary>
        /// Método que inicia la animación de forma segura para hilos
        /// </summary>
        public void IniciarAnimacionThreadSafe()
        {
            // The flag is shared with the plain methods, so starting with one style and stopping
            // with the other still pairs up.
            if (!bIniciado)
            {
                bIniciado = true;
                ReproducirThreadSafe();
            }
        }

        /// <summary>
        /// Método que inicia la animación de forma segura para hilos
        /// </summary>
        private void ReproducirThreadSafe()
        {
            ThreadSafeInvoker.AnimationControlOpen(objZalvovexAnimationControl);
            ThreadSafeInvoker.SetControlVisible(objZalvovexAnimationControl, true);
            ThreadSafeInvoker.AnimationControlPlay(objZalvovexAnimationControl);
        }

        /// <summary>
        /// Método que detiene la animación de forma segura para hilos
        /// </summary>
        public void DetenerAnimacionThreadSafe()
        {
            if (bIniciado)
            {
                // Same order as DetenerAnimacion: hide, stop, close, then clear the flag.
                ThreadSafeInvoker.SetControlVisible(objZalvovexAnimationControl, false);
                ThreadSafeInvoker.AnimationControlStop(objZalvovexAnimationControl);
                ThreadSafeInvoker.AnimationControlClose(objZalvovexAnimationControl);
                bIniciado = false;
            }
        }

    }
}
