namespace VelvoRia.Core.Comunes
{
    /// <summary>
    /// Values are fixed from DOC = 0, so append new formats at the end.
    /// </summary>
    public enum ConvertFileFormat
    {
        DOC = 0,
        DOCX,
        RTF,
        PDF,
        XPS,
        HTML,
        TIFF,
        PlainText,
        OpenOffice,
        Excel,

        // Other names the callers give the same formats.
        Word = DOCX,
        Pdf = PDF,
        Html = HTML,
        Word03 = DOC,
        Word07 = DOCX,
        Tiff = TIFF
    }
}
