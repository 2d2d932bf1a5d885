using Infragistics.Win.UltraWinGrid;


namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// Interfaz que hace que cualquier formulario que derive de FormKey se identifique a través de una enumerada
    /// </summary>
    public interface IScreenId
    {
        /// <summary>
        /// Implementers assign their own screen identifier here.
        /// </summary>
        void setScreenId();
    }
}
