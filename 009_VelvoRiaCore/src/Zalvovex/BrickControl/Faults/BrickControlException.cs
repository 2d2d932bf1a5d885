/*
 * Data-contract type that carries error details as four plain string properties: a message for the
 * user, the original message, its source and a stack trace. It does not derive from Exception, so
 * it is sent as data rather than thrown.
 */
using System.Runtime.Serialization;

using VelvoRia.Core.Comunes;

namespace Zalvovex.BrickControl.Faults
{
    [DataContract(IsReference = true)]
    public class BrickControlException
    {
        /// <summary>
        /// Leaves all four strings null until set.
        /// </summary>
        public BrickControlException()
        {
        }

        private string userMessage;

        [DataMember]
        public string UserMessage
        {
            get { return userMessage; }
            set { userMessage = value; }
        }

        private string originalMessage;

        [DataMember]
        public string OriginalMessage
        {
            get { return originalMessage; }
            set { originalMessage = value; }
        }

        private string source;

        [DataMember]
        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        private string stackTrace;

        [DataMember]
        public string StackTrace
        {
            get { return stackTrace; }
            set { stackTrace = value; }
        }
    }
}
