// Stand-in control panel (see Panel.cs): the DNS and billing service.
using System.Web.Services;
using System.Xml;

[WebService(Namespace = "http://tempuri.org/")]
public class DNSManager : WebService
{
    [WebMethod]
    public Response GetPaymentGateWays(string hostName, string hostPassword, string userName)
    {
        return Panel.Call("GetPaymentGateWays", hostName, hostPassword, delegate(XmlElement oResult)
        {
            if (Panel.Find("Users/User", "Name", userName) == null) return "Unknown user.";
            foreach (XmlElement oGateway in oResult.OwnerDocument.DocumentElement.SelectNodes("PaymentGateways/Gateway"))
                Panel.AddRow(oResult, "GatewayName", oGateway.GetAttribute("GatewayName"));
            return null;
        });
    }

    /// <summary>
    /// Records the card for the user; it charges nothing and unlocks nothing.
    /// </summary>
    [WebMethod]
    public Response RegisterPayment(string hostName, string hostPassword, string userName, XmlNode Parameters)
    {
        return Panel.Call("RegisterPayment", hostName, hostPassword, delegate(XmlElement oResult)
        {
            string strGateway = Panel.Parameter(Parameters, "PAYMENTGATEWAY");
            string strCardNumber = Panel.Parameter(Parameters, "CREDITCARDNUMBER");
            if (Panel.Find("Users/User", "Name", userName) == null) return "Unknown user.";
            if (Panel.Find("PaymentGateways/Gateway", "GatewayName", strGateway) == null) return "Unknown payment gateway.";
            if (string.IsNullOrEmpty(strCardNumber)) return "Credit card number is required.";
            Panel.Add("Payments", "Payment", "User", userName, "Gateway", strGateway, "CardNumber", strCardNumber, "CVV2", Panel.Parameter(Parameters, "CVV2"), "ExpirationDate", Panel.Parameter(Parameters, "EXPIRATIONDATE"));
            return null;
        });
    }

    [WebMethod]
    public Response GetDNSServers(string hostName, string hostPassword, string userName)
    {
        return Panel.Call("GetDNSServers", hostName, hostPassword, delegate(XmlElement oResult)
        {
            if (Panel.Find("Users/User", "Name", userName) == null) return "Unknown user.";
            Panel.AddRows(oResult, "Servers/Server", "Role", "DNS Server", "ServerName");
            return null;
        });
    }
}
