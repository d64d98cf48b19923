/*
 * Checks the user and domain steps against the running site and panel. It covers the plan summary
 * on UserInformation, new and existing users moving on, refused credentials, and both domain
 * choices reaching billing. Like the billing tests, these share the site collection, so none runs
 * in parallel with another.
 */
using Xunit;

namespace SampleAutoSignup.Tests
{
    [Collection("site")]
    public class CustomerDomainTests
    {
        [Fact]
        public void UserInformationShowsThePlanAddonsAndTotal()
        {
            Browser oBrowser = Signup.ToUserInformation();
            Assert.Equal("/SignupManager/UserInformation.aspx", oBrowser.Page);
            Assert.Equal("Windows Starter", oBrowser.Text("lblSelectedPlan"));
            Assert.Equal("Startup Price = 10.00", oBrowser.Text("lblStartupPrice"));
            Assert.Equal("Recurring Price = 12.50", oBrowser.Text("lblRecurringPrice"));
            Assert.Contains("<div>Email Accounts * 3</div>", oBrowser.Html);
            // 22.5 is 10.00 plus 12.50, the startup and recurring prices above.
            Assert.Equal("Total = 22.5 USD", oBrowser.Text("lblTotalAmount"));
        }

        [Fact]
        public void NewUserMovesOnToDomainInformation()
        {
            Assert.Equal("/SignupManager/DomainInformation.aspx", Signup.ToUserInformation().NewUser(Signup.Unique("new")).Page);
        }

        [Fact]
        public void ExistingUserIsCheckedAgainstThePanel()
        {
            Assert.Equal("/SignupManager/DomainInformation.aspx", Signup.ToUserInformation().ExistingUser("customer1", "CustomerPass1").Page);

            Browser oBrowser = Signup.ToUserInformation().ExistingUser("customer1", "wrong");
            Assert.Equal("/SignupManager/UserInformation.aspx", oBrowser.Page);
            // A wrong password keeps the user on the same page with the error label set.
            Assert.Equal("Invalid UserName or Password.", oBrowser.Text("lblError"));
        }

        [Fact]
        public void HostCredentialsAreRefused()
        {
            Browser oBrowser = Signup.ToUserInformation().ExistingUser("hostadmin", "HostPass1");
            Assert.Equal("Invalid Access or Hacking attempt.", oBrowser.Text("lblError"));
        }

        [Fact]
        public void DomainOrSubdomainMovesOnToBilling()
        {
            Browser oBrowser = Signup.ToUserInformation().NewUser(Signup.Unique("dom"));
            // Server names come in the order of the panel's RecordRow results.
            Assert.Equal(new[] { "WINWEB01", "LINWEB01" }, oBrowser.Options("ddlServers"));
            Assert.Equal("/SignupManager/BillingInformation.aspx", oBrowser.Post("btnNext", ("tbDomainName", Signup.Unique("site") + ".com")).Page);

            oBrowser = Signup.ToUserInformation().NewUser(Signup.Unique("sub"));
            // ddlDomains is filled only when the subdomain row is shown, so this list also shows
            // that third-level domains are allowed in the test configuration.
            Assert.Equal(new[] { "reseller1-hosting.com" }, oBrowser.Options("ddlDomains"));
            oBrowser.Post("btnNext", ("cbSubDomain", "on"), ("tbSubDomainName", "shop"));
            Assert.Equal("/SignupManager/BillingInformation.aspx", oBrowser.Page);
        }
    }
}
