namespace SampleAutoSignup {
    using System;
    using System.Web;
    using SampleAutoSignup.Common;

    /// <summary>
    /// The start: runs the setup checks for the visitor and sends them to the first step of the
    /// wizard, or to the error page with the reason recorded.
    /// </summary>
    public class Default : System.Web.UI.Page {
        protected void Page_Load(object sender, System.EventArgs e) {
            bool bRetVal = false;
            CHCSignupManager oSignupManager = new CHCSignupManager();
            CHCConfiguration oConfig = new CHCConfiguration();

            if (oSignupManager.ValidateResources() && oSignupManager.ValidateUser() && oSignupManager.InitSignupSettings()) {
                string strWebServers = oSignupManager.GetWebServers();
                if (!string.IsNullOrEmpty(strWebServers)) {
                    if (!oConfig.IsSignupEnabled()) CHCConfiguration.SetFatalError("Signup is not enabled.");
                    else if (!oConfig.SetServerConfig(strWebServers)) CHCConfiguration.SetFatalError("No Web Server Found.");
                    else bRetVal = true;
                }
            }

            Response.Redirect(bRetVal ? "SignupManager/SelectPlan.aspx" : "Error.aspx");
        }
    }
}
