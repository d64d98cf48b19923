/*
 * Performs the signup on the first load of the summary page and shows the outcome. Using the
 * details CHCSignupBuilder has gathered, it creates a new user and stops if that fails, then sells
 * the plan and its addons. It adds a domain or subdomain at reseller level, registers the payment,
 * and fills the labels with plan, user, domain and billing details and each step's status.
 * RemoveFields hides rows that don't apply first. Any exception sets the shared fatal error and
 * redirects to the error page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using SampleAutoSignup.Common;
using SampleAutoSignup.UserManager;
using SampleAutoSignup.DomainManager;
using SampleAutoSignup.DNSManager;
using System.Drawing;

namespace SampleAutoSignup.SignupManager
{
    public partial class ResultInformation : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The signup steps run only on the first request; a postback, such as the Next button,
            // doesn't repeat the user, plan, domain or payment calls.
            if (!this.Page.IsPostBack)
            {
                try
                {

                    RemoveFields();

                    CHCSignupBuilder oSignupBuilder = new CHCSignupBuilder();
                    CHCSignupInformation signupInfo = oSignupBuilder.GetSignupInfo();

                    CHCConfiguration myConfig = new CHCConfiguration();
                    CHCUserHandler oUserHandler = new CHCUserHandler();
                    CHCPlanHandler oPlanHandler = new CHCPlanHandler();
                    CHCBillingHandler oBillingHandler = new CHCBillingHandler();
                    CHCDomainHandler oDomainHandler = new CHCDomainHandler();

                    CHCPlanInformation oPlanInformation = signupInfo.PlanInformation;
                    CHCUserInformation oUserInformation = signupInfo.UserInformation;
                    CHCDomainInformation oDomainInformation = signupInfo.DomainInformation;

                    bool bPlanSoldResult = false;
                    bool bPaymentRegisteredStatus = false;

                    // A null signupInfo or user information throws here, and the catch then
                    // redirects to the error page.
                    if (oUserInformation.IsNewUser == true)
                    {
                        SampleAutoSignup.UserManager.Response res = oUserHandler.CreateUser();
                        if (res.Status)
                        {
                            lblUserStatus.ForeColor = Color.Green;
                            lblUserStatus.Text = "User created successfully.";
                        }
                        else
                        {
                            lblUserStatus.ForeColor = Color.Red;
                            // Encoded like the user-entered values below, so any markup in the
                            // error text shows as text. After the return below, none of the later
                            // labels are filled.
                            lblUserStatus.Text = Server.HtmlEncode(res.ErrorDescription);
                            // A user that can't be created gets nothing: a taken name would
                            // otherwise have its profile, plan and payment set on another's account.
                            return;
                        }

                        // The profile is set only for a new user, and only when the ShowProfile
                        // option saved in the session is on.
                        if (myConfig.IsShowProfile())
                        {
                            oUserHandler.SetUserProfile();
                        }

                    }
                    else
                    {
                        trUserInformation.Visible = false;
                    }

                    // Only a positive result counts as a sale, and that number is passed to
                    // SellAddons. Example: 12 sells the addons against 12 and shows the plan as
                    // sold; 0 or -1 skips the addons and shows the plan error.
                    int intPlan = oPlanHandler.SellPlan();
                    if (intPlan > 0)
                        bPlanSoldResult = true;

                    if (bPlanSoldResult == true)
                    {
                        oPlanHandler.SellAddons(intPlan);
                    }


                    // At any level other than RESELLER no domain is added, and the domain status
                    // label stays empty.
                    if (myConfig.GetUserLevel().ToUpper() == "RESELLER")
                    {
                        SampleAutoSignup.DomainManager.Response res;
                        if (oDomainInformation.IsSubDomain)
                            res = oDomainHandler.AddSubDomain();
                        else
                            res = oDomainHandler.AddDomain();

                        if (res.Status)
                        {
                            lblDomainStatus.ForeColor = Color.Green;
                            lblDomainStatus.Text = "Domain added successfully.";
                        }
                        else
                        {
                            lblDomainStatus.ForeColor = Color.Red;
                            lblDomainStatus.Text = "Error occured while adding successfully.";
                        }
                    }

                    // Runs whether or not the plan or domain step succeeded; RegisterPayment reads
                    // the billing details through its own CHCSignupBuilder.
                    bPaymentRegisteredStatus = oBillingHandler.RegisterPayment();

                    if (signupInfo != null)
                    {
                        CHCBillingInformation oBillingInformation = signupInfo.BillingInformation;
                        if (oPlanInformation != null)
                        {
                            lblSelectedPlan.Text = oPlanInformation.PlanName;
                            lblStartupPrice.Text = oPlanInformation.StartupPrice;
                            lblRecurringPrice.Text = oPlanInformation.RecurringPrice;
                        }
                        if (oUserInformation != null)
                        {
                            lblUserName.Text = Server.HtmlEncode(oUserInformation.Name);
                            lblUserPwd.Text = Server.HtmlEncode(oUserInformation.Password);
                            lblUserEmail.Text = Server.HtmlEncode(oUserInformation.Email);
                        }
                        if (oDomainInformation != null)
                        {
                            lblDNSName.Text = Server.HtmlEncode(oDomainInformation.ServerName);
                            // The domain name is shown only at reseller level, matching the domain
                            // step above.
                            if (myConfig.GetUserLevel().ToUpper() == "RESELLER")
                            {
                                lblDomainName.Text = Server.HtmlEncode(oDomainInformation.DomainName);
                            }
                        }
                        if (oBillingInformation != null)
                        {
                            lblFirstName.Text = Server.HtmlEncode(oBillingInformation.FirstName);
                            lblLastName.Text = Server.HtmlEncode(oBillingInformation.LastName);
                            lblEmailAddress.Text = Server.HtmlEncode(oBillingInformation.Email);
                            lblPaymentGateway.Text = Server.HtmlEncode(oBillingInformation.PaymentGateway);
                        }
                        lblTotalAmount.Text = oSignupBuilder.GetTotalAmount().ToString();

                        if (bPlanSoldResult)
                        {
                            lblPlanStatus.ForeColor = Color.Green;
                            lblPlanStatus.Text = "Plan Sold successfully.";
                        }
                        else
                        {
                            lblPlanStatus.ForeColor = Color.Red;
                            lblPlanStatus.Text = "Error occured while selling plan.";
                        }

                        if (bPaymentRegisteredStatus)
                        {
                            lblBillingStatus.ForeColor = Color.Green;
                            lblBillingStatus.Text = "Payment registered successfully.";
                        }
                        else
                        {
                            lblBillingStatus.ForeColor = Color.Red;
                            lblBillingStatus.Text = "Error occured while registering payment.";
                        }

                    }
                    else
                    {
                        lblError.ForeColor = Color.Red;
                        lblError.Text += "Error occured while loading signup summary. ";
                    }
                }
                catch
                {
                    SampleAutoSignup.Common.CHCConfiguration.SetFatalError("Exception occured while displaying Result Information.");
                    Response.Redirect("../Error.aspx");
                }
            }
        }

        /// <summary>
        /// Hides the billing row when the saved signup is free, and the domain rows at HOST level.
        /// A level that is neither HOST nor RESELLER keeps the domain rows visible even though no
        /// domain is added.
        /// </summary>
        private void RemoveFields()
        {
            CHCConfiguration myConfig = new CHCConfiguration();
            bool bFreeSignup = myConfig.IsFreeSignup();
            if (bFreeSignup)
                trBillingInformation.Visible = false;

            if (myConfig.GetUserLevel().ToUpper() == "HOST")
            {
                trDomainName.Visible = false;
                trDomainStatus.Visible = false;
            }
        }

        protected void Next_Click(object sender, EventArgs e)
        {
            Response.Redirect("BillingInformation.aspx");
        }

    }
}
