/*
 * End-to-end checks of the billing and result pages. Each test walks the signup pages through the
 * Signup and Browser helpers and submits payment with Pay. It then asserts on the page path, the
 * label texts and the reseller1 websites list from the panel. The collection attribute groups
 * these tests with the other site tests, so xUnit never runs them in parallel with each other.
 */
using System.Linq;
using Xunit;

namespace SampleAutoSignup.Tests
{
    [Collection("site")]
    public class BillingResultTests
    {
        [Fact]
        public void NewUserSignsUpThroughBillingToTheResult()
        {
            string strUser = Signup.Unique("buyer");
            string strDomain = Signup.Unique("buyer") + ".com";
            Browser oBrowser = Signup.ToBilling(strUser, strDomain);

            Assert.Equal("/SignupManager/BillingInformation.aspx", oBrowser.Page);
            Assert.Equal(new[] { "CardGateway", "BankGateway" }, oBrowser.Options("ddlPaymentGateways"));
            Assert.Equal("Ann", oBrowser.Value("tbFirstName"));
            Assert.Equal("62701", oBrowser.Value("tbZipCode"));
            Assert.Equal(strUser, oBrowser.Text("lblUserName"));
            Assert.Equal("Windows Starter", oBrowser.Text("lblSelectedPlan"));
            // The total is the startup 10.00 plus the recurring 12.50 that UserInformation shows:
            // 22.5.
            Assert.Equal("Total = 22.5 USD", oBrowser.Text("lblTotalAmount"));
            Assert.Equal("22.5 USD", oBrowser.Text("lblArrears"));
            Assert.Equal(12, oBrowser.Options("ddlExpMonth").Length);
            // Range(2010, 41) expects 41 consecutive years in ascending order: the first year and
            // the 40 after it.
            Assert.Equal(Enumerable.Range(2010, 41).Select(i => i.ToString()), oBrowser.Options("ddlExpYear"));

            // The last name holds an ampersand, and the result page must show it encoded as &amp;,
            // as checked below.
            oBrowser.Pay("4111111111111111", ("tbLastName", "Lee & Co"));
            Assert.Equal("/SignupManager/ResultInformation.aspx", oBrowser.Page);
            Assert.Equal("User created successfully.", oBrowser.Text("lblUserStatus"));
            Assert.Equal("Plan Sold successfully.", oBrowser.Text("lblPlanStatus"));
            Assert.Equal("Domain added successfully.", oBrowser.Text("lblDomainStatus"));
            Assert.Equal("Payment registered successfully.", oBrowser.Text("lblBillingStatus"));
            Assert.Equal(strUser, oBrowser.Text("lblUserName"));
            Assert.Equal(strUser + "@example.com", oBrowser.Text("lblUserEmail"));
            Assert.Equal("Windows Starter", oBrowser.Text("lblSelectedPlan"));
            // On the result page the total appears without the currency suffix.
            Assert.Equal("22.5", oBrowser.Text("lblTotalAmount"));
            Assert.Equal(strDomain, oBrowser.Text("lblDomainName"));
            Assert.Equal("WINWEB01", oBrowser.Text("lblDNSName"));
            Assert.Contains(">Lee &amp; Co</span>", oBrowser.Html);
            Assert.Equal("CardGateway", oBrowser.Text("lblPaymentGateway"));
            Assert.Contains("<DomainName>" + strDomain + "</DomainName>", Signup.Websites("reseller1"));
        }

        [Fact]
        public void SubdomainIsAddedUnderTheResellersDomain()
        {
            Browser oBrowser = Signup.ToUserInformation().NewUser(Signup.Unique("subuser"))
                .Post("btnNext", ("cbSubDomain", "on"), ("tbSubDomainName", Signup.Unique("shop"))).Pay("4111111111111111");
            Assert.Equal("Domain added successfully.", oBrowser.Text("lblDomainStatus"));
            // The domain label shows the parent domain the subdomain went under, not the subdomain
            // name.
            Assert.Equal("reseller1-hosting.com", oBrowser.Text("lblDomainName"));
        }

        [Fact]
        public void TakenNameExistingDomainAndEmptyCardShowTheirErrors()
        {
            string strDomain = Signup.Unique("taken") + ".com";
            Browser oBrowser = Signup.ToBilling("customer1", strDomain).Pay("4111111111111111");
            Assert.Equal("User name customer1 is already taken.", oBrowser.Text("lblUserStatus"));
            // Nothing is sold, added or paid on the account that holds the name.
            Assert.Equal("", oBrowser.Text("lblPlanStatus"));
            Assert.DoesNotContain(strDomain, Signup.Websites("reseller1"));

            // A fresh user with a domain already on the panel and an empty card number makes both
            // the domain step and the payment step report errors.
            oBrowser = Signup.ToBilling(Signup.Unique("dup"), "reseller1-hosting.com").Pay("");
            Assert.Equal("Error occured while adding successfully.", oBrowser.Text("lblDomainStatus"));
            Assert.Equal("Error occured while registering payment.", oBrowser.Text("lblBillingStatus"));
        }

        [Fact]
        public void HostLevelAddsNoDomain()
        {
            string strDomain = Signup.Unique("hosted") + ".com";
            Site.WithSetting("UserLevel", "HOST", () =>
            {
                // Site.Until gets the UserInformation page and a check for the hosting terms text,
                // which is how the HOST setting shows on that page before the signup starts.
                Site.Until(Signup.ToUserInformation, b => b.Html.Contains("hosting terms of service"));
                Browser oBrowser = Signup.ToBilling(Signup.Unique("hostuser"), strDomain).Pay("4111111111111111");

                Assert.Equal("Plan Sold successfully.", oBrowser.Text("lblPlanStatus"));
                // At host level the result page has no domain rows, so both lookups give null.
                Assert.Null(oBrowser.Text("trDomainStatus"));
                Assert.Null(oBrowser.Text("trDomainName"));
                Assert.DoesNotContain(strDomain, Signup.Websites("reseller1"));
            });
        }
    }
}
