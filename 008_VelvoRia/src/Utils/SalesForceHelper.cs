/*
 * Wraps a Salesforce SOAP binding. login authenticates, then points the binding at the returned
 * server URL and attaches the session id, which the account calls rely on. getAccounts pages
 * through every Account record, while createAccount and updateAccount send one account and return
 * its single result. logout ends the session and drops the binding, so the helper cannot be used
 * afterwards.
 */
using System;
using System.Linq;
using TelraZo.salesforce;
using System.Collections.Generic;
using System.Web;

namespace VelvoRia.Utils
{
    public class SalesForceHelper
    {
        private SforceService binding;

        public SalesForceHelper()
        {
            binding = new SforceService();
            binding.Timeout = 60000;
        }

        /// <summary>
        /// Connect to salesForce.com
        /// </summary>
        public bool login(string userName, string password, string securityToken)
        {

            // The API takes the password and security token joined into one string, for example
            // "secret" plus "TOKEN" gives "secretTOKEN".
            LoginResult lr = binding.login(userName, password + securityToken);

            if (lr.passwordExpired)
            {
                // Returning here skips setting the URL and session header, so the binding is left
                // unusable for queries.
                return false;
            }

            // Once the client application has logged in successfully, it will use
            // the results of the login call to reset the endpoint of the service
            // to the virtual server instance that is servicing your organization
            binding.Url = lr.serverUrl;

            // The session header is sent with each later request; without it, query, create and
            // update calls are not authenticated.
            binding.SessionHeaderValue = new SessionHeader();
            binding.SessionHeaderValue.sessionId = lr.sessionId;

            return true;
        }

        /// <summary>
        /// Close session to salesForce.com
        /// </summary>
        public void logout()
        {
            try
            {
                if (binding != null)
                {
                    binding.logout();
                    binding = null;
                }
            }
            catch { }
        }

        #region Business Methods
        /// <summary>
        /// Get accounts
        /// </summary>
        public List<Account> getAccounts()
        {
            // Options are set on the binding itself, so a batch size of 250 also applies to any
            // later query made through it.
            binding.QueryOptionsValue = new QueryOptions();
            binding.QueryOptionsValue.batchSize = 250;
            binding.QueryOptionsValue.batchSizeSpecified = true;

            QueryResult qr = binding.query("select Id, BillingCity, BillingCountry, BillingPostalCode, BillingState, BillingStreet, Fax, Phone, Name, WebSite, Type from Account");
            List<Account> accounts = new List<Account>();

            bool done = false;
            // When the query matches nothing, size is 0 and an empty list is returned without
            // reading records.
            if (qr.size > 0)
            {
                while (!done)
                {
                    for (int i = 0; i < qr.records.Length; i++)
                    {
                        // The as cast gives null for any record that is not an Account, and that
                        // null is still added.
                        accounts.Add(qr.records[i] as Account);
                    }

                    if (qr.done)
                    {
                        done = true;
                    }
                    else
                    {
                        // The query locator fetches the next batch of up to 250 records; the loop
                        // repeats until the result reports done.
                        qr = binding.queryMore(qr.queryLocator);
                    }
                }
            }

            return accounts;
        }

        /// <summary>
        /// Create account
        /// </summary>
        public SaveResult createAccount(Account account)
        {
            // create and update take arrays, so the single account is wrapped, and index 0 of the
            // results belongs to it.
            sObject[] accounts ={
                    account
            };

            SaveResult[] saveResults = binding.create(accounts);

            return saveResults[0];
        }

        /// <summary>
        /// Update account
        /// </summary>
        public SaveResult updateAccount(Account account)
        {
            sObject[] accounts ={
                    account
            };

            SaveResult[] saveResults = binding.update(accounts);

            return saveResults[0];
        }

        #endregion
    }
}
