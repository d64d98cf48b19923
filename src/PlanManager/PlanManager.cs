/*
 * Calls four operations of a remote SOAP service: listing plans, reading one plan's details,
 * selling a plan, and selling an add-on. Each method sends host name, host password and user name
 * first, followed by its own arguments, through Invoke. It then casts the first returned element
 * to this namespace's Response.
 */
namespace SampleAutoSignup.PlanManager {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Client proxy of the control panel's PlanManager web service, in the shape of web-reference
    /// code. Its address is the appSetting "PlanManager.PlanManager" of web.config.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PlanManagerSoap", Namespace="http://tempuri.org/")]
    public class PlanManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public PlanManager() {
            // Each new instance reads its address from this appSetting; a missing key leaves Url
            // null.
            this.Url = System.Configuration.ConfigurationManager.AppSettings["PlanManager.PlanManager"];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPlans", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetPlans(string hostName, string hostPassword, string userName) {
            // Only the three credential strings are sent.
            object[] results = this.Invoke("GetPlans", new object[] {
                        hostName,
                        hostPassword,
                        userName});
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPlanDetails", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetPlanDetails(string hostName, string hostPassword, string userName, string planName) {
            // planName is the fourth and last argument, after the credentials.
            object[] results = this.Invoke("GetPlanDetails", new object[] {
                        hostName,
                        hostPassword,
                        userName,
                        planName});
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SellPlan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SellPlan(string hostName, string hostPassword, string userName, string planName, string planTitle) {
            // planName and planTitle are both strings, so their order here is the only guard
            // against mixing them up at a call site.
            object[] results = this.Invoke("SellPlan", new object[] {
                        hostName,
                        hostPassword,
                        userName,
                        planName,
                        planTitle});
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SellAddon", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SellAddon(string hostName, string hostPassword, string userName, int planId, string addonName, int quantity) {
            // planId is an int, while the other plan calls take names, and boxing it into the
            // object array keeps its int type for serialization. addonName and quantity fit the
            // Addon fields AddonName and AddonQuantity, but CHCPlanInformation holds no plan id.
            object[] results = this.Invoke("SellAddon", new object[] {
                        hostName,
                        hostPassword,
                        userName,
                        planId,
                        addonName,
                        quantity});
            // The first element of results is the return value, cast to PlanManager.Response
            // rather than any other proxy's Response.
            return ((Response)(results[0]));
        }
    }
}
