/*
 * Wraps UserManager web service tasks for the signup pages: checking a login, fetching the signup
 * configuration, and creating the new account and then setting its profile. Host credentials
 * always come from CHCConfiguration, while the user name and the new account's data come from the
 * session through a fresh CHCSignupBuilder. Each method makes its own proxy, catches every
 * exception, and turns failure into false, an empty string or null. SetUserProfile names the
 * account by CHCUserInformation.Name, the same name CreateUser sends to SignupUser.
 */
namespace SampleAutoSignup.Common
{
    using System.Xml;

    /// <summary>
    /// Calls the control panel's user service for the signup: checks users, reads the signup
    /// configuration, and creates the new user with its profile.
    /// </summary>
    public class CHCUserHandler
    {
        /// <summary>
        /// Read for the host name and password on every call; the host values stored in the builder
        /// are not used here.
        /// </summary>
        CHCConfiguration oConfig = new CHCConfiguration();

        public bool ValidateUser(string strUserName, string strUserPassword)
        {
            bool bRetVal = false;
            try
            {
                UserManager.UserManager oUserManager = new UserManager.UserManager();
                // A null response or any exception gives false; otherwise the service's Status is
                // returned.
                UserManager.Response oResponse = oUserManager.IsValidUser(oConfig.GetHostName(), oConfig.GetHostPassword(), strUserName, strUserPassword);
                if (oResponse != null)
                    bRetVal = oResponse.Status;
            }
            catch
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// The signup configuration of the builder's user as XML, or an empty string on failure.
        /// </summary>
        public string GetSignupConfig()
        {
            string strRetVal = "";
            try
            {
                CHCSignupBuilder oSignupBuilder = new CHCSignupBuilder();
                UserManager.UserManager oUserManager = new UserManager.UserManager();
                // The configuration requested is that of the user name saved in the session, for
                // example the one given to SetResellerInfo; with no user saved, "" is sent as the
                // name.
                UserManager.Response oResponse = oUserManager.GetSignupConfigurations(oConfig.GetHostName(), oConfig.GetHostPassword(), oSignupBuilder.GetUserName());
                // A successful response whose Result is null throws on OuterXml and ends in the
                // empty catch, so the method returns "".
                if (oResponse != null && oResponse.Status)
                    strRetVal = oResponse.Result.OuterXml;
            }
            catch
            {
            }
            return strRetVal;
        }

        /// <summary>
        /// Signs up the saved new user under the builder's user. Returns null when nothing was
        /// saved or any exception occurs.
        /// </summary>
        public UserManager.Response CreateUser()
        {
            UserManager.Response oResponse = null;
            try
            {
                CHCSignupBuilder oSignupBuilder = new CHCSignupBuilder();
                CHCUserInformation oUserInformation = oSignupBuilder.GetUserInformation();
                if (oUserInformation != null)
                {
                    UserManager.UserManager oUserManager = new UserManager.UserManager();
                    // SignupUser receives the host name and password, then the session's user
                    // name, then the new account's Name, Password and Email in that order.
                    oResponse = oUserManager.SignupUser(oConfig.GetHostName(), oConfig.GetHostPassword(), oSignupBuilder.GetUserName(), oUserInformation.Name, oUserInformation.Password, oUserInformation.Email);
                }
            }
            catch
            {
                oResponse = null;
            }
            return oResponse;
        }

        public bool SetUserProfile()
        {
            bool bRetVal = false;
            try
            {
                CHCSignupBuilder oSignupBuilder = new CHCSignupBuilder();
                CHCUserInformation oUserInformation = oSignupBuilder.GetUserInformation();
                if (oUserInformation != null)
                {
                    CHCCommon oCommon = new CHCCommon();
                    XmlDocument doc = new XmlDocument();
                    // Parameters is created by doc but never added to it; the standalone element
                    // is what gets sent.
                    XmlNode oParameters = doc.CreateNode(XmlNodeType.Element, "Parameters", "");
                    // ImportNode makes a deep copy owned by doc, so AppendChild accepts it
                    // whatever document AddParameter built it in; the nine keys go in the order
                    // FIRSTNAME to ZIP.
                    oParameters.AppendChild(doc.ImportNode(oCommon.AddParameter("FIRSTNAME", oUserInformation.FirstName), true));
                    oParameters.AppendChild(doc.ImportNode(oCommon.AddParameter("LASTNAME", oUserInformation.LastName), true));
                    oParameters.AppendChild(doc.ImportNode(oCommon.AddParameter("ADDRESS", oUserInformation.Address), true));
                    oParameters.AppendChild(doc.ImportNode(oCommon.AddParameter("CITY", oUserInformation.City), true));
                    oParameters.AppendChild(doc.ImportNode(oCommon.AddParameter("COUNTRY", oUserInformation.Country), true));
                    oParameters.AppendChild(doc.ImportNode(oCommon.AddParameter("STATE", oUserInformation.State), true));
                    oParameters.AppendChild(doc.ImportNode(oCommon.AddParameter("PHONENO", oUserInformation.PhoneNo), true));
                    oParameters.AppendChild(doc.ImportNode(oCommon.AddParameter("FAXNO", oUserInformation.FaxNo), true));
                    oParameters.AppendChild(doc.ImportNode(oCommon.AddParameter("ZIP", oUserInformation.Zip), true));

                    UserManager.UserManager oUserManager = new UserManager.UserManager();
                    UserManager.Response oResponse = oUserManager.SetUserProfile(oConfig.GetHostName(), oConfig.GetHostPassword(), oUserInformation.Name, oParameters);
                    if (oResponse != null)
                        bRetVal = oResponse.Status;
                }
            }
            catch
            {
                bRetVal = false;
            }
            return bRetVal;
        }
    }
}
