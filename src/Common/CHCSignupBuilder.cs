/*
 * Stores every wizard step's data in the ASP.NET session under keys prefixed "Signup.", so
 * separate builder instances made on separate requests read the same values. Credentials go in as
 * four strings through SetResellerInfo or SetHostInfo, while the plan, user, domain and billing
 * parts go in as whole objects. Getters return "" for missing strings and null for missing or
 * mistyped objects. GetSignupInfo gathers the four objects, and GetTotalAmount sums the stored
 * plan's prices.
 */
namespace SampleAutoSignup.Common
{
    using System.Web;

    /// <summary>
    /// Keeps the wizard's state in the ASP.NET session: every page makes a new builder, and what
    /// one step saves must still be there when the next request reads it.
    /// </summary>
    public class CHCSignupBuilder
    {
        private object Load(string strKey)
        {
            // Key "HostName" is read as "Signup.HostName"; a key never saved gives null.
            return HttpContext.Current.Session["Signup." + strKey];
        }

        private bool Save(string strKey, object oValue)
        {
            bool bRetVal = false;
            // Without a current request or session nothing is stored and false is returned, which
            // callers such as SetResellerInfo pass on.
            if (HttpContext.Current != null && HttpContext.Current.Session != null)
            {
                HttpContext.Current.Session["Signup." + strKey] = oValue;
                bRetVal = true;
            }
            return bRetVal;
        }

        /// <summary>
        /// At HOST level the host's own name and password serve as the user's.
        /// </summary>
        public bool SetHostInfo(string strHostName, string strHostPassword)
        {
            return SetResellerInfo(strHostName, strHostPassword, strHostName, strHostPassword);
        }

        public bool SetResellerInfo(string strHostName, string strHostPassword, string strUserName, string strUserPassword)
        {
            bool bRetVal = false;
            if (!string.IsNullOrEmpty(strHostName) && !string.IsNullOrEmpty(strHostPassword) && !string.IsNullOrEmpty(strUserName) && !string.IsNullOrEmpty(strUserPassword))
            {
                // && stops at the first Save that returns false, so if the first Save fails the
                // other three are not tried.
                bRetVal = Save("HostName", strHostName) && Save("HostPassword", strHostPassword) && Save("UserName", strUserName) && Save("UserPassword", strUserPassword);
            }
            return bRetVal;
        }

        public string GetHostName()
        {
            // A missing value gives "" rather than null, so callers can use the result without a
            // null check.
            return (string)Load("HostName") ?? "";
        }

        public string GetHostPassword()
        {
            return (string)Load("HostPassword") ?? "";
        }

        public string GetUserName()
        {
            return (string)Load("UserName") ?? "";
        }

        public string GetUserPassword()
        {
            return (string)Load("UserPassword") ?? "";
        }

        public void SavePlanInformation(CHCPlanInformation oPlanInformation)
        {
            Save("PlanInformation", oPlanInformation);
        }

        public bool SaveUserInformation(CHCUserInformation oUserInformation)
        {
            return Save("UserInformation", oUserInformation);
        }

        public void SaveDomainInformation(CHCDomainInformation oDomainInformation)
        {
            Save("DomainInformation", oDomainInformation);
        }

        public void SaveBillingInformation(CHCBillingInformation oBillingInformation)
        {
            Save("BillingInformation", oBillingInformation);
        }

        public CHCPlanInformation GetPlanInformation()
        {
            // as gives null both when nothing was saved and when the key holds another type.
            return Load("PlanInformation") as CHCPlanInformation;
        }

        public CHCUserInformation GetUserInformation()
        {
            return Load("UserInformation") as CHCUserInformation;
        }

        public CHCDomainInformation GetDomainInformation()
        {
            return Load("DomainInformation") as CHCDomainInformation;
        }

        public CHCBillingInformation GetBillingInformation()
        {
            return Load("BillingInformation") as CHCBillingInformation;
        }

        /// <summary>
        /// The saved parts together, or null when no step has saved anything yet.
        /// </summary>
        public CHCSignupInformation GetSignupInfo()
        {
            CHCSignupInformation oSignupInformation = new CHCSignupInformation();
            oSignupInformation.PlanInformation = GetPlanInformation();
            oSignupInformation.UserInformation = GetUserInformation();
            oSignupInformation.DomainInformation = GetDomainInformation();
            oSignupInformation.BillingInformation = GetBillingInformation();

            // One saved part is enough for a non-null result; the parts not yet saved stay null
            // inside it.
            if (oSignupInformation.PlanInformation == null && oSignupInformation.UserInformation == null && oSignupInformation.DomainInformation == null && oSignupInformation.BillingInformation == null)
                oSignupInformation = null;

            return oSignupInformation;
        }

        /// <summary>
        /// The saved plan's startup price plus its recurring price; a price that is not a number
        /// counts as 0.
        /// </summary>
        public double GetTotalAmount()
        {
            double dStartupPrice = 0;
            double dRecurringPrice = 0;
            CHCPlanInformation oPlanInformation = GetPlanInformation();
            if (oPlanInformation != null)
            {
                // TryParse uses the current culture and leaves 0 on failure, so StartupPrice
                // "12.50" and RecurringPrice "abc" give 12.5 + 0 = 12.5.
                double.TryParse(oPlanInformation.StartupPrice, out dStartupPrice);
                double.TryParse(oPlanInformation.RecurringPrice, out dRecurringPrice);
            }
            return dStartupPrice + dRecurringPrice;
        }
    }
}
