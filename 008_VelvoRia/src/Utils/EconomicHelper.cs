/*
 * Wraps one eConomic API session, created with a 60000 timeout, behind a login call that connects
 * as administrator and returns the session's reply, and a logout call that disconnects and drops
 * the session.
 */
using System.Web;
using System;

namespace VelvoRia.Utils
{
    public class EconomicHelper
    {
        public Economic.Api.EconomicSession session;

        public EconomicHelper()
        {
            session = new Economic.Api.EconomicSession();
            session.Timeout = 60000;
        }

        #region Business Methods

        /// <summary>
        /// Connect to eConomic
        /// </summary>
        public string login(Int32 agreement, string userId, string password, Int32 clientAgreement)
        {
            return session.ConnectAsAdministrator(agreement, userId, password, clientAgreement);
        }

        /// <summary>
        /// Close session to eConomic
        /// </summary>
        public void logout()
        {
            try
            {
                if (session != null)
                {
                    session.Disconnect();
                    // Clearing the field means this instance cannot log in again after logout; a
                    // new helper is needed. If Disconnect throws, the catch leaves the session
                    // set.
                    session = null;
                }
            }
            catch { }
        }
        #endregion
    }
}
