/*
 * Describes one failed business operation as a data contract: an error code, technical and
 * user-facing messages, per-field errors and the tier it came from. The static GetErrorMessage
 * overloads turn a code into English text. The second overload passes two codes through a
 * translator and falls back to the English text otherwise.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace VelvoRia.Utils
{
    /// <summary>
    /// IsReference makes the serializer keep object identity, so an instance reached twice in one
    /// graph is written once and referenced afterwards.
    /// </summary>
    [ DataContract(Namespace="Core", IsReference = true, Name="BusinessError") ]
    public class BusinessError
    {
        [DataMember(Order = 10)]public ErrorType Code{ get; set; }
        [DataMember(Order = 20)]public string Message{ get; set; }
        [DataMember(Order = 30)]public string UIMessage { get; set; }
        [DataMember(Order = 40)]public List<FieldErrorPair> Fields{ get; set; }
        [DataMember(Order = 50)]public ErrorTier Tier { get; set; }


        #region Error enums

        public enum ErrorTier
        {
            NONE,
            LOGIC,
            DATA
        }

        public enum ErrorType
        {
            NO_ERROR,
            CANNOT_COMPLETE_OPERATION,
            CANNOT_DELETE_FOREIGN_KEY,
            DUPLICATED_KEY,
            INVALID_FOREIGN_KEY,
            INVALID_OBJECT,
            LOGIN_ERROR,
            LOGIN_REQUIRED
        }

        #endregion

        /// <summary>
        /// A fresh instance means no error: strings are empty rather than null, and Fields is an
        /// empty list ready for Add.
        /// </summary>
        public BusinessError()
        {
            Code = ErrorType.NO_ERROR;
            Message = string.Empty;
            UIMessage = string.Empty;
            Fields = new List<FieldErrorPair>();
            Tier = ErrorTier.NONE;
        }

        /// <summary>
        /// NO_ERROR, and any value without a case, returns an empty string.
        /// </summary>
        public static string GetErrorMessage(ErrorType errorType)
        {
            string ret = string.Empty;

            switch (errorType)
            {
                case BusinessError.ErrorType.CANNOT_COMPLETE_OPERATION:
                    ret = "An internal error occurred and could not complete the operation";
                    break;
                case BusinessError.ErrorType.CANNOT_DELETE_FOREIGN_KEY:
                    ret = "The object can not be deleted, is referenced by another object";
                    break;
                case BusinessError.ErrorType.DUPLICATED_KEY:
                    ret = "There is already an object with a similar key";
                    break;
                case BusinessError.ErrorType.INVALID_FOREIGN_KEY:
                    ret = "The object to write or update refers to a nonexistent object";
                    break;
                case BusinessError.ErrorType.INVALID_OBJECT:
                    ret = "Invalid object, check Fields list to read details";
                    break;
                case BusinessError.ErrorType.LOGIN_ERROR:
                    ret = "Login error, invalid user or password";
                    break;
                case BusinessError.ErrorType.LOGIN_REQUIRED:
                    ret = "Login is required to call API methods";
                    break;
                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// The translator is called only for CANNOT_DELETE_FOREIGN_KEY and DUPLICATED_KEY, so a
        /// null translator throws only for those two codes. An empty or null translation, or any
        /// other code, falls back to the English text above.
        /// </summary>
        public static string GetErrorMessage(ErrorType errorType, TranslatorBase translator)
        {
            string ret = string.Empty;

            switch(errorType)
            {
                case ErrorType.CANNOT_DELETE_FOREIGN_KEY:
                    ret = translator.Translate("The object can not be deleted, is referenced by another object");
                    break;
                case ErrorType.DUPLICATED_KEY:
                    ret = translator.Translate("There is already an object with a similar key");
                    break;
                default:
                    break;
            }

            // Example: for DUPLICATED_KEY, a translation that comes back empty returns "There is
            // already an object with a similar key".
            if(String.IsNullOrEmpty(ret))
            {
                return GetErrorMessage(errorType);
            }
            else
            {
                return ret;
            }
        }
    }
}
