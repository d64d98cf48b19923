/*
 * Web Forms page that lists hosting plans, lets the visitor pick one with optional add-ons, and
 * stores the choice before moving on to the user step. On the first request InitInterface fetches
 * the plan XML from the shared CHCPlanHandler, and PopulatePlans sorts the plans into a Windows
 * and a Linux repeater, checks the first plan, loads that plan's add-ons into the grid and fills
 * in each plan's prices. After that, postbacks are driven by the radio handler and the two
 * buttons. They read the bound controls back by fixed child index or control ID. Most failures
 * record a reason through CHCConfiguration.SetFatalError and redirect to ../Error.aspx.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SampleAutoSignup.Common;
using System.Xml;

namespace SampleAutoSignup
{
	/// <summary>
	/// Plans are bound only on the first request; on postbacks the repeaters and the add-on grid
	/// rebuild their items from view state, and every handler below reads those rebuilt items.
	/// </summary>
	public class SelectPlan : System.Web.UI.Page
	{
        /// <summary>
        /// A single handler instance is shared by every method of this page instance, for plan
        /// lists, per-plan details and setup prices.
        /// </summary>
        private CHCPlanHandler oPlanHandler = new CHCPlanHandler();

        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdWinPlans;
        protected System.Web.UI.WebControls.Repeater rWinPlans;
        /// <summary>
        /// Of the step indicator rows, only trStep_BillingInfo is changed by this code, and it is
        /// hidden for free signup.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableRow trStep_PlanInfo;
        protected System.Web.UI.HtmlControls.HtmlTableRow trStep_UserInfo;
        protected System.Web.UI.HtmlControls.HtmlTableRow trStep_DomainInfo;
        protected System.Web.UI.HtmlControls.HtmlTableRow trStep_BillingInfo;

        protected System.Web.UI.HtmlControls.HtmlTableCell tdLinPlans;
        protected System.Web.UI.WebControls.Repeater rLinPlans;
        protected System.Web.UI.WebControls.Button btnNext;
        protected System.Web.UI.WebControls.DataGrid dgAddons;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Binding runs only on the first request, because rebinding on a postback would reset
			// the checked plan to the first one and rebuild the add-on grid, losing the visitor's
			// choices.
			if(!this.Page.IsPostBack)
			{
                InitInterface();
			}
		}

        #region "Initializing Interface"

        public void InitInterface()
        {
            // Get the plans that are to be displayed by calling the GetPlans API.
            // If Success
            //      Displays the plans accordingly
            // If Failure
            //      Whenever an exception occurs, we redirect the users to the error page.
            try
            {
                CHCConfiguration oConfig = new CHCConfiguration();
                bool bIsFreeSignup = oConfig.IsFreeSignup();

                // In free signup there is no billing step, so its indicator row is hidden; the
                // prices inside each plan are hidden separately in PopulatePlanDetails.
                if (bIsFreeSignup)
                {
                    trStep_BillingInfo.Visible = false;
                }

                string strPlansXml = oPlanHandler.GetPlans();
                // A null or empty plan list is treated as a failure, and so is a false result from
                // PopulatePlans.
                if (string.IsNullOrEmpty(strPlansXml))
                    Response.Redirect("../Error.aspx");
                else
                {
                    bool bPopulatePlans = PopulatePlans(strPlansXml);
                    if (!bPopulatePlans) Response.Redirect("../Error.aspx");
                }
            }
            catch
            {
                // Any exception while building the page sends the visitor to the error page
                // without recording a reason here.
                Response.Redirect("../Error.aspx");
            }
        }

        #endregion

        #region "Populating Plans"

        /// <summary>
        /// Takes an XMLString containing the plans, and populates them.
        /// </summary>
        /// <param name="strPlanXml"></param>
        /// <returns>true on success and false on failure</returns>
        private bool PopulatePlans(string strPlanXml)
        {
            // Stays false unless every step below completes; a redirect from inside the try also
            // leaves it false.
            bool bOutput = false;

            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(strPlanXml);


                // The Windows and Linux plan tables share the same three columns, so both
                // repeaters can use templates that bind the same field names.
                DataTable dtWinPlans = new DataTable();
                dtWinPlans.Columns.Add("PlanName");
                dtWinPlans.Columns.Add("Status");
                dtWinPlans.Columns.Add("PlanType");

                DataTable dtLinPlans = new DataTable();
                dtLinPlans.Columns.Add("PlanName");
                dtLinPlans.Columns.Add("Status");
                dtLinPlans.Columns.Add("PlanType");


                //Add the content from the XmlDocument to the Table
                foreach (XmlNode node in xDoc.SelectNodes("//RecordRow"))
                {
                    // SelectSingleNode returns null for a missing child, so a RecordRow without
                    // PlanName, Status or PlanType throws here and ends in the general catch with
                    // a fatal error.
                    string[] newRow = new string[]{node.SelectSingleNode("PlanName").InnerText
													,node.SelectSingleNode("Status").InnerText
													,node.SelectSingleNode("PlanType").InnerText};

                    string strPlanType = node.SelectSingleNode("PlanType").InnerText;

                    // The comparison ignores case, so "Windows" and "windows" both go to the
                    // Windows list; a row with any other type, such as "BSD", is silently dropped.
                    if (strPlanType.ToUpper() == "WINDOWS")
                        dtWinPlans.Rows.Add(newRow);
                    else if (strPlanType.ToUpper() == "LINUX")
                        dtLinPlans.Rows.Add(newRow);

                }

                //Database the datas and populate them.
                rWinPlans.DataSource = dtWinPlans;
                // Binding creates one RepeaterItem per table row, in row order, which is the order
                // the code below relies on.
                rWinPlans.DataBind();

                rLinPlans.DataSource = dtLinPlans;
                rLinPlans.DataBind();

                //Selecting the first item and populating its Addon.
                if (rWinPlans.Items.Count > 0 && rWinPlans.Items[0] != null && rWinPlans.Items[0].Controls[1] != null)
                {
                    ((RadioButton)rWinPlans.Items[0].Controls[1]).Checked = true;

                    string strPlanName = ((RadioButton)rWinPlans.Items[0].Controls[1]).Text;
                    PopulateAddons(strPlanName);
                }
                else if (rLinPlans.Items.Count > 0 && rLinPlans.Items[0] != null && rLinPlans.Items[0].Controls[1] != null)
                {
                    ((RadioButton)rLinPlans.Items[0].Controls[1]).Checked = true;

                    string strPlanName = ((RadioButton)rLinPlans.Items[0].Controls[1]).Text;
                    PopulateAddons(strPlanName);
                }

                //Populate the prices and descriptions of the plans.
                PopulatePlanDetails(rWinPlans);
                PopulatePlanDetails(rLinPlans);

                CHCConfiguration oConfig = new CHCConfiguration();
                bool bWindowsServerExists = oConfig.IsWindowServerExists();
                bool bLinuxServerExists = oConfig.IsLinuxServerExists();

                // A list is hidden when it has no plans or when configuration reports no server of
                // that kind; its plans stay bound either way.
                if (rWinPlans.Items.Count == 0 || !bWindowsServerExists) tdWinPlans.Visible = false;
                if (rLinPlans.Items.Count == 0 || !bLinuxServerExists) tdLinPlans.Visible = false;

                // With no plan in either list the page cannot continue, so the reason is recorded
                // and the visitor is redirected.
                if ((rWinPlans.Items.Count == 0) && (rLinPlans.Items.Count == 0))
                {
                    CHCConfiguration.SetFatalError("No Plan Found.");
                    Response.Redirect("../Error.aspx");
                }

                bOutput = true;

            }
            catch (System.Threading.ThreadAbortException)
            {
                // The redirect above ends the request by throwing; the reason it set stands.
            }
            catch
            {
                CHCConfiguration.SetFatalError("Exception occured while Displaying Plans");
                Response.Redirect("../Error.aspx");
            }
            // Callers only redirect on false; on success the page renders with the bound lists.
            return bOutput;
        }

        /// <summary>
        /// Populates the plan description, setup price, promotional price and recurring prices.
        /// </summary>
        /// <param name="rPlans"></param>
        private void PopulatePlanDetails(Repeater rPlans)
        {
            // The free-signup setting is read once and applies to every item in the repeater.
            CHCConfiguration oConfig = new CHCConfiguration();
            bool bIsFreeSignup = oConfig.IsFreeSignup();
            try
            {
                // One document is reused for all items; each LoadXml call replaces the previous
                // plan's content.
                XmlDocument xDoc = new XmlDocument();

                for (int i = 0; i < rPlans.Items.Count; i++)
                {
                    RepeaterItem oControl = rPlans.Items[i];

                    // The radio button's text is the plan name, and it also serves as the key for
                    // looking up that plan's details.
                    string strPlanName = ((RadioButton)oControl.FindControl("rbSelectPlan")).Text;
                    string strPlanFinancialDetails = oPlanHandler.GetPlanDetails(strPlanName);

                    // A plan whose details come back empty, or lack a FinancialDetails node, keeps
                    // its template contents unchanged.
                    if (!string.IsNullOrEmpty(strPlanFinancialDetails))
                    {
                        xDoc.LoadXml(strPlanFinancialDetails);

                        if (xDoc.SelectSingleNode("//FinancialDetails") != null)
                        {
                            XmlNode financialDetailsNode = xDoc.SelectSingleNode("//FinancialDetails");
                            XmlNode planDescriptionNode = xDoc.SelectSingleNode("//PlanDescription");
                            // The item template is expected to contain ddlRecurringPrice; if it
                            // were missing, the free-signup branch or the option loop would throw
                            // and end in the catch.
                            DropDownList ddPrices = (DropDownList)oControl.FindControl("ddlRecurringPrice");

                            if (oControl.FindControl("lblPlanDesc") != null && planDescriptionNode != null && !string.IsNullOrEmpty(planDescriptionNode.InnerText))
                            {
                                ((Label)oControl.FindControl("lblPlanDesc")).Text = planDescriptionNode.InnerText;
                            }
                            if (bIsFreeSignup)
                            {
                                // The drop-down is not a naming container, so FindControl on it
                                // searches its naming container, the repeater item, and so hides
                                // that item's trPrices row.
                                ddPrices.FindControl("trPrices").Visible = false;
                            }
                            else
                            {
                                XmlNode setupPriceNode = xDoc.SelectSingleNode("//FinancialDetails/SetupPrice");
                                XmlNode promotionalPriceNode = xDoc.SelectSingleNode("//FinancialDetails/PromotionalPrice");

                                if (oControl.FindControl("lblSetupPrice") != null && setupPriceNode != null)
                                {
                                    ((Label)oControl.FindControl("lblSetupPrice")).Text = setupPriceNode.InnerText;
                                }
                                if (oControl.FindControl("lblPromotionalPrice") != null && promotionalPriceNode != null)
                                {
                                    ((Label)oControl.FindControl("lblPromotionalPrice")).Text = promotionalPriceNode.InnerText;
                                }

                                // Each child of FinancialDetails, other than SetupPrice and
                                // PromotionalPrice and with text not equal to "N/A", becomes a
                                // recurring-price option whose text is used as both label and
                                // value.
                                foreach (XmlNode period in financialDetailsNode)
                                {
                                    if ((period.InnerText != "N/A") && (period.Name != "SetupPrice") && (period.Name != "PromotionalPrice"))
                                        ddPrices.Items.Add(new ListItem(period.InnerText, period.InnerText));
                                }

                                // A plan with no usable period still gets one option, and
                                // GetRecurringPrice turns that option into "0.00".
                                if (ddPrices.Items.Count == 0)
                                    ddPrices.Items.Add(new ListItem("Monthly (0.00)", "Monthly (0.00)"));
                            }

                        }
                    }
                }
            }
            catch
            {
                // An exception on any item stops the loop, so later items keep their template
                // contents, and the visitor is redirected.
                CHCConfiguration.SetFatalError("Exception occured while Displaying Plans");
                Response.Redirect("../Error.aspx");
            }
        }

        /// <summary>
        /// Populates the addons associated with the plan.
        /// </summary>
        /// <param name="strPlanName"></param>
        /// <returns></returns>
        private bool PopulateAddons(string strPlanName)
        {
            bool bOutput = false;

            try
            {
                XmlDocument xDoc = new XmlDocument();

                // The plan's add-ons come from RecordRow entries in its detail XML; this is the
                // same call PopulatePlanDetails makes for prices.
                string strPlanDetails = oPlanHandler.GetPlanDetails(strPlanName);

                // If the details are null, empty or malformed, LoadXml throws and the empty catch
                // leaves the grid as it was.
                xDoc.LoadXml(strPlanDetails);

                // AddonQuantity holds the maximum selectable quantity as text, and it is parsed
                // again further down.
                DataTable dtAddons = new DataTable();
                dtAddons.Columns.Add("AddonName");
                dtAddons.Columns.Add("AddonQuantity");



                string[] newRow = new string[2];

                //Add the content from the XmlDocument to the Table
                foreach (XmlNode node in xDoc.SelectNodes("//RecordRow"))
                {
                    // A missing ResourceName or Quantity becomes an empty string rather than
                    // failing the row.
                    newRow[0] = (node.SelectSingleNode("ResourceName") == null ? "" : node.SelectSingleNode("ResourceName").InnerText);
                    newRow[1] = (node.SelectSingleNode("Quantity") == null ? "" : node.SelectSingleNode("Quantity").InnerText);

                    dtAddons.Rows.Add(newRow);
                }

                dgAddons.DataSource = dtAddons;
                dgAddons.DataBind();

                //Add Drop down list for selecting the number of quantity.
                int counter = 0;
                // counter pairs each grid item with the table row at the same index, which works
                // because binding makes one item per row, in order.
                foreach (DataGridItem dr in dgAddons.Items)
                {
                    // Column 2 of the grid template is expected to hold the quantity drop-down at
                    // child index 1.
                    DropDownList ddlAddonQty = (DropDownList)dr.Cells[2].Controls[1];
                    string strMaxQty = dtAddons.Rows[counter].ItemArray[1].ToString();


                    int iMaxQty = 0;
                    // A quantity that is not an integer, including the empty string from a missing
                    // node, adds nothing, and so does a limit of 0 or 1, leaving only the
                    // template's options.
                    if (int.TryParse(strMaxQty, out iMaxQty))
                    {
                        // A quantity of -1 means unlimited and is capped at 500 options. The added
                        // items run from 2 up to the limit, e.g. a limit of 5 adds 2, 3, 4 and 5;
                        // the 1 comes from the template markup.
                        if (iMaxQty == -1) iMaxQty = 500;
                        for (int i = 2; i <= iMaxQty; i++)
                        {
                            ddlAddonQty.Items.Add(new ListItem(i.ToString(), i.ToString()));
                        }
                    }
                    counter++;

                }
            }
            catch
            {

            }

            return bOutput;
        }



        #endregion

        #region "Utility Method"

        /// <summary>
        /// Returns the Selected PlanName.
        /// </summary>
        /// <returns></returns>
        protected string GetSelectedPlan()
        {
            // Stays empty when no radio button is checked, and Next_Click and Detail_Click treat
            // that as no valid plan.
            string strPlanName = "";

            // The Linux loop runs after the Windows loop, so if buttons in both lists were
            // checked, the last checked Linux plan wins.
            foreach (RepeaterItem oControl in rWinPlans.Items)
            {
                if (((RadioButton)oControl.FindControl("rbSelectPlan")).Checked)
                {
                    // Reads the button by child index here, while the Linux loop finds it by ID;
                    // both expect it to be rbSelectPlan.
                    strPlanName = ((RadioButton)oControl.Controls[1]).Text;
                }
            }

            foreach (RepeaterItem oControl in rLinPlans.Items)
            {
                if (((RadioButton)oControl.FindControl("rbSelectPlan")).Checked)
                {
                    strPlanName = ((RadioButton)oControl.FindControl("rbSelectPlan")).Text;
                }
            }

            return strPlanName;
        }

        /// <summary>
        /// Returns the Recurring Price of the Selected Plan.
        /// </summary>
        /// <returns></returns>
        protected string GetRecurringPrice()
        {
            // Like GetSelectedPlan, the last checked item across both lists supplies the value.
            string strRecurringPrice = "";

            foreach (RepeaterItem oControl in rWinPlans.Items)
            {
                if (((RadioButton)oControl.FindControl("rbSelectPlan")).Checked)
                {
                    strRecurringPrice = ((DropDownList)oControl.FindControl("ddlRecurringPrice")).SelectedValue;
                }
            }

            foreach (RepeaterItem oControl in rLinPlans.Items)
            {
                if (((RadioButton)oControl.FindControl("rbSelectPlan")).Checked)
                {
                    strRecurringPrice = ((DropDownList)oControl.FindControl("ddlRecurringPrice")).SelectedValue;
                }
            }

            // Keeps the text before the first space and falls back to "0.00" if that text is not a
            // number. For example, "12.50 Monthly" gives "12.50", and "Monthly (0.00)" gives
            // "Monthly", which fails to parse and becomes "0.00". A value without a space is
            // returned as it is.
            if (strRecurringPrice.Contains(" "))
            {
                strRecurringPrice = strRecurringPrice.Substring(0, strRecurringPrice.IndexOf(" "));
                double dRecurringPrice = 0;
                if (!double.TryParse(strRecurringPrice, out dRecurringPrice)) strRecurringPrice = "0.00";
            }
            // Returns "0.00" when no plan is checked or the selected value is empty.
            if (string.IsNullOrEmpty(strRecurringPrice)) strRecurringPrice = "0.00";
            return strRecurringPrice;
        }

        #endregion



        //************************************* CONTROL ACTIONS *******************************************//

        #region "Control Actions"

        protected void Next_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Requires a checked plan; otherwise an error message is shown and nothing is
                // saved.
                string strSelectedPlan = GetSelectedPlan();

                if (!string.IsNullOrEmpty(strSelectedPlan))
                {
                    CHCPlanInformation planInfo = new CHCPlanInformation();
                    CHCSignupBuilder oBuilder = new CHCSignupBuilder();

                    planInfo.PlanName = strSelectedPlan;
                    // The setup price is fetched again from the handler, not read from the setup
                    // price label on the page.
                    planInfo.StartupPrice = oPlanHandler.GetPlanSetupPrice(strSelectedPlan);
                    planInfo.RecurringPrice = GetRecurringPrice();

                    // Only checked add-ons are recorded, each with the name from cell 1 and the
                    // quantity chosen in its drop-down.
                    foreach (DataGridItem dr in dgAddons.Items)
                    {
                        bool bIsAddonSelected = ((CheckBox)dr.FindControl("AddonSelected")).Checked;
                        if (bIsAddonSelected)
                        {
                            string strAddonName = dr.Cells[1].Text;
                            // The selected item's text must be an integer; if it is not, int.Parse
                            // throws and the catch appends the unknown-exception message.
                            int iAddonQty = int.Parse(((DropDownList)dr.FindControl("ddlAddonQty")).SelectedItem.ToString());

                            planInfo.AddAddon(strAddonName, iAddonQty);
                        }
                    }

                    // The plan must be saved before the redirect, because the next step reads it
                    // back through the builder.
                    oBuilder.SavePlanInformation(planInfo);

                    Response.Redirect("UserInformation.aspx");
                }
                else
                {
                    lblError.ForeColor = Color.Red;
                    // The message is appended to whatever the label already holds rather than
                    // replacing it.
                    lblError.Text += "Please select a valid plan. ";
                }
            }
            catch
            {
                lblError.Text += "Unknown exception occured. ";
            }
        }

        protected void Detail_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strSelectedPlan = GetSelectedPlan();
                if (!string.IsNullOrEmpty(strSelectedPlan))
                {
                    CHCPlanInformation planInfo = new CHCPlanInformation();
                    CHCSignupBuilder oBuilder = new CHCSignupBuilder();

                    planInfo.PlanName = strSelectedPlan;
                    // Only the plan name is saved, since the details page needs nothing else;
                    // prices and add-ons are left unset.
                    oBuilder.SavePlanInformation(planInfo);

                    Response.Redirect("PlanDetails.aspx");
                }
                else
                {
                    lblError.ForeColor = Color.Red;
                    // Unlike Next_Click, the message replaces the label's text.
                    lblError.Text = "Please select a valid plan.";
                }
            }
            catch
            {
                // After an unexpected failure Next is disabled, so no plan can be saved from this
                // page state.
                btnNext.Enabled = false;
                lblError.Text = "Unknown Exception occured.";
            }
        }

        /// <summary>
        /// The plan radio buttons live in separate repeater items and cannot share one group, so
        /// exclusive selection is enforced here by clearing every other button in both lists; the
        /// add-ons shown are then those of the chosen plan.
        /// </summary>
        protected void rbSelectPlan_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Buttons are compared to the sender by reference, and each item's button is
                // expected at child index 1.
                foreach (RepeaterItem oControl in rWinPlans.Items)
                {
                    if (!oControl.Controls[1].Equals(sender))
                        ((RadioButton)oControl.Controls[1]).Checked = false;
                }

                foreach (RepeaterItem oControl in rLinPlans.Items)
                {
                    if (!oControl.Controls[1].Equals(sender))
                        ((RadioButton)oControl.Controls[1]).Checked = false;
                }

                // Rebinding the grid for the newly chosen plan discards any add-on choices made
                // for the previous plan.
                PopulateAddons(((RadioButton)sender).Text);
            }
            catch
            {
                btnNext.Enabled = false;
                lblError.Text = "Unknown Exception occured.";
            }
        }

        #endregion

    }

}
