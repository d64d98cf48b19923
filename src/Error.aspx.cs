/*
 * Shows the stored fatal-error reason on the error page, with a generic message when no fatal
 * error is flagged or the reason is empty. Pages such as the billing step record an error through
 * CHCConfiguration before redirecting here.
 */
namespace SampleAutoSignup {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class Error : System.Web.UI.Page {
        private string strErrorReason;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Label lblError;
        protected void Page_Load(object sender, System.EventArgs e) {
            if (SampleAutoSignup.Common.CHCConfiguration.FatalError) {
                strErrorReason = SampleAutoSignup.Common.CHCConfiguration.FatalErrorReason;
                if (string.IsNullOrEmpty(strErrorReason)) strErrorReason = "Some Unhandled Exception Occured.";
            }
            else strErrorReason = "Some Unhandled Exception Occured.";
            lblError.Text = strErrorReason;
        }
    }
}
