/*
 * Plain data holders for a chosen plan: Addon pairs a name with a quantity, and CHCPlanInformation
 * keeps the add-ons in insertion order next to the plan name and two prices. The prices stay
 * strings; CHCSignupBuilder.GetTotalAmount parses them when it sums them.
 */
namespace SampleAutoSignup.Common
{
    using System.Collections.Generic;

    public class Addon
    {
        string strAddonName;
        int iAddonQuantity;

        public string AddonName
        {
            get { return strAddonName; }
            set { strAddonName = value; }
        }
        public int AddonQuantity
        {
            get { return iAddonQuantity; }
            set { iAddonQuantity = value; }
        }
    }

    /// <summary>
    /// The plan chosen on SelectPlan: its name, prices as the page shows them, and the add-ons
    /// with their quantities.
    /// </summary>
    public class CHCPlanInformation
    {
        string strPlanName;
        string strStartupPrice;
        string strRecurringPrice;
        /// <summary>
        /// Created with the object, so GetAddons never returns null; an empty list means no
        /// add-ons.
        /// </summary>
        List<Addon> oAddons = new List<Addon>();

        public string PlanName
        {
            get { return strPlanName; }
            set { strPlanName = value; }
        }
        public string StartupPrice
        {
            get { return strStartupPrice; }
            set { strStartupPrice = value; }
        }
        public string RecurringPrice
        {
            get { return strRecurringPrice; }
            set { strRecurringPrice = value; }
        }

        /// <summary>
        /// Appends without checking names, so two calls with the same name give two separate
        /// entries.
        /// </summary>
        public void AddAddon(string strAddonName, int iAddonQuantity)
        {
            Addon oAddon = new Addon();
            oAddon.AddonName = strAddonName;
            oAddon.AddonQuantity = iAddonQuantity;
            oAddons.Add(oAddon);
        }

        /// <summary>
        /// Returns the list itself, not a copy, so changes a caller makes to it show in the plan.
        /// </summary>
        public List<Addon> GetAddons()
        {
            return oAddons;
        }
    }
}
