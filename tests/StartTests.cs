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
                Browser oBrowser = Browser.Start();
                for (int i = 0; i < 30 && oBrowser.Text("lblError") != strReason; i++)
                {
                    System.Threading.Thread.Sleep(1000);
                    oBrowser = Browser.Start();
                }
                Assert.Equal("/Error.aspx", oBrowser.Page);
                Assert.Equal(strReason, oBrowser.Text("lblError"));
            });
        }
    }
}
