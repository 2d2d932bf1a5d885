/*
 * Builds one FieldErrorPair per dictionary key, placing "##" after each of that key's messages.
 * For example, key "Code" with "required" and "too long" gives "required##too long##", and an
 * empty list gives "". The exception keeps the default Exception message, and the getter hands out
 * the list itself.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace VelvoRia.Utils
{
    public class InvalidObjectException : Exception
    {
        private List<FieldErrorPair> invalidObjectErrors;
        public InvalidObjectException(Dictionary<string, List<string>> boBrokenRules)
        {
            invalidObjectErrors = new List<FieldErrorPair>();
            StringBuilder sb;
            foreach(string key in boBrokenRules.Keys)
            {
                sb = new StringBuilder();
                foreach(string error in boBrokenRules[key])
                {
                    sb.Append(error).Append("##");
                }
                invalidObjectErrors.Add(new FieldErrorPair() { Name = key, Error = sb.ToString() });
            }
        }

        public List<FieldErrorPair> InvalidObjectErrors
        {
            get { return invalidObjectErrors; }
        }
    }
}
