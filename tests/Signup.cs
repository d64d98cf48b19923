using System;
using System.Linq;
using System.Net.Http;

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

        /// <summary>
        /// Through the billing step with the first gateway, the given card number and any fields given.
        /// </summary>
        public static Browser Pay(this Browser oBrowser, string strCardNumber, params (string, string)[] szFields) => oBrowser.Post("btnNext",
            new[] { ("tbCCNum", strCardNumber), ("tbCCV2", "123"), ("ddlExpMonth", "3"), ("ddlExpYear", "2030") }.Concat(szFields).ToArray());

        /// <summary>
        /// The stand-in's answer to GetWebsites for the user.
        /// </summary>
        public static string Websites(string strUser)
        {
            HttpRequestMessage oRequest = new HttpRequestMessage(HttpMethod.Post, "http://127.0.0.1:8081/DomainManager.asmx");
            oRequest.Headers.Add("SOAPAction", "\"http://tempuri.org/GetWebsites\"");
            oRequest.Content = new StringContent("<?xml version=\"1.0\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<GetWebsites xmlns=\"http://tempuri.org/\"><hostName>hostadmin</hostName><hostPassword>HostPass1</hostPassword><userName>" + strUser
                + "</userName></GetWebsites></soap:Body></soap:Envelope>", System.Text.Encoding.UTF8, "text/xml");
            return new HttpClient().SendAsync(oRequest).Result.Content.ReadAsStringAsync().Result;
        }

        public static Browser ToBilling(string strUser, string strDomain) => ToUserInformation().NewUser(strUser).Post("btnNext", ("tbDomainName", strDomain));
    }
}
