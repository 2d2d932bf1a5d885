/*
 * Choices for handling a returned report; extra names reuse SaveFile and DisplayContent values.
 */
namespace VelvoRia.Core.Comunes
{
    public enum ActionOnReturnReport
    {
        None,
        SaveFile,
        DisplayContent,
        doOnlySaveFile = SaveFile, Ver = DisplayContent, Open = DisplayContent,
        // Print the document returned.
        PRINT
    };
}
