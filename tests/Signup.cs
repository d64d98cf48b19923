using System;

namespace SampleAutoSignup.Tests
{
    /// <summary>
    /// The wizard's steps as a visitor takes them.
    /// </summary>
    public static class Signup
    {
        public static string Unique(string strPrefix) => strPrefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// From the start through the plan step: the first plan and period, 3 of its first add-on.
        /// </summary>
        public static Browser ToUserInformation()
        {
            Browser oBrowser = Browser.Start();
            return oBrowser.Post("btnNext", (oBrowser.Name("dgAddons_ctl01_AddonSelected"), "on"), (oBrowser.Name("dgAddons_ctl01_ddlAddonQty"), "3"));
        }

        public static Browser NewUser(this Browser oBrowser, string strName) => oBrowser.Post("btnNext",
            ("tbUserName", strName), ("tbUserPassword", "Secret1"), ("tbConfirmPassword", "Secret1"), ("tbEmailAddress", strName + "@example.com"),
            ("tbFirstName", "Ann"), ("tbLastName", "Lee"), ("tbStreetAddress", "1 Main St"), ("tbCity", "Springfield"), ("tbCountry", "US"),
            ("tbStateProvince", "IL"), ("tbPhoneNo", "555-0100"), ("tbFaxNo", "555-0101"), ("tbZipCode", "62701"), ("cbTOS", "on"));

        public static Browser ExistingUser(this Browser oBrowser, string strName, string strPassword) => oBrowser
            .Post(null, ("UserOption", "rbExistingUser"), ("__EVENTTARGET", "rbExistingUser"))
            .Post("btnNext", ("tbUserName", strName), ("tbUserPassword", strPassword));

        public static Browser ToBilling(string strUser, string strDomain) => ToUserInformation().NewUser(strUser).Post("btnNext", ("tbDomainName", strDomain));
    }
}
