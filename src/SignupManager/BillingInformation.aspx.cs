/*
 * Runs the billing step of the signup wizard. On the first request it fills the payment gateway
 * list from the billing handler's XML, prefills the contact fields from the saved user section and
 * shows the chosen plan, its prices and the amount due. An exception there records a fatal error
 * and redirects to the error page. Next checks the validators, gathers the fields and card details
 * into a billing section, saves it through the signup builder and moves to the result page, while
 * Back returns to the domain step without saving anything.
 */
namespace SampleAutoSignup.SignupManager {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Xml;
    using SampleAutoSignup.Common;

    public class BillingInformation : System.Web.UI.Page {
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.WebControls.TextBox tbFirstName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbNewUserPassword;
        protected System.Web.UI.WebControls.TextBox tbLastName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbEmailAddress;
        protected System.Web.UI.WebControls.TextBox tbEmailAddress;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbNewUserName;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected System.Web.UI.WebControls.TextBox tbBillingAddress;
        protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator2;
        protected System.Web.UI.WebControls.TextBox tbCity;
        protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator3;
        protected System.Web.UI.WebControls.TextBox tbCountry;
        protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator4;
        protected System.Web.UI.WebControls.TextBox tbStateProvince;
        protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator5;
        protected System.Web.UI.WebControls.TextBox tbPhoneNo;
        protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator6;
        protected System.Web.UI.WebControls.TextBox tbFaxNo;
        protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator7;
        protected System.Web.UI.WebControls.TextBox tbZipCode;
        protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator8;
        protected System.Web.UI.WebControls.Label lblArrears;
        protected System.Web.UI.WebControls.DropDownList ddlPaymentGateways;
        protected System.Web.UI.WebControls.TextBox tbCCNum;
        protected System.Web.UI.WebControls.TextBox tbCCV2;
        protected System.Web.UI.WebControls.DropDownList ddlExpMonth;
        protected System.Web.UI.WebControls.DropDownList ddlExpYear;
        protected System.Web.UI.WebControls.Button btnBack;
        protected System.Web.UI.WebControls.Button btnNext;
        
        protected System.Web.UI.HtmlControls.HtmlTableRow trStep_PlanInfo;
        protected System.Web.UI.WebControls.Image Image4;
        protected System.Web.UI.HtmlControls.HtmlTableRow trStep_UserInfo;
        protected System.Web.UI.WebControls.Image Image2;
        protected System.Web.UI.HtmlControls.HtmlTableRow trStep_DomainInfo;
        protected System.Web.UI.WebControls.Image Image3;
        protected System.Web.UI.HtmlControls.HtmlTableRow trStep_BillingInfo;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Label lblSelectedPlan;
        protected System.Web.UI.WebControls.Label lblStartupPrice;
        protected System.Web.UI.WebControls.Label lblRecurringPrice;
        protected System.Web.UI.WebControls.Label lblUserName;
        protected System.Web.UI.WebControls.Label lblTotalAmount;
        protected void Page_Load(object sender, System.EventArgs e) {
            // Runs only on the first request; on a postback, prefilling again would replace the
            // values the user posted before Next_Click reads them.
            if (!this.Page.IsPostBack) {
                try {
                    // The manager is used only for the amount-due text.
                    CHCSignupManager oSignupManager = new CHCSignupManager();
                    CHCBillingHandler oBillingHandler = new CHCBillingHandler();
                    string strGatewaysList;

                    strGatewaysList = oBillingHandler.GetPaymentGateways();

                    XmlDocument oDocument = new XmlDocument();
                    // An empty or malformed gateway reply throws here and takes the catch path to
                    // the error page.
                    oDocument.LoadXml(strGatewaysList);
                    string strName= "";
                    
                    if (oDocument.SelectNodes("//RecordRow") != null)
                    {
                        foreach (XmlNode oNode in oDocument.SelectNodes("//RecordRow"))
                        {
                            // Rows without a GatewayName child are skipped; each name serves as
                            // both the shown text and the submitted value.
                            if (oNode.SelectSingleNode("GatewayName") != null)
                            {
                                strName = oNode.SelectSingleNode("GatewayName").InnerText;
                                ddlPaymentGateways.Items.Add(new ListItem(strName, strName));
                            }
                        }
                    }
                    CHCSignupBuilder oSignupBuilder = new CHCSignupBuilder();                    

                    // Plan and domain come from the stored signup info, while the user section is
                    // fetched from the builder separately. All three must be present; otherwise
                    // only an error message is shown and PopulateDate is not called.
                    CHCSignupInformation oSignupInformation = oSignupBuilder.GetSignupInfo();

                    if (oSignupInformation != null)
                    {
                        CHCUserInformation oUserInformation = oSignupBuilder.GetUserInformation();
                        CHCPlanInformation oPlanInformation = oSignupInformation.PlanInformation;
                        CHCDomainInformation oDomainInformation = oSignupInformation.DomainInformation;
                        if (oUserInformation != null && oPlanInformation!=null && oDomainInformation!=null)                                          
                        {
                            // The billing contact fields start from the user section, so the user
                            // can keep or change them; Next saves whatever the boxes hold at that
                            // point.
                            tbFirstName.Text = oUserInformation.FirstName;
                            tbLastName.Text = oUserInformation.LastName;
                            tbEmailAddress.Text = oUserInformation.Email;
                            tbBillingAddress.Text = oUserInformation.Address;
                            tbCity.Text = oUserInformation.City;
                            tbCountry.Text = oUserInformation.Country;
                            tbStateProvince.Text = oUserInformation.State;
                            tbPhoneNo.Text = oUserInformation.PhoneNo;
                            tbFaxNo.Text = oUserInformation.FaxNo;
                            tbZipCode.Text = oUserInformation.Zip;
                            lblArrears.ForeColor = System.Drawing.Color.Red;                                                        
                            // Amount due and total both derive from the builder's total; with a
                            // total of 25 the labels read "25 USD" and "Total = 25 USD".
                            lblArrears.Text = oSignupManager.GetArrears();                            
                            lblSelectedPlan.Text = oPlanInformation.PlanName;
                            lblStartupPrice.Text = "Startup Price = " + oPlanInformation.StartupPrice;
                            lblRecurringPrice.Text = "Recurring Price = " + oPlanInformation.RecurringPrice;
                            lblTotalAmount.Text = "Total = " + oSignupBuilder.GetTotalAmount() + " USD";
                            // The name is HTML-encoded so that any markup characters in it show as
                            // text rather than being rendered.
                            lblUserName.Text = Server.HtmlEncode(oUserInformation.Name);
                            PopulateDate();
                        }
                        else
                        {
                            // A missing section leaves the form in place with only this message;
                            // it is not treated as a fatal error.
                            lblError.ForeColor = System.Drawing.Color.Red;
                            lblError.Text = "Error fetching Information. ";                    
                        }

                    }
                    else
                    {
                        lblError.ForeColor = System.Drawing.Color.Red;
                        lblError.Text = "Error fetching Information. ";                    
                    }
                    
                }
                catch
                {
                    // The error page reads CHCConfiguration's fatal-error flag and reason to
                    // choose what it shows.
                    CHCConfiguration.SetFatalError("Exception occured while Configuring Billing Settings.");
                    Response.Redirect("../Error.aspx");
                }
            }
        }

        /// <summary>
        /// Fills the expiry month list with short names whose values run from 1 to 12 without
        /// leading zeros, and the year list with 2010 through 2050, which is 41 entries.
        /// </summary>
        private void PopulateDate()
        {
            ddlExpMonth.Items.Add(new ListItem("Jan", "1"));
            ddlExpMonth.Items.Add(new ListItem("Feb", "2"));
            ddlExpMonth.Items.Add(new ListItem("Mar", "3"));
            ddlExpMonth.Items.Add(new ListItem("Apr", "4"));
            ddlExpMonth.Items.Add(new ListItem("May", "5"));
            ddlExpMonth.Items.Add(new ListItem("Jun", "6"));
            ddlExpMonth.Items.Add(new ListItem("Jul", "7"));
            ddlExpMonth.Items.Add(new ListItem("Aug", "8"));
            ddlExpMonth.Items.Add(new ListItem("Sep", "9"));
            ddlExpMonth.Items.Add(new ListItem("Oct", "10"));
            ddlExpMonth.Items.Add(new ListItem("Nov", "11"));
            ddlExpMonth.Items.Add(new ListItem("Dec", "12"));
            for (int iter = 2010; iter <= 2050; iter++)
            {
                ddlExpYear.Items.Add(new ListItem(iter.ToString(), iter.ToString()));
            }
        }

        /// <summary>
        /// Handles Next: when any validator fails, the page stays as it is with its messages;
        /// otherwise the method saves and continues.
        /// </summary>
        protected void Next_Click(object sender, EventArgs e)
        {
            // The validators run in the browser only when its script does, so they are checked here.
            if (!this.Page.IsValid) return;

            CHCBillingInformation oBillingInfo = new CHCBillingInformation();

            oBillingInfo.FirstName = tbFirstName.Text;
            oBillingInfo.LastName = tbLastName.Text;
            oBillingInfo.Email = tbEmailAddress.Text;
            oBillingInfo.Address = tbBillingAddress.Text;
            oBillingInfo.City = tbCity.Text;
            oBillingInfo.Country = tbCountry.Text;
            oBillingInfo.State = tbStateProvince.Text;
            oBillingInfo.PhoneNo = tbPhoneNo.Text;
            oBillingInfo.FaxNo = tbFaxNo.Text;
            oBillingInfo.Zip = tbZipCode.Text;
            // The chosen gateway name is stored as it is selected; with no gateways loaded,
            // SelectedValue is an empty string.
            oBillingInfo.PaymentGateway = ddlPaymentGateways.SelectedValue;
            oBillingInfo.CCardNum = tbCCNum.Text;
            oBillingInfo.CCV2 = tbCCV2.Text;
            // Expiry is stored as month/year from the two lists' values; for example, March 2012
            // becomes "3/2012".
            oBillingInfo.ExpDate = ddlExpMonth.SelectedValue + "/" + ddlExpYear.SelectedValue;

            CHCSignupBuilder oSignupBuilder = new CHCSignupBuilder();
            // The section is handed to the builder before the redirect, so the result page is
            // reached only after this save has run.
            oSignupBuilder.SaveBillingInformation(oBillingInfo);

            Response.Redirect("ResultInformation.aspx");
        }

        /// <summary>
        /// Goes back to the domain step; the billing data entered here is not saved.
        /// </summary>
        protected void Back_Click(object sender, EventArgs e)
        {
            Response.Redirect("DomainInformation.aspx");
        }
    }
}
