namespace SampleAutoSignup.SignupManager
{
    public partial class DomainInformation
    {
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trStep_PlanInfo;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trStep_UserInfo;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trStep_DomainInfo;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trStep_BillingInfo;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.DropDownList ddlServers;
        protected global::System.Web.UI.WebControls.TextBox tbDomainName;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSubDomain;
        protected global::System.Web.UI.WebControls.CheckBox cbSubDomain;
        protected global::System.Web.UI.WebControls.TextBox tbSubDomainName;
        protected global::System.Web.UI.WebControls.DropDownList ddlDomains;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Button btnNext;
    }
}
