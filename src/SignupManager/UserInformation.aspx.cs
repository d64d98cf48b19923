/*
 * Collects the account for signup: the visitor either enters a new user's name, password and
 * contact details or signs in as an existing user. On first load it shows the chosen plan, its
 * prices, the total and the selected addons. It hides the billing step, licence and profile
 * sections according to the options saved in the session. Next validates the page, refuses the
 * configured host credentials, checks an existing user through CHCUserHandler, saves the details
 * with CHCSignupBuilder and moves on to DomainInformation.aspx. Back returns to SelectPlan.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SampleAutoSignup.Common;
using System.Data.SqlClient;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Drawing;

namespace SampleAutoSignup.SignupManager
{
    public partial class UserInformation : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on every request, postbacks included, so an error from an earlier click
            // isn't shown again.
            lblError.Text = "";
            if (!this.Page.IsPostBack)
            {
                try
                {
                    CHCConfiguration myConfig = new CHCConfiguration();
                    cbTOS.Checked = false;
                    // Starts unchecked on each first load, and adds a browser-side onclick that
                    // calls the page script TOSCheckChanged with the checkbox.
                    cbTOS.Attributes.Add("onclick", "TOSCheckChanged(this)");
                    bool bFreeSignup = myConfig.IsFreeSignup();
                    if (bFreeSignup)
                        trStep_BillingInfo.Visible = false;

                    bool bShowProfile = myConfig.IsShowProfile();
                    bool bShowLicense = myConfig.IsShowLicense();
                    if (!bShowLicense)
                    {
                        divTOC.Visible = false;
                    }
                    if (!bShowProfile)
                    {
                        divProfileInformation.Visible = false;
                    }
                    if (!myConfig.IsShowProfile())
                    {
                        divProfileInformation.Visible = false;
                    }

                    CHCSignupBuilder oSignupBuilder = new CHCSignupBuilder();

                    //Display the Plan Information to the user.
                    CHCSignupInformation signupInfo = oSignupBuilder.GetSignupInfo();
                    // Without signup info or a plan, Next is disabled, so the visitor can't move
                    // past this page.
                    if (signupInfo != null)
                    {
                        CHCPlanInformation oPlanInformation = signupInfo.PlanInformation;
                        if (oPlanInformation != null)
                        {
                            lblSelectedPlan.Text = oPlanInformation.PlanName;
                            lblStartupPrice.Text = "Startup Price = " + oPlanInformation.StartupPrice;
                            lblRecurringPrice.Text = "Recurring Price = " + oPlanInformation.RecurringPrice;
                            // The amount is joined as text; for example, a total of 25 gives
                            // "Total = 25 USD".
                            lblTotalAmount.Text = "Total = " + oSignupBuilder.GetTotalAmount() + " USD";
                            ShowSelectedAddons(oPlanInformation);
                        }
                        else
                        {
                            btnNext.Enabled = false;
                            lblError.Text = "Error Occured while displaying Plan Information. ";
                        }

                    }
                    else
                    {
                        btnNext.Enabled = false;
                        lblError.Text = "Error Occured while displaying Information. ";
                    }
                }
                catch
                {
                    btnNext.Enabled = false;
                    lblError.Text = "Unknown Exception Occured while displaying Information. ";
                }

            }
        }

        /// <summary>
        /// Binds one repeater row for each addon that has a name and a positive quantity. With no
        /// addons the label is hidden and the repeater isn't bound. Returns true unless an
        /// exception occurs, even when no row qualifies.
        /// </summary>
        protected bool ShowSelectedAddons(CHCPlanInformation oPlanInformation)
        {
            bool bRetVal = false;
            try
            {
                List<Addon> oAddons = oPlanInformation.GetAddons();
                if (oAddons != null && oAddons.Count > 0)
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add("AddonName");
                    dt.Columns.Add("SetupPrice");
                    dt.Columns.Add("RecurringPrice");

                    foreach (Addon oAddon in oAddons)
                    {
                        if (oAddon.AddonName != null && oAddon.AddonQuantity > 0)
                        {
                            string[] oRow = new string[3];
                            // Example: an addon named Backup shows as "Backup" with quantity 1 and
                            // as "Backup * 3" with quantity 3.
                            if (oAddon.AddonQuantity == 1)
                                oRow[0] = oAddon.AddonName;
                            else
                                oRow[0] = oAddon.AddonName + " * " + oAddon.AddonQuantity;

                            // Both price cells are filled with "0" for every addon row.
                            oRow[1] = "0";
                            oRow[2] = "0";
                            dt.Rows.Add(oRow);
                        }
                    }

                    rSelectedAddons.DataSource = dt;
                    rSelectedAddons.DataBind();
                }
                else
                {
                    lblAddons.Visible = false;
                }
                bRetVal = true;
            }
            catch
            {
            }
            return bRetVal;
        }

        protected void Next_Click(object sender, EventArgs e)
        {
            // The validators run in the browser only when its script does, so they are checked here.
            if (!this.Page.IsValid) return;

            CHCSignupBuilder oSignupBuilder = new CHCSignupBuilder();
            CHCUserInformation oUserInformation = new CHCUserInformation();
            CHCUserHandler oUserHandler = new CHCUserHandler();
            CHCConfiguration myConfig = new CHCConfiguration();

            string szAccessName = (tbUserName.Text != null ? tbUserName.Text : "");
            string szAccessPassword = (tbUserPassword.Text != null ? tbUserPassword.Text : "");

            // Entering the configured HostName and HostPassword as this account's name and
            // password is refused before any other check, using an exact, case-sensitive match on
            // both.
            if (szAccessName == myConfig.GetHostName() &&
                szAccessPassword == myConfig.GetHostPassword())
            {
                lblError.ForeColor = Color.Red;
                lblError.Text = "Invalid Access or Hacking attempt.";
                return;
            }


            bool bUserValid = false;
            oUserInformation.Name = szAccessName;
            oUserInformation.Password = szAccessPassword;

            // Only rbNewUser decides the branch; when it is unchecked, the name and password are
            // treated as an existing user's sign-in.
            bool bNewUser = rbNewUser.Checked;
            if (bNewUser)
            {
                //New User
                oUserInformation.IsNewUser = true;
                oUserInformation.Email = tbEmailAddress.Text;
                oUserInformation.FirstName = tbFirstName.Text;
                oUserInformation.LastName = tbLastName.Text;
                oUserInformation.Address = tbStreetAddress.Text;
                oUserInformation.City = tbCity.Text;
                oUserInformation.Country = tbCountry.Text;
                oUserInformation.State = tbStateProvince.Text;
                oUserInformation.PhoneNo = tbPhoneNo.Text;
                oUserInformation.FaxNo = tbFaxNo.Text;
                oUserInformation.Zip = tbZipCode.Text;
            }
            else
            {
                //Existing user
                oUserInformation.IsNewUser = false;
                // On a failed check the error is shown and nothing is saved, because the condition
                // below needs a new user or a valid one.
                bUserValid = oUserHandler.ValidateUser(szAccessName, szAccessPassword);
                if (!bUserValid)
                {
                    lblError.ForeColor = Color.Red;
                    lblError.Text = "Invalid UserName or Password.";
                }
            }

            // A new user's name isn't checked for availability here; a taken name surfaces when
            // the result page creates the user.
            if (bNewUser == true || bUserValid == true)
            {
                // On success, Response.Redirect with one argument ends the response, so nothing
                // after it runs.
                bool bStatus = oSignupBuilder.SaveUserInformation(oUserInformation);
                if (bStatus)
                {
                    Response.Redirect("DomainInformation.aspx");
                }
                else
                {
                    lblError.ForeColor = Color.Red;
                    lblError.Text = "Error Saving User Information. ";
                }
            }

          
        }
        protected void Back_Click(object sender, EventArgs e)
        {
            Response.Redirect("SelectPlan.aspx");
        }

        /// <summary>
        /// Handles both radio buttons. It unchecks the other button itself and shows the new-user
        /// fields only for the new-user choice; any other sender changes nothing.
        /// </summary>
        public void UserOptionChanged(object sender, EventArgs e)
        {
            if (sender.Equals(rbExistingUser))
            {
                tdNewUserInformation.Visible = false;
                rbNewUser.Checked = false;
            }
            else if (sender.Equals(rbNewUser))
            {
                rbExistingUser.Checked = false;
                tdNewUserInformation.Visible = true;
            }
        }
    }
}
