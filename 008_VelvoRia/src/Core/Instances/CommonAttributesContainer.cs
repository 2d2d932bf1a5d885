/*
 * Holds the per-instance state for one controller: an id fixed at construction, a count of opened
 * transactions, a flag for user-handled transactions, a user code, a translator and a nested
 * string dictionary. Callers outside the assembly can read the transaction count and flag but not
 * change them.
 */
using System.Collections.Generic;

using VelvoRia.Utils;
using System.Data.Common;
using System.Data.OracleClient;

namespace VelvoRia.Core.Instances
{
    public class CommonAttributesContainer
    {
        /// <summary>
        /// Assigned only in the constructor and exposed without a setter, so it never changes
        /// afterwards.
        /// </summary>
        int controllerID;
        bool isUserHandledTransaction;
        int openedTransactions;
        string userCode;
        Translator translator;
        Dictionary<string, Dictionary<string, string>> apisIntegration;

        public CommonAttributesContainer(int id)
        {
            this.controllerID = id;
            this.openedTransactions = 0;
            this.isUserHandledTransaction = false;
            this.userCode = string.Empty;
            // Starts null, so reading Translator before anything assigns it yields null.
            this.translator = null;
            this.apisIntegration = new Dictionary<string, Dictionary<string, string>>();

        }

        public int ControllerId
        {
            get
            {
                return controllerID;
            }
        }

        public int OpenedTransactions
        {
            get
            {
                return openedTransactions;
            }
            // No range check here, so any int, including negatives, is stored as given.
            internal set
            {
                openedTransactions = value;
            }
        }

        public bool IsUserHandledTransaction
        {
            get
            {
                return isUserHandledTransaction;
            }
            internal set
            {
                isUserHandledTransaction = value;
            }
        }
        public string UserCode
        {
            get
            {
                return userCode;
            }
            set {
                userCode = value;
            }
        }
        public Translator Translator
        {
            get
            {
                return translator;
            }
            set
            {
                translator = value;
            }
        }

        public Dictionary<string, Dictionary<string, string>> ApisIntegration
        {
            get
            {
                // Hands out the live dictionary, so callers can add or remove entries in place;
                // the setter may also replace it with null.
                return apisIntegration;
            }
            set
            {
                apisIntegration = value;
            }
        }



    }

}
