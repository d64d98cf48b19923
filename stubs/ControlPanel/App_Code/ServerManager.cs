// Stand-in control panel (see Panel.cs): the server service.
using System.Web.Services;
using System.Xml;

[WebService(Namespace = "http://tempuri.org/")]
public class ServerManager : WebService
{
    [WebMethod]
    public Response GetServers(string hostName, string hostPassword, XmlNode Parameters)
    {
        return Panel.Call("GetServers", hostName, hostPassword, delegate(XmlElement oResult)
        {
            Panel.AddRows(oResult, "Servers/Server", "Role", Panel.Parameter(Parameters, "role"), "ServerName");
            return null;
        });
    }

    [WebMethod]
    public Response GetServerDetails(string hostName, string hostPassword, string serverName, XmlNode Parameters)
    {
        return Panel.Call("GetServerDetails", hostName, hostPassword, delegate(XmlElement oResult)
        {
            XmlElement oServer = Panel.Find("Servers/Server", "ServerName", serverName);
            if (oServer == null) return "Unknown server.";
            foreach (XmlAttribute oField in oServer.Attributes)
                oResult.AppendChild(oResult.OwnerDocument.CreateElement(oField.Name)).InnerText = oField.Value;
            return null;
        });
    }
}
