/*
 * Drives the plan selection page through a Browser that each test starts fresh, posting form
 * fields and reading back the page path, element text, dropdown options and raw HTML. Element ids
 * follow repeater numbering: rWinPlans_ctl00 and rWinPlans_ctl01 are successive Windows plans,
 * rLinPlans_ctl00 is the Linux plan, and dgAddons_ctl01 onward are add-on rows. The tests check
 * the first listing, pick another plan and move on to user information, press Next with no plan
 * checked, and open plan details and come back.
 */
using System.Linq;
using Xunit;

namespace SampleAutoSignup.Tests
{
    /// <summary>
    /// Being in the site collection means xUnit does not run this class in parallel with other
    /// classes in that collection, such as StartTests.
    /// </summary>
    [Collection("site")]
    public class PlanTests
    {
        [Fact]
        public void PlansAreListedWithPricesPeriodsAndTheFirstPlansAddons()
        {
            Browser oBrowser = Browser.Start();
            string strHtml = oBrowser.Html;

            // These IndexOf comparisons check the order of the markup: the Windows table, then
            // Windows Business, then the Linux table, then Linux Basic. A missing string gives -1,
            // which fails the assertion where it stands on the right.
            Assert.True(strHtml.IndexOf("tdWinPlans") < strHtml.IndexOf("Windows Business"));
            Assert.True(strHtml.IndexOf("Windows Business") < strHtml.IndexOf("tdLinPlans"));
            Assert.True(strHtml.IndexOf("tdLinPlans") < strHtml.IndexOf("Linux Basic"));
            Assert.Equal("One Linux website with PHP and MySQL.", oBrowser.Text("rLinPlans_ctl00_lblPlanDesc"));
            Assert.Equal("5.00", oBrowser.Text("rLinPlans_ctl00_lblSetupPrice"));
            Assert.Equal("2.50", oBrowser.Text("rLinPlans_ctl00_lblPromotionalPrice"));
            Assert.Equal(new[] { "12.50 (Monthly)", "35.00 (Quarterly)", "120.00 (Yearly)" }, oBrowser.Options("rWinPlans_ctl00_ddlRecurringPrice"));
            // Periods marked N/A are left out.
            Assert.Equal(new[] { "250.00 (Yearly)" }, oBrowser.Options("rWinPlans_ctl01_ddlRecurringPrice"));

            // Takes the text after the first Windows radio's id up to the next '>', which holds
            // its attributes, to see that this plan starts out checked.
            Assert.Contains("checked", oBrowser.Html.Split("rWinPlans_ctl00_rbSelectPlan")[1].Split('>')[0]);
            Assert.Contains("Email Accounts", oBrowser.Text("dgAddons"));
            Assert.Equal(Enumerable.Range(1, 5).Select(i => i.ToString()), oBrowser.Options("dgAddons_ctl01_ddlAddonQty"));
            // Unlimited (-1) offers 1 to 500.
            Assert.Equal(Enumerable.Range(1, 500).Select(i => i.ToString()), oBrowser.Options("dgAddons_ctl02_ddlAddonQty"));
        }

        [Fact]
        public void AnotherPlanWithPeriodAndAddonMovesOnToUserInformation()
        {
            Browser oBrowser = Browser.Start();
            string strBusiness = oBrowser.Name("rWinPlans_ctl01_rbSelectPlan");
            // The radio click is sent as a postback with no button: the radio's form name carries
            // rbSelectPlan, and __EVENTTARGET names the same control.
            oBrowser.Post(null, (strBusiness, "rbSelectPlan"), ("__EVENTTARGET", strBusiness));

            // The chosen plan alone stays checked, and its own add-ons are listed.
            Assert.DoesNotContain("checked", oBrowser.Html.Split("rWinPlans_ctl00_rbSelectPlan")[1].Split('>')[0]);
            Assert.Contains("MSSQL Databases", oBrowser.Text("dgAddons"));
            // The second plan's first add-on offers ten quantities, where the first plan's offered
            // five.
            Assert.Equal(10, oBrowser.Options("dgAddons_ctl01_ddlAddonQty").Length);

            // Posts the yearly period, ticks the first add-on and sets its quantity to 3, which
            // the next page shows as "MSSQL Databases * 3".
            oBrowser.Post("btnNext", (oBrowser.Name("rWinPlans_ctl01_ddlRecurringPrice"), "250.00 (Yearly)"),
                (oBrowser.Name("dgAddons_ctl01_AddonSelected"), "on"), (oBrowser.Name("dgAddons_ctl01_ddlAddonQty"), "3"));
            Assert.Equal("/SignupManager/UserInformation.aspx", oBrowser.Page);
            Assert.Contains("<div>MSSQL Databases * 3</div>", oBrowser.Html);
        }

        [Fact]
        public void NextWithNoPlanCheckedIsRefused()
        {
            Browser oBrowser = Browser.Start();
            // The first plan's radio is posted with a null value, so no plan counts as checked
            // when Next is pressed.
            oBrowser.Post("btnNext", (oBrowser.Name("rWinPlans_ctl00_rbSelectPlan"), null));
            Assert.Equal("/SignupManager/SelectPlan.aspx", oBrowser.Page);
            Assert.Equal("Please select a valid plan.", oBrowser.Text("lblError"));
        }

        [Fact]
        public void DetailsShowsTheCheckedPlan()
        {
            Browser oBrowser = Browser.Start();
            string strLinux = oBrowser.Name("rLinPlans_ctl00_rbSelectPlan");
            // Post returns the browser, so the plan selection and the Details click are chained.
            oBrowser.Post(null, (strLinux, "rbSelectPlan"), ("__EVENTTARGET", strLinux)).Post("btnDetails");

            Assert.Equal("/SignupManager/PlanDetails.aspx", oBrowser.Page);
            Assert.Equal("Linux Basic", oBrowser.Text("lblPlanName"));
            Assert.Equal("One Linux website with PHP and MySQL.", oBrowser.Text("lblPlanDesc"));
            Assert.Equal("5.00", oBrowser.Text("lblSetupPrice"));
            Assert.Equal("2.50", oBrowser.Text("lblPromotionalPrice"));
            // The periods are read from blPeriods as one string, with no separators between the
            // entries.
            Assert.Equal("8.00 (Monthly)22.00 (Quarterly)80.00 (Yearly)", oBrowser.Text("blPeriods"));

            Assert.Equal("/SignupManager/SelectPlan.aspx", oBrowser.Post("btnBack").Page);
        }
    }
}
