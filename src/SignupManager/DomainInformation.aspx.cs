/*
 * Second signup step: on the first request it fills the server list and, when third-level domains
 * are allowed, the list of the configured user's domains, all from XML RecordRow results.
 * Next_Click turns the user's choice into a CHCDomainInformation, saves it through
 * CHCSignupBuilder and goes on to billing, or straight to the result page for a free signup.
 * Next_Click reads trSubDomain.Visible as it was set on that first load.
 */
using System;
using System.Web.UI.WebControls;
using System.Xml;
using System.Drawing;
using SampleAutoSignup.Common;

namespace SampleAutoSignup.SignupManager
{
    public partial class DomainInformation : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on every request so an error from an earlier load does not linger after a
            // postback.
            lblError.Text = "";
            if (!this.Page.IsPostBack)
            {
                try
                {
                    CHCConfiguration myConfig = new CHCConfiguration();
                    CHCSignupManager oSignupManager = new CHCSignupManager();
                    if (myConfig.IsFreeSignup())
                        trStep_BillingInfo.Visible = false;

                    XmlDocument oDocument = new XmlDocument();
                    oDocument.LoadXml(oSignupManager.GetWebServers());
                    foreach (XmlNode oNode in oDocument.SelectNodes("//RecordRow/ServerName"))
                        ddlServers.Items.Add(oNode.InnerText);

                    // A subdomain goes under one of the configured user's own domains.
                    trSubDomain.Visible = myConfig.IsAllowThirdLvlDom();
                    if (trSubDomain.Visible)
                    {
                        CHCDomainHandler oDomainHandler = new CHCDomainHandler();
                        // The same XmlDocument is reused; LoadXml replaces the server list it held
                        // with the domain list.
                        oDocument.LoadXml(oDomainHandler.GetDomains(myConfig.GetUserName()));
                        foreach (XmlNode oNode in oDocument.SelectNodes("//RecordRow/DomainName"))
                            ddlDomains.Items.Add(oNode.InnerText);
                    }
                }
                catch
                {
                    // Any failure while loading disables Next, so no step can be saved from a
                    // half-filled page.
                    btnNext.Enabled = false;
                    lblError.ForeColor = Color.Red;
                    lblError.Text = "Error Occured while displaying Domain Information. ";
                }
            }
        }

        protected void Next_Click(object sender, EventArgs e)
        {
            CHCSignupBuilder oSignupBuilder = new CHCSignupBuilder();
            CHCSignupManager oSignupManager = new CHCSignupManager();
            CHCDomainInformation oDomainInformation = new CHCDomainInformation();

            oDomainInformation.ServerName = ddlServers.SelectedValue;
            oDomainInformation.ServerIP = oSignupManager.GetServerIP(ddlServers.SelectedValue);
            // The subdomain fields count only when the row is shown and the box is checked. For
            // example, shop under reseller1-hosting.com gives SubDomainName shop and DomainName
            // reseller1-hosting.com, and tbDomainName is ignored. Otherwise tbSubDomainName is
            // ignored.
            if (trSubDomain.Visible && cbSubDomain.Checked)
            {
                oDomainInformation.IsSubDomain = true;
                oDomainInformation.SubDomainName = tbSubDomainName.Text;
                oDomainInformation.DomainName = ddlDomains.SelectedValue;
            }
            else
            {
                oDomainInformation.DomainName = tbDomainName.Text;
            }
            oSignupBuilder.SaveDomainInformation(oDomainInformation);

            CHCConfiguration myConfig = new CHCConfiguration();
            Response.Redirect(myConfig.IsFreeSignup() ? "ResultInformation.aspx" : "BillingInformation.aspx");
        }

        protected void Back_Click(object sender, EventArgs e)
        {
            Response.Redirect("UserInformation.aspx");
        }
    }
}
