/*
 * Groups the four parts of a signup in a plain holder class and wraps calls to the remote DNS and
 * domain managers. Each handler method reads host credentials from a fresh CHCConfiguration,
 * builds its inputs, makes one manager call and returns either the reply's XML text or the raw
 * response. The add methods read the domain, user and plan sections from a fresh CHCSignupBuilder,
 * so those sections must already be saved there. Every exception is swallowed: the XML-returning
 * methods then yield an empty string and the add methods yield null.
 */
namespace SampleAutoSignup.Common
{
    using System.Xml;
    using System.Web;
    /// <summary>
    /// Plain holder with no checks; each property stores and returns its section as given, null
    /// included.
    /// </summary>
    public class CHCSignupInformation
    {
        CHCPlanInformation oPlanInformation;
        CHCUserInformation oUserInformation;
        CHCDomainInformation oDomainInformation;
        CHCBillingInformation oBillingInformation;

        public CHCPlanInformation PlanInformation { get { return oPlanInformation; } set { oPlanInformation = value; } }

        public CHCUserInformation UserInformation { get { return oUserInformation; } set { oUserInformation = value; } }
        public CHCDomainInformation DomainInformation { get { return oDomainInformation; } set { oDomainInformation = value; } }
        public CHCBillingInformation BillingInformation { get { return oBillingInformation; } set { oBillingInformation = value; } }
    }

    public class CHCDomainHandler
    {

        /// <summary>
        /// Returns the DNS server list as the reply's outer XML, or an empty string if the call
        /// throws or gives back no response.
        /// </summary>
        public string GetDNSServers()
        {                      
            string result = "";
            
            DNSManager.Response oResponse = new DNSManager.Response();
            try
            {
                CHCConfiguration oConfig = new CHCConfiguration();
                string strHostName = oConfig.GetHostName();
                string strHostPassword = oConfig.GetHostPassword();


                // The host name doubles as the user name here, unlike AddDomain and AddSubDomain,
                // which read a separate user name from configuration.
                string strUserName = strHostName;

                DNSManager.DNSManager oDNSManager = new DNSManager.DNSManager();

                oResponse=oDNSManager.GetDNSServers(strHostName, strHostPassword, strUserName);

                if (oResponse != null)
                    result = oResponse.Result.OuterXml;
            }
            catch
            {
                oResponse = null;
            }

            return result;
        }
        /// <summary>
        /// Creates a website for the saved domain and returns the domain manager's reply. It
        /// returns null when the domain or user section is missing, no plan section exists or the
        /// user's Name is empty, and also when anything throws, so a caller can't tell these cases
        /// apart from the result alone.
        /// </summary>
        public DomainManager.Response AddDomain()
        {
            DomainManager.Response oResponse = null;

            try
            {
                CHCSignupBuilder oSignupBuilder = new CHCSignupBuilder();

                CHCDomainInformation oDomainInformation = oSignupBuilder.GetDomainInformation();
                CHCUserInformation oUserInformation = oSignupBuilder.GetUserInformation();

                if (oDomainInformation != null && oUserInformation != null)
                {
                    //check if parameters are set
                    CHCPlanInformation oPlanInformation = oSignupBuilder.GetPlanInformation();

                    // The plan section is fetched only to confirm that one exists; none of its
                    // values reach the call.
                    if (oPlanInformation != null && !string.IsNullOrEmpty(oUserInformation.Name))
                    {
                        CHCConfiguration oConfig = new CHCConfiguration();
                        string strHostName = oConfig.GetHostName();
                        string strHostPassword = oConfig.GetHostPassword();
                        string strUserName = oConfig.GetUserName();

                        string strDomainName = oDomainInformation.DomainName;
                        // The user's Name is what goes into the plan-title argument of the call.
                        string strPlanTitle = oUserInformation.Name;
                        string strServerIP = oDomainInformation.ServerIP;

                        XmlDocument oDocument = new XmlDocument();
                        // An empty Parameters element is passed as the last argument; nothing is
                        // added to it.
                        XmlNode oParamsNode = oDocument.CreateNode(XmlNodeType.Element, "Parameters", "");

                        DomainManager.DomainManager oDomainManager = new DomainManager.DomainManager();

                        oResponse = oDomainManager.AddWebsite(strHostName, strHostPassword, strUserName, strDomainName, strPlanTitle, "namebased", strServerIP, oParamsNode);
                    }
                }
            }
            catch
            {
                oResponse = null;
            }

            return oResponse;
        }
        /// <summary>
        /// Same guards and credentials as AddDomain, but it also passes the saved subdomain name
        /// ahead of the parent domain name; null means a guard failed, the call threw or the
        /// manager returned null.
        /// </summary>
        public DomainManager.Response AddSubDomain()
        {
            DomainManager.Response oResponse = null;

            try
            {
                CHCSignupBuilder oSignupBuilder = new CHCSignupBuilder();

                CHCDomainInformation oDomainInformation = oSignupBuilder.GetDomainInformation();
                CHCUserInformation oUserInformation = oSignupBuilder.GetUserInformation();

                if (oDomainInformation != null && oUserInformation != null)
                {
                    //check if parameters are set
                    CHCPlanInformation oPlanInformation = oSignupBuilder.GetPlanInformation();

                    if (oPlanInformation != null && !string.IsNullOrEmpty(oUserInformation.Name))
                    {
                        CHCConfiguration oConfig = new CHCConfiguration();
                        string strHostName = oConfig.GetHostName();
                        string strHostPassword = oConfig.GetHostPassword();
                        string strUserName = oConfig.GetUserName();

                        string strDomainName = oDomainInformation.DomainName;
                        string strPlanTitle = oUserInformation.Name;
                        string strServerIP = oDomainInformation.ServerIP;                                                
                        string strSubDomain = oDomainInformation.SubDomainName;

                        XmlDocument oDocument = new XmlDocument();
                        XmlNode oParamsNode = oDocument.CreateNode(XmlNodeType.Element, "Parameters", "");

                        DomainManager.DomainManager oDomainManager = new DomainManager.DomainManager();

                        oResponse = oDomainManager.AddSubDomain(strHostName, strHostPassword, strUserName, strSubDomain, strDomainName, strPlanTitle, "namebased", strServerIP, oParamsNode);
                    }
                }
            }
            catch
            {
                oResponse = null;
            }

            return oResponse;
        }

        /// <summary>
        /// Lists websites for the given user name using the configured host credentials; returns
        /// the reply's outer XML, or an empty string if the call throws or returns no response.
        /// </summary>
        public string GetDomains(string strUserName)
        {
            string result = "";

            try
            {
                CHCConfiguration oConfig = new CHCConfiguration();
                string strHostName = oConfig.GetHostName();
                string strHostPassword = oConfig.GetHostPassword();

                XmlDocument oDocument = new XmlDocument();
                XmlNode oParamsNode = oDocument.CreateNode(XmlNodeType.Element, "Parameters", "");

                DomainManager.DomainManager oDomainManager = new DomainManager.DomainManager();
                DomainManager.Response oResponse = oDomainManager.GetWebsites(strHostName, strHostPassword, strUserName, oParamsNode);

                // A response whose Result is null throws here and is caught below, so that case
                // also ends with an empty string.
                if (oResponse != null)
                    result = oResponse.Result.OuterXml;
            }
            catch
            {

            }

            return result;
        }
    }
}
