using System;
using System.Collections.Generic;
using VelvoRia.Core;

namespace VelvoRia.Utils
{
    /// <summary>
    /// Builds the failed result that a process* method of a controller returns when the operation
    /// threw: the key of the object, one BusinessError with the message for the user and what went
    /// wrong (the object's broken rules for an InvalidObjectException, the database error kind
    /// otherwise). The exception is logged with the user and the database it happened on.
    /// </summary>
    public static class BusinessResultHelper<T> where T : BusinessObject
    {
        public static BusinessResult GetBusinessResult(List<FieldValuePair> primaryKey, string uiMessage, string userCode, string connectionString, Translator translator, Exception exception)
        {
            BusinessResult businessResult = new BusinessResult();
            if (primaryKey != null)
            {
                businessResult.PrimaryKey.AddRange(primaryKey);
            }
            businessResult.BusinessErrors.Add(GetBusinessError(uiMessage, userCode, connectionString, translator, exception));
            return businessResult;
        }

        public static BusinessReadResult<T> GetBusinessReadResult(string uiMessage, string userCode, string connectionString, Exception exception)
        {
            BusinessReadResult<T> businessReadResult = new BusinessReadResult<T>();
            businessReadResult.BusinessErrors.Add(GetBusinessError(uiMessage, userCode, connectionString, null, exception));
            return businessReadResult;
        }

        private static BusinessError GetBusinessError(string uiMessage, string userCode, string connectionString, Translator translator, Exception exception)
        {
            BusinessError error = new BusinessError();
            error.UIMessage = uiMessage;
            error.Message = exception != null ? exception.Message : string.Empty;

            InvalidObjectException invalidObject = exception as InvalidObjectException;
            if (invalidObject != null)
            {
                error.Code = BusinessError.ErrorType.INVALID_OBJECT;
                error.Tier = BusinessError.ErrorTier.LOGIC;
                foreach (FieldErrorPair field in invalidObject.InvalidObjectErrors)
                {
                    error.Fields.Add(new FieldErrorPair { Name = field.Name, Error = translator != null ? translator.Translate(field.Error) : field.Error });
                }
                return error;
            }

            // The database error codes kept by the Oracle client (and its MariaDB stand-in).
            string text = exception != null ? exception.ToString() : string.Empty;
            error.Tier = BusinessError.ErrorTier.DATA;
            if (text.Contains("ORA-00001"))
                error.Code = BusinessError.ErrorType.DUPLICATED_KEY;
            else if (text.Contains("ORA-02292"))
                error.Code = BusinessError.ErrorType.CANNOT_DELETE_FOREIGN_KEY;
            else if (text.Contains("ORA-02291"))
                error.Code = BusinessError.ErrorType.INVALID_FOREIGN_KEY;
            else
                error.Code = BusinessError.ErrorType.CANNOT_COMPLETE_OPERATION;

            if (exception != null)
            {
                // The password is left out of what is logged of the connection.
                System.Data.Common.DbConnectionStringBuilder connection = new System.Data.Common.DbConnectionStringBuilder();
                try { connection.ConnectionString = connectionString ?? string.Empty; } catch (ArgumentException) { }
                connection.Remove("Password");
                connection.Remove("Pwd");
                BrariTor.Log.LogException(exception, "Usuario: " + userCode, "Base de datos: " + connection.ConnectionString);
            }
            return error;
        }
    }
}
