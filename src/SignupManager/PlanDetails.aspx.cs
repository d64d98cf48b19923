/*
 * Reads the plan name held by CHCSignupBuilder and fetches that plan's XML from CHCPlanHandler. It
 * copies the description and the setup and promotional prices into labels, then lists the
 * remaining FinancialDetails values. All loading happens on the first request only.
 */
namespace SampleAutoSignup.SignupManager {
    using System;
    using System.Xml;
    using SampleAutoSignup.Common;

    /// <summary>
    /// Shows the details of the plan that SelectPlan's Details button saved in the builder.
    /// </summary>
    public class PlanDetails : System.Web.UI.Page {
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.WebControls.Label lblPlanName;
        protected System.Web.UI.WebControls.Label lblPlanDesc;
        protected System.Web.UI.WebControls.Label lblSetupPrice;
        protected System.Web.UI.WebControls.Label lblPromotionalPrice;
        protected System.Web.UI.WebControls.BulletedList blPeriods;

        protected void Page_Load(object sender, EventArgs e) {
            if (!this.Page.IsPostBack) {
                try {
                    CHCSignupBuilder oSignupBuilder = new CHCSignupBuilder();
                    CHCPlanHandler oPlanHandler = new CHCPlanHandler();
                    string strPlanName = oSignupBuilder.GetPlanInformation().PlanName;

                    XmlDocument oDocument = new XmlDocument();
                    oDocument.LoadXml(oPlanHandler.GetPlanDetails(strPlanName));

                    lblPlanName.Text = strPlanName;
                    // SelectSingleNode gives null when an element is missing, so a plan without it
                    // throws here and the catch shows the error label instead. Labels set before
                    // the failure keep their text.
                    lblPlanDesc.Text = oDocument.SelectSingleNode("//PlanDescription").InnerText;
                    lblSetupPrice.Text = oDocument.SelectSingleNode("//FinancialDetails/SetupPrice").InnerText;
                    lblPromotionalPrice.Text = oDocument.SelectSingleNode("//FinancialDetails/PromotionalPrice").InnerText;
                    // The billing periods are the other children of FinancialDetails, as SelectPlan
                    // lists them.
                    foreach (XmlNode oPeriod in oDocument.SelectSingleNode("//FinancialDetails")) {
                        // Only the value is listed, not the element name. A child holding 12.50
                        // adds 12.50, one holding N/A adds nothing, and the two price elements are
                        // skipped because they already have labels.
                        if ((oPeriod.InnerText != "N/A") && (oPeriod.Name != "SetupPrice") && (oPeriod.Name != "PromotionalPrice"))
                            blPeriods.Items.Add(oPeriod.InnerText);
                    }
                }
                catch {
                    lblError.ForeColor = System.Drawing.Color.Red;
                    lblError.Text = "Error fetching plan details. ";
                }
            }
        }

        protected void Back_Click(object sender, EventArgs e) {
            Response.Redirect("SelectPlan.aspx");
        }
    }
}
