// Stand-in control panel (see Panel.cs): the domain service.
using System.Web.Services;
using System.Xml;

[WebService(Namespace = "http://tempuri.org/")]
public class DomainManager : WebService
{
    [WebMethod]
    public Response AddWebsite(string hostName, string hostPassword, string userName, string domainName, string planTitle, string ipType, string serverIP, XmlNode Parameters)
    {
        return Panel.Call("AddWebsite", hostName, hostPassword, delegate(XmlElement oResult)
        {
            if (Panel.Find("Users/User", "Name", userName) == null) return "Unknown user.";
            if (string.IsNullOrEmpty(domainName)) return "Domain name is required.";
            if (Panel.Find("Websites/Website", "DomainName", domainName) != null) return "Website " + domainName + " already exists.";
            if (Panel.Find("Servers/Server", "IPAddress", serverIP) == null) return "No server has the IP address " + serverIP + ".";
            if (Panel.Find("SoldPlans/SoldPlan", "PlanTitle", planTitle) == null) return "No sold plan has the title " + planTitle + ".";
            Panel.Add("Websites", "Website", "User", userName, "DomainName", domainName, "PlanTitle", planTitle, "IPType", ipType, "ServerIP", serverIP);
            return null;
        });
    }

    [WebMethod]
    public Response AddSubDomain(string hostName, string hostPassword, string userName, string subDomain, string domainName, string planTitle, string ipType, string serverIP, XmlNode Parameters)
    {
        return Panel.Call("AddSubDomain", hostName, hostPassword, delegate(XmlElement oResult)
        {
            XmlElement oWebsite = Panel.Find("Websites/Website", "DomainName", domainName);
            if (oWebsite == null || oWebsite.GetAttribute("User") != userName) return "The user holds no domain " + domainName + ".";
            if (string.IsNullOrEmpty(subDomain)) return "Subdomain is required.";
            if (Panel.Find("SubDomains/SubDomain", "Name", subDomain + "." + domainName) != null) return "Subdomain " + subDomain + "." + domainName + " already exists.";
            if (Panel.Find("Servers/Server", "IPAddress", serverIP) == null) return "No server has the IP address " + serverIP + ".";
            if (Panel.Find("SoldPlans/SoldPlan", "PlanTitle", planTitle) == null) return "No sold plan has the title " + planTitle + ".";
            Panel.Add("SubDomains", "SubDomain", "User", userName, "Name", subDomain + "." + domainName, "PlanTitle", planTitle, "IPType", ipType, "ServerIP", serverIP);
            return null;
        });
    }

    [WebMethod]
    public Response GetWebsites(string hostName, string hostPassword, string userName, XmlNode Parameters)
    {
        return Panel.Call("GetWebsites", hostName, hostPassword, delegate(XmlElement oResult)
        {
            if (Panel.Find("Users/User", "Name", userName) == null) return "Unknown user.";
            Panel.AddRows(oResult, "Websites/Website", "User", userName, "DomainName");
            return null;
        });
    }
}
