// Stand-in control panel (see Panel.cs): the user service.
using System.Web.Services;
using System.Xml;

[WebService(Namespace = "http://tempuri.org/")]
public class UserManager : WebService
{
    [WebMethod]
    public Response IsValidUser(string hostName, string hostPassword, string userName, string userPassword)
    {
        return Panel.Call("IsValidUser", hostName, hostPassword, delegate(XmlElement oResult)
        {
            XmlElement oUser = Panel.Find("Users/User", "Name", userName);
            return oUser != null && oUser.GetAttribute("Password") == userPassword ? null : "Invalid user name or password.";
        });
    }

    [WebMethod]
    public Response GetSignupConfigurations(string hostName, string hostPassword, string userName)
    {
        return Panel.Call("GetSignupConfigurations", hostName, hostPassword, delegate(XmlElement oResult)
        {
            XmlElement oUser = Panel.Find("Users/User", "Name", userName);
            if (oUser == null || oUser["SignupConfiguration"] == null) return "No signup configuration for the user.";
            oResult.AppendChild(oUser["SignupConfiguration"].CloneNode(true));
            return null;
        });
    }

    [WebMethod]
    public Response SignupUser(string hostName, string hostPassword, string ownerName, string userName, string userPassword, string email)
    {
        return Panel.Call("SignupUser", hostName, hostPassword, delegate(XmlElement oResult)
        {
            if (Panel.Find("Users/User", "Name", ownerName) == null) return "Unknown owner.";
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(userPassword)) return "User name and password are required.";
            if (Panel.Find("Users/User", "Name", userName) != null) return "User name " + userName + " is already taken.";
            Panel.Add("Users", "User", "Name", userName, "Password", userPassword, "Owner", ownerName, "Email", email);
            return null;
        });
    }

    [WebMethod]
    public Response SetUserProfile(string hostName, string hostPassword, string userName, XmlNode Parameters)
    {
        return Panel.Call("SetUserProfile", hostName, hostPassword, delegate(XmlElement oResult)
        {
            XmlElement oUser = Panel.Find("Users/User", "Name", userName);
            if (oUser == null) return "Unknown user.";
            if (oUser["Profile"] != null) oUser.RemoveChild(oUser["Profile"]);
            XmlNode oProfile = oUser.AppendChild(oUser.OwnerDocument.CreateElement("Profile"));
            foreach (XmlNode oField in Parameters.SelectNodes("descendant-or-self::*[not(*)]"))
                oProfile.AppendChild(oUser.OwnerDocument.ImportNode(oField, true));
            return null;
        });
    }
}
