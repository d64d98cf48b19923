// Stand-in control panel (see Panel.cs): the plan service.
using System.Web.Services;
using System.Xml;

[WebService(Namespace = "http://tempuri.org/")]
public class PlanManager : WebService
{
    [WebMethod]
    public Response GetPlans(string hostName, string hostPassword, string userName)
    {
        return Panel.Call("GetPlans", hostName, hostPassword, delegate(XmlElement oResult)
        {
            if (Panel.Find("Users/User", "Name", userName) == null) return "Unknown user.";
            foreach (XmlElement oPlan in oResult.OwnerDocument.DocumentElement.SelectNodes("Plans/Plan"))
                Panel.AddRow(oResult, "PlanName", oPlan.GetAttribute("PlanName"), "Status", oPlan.GetAttribute("Status"), "PlanType", oPlan.GetAttribute("PlanType"));
            return null;
        });
    }

    /// <summary>
    /// PlanDescription, FinancialDetails and one RecordRow an add-on resource.
    /// </summary>
    [WebMethod]
    public Response GetPlanDetails(string hostName, string hostPassword, string userName, string planName)
    {
        return Panel.Call("GetPlanDetails", hostName, hostPassword, delegate(XmlElement oResult)
        {
            XmlElement oPlan = Panel.Find("Plans/Plan", "PlanName", planName);
            if (Panel.Find("Users/User", "Name", userName) == null) return "Unknown user.";
            if (oPlan == null) return "Unknown plan.";
            foreach (XmlNode oDetail in oPlan.ChildNodes)
                oResult.AppendChild(oDetail.CloneNode(true));
            return null;
        });
    }

    [WebMethod]
    public Response SellPlan(string hostName, string hostPassword, string userName, string planName, string planTitle)
    {
        return Panel.Call("SellPlan", hostName, hostPassword, delegate(XmlElement oResult)
        {
            if (Panel.Find("Users/User", "Name", userName) == null) return "Unknown user.";
            if (Panel.Find("Plans/Plan", "PlanName", planName) == null) return "Unknown plan.";
            if (string.IsNullOrEmpty(planTitle)) return "Plan title is required.";
            string strPlanId = (oResult.OwnerDocument.DocumentElement.SelectNodes("SoldPlans/SoldPlan").Count + 1).ToString();
            Panel.Add("SoldPlans", "SoldPlan", "PlanId", strPlanId, "User", userName, "PlanName", planName, "PlanTitle", planTitle);
            oResult.AppendChild(oResult.OwnerDocument.CreateElement("PlanId")).InnerText = strPlanId;
            return null;
        });
    }

    /// <summary>
    /// Sells an add-on resource of the sold plan's plan, from 1 up to the resource's quantity
    /// (-1: unlimited).
    /// </summary>
    [WebMethod]
    public Response SellAddon(string hostName, string hostPassword, string userName, int planId, string addonName, int quantity)
    {
        return Panel.Call("SellAddon", hostName, hostPassword, delegate(XmlElement oResult)
        {
            XmlElement oSoldPlan = Panel.Find("SoldPlans/SoldPlan", "PlanId", planId.ToString());
            if (oSoldPlan == null || oSoldPlan.GetAttribute("User") != userName) return "Unknown sold plan.";
            XmlNode oResource = null;
            foreach (XmlNode oRow in Panel.Find("Plans/Plan", "PlanName", oSoldPlan.GetAttribute("PlanName")).SelectNodes("RecordRow"))
            {
                if (oRow["ResourceName"].InnerText == addonName) oResource = oRow;
            }
            if (oResource == null) return "Unknown add-on.";
            int iLimit = int.Parse(oResource["Quantity"].InnerText);
            if (quantity < 1 || (iLimit != -1 && quantity > iLimit)) return "Quantity is out of the add-on's limit.";
            XmlElement oAddon = oSoldPlan.OwnerDocument.CreateElement("Addon");
            oAddon.SetAttribute("Name", addonName);
            oAddon.SetAttribute("Quantity", quantity.ToString());
            oSoldPlan.AppendChild(oAddon);
            return null;
        });
    }
}
