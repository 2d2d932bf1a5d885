/*
 * Callback contract through which a task reports numeric progress and status text to a listener.
 */
namespace BrariTor.Observer
{
    public interface IObserverProgressBar
    {
        void notifyProgreso(int progress);
        void notifyTexto(string texto);
    }
}
