/*
 * Declares the exception type for the Excel import and export code and a subtype for read errors.
 * Every constructor only forwards its message and inner exception to the base constructor.
 */
using System;

namespace VelvoRia.Core.ImportarExportarDatos.Excel.Excepciones
{
    public class ExcelException : Exception
    {
        public ExcelException()
        {
        }

        public ExcelException(string message)
            : base(message)
        {
        }

        public ExcelException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Derives from ExcelException, so a catch of the base type also handles read errors.
    /// </summary>
    public class ExcelErrorDeLectura : ExcelException
    {
        public ExcelErrorDeLectura()
        {
        }

        public ExcelErrorDeLectura(string message)
            : base(message)
        {
        }

        public ExcelErrorDeLectura(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
