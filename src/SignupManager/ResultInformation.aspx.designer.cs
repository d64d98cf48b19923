namespace SampleAutoSignup.SignupManager
{
    public partial class ResultInformation
    {
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trUserInformation;
        protected global::System.Web.UI.WebControls.Label lblUserStatus;
        protected global::System.Web.UI.WebControls.Label lblUserName;
        protected global::System.Web.UI.WebControls.Label lblUserPwd;
        protected global::System.Web.UI.WebControls.Label lblUserEmail;
        protected global::System.Web.UI.WebControls.Label lblPlanStatus;
        protected global::System.Web.UI.WebControls.Label lblSelectedPlan;
        protected global::System.Web.UI.WebControls.Label lblStartupPrice;
        protected global::System.Web.UI.WebControls.Label lblRecurringPrice;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trDomainStatus;
        protected global::System.Web.UI.WebControls.Label lblDomainStatus;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trDomainName;
        protected global::System.Web.UI.WebControls.Label lblDomainName;
        protected global::System.Web.UI.WebControls.Label lblDNSName;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trBillingInformation;
        protected global::System.Web.UI.WebControls.Label lblBillingStatus;
        protected global::System.Web.UI.WebControls.Label lblFirstName;
        protected global::System.Web.UI.WebControls.Label lblLastName;
        protected global::System.Web.UI.WebControls.Label lblEmailAddress;
        protected global::System.Web.UI.WebControls.Label lblPaymentGateway;
        protected global::System.Web.UI.WebControls.Label lblTotalAmount;
    }
}
