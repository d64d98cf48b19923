namespace SampleAutoSignup.Common
{
    using System.Xml;

    /// <summary>
    /// Calls the control panel's plan service: lists the plans and their details, and sells the
    /// saved plan and add-ons to the saved user.
    /// </summary>
    public class CHCPlanHandler
    {
        CHCConfiguration oConfig = new CHCConfiguration();

        /// <summary>
        /// The plans of the builder's user as XML, one RecordRow a plan, or an empty string on
        /// failure.
        /// </summary>
        public string GetPlans()
        {
            string strRetVal = "";
            try
            {
                CHCSignupBuilder oSignupBuilder = new CHCSignupBuilder();
                PlanManager.PlanManager oPlanManager = new PlanManager.PlanManager();
                PlanManager.Response oResponse = oPlanManager.GetPlans(oConfig.GetHostName(), oConfig.GetHostPassword(), oSignupBuilder.GetUserName());
                if (oResponse != null && oResponse.Status)
                    strRetVal = oResponse.Result.OuterXml;
            }
            catch
            {
            }
            return strRetVal;
        }

        /// <summary>
        /// The plan's description, FinancialDetails and add-on RecordRows as XML, or an empty
        /// string on failure.
        /// </summary>
        public string GetPlanDetails(string strPlanName)
        {
            string strRetVal = "";
            try
            {
                CHCSignupBuilder oSignupBuilder = new CHCSignupBuilder();
                PlanManager.PlanManager oPlanManager = new PlanManager.PlanManager();
                PlanManager.Response oResponse = oPlanManager.GetPlanDetails(oConfig.GetHostName(), oConfig.GetHostPassword(), oSignupBuilder.GetUserName(), strPlanName);
                if (oResponse != null && oResponse.Status)
                    strRetVal = oResponse.Result.OuterXml;
            }
            catch
            {
            }
            return strRetVal;
        }

        public string GetPlanSetupPrice(string strPlanName)
        {
            string strRetVal = "";
            try
            {
                XmlDocument oDocument = new XmlDocument();
                oDocument.LoadXml(GetPlanDetails(strPlanName));
                if (oDocument.SelectSingleNode("//FinancialDetails/SetupPrice") != null)
                    strRetVal = oDocument.SelectSingleNode("//FinancialDetails/SetupPrice").InnerText;
            }
            catch
            {
            }
            return strRetVal;
        }

        /// <summary>
        /// Sells the saved plan to the saved user, under the user's Name as the plan title that
        /// CHCDomainHandler.AddDomain sends. Returns the sold plan's id, or 0 on failure.
        /// </summary>
        public int SellPlan()
        {
            int iRetVal = 0;
            try
            {
                CHCSignupBuilder oSignupBuilder = new CHCSignupBuilder();
                CHCPlanInformation oPlanInformation = oSignupBuilder.GetPlanInformation();
                CHCUserInformation oUserInformation = oSignupBuilder.GetUserInformation();
                if (oPlanInformation != null && oUserInformation != null)
                {
                    PlanManager.PlanManager oPlanManager = new PlanManager.PlanManager();
                    PlanManager.Response oResponse = oPlanManager.SellPlan(oConfig.GetHostName(), oConfig.GetHostPassword(), oUserInformation.Name, oPlanInformation.PlanName, oUserInformation.Name);
                    if (oResponse != null && oResponse.Status && oResponse.Result.SelectSingleNode("//PlanId") != null)
                        int.TryParse(oResponse.Result.SelectSingleNode("//PlanId").InnerText, out iRetVal);
                }
            }
            catch
            {
                iRetVal = 0;
            }
            return iRetVal;
        }

        /// <summary>
        /// Sells each saved add-on with its quantity on the sold plan. Returns false when any sale
        /// fails.
        /// </summary>
        public bool SellAddons(int iPlanId)
        {
            bool bRetVal = false;
            try
            {
                CHCSignupBuilder oSignupBuilder = new CHCSignupBuilder();
                CHCPlanInformation oPlanInformation = oSignupBuilder.GetPlanInformation();
                CHCUserInformation oUserInformation = oSignupBuilder.GetUserInformation();
                if (oPlanInformation != null && oUserInformation != null)
                {
                    bRetVal = true;
                    PlanManager.PlanManager oPlanManager = new PlanManager.PlanManager();
                    foreach (Addon oAddon in oPlanInformation.GetAddons())
                    {
                        PlanManager.Response oResponse = oPlanManager.SellAddon(oConfig.GetHostName(), oConfig.GetHostPassword(), oUserInformation.Name, iPlanId, oAddon.AddonName, oAddon.AddonQuantity);
                        if (oResponse == null || !oResponse.Status)
                            bRetVal = false;
                    }
                }
            }
            catch
            {
                bRetVal = false;
            }
            return bRetVal;
        }
    }
}
