/*
 * Reads the host and user credentials and the user level from appSettings, and keeps the signup
 * options and detected server platforms in the current ASP.NET session. SaveSignupConfig must run
 * before the session readers; until then they return false or an empty string. SetServerConfig
 * parses a server list, asks CHCSignupManager for each server's details and records whether a
 * Windows or Linux server exists, which IsWindowServerExists and IsLinuxServerExists read back. A
 * static fatal-error flag and reason, shared by all requests, are set through SetFatalError before
 * a caller redirects to the error page.
 */
using System;
using SampleAutoSignup.Common;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;

namespace SampleAutoSignup.Common
{
    public class CHCConfiguration
    {
        /// <summary>
        /// Static, so the flag and reason are shared by every session and request in the
        /// application domain; nothing here resets them once set.
        /// </summary>
        private static bool bFatalError = false;
        private static string strFatalErrorReason;

        /// <summary>
        /// Returns the HostName setting, or an empty string when the key is absent, so callers can
        /// compare the result without a null check.
        /// </summary>
        public string GetHostName()
        {
            
            string myUsername = "";
            myUsername = System.Configuration.ConfigurationManager.AppSettings["HostName"];
            
                

            myUsername = (myUsername != null ? myUsername : "");

            return myUsername;
        }

        public static bool FatalError
        {
            get { return bFatalError; }
            set { bFatalError = value; }
        }

        public static string FatalErrorReason
        {
            get { return strFatalErrorReason; }
            set { strFatalErrorReason = value; }
        }

        /// <summary>
        /// Same pattern as GetHostName, for the HostPassword key.
        /// </summary>
        public string GetHostPassword()
        {
            string myPassword = "";

               myPassword =  System.Configuration.ConfigurationManager.AppSettings["HostPassword"];
               
            

            myPassword = (myPassword != null ? myPassword : "");

            return myPassword;
        }

        public string GetUserName()
        {
            string szUserName = "";

            szUserName = System.Configuration.ConfigurationManager.AppSettings["UserName"];
            
                
            szUserName = (szUserName != null ? szUserName : "");

            return szUserName;
        }

        public string GetUserPassword()
        {
            string szUserPassword = "";

            szUserPassword = System.Configuration.ConfigurationManager.AppSettings["UserPassword"];
              
            szUserPassword = (szUserPassword != null ? szUserPassword : "");

            return szUserPassword;

        }

        /// <summary>
        /// Callers compare the upper-case form of this value with "RESELLER" or "HOST", so the case
        /// of the setting doesn't matter; a missing key matches neither.
        /// </summary>
        public string GetUserLevel()
        {
            string szUserLevel = "";

            szUserLevel = System.Configuration.ConfigurationManager.AppSettings["UserLevel"];


            szUserLevel = (szUserLevel != null ? szUserLevel : "");

            return szUserLevel;
        }

        /// <summary>
        /// Overwrites any earlier reason, so the last error set is the one reported.
        /// </summary>
        public static void SetFatalError(string strErrorReason)
        {
            strFatalErrorReason = strErrorReason;
            bFatalError = true;
        }

        /// <summary>
        /// Stores the seven options in the session and returns true. With no current HTTP context,
        /// or if a write throws, it records a fatal error and returns false; values already written
        /// by then stay in the session.
        /// </summary>
        public bool SaveSignupConfig(bool bSignupEnabled, bool bShowProfile, bool bFreeSignup, bool bShowLicense, bool bAllowThirdLevelDomains, string strSignupMode, string strLicenseText)
        {
            bool bRetVal = false;
            try
            {
                if (HttpContext.Current != null)
                {
                    HttpContext.Current.Session["SignupEnabled"] = bSignupEnabled;
                    HttpContext.Current.Session["ShowProfile"] = bShowProfile;
                    HttpContext.Current.Session["FreeSignup"] = bFreeSignup;
                    HttpContext.Current.Session["ShowLicense"] = bShowLicense;
                    HttpContext.Current.Session["AllowThirdLevelDomains"] = bAllowThirdLevelDomains;
                    HttpContext.Current.Session["SignupMode"] = strSignupMode;
                    HttpContext.Current.Session["LicenseText"] = strLicenseText;
                    bRetVal = true;
                }
                else
                {

                    //Error occured durung Setting Configuration 
                    SetFatalError("Error occured while saving configuration.");
                }
            }
            catch
            {
                SetFatalError("Exception occured while saving configuration.");
            }

            return bRetVal;
        }

        /// <summary>
        /// Returns false when the option was never saved, when there is no context or session, or
        /// when the stored value doesn't parse. SaveSignupConfig stores a boxed bool, whose
        /// ToString gives "True" or "False", which bool.Parse reads back.
        /// </summary>
        public bool IsSignupEnabled()
        {
            bool bRetVal = false;
            try
            {
                bRetVal = bool.Parse(HttpContext.Current.Session["SignupEnabled"].ToString());
            }
            catch
            {

            }
            return bRetVal;
        }

        /// <summary>
        /// Same fallback as IsSignupEnabled, for the ShowProfile key.
        /// </summary>
        public bool IsShowProfile()
        {
            bool bRetVal = false;
            try
            {
                bRetVal = bool.Parse(HttpContext.Current.Session["ShowProfile"].ToString());
            }
            catch
            {

            }
            return bRetVal;
        }

        public bool IsFreeSignup()
        {
            bool bRetVal = false;
            try
            {
                bRetVal = bool.Parse(HttpContext.Current.Session["FreeSignup"].ToString());
            }
            catch
            {

            }
            return bRetVal;
        }

        public bool IsShowLicense()
        {
            bool bRetVal = false;
            try
            {
                bRetVal = bool.Parse(HttpContext.Current.Session["ShowLicense"].ToString());
            }
            catch
            {

            }
            return bRetVal;
        }
        public bool IsAllowThirdLvlDom()
        {
            bool bRetVal = false;
            try
            {
                bRetVal = bool.Parse(HttpContext.Current.Session["AllowThirdLevelDomains"].ToString());
            }
            catch
            {

            }
            return bRetVal;
        }

        /// <summary>
        /// Returns the stored mode, or an empty string when it was never saved or there is no
        /// session.
        /// </summary>
        public string GetSignupMode()
        {
            string strRetVal = "";
            try
            {
                strRetVal = HttpContext.Current.Session["SignupMode"].ToString();
            }
            catch
            {

            }
            return strRetVal;
        }

        public string GetLicenceText()
        {
            string strRetVal = "";
            try
            {
                strRetVal = HttpContext.Current.Session["LicenseText"].ToString();
            }
            catch
            {

            }
            return strRetVal;
        }

        /// <summary>
        /// Expects XML with RecordRow elements at any depth, each with a ServerName child. Returns
        /// true if at least one row has a non-empty ServerName, whatever its platform. Invalid XML
        /// or a failed lookup returns false, but flags already written stay set. Example: rows "A"
        /// on Windows and "B" on Linux set both flags; a row with an empty ServerName is skipped.
        /// </summary>
        public bool SetServerConfig(string strServers)
        {
            bool bRetVal = false;

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(strServers);

                XmlNodeList nodeList;
                nodeList = doc.SelectNodes("//RecordRow");

                foreach (XmlNode node1 in nodeList)
                {
                    string strServerName = "";
                    if (node1.SelectSingleNode("ServerName") != null)
                    {
                        strServerName = node1.SelectSingleNode("ServerName").InnerText;
                        if (!string.IsNullOrEmpty(strServerName))
                        {
                            // Windows is checked first, and Linux only when the server isn't
                            // Windows; each check makes its own GetServerDetails call. This method
                            // only sets the flags to "1" and never removes them, so a later call
                            // keeps flags set earlier.
                            if (CheckIfWindowsServer(strServerName))
                                HttpContext.Current.Session["WindowServerExist"] = "1";
                            else if (CheckIfLinuxServer(strServerName))
                                HttpContext.Current.Session["LinuxServerExist"] = "1";

                            bRetVal = true;
                        }
                    }
                }


            }
            catch
            {
                bRetVal = false;
            }


            return bRetVal;
        }

        /// <summary>
        /// Returns true when the first Platform element in the server's details reads WINDOWS in
        /// any case. Empty details or a missing Platform give false, while malformed details make
        /// LoadXml throw to the caller.
        /// </summary>
        public bool CheckIfWindowsServer(string strServerName)
        {
            bool bRetVal = false;
            CHCSignupManager oSignupManager = new CHCSignupManager();
            string strServerDetails = oSignupManager.GetServerDetails(strServerName);

            if (!string.IsNullOrEmpty(strServerDetails))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(strServerDetails);
                if (doc.SelectSingleNode("//Platform") != null)
                {
                    string platform = doc.SelectSingleNode("//Platform").InnerText;
                    if (platform.ToUpper() == "WINDOWS")
                        bRetVal = true;
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Same lookup as CheckIfWindowsServer, matching LINUX instead; calling both for one server
        /// fetches its details twice.
        /// </summary>
        public bool CheckIfLinuxServer(string strServerName)
        {
            bool bRetVal = false;
            CHCSignupManager oSignupManager = new CHCSignupManager();
            string strServerDetails = oSignupManager.GetServerDetails(strServerName);

            if (!string.IsNullOrEmpty(strServerDetails))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(strServerDetails);
                if (doc.SelectSingleNode("//Platform") != null)
                {
                    string platform = doc.SelectSingleNode("//Platform").InnerText;
                    if (platform.ToUpper() == "LINUX")
                        bRetVal = true;
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// True only when the session holds "1" under WindowServerExist, the value SetServerConfig
        /// writes; no context or no value gives false.
        /// </summary>
        public bool IsWindowServerExists()
        {

            bool bRetVal = false;
            if (HttpContext.Current != null)
            {
                string strServer = HttpContext.Current.Session["WindowServerExist"] != null ? HttpContext.Current.Session["WindowServerExist"].ToString() : "";
                bRetVal = strServer == "1" ? true : false;
            }
            return bRetVal;
        }

        public bool IsLinuxServerExists()
        {

            bool bRetVal = false;
            if (HttpContext.Current != null)
            {
                string strServer = HttpContext.Current.Session["LinuxServerExist"] != null ? HttpContext.Current.Session["LinuxServerExist"].ToString() : "";
                bRetVal = strServer == "1" ? true : false;
            }
            return bRetVal;
        }

    }
}
