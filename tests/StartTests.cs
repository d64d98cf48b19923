/*
 * Checks that a normal start reaches plan selection, and that setting one site value makes the
 * start end on the error page, showing the reason expected for that value.
 */
using Xunit;

namespace SampleAutoSignup.Tests
{
    [Collection("site")]
    public class StartTests
    {
        [Fact]
        public void StartReachesPlanSelection()
        {
            Assert.Equal("/SignupManager/SelectPlan.aspx", Browser.Start().Page);
        }

        [Theory]
        [InlineData("UserLevel", "CUSTOMER", "User Resources are invalid.")]
        [InlineData("UserPassword", "WrongPassword", "Invalid User.")]
        public void RefusedStartShowsItsReason(string strKey, string strValue, string strReason)
        {
            Site.WithSetting(strKey, strValue, () =>
            {
                // Site.Until is handed Browser.Start and a check on lblError's text, and the
                // assertions below run on the browser it returns.
                Browser oBrowser = Site.Until(Browser.Start, b => b.Text("lblError") == strReason);
                Assert.Equal("/Error.aspx", oBrowser.Page);
                Assert.Equal(strReason, oBrowser.Text("lblError"));
            });
        }
    }
}
