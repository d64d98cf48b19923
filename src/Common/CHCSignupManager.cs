/*
 * Drives the setup and lookup steps of signup: it checks which kind of account the configuration
 * describes, confirms the signup user, loads signup settings, and looks up web servers, server
 * addresses and the amount due. One CHCUserHandler, CHCConfiguration and CHCSignupBuilder per
 * instance are shared by all methods. ValidateResources hands configured credentials to the
 * builder, and the server lookups read host credentials from that builder. Failures come back as
 * false or an empty string, in most paths together with a message stored through CHCConfiguration.
 */
namespace SampleAutoSignup.Common
{
    using System;
    using System.Xml;
    using System.Web;

    public class CHCSignupManager
    {
        private CHCUserHandler oUserHandler = new CHCUserHandler();
        private CHCConfiguration oConfig = new CHCConfiguration();
        private CHCSignupBuilder oSignupBuilder = new CHCSignupBuilder();

        /// <summary>
        /// Compares the configured user level case-insensitively and passes the matching
        /// credentials to the signup builder: host name and password for HOST, and those plus user
        /// name and password for RESELLER. Returns true only when the builder accepts them; for
        /// example, a level of "reseller" whose credentials the builder rejects gives false and an
        /// error message.
        /// </summary>
        public bool ValidateResources() 
        {
            bool bStatus = false;

            try
            {
                string strUserLevel = oConfig.GetUserLevel();

                // An empty or missing level skips every branch and returns false without recording
                // any error message.
                if (!string.IsNullOrEmpty(strUserLevel))
                {
                    if (strUserLevel.ToUpper() == "HOST")
                    {
                        string strHostName = oConfig.GetHostName();
                        string strHostPassword = oConfig.GetHostPassword();

                        bool bInitializeStatus = oSignupBuilder.SetHostInfo(strHostName, strHostPassword);

                        if (bInitializeStatus)
                        {
                            bStatus = true;
                        }
                        else
                        {
                            bStatus = false;
                            CHCConfiguration.SetFatalError("Error occured while Validating User Resources.");
                        }
                    }
                    else if (strUserLevel.ToUpper() == "RESELLER")
                    {
                        string strHostName = oConfig.GetHostName();
                        string strHostPassword = oConfig.GetHostPassword();
                        string strUserName = oConfig.GetUserName();
                        string strUserPassword = oConfig.GetUserPassword();

                        bool bInitializeStatus = oSignupBuilder.SetResellerInfo(strHostName, strHostPassword, strUserName, strUserPassword);

                        if (bInitializeStatus)
                        {
                            bStatus = true;
                        }
                        else
                        {
                            bStatus = false;
                            CHCConfiguration.SetFatalError("Error occured while Validating User Resources.");
                        }
                    }
                    else
                    {
                        // Any other level sets the flag and reason fields directly instead of
                        // calling SetFatalError, and the result stays false.
                        CHCConfiguration.FatalError = true;
                        CHCConfiguration.FatalErrorReason = "User Resources are invalid.";
                    }
                }
                
            }
            catch
            {
                bStatus = false;                
                CHCConfiguration.SetFatalError("Exception occured while validating user resources.");
            }

            return bStatus;

        }

        /// <summary>
        /// Checks the user name and password held by the signup builder through the user handler; a
        /// rejected check or an exception records an error message and returns false.
        /// </summary>
        public bool ValidateUser()
        {
            bool bStatus = false;
            try
            {
                string strUserName = oSignupBuilder.GetUserName();
                string strUserPassword = oSignupBuilder.GetUserPassword();

                bStatus = oUserHandler.ValidateUser(strUserName, strUserPassword);

                if (!bStatus)
                    CHCConfiguration.SetFatalError("Invalid User.");
            }
            catch
            {
                CHCConfiguration.SetFatalError("Exception occured while Validating User.");
            }

            return bStatus;
        }

        /// <summary>
        /// Fetches the signup configuration XML, copies its settings into CHCConfiguration through
        /// SaveSignupConfig and returns true. An empty configuration, or any parse or save
        /// exception, leaves the result false and records an error message.
        /// </summary>
        public bool InitSignupSettings()
        {
            bool bStatus = false;

            try
            {
                string strSignupConfig = oUserHandler.GetSignupConfig();

                if (!string.IsNullOrEmpty(strSignupConfig))
                {
                    XmlDocument oDocument = new XmlDocument();
                    oDocument.LoadXml(strSignupConfig);

                    // Each setting is found by element name anywhere in the document, and a
                    // missing element reads as an empty string. Only text equal to TRUE in any
                    // letter case counts as true, so "True" gives true while "yes" or "1" gives
                    // false.
                    string strSignupEnabled = (oDocument.SelectSingleNode("//SignupEnabled") != null) ? oDocument.SelectSingleNode("//SignupEnabled").InnerText : "";

                    bool bSignupEnabled = (strSignupEnabled.ToUpper() == "TRUE") ? true : false;

                    string strShowProfile = (oDocument.SelectSingleNode("//ShowProfile") != null) ? oDocument.SelectSingleNode("//ShowProfile").InnerText : "";

                    bool bShowProfile = (strShowProfile.ToUpper() == "TRUE") ? true : false;

                    string strFreeSignup = (oDocument.SelectSingleNode("//FreeSignup") != null) ? oDocument.SelectSingleNode("//FreeSignup").InnerText : "";

                    bool bFreeSignup = (strFreeSignup.ToUpper() == "TRUE") ? true : false;

                    string strShowLicense = (oDocument.SelectSingleNode("//ShowLicense") != null) ? oDocument.SelectSingleNode("//ShowLicense").InnerText : "";

                    bool bShowLicense = (strShowLicense.ToUpper() == "TRUE") ? true : false;

                    string strAllowThirdLevelDomains = (oDocument.SelectSingleNode("//AllowThirdLevelDomains") != null) ? oDocument.SelectSingleNode("//AllowThirdLevelDomains").InnerText : "";

                    bool bAllowThirdLevelDomains = (strAllowThirdLevelDomains.ToUpper() == "TRUE") ? true : false;

                    // Mode and license text are passed on as raw strings, empty when their
                    // elements are absent.
                    string strSignupMode = (oDocument.SelectSingleNode("//SignupMode") != null) ? oDocument.SelectSingleNode("//SignupMode").InnerText : "";
                    
                    string strLicenseText = (oDocument.SelectSingleNode("//LicenseText") != null) ? oDocument.SelectSingleNode("//LicenseText").InnerText : "";


                    oConfig.SaveSignupConfig(bSignupEnabled, bShowProfile, bFreeSignup, bShowLicense, bAllowThirdLevelDomains, strSignupMode, strLicenseText);

                   

                    bStatus = true;
                }
                else
                {
                    CHCConfiguration.SetFatalError("Error occured while initializing settings.");
                }
                
            }
            catch
            {
                CHCConfiguration.SetFatalError("Exception occured while initializing settings.");
            }

            return bStatus;
        }

        /// <summary>
        /// Asks the server manager for servers whose role parameter is "Web Server" and returns the
        /// reply's outer XML. Host credentials come from the signup builder, not from configuration
        /// as in ValidateResources.
        /// </summary>
        public string GetWebServers()
        {
            string strWebServers = "";

            try
            {
                SampleAutoSignup.ServerManager.ServerManager oServerManager = new SampleAutoSignup.ServerManager.ServerManager();
                string strHostName = oSignupBuilder.GetHostName();
                string strHostPassword = oSignupBuilder.GetHostPassword();

                XmlDocument oDocument = new XmlDocument();
                CHCCommon cCommon = new CHCCommon();
                XmlNode oParamsNode = oDocument.CreateNode(XmlNodeType.Element, "Parameters", "");
                // ImportNode copies the parameter node built by CHCCommon into this document so
                // that it can be appended here.
                oParamsNode.AppendChild(oDocument.ImportNode(cCommon.AddParameter("role", "Web Server"), true));
                
                SampleAutoSignup.ServerManager.Response oResponse= oServerManager.GetServers(strHostName, strHostPassword, oParamsNode);

                // A null response or Result throws here and lands in the catch, which records an
                // error and returns an empty string.
                strWebServers = oResponse.Result.OuterXml;
            }
            catch
            {
                CHCConfiguration.SetFatalError("Exception occured while getting servers.");
                strWebServers = "";
            }

            return strWebServers;
        }

        /// <summary>
        /// Returns the details XML for one named server, or an empty string plus an error message
        /// if the call or reading the reply fails.
        /// </summary>
        public string GetServerDetails(string strServerName)
        {
            string strServerDetails = "";

            try
            {
                SampleAutoSignup.ServerManager.ServerManager oServerManager = new SampleAutoSignup.ServerManager.ServerManager();
                string strHostName = oSignupBuilder.GetHostName();
                string strHostPassword = oSignupBuilder.GetHostPassword();

                XmlDocument oDocument = new XmlDocument();
                XmlNode oParamsNode = oDocument.CreateNode(XmlNodeType.Element, "Parameters", "");

                SampleAutoSignup.ServerManager.Response oResponse = oServerManager.GetServerDetails(strHostName, strHostPassword, strServerName, oParamsNode);

                strServerDetails = oResponse.Result.OuterXml;
            }
            catch
            {
                CHCConfiguration.SetFatalError("Exception occured while getting servers.");
                strServerDetails = "";
            }

            return strServerDetails;
        }

        /// <summary>
        /// Takes the first IPAddress element found anywhere in the server details, and returns an
        /// empty string when the details are empty or contain no such element. The parse here is
        /// outside any try, so malformed details throw to the caller.
        /// </summary>
        public string GetServerIP(string strServerName)
        {
            string strServerIP = "";

            string strData = GetServerDetails(strServerName);
            if (!string.IsNullOrEmpty(strData))
            {
                XmlDocument oDocument = new XmlDocument();
                oDocument.LoadXml(strData);
                if (oDocument.SelectSingleNode("//IPAddress") != null)
                    strServerIP = oDocument.SelectSingleNode("//IPAddress").InnerText;
            }

            return strServerIP;
        }
        
        /// <summary>
        /// Appends a USD suffix to the builder's total amount; a total of 49.95 gives "49.95 USD".
        /// </summary>
        public string GetArrears()
        {
            string strArrears = "";

            strArrears = oSignupBuilder.GetTotalAmount().ToString() + " USD";

            return strArrears;
        }
    }
}
