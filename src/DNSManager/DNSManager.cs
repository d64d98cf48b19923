/*
 * Calls three operations of a remote SOAP service: listing payment gateways, registering a
 * payment, and listing DNS servers. Each method packs its arguments into an object array in
 * declared order, sends them with Invoke, and casts the first returned element to this namespace's
 * Response.
 */
namespace SampleAutoSignup.DNSManager {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Client proxy of the control panel's DNSManager web service, in the shape of web-reference
    /// code. Its address is the appSetting "DNSManager.DNSManager" of web.config.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DNSManagerSoap", Namespace="http://tempuri.org/")]
    public class DNSManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public DNSManager() {
            // Each new instance reads its address from this appSetting; a missing key leaves Url
            // null.
            this.Url = System.Configuration.ConfigurationManager.AppSettings["DNSManager.DNSManager"];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPaymentGateWays", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetPaymentGateWays(string hostName, string hostPassword, string userName) {
            // The array order must match the parameter order, since the wrapped request element is
            // built from it: host name, host password, then user name.
            object[] results = this.Invoke("GetPaymentGateWays", new object[] {
                        hostName,
                        hostPassword,
                        userName});
            // results[0] holds the operation's return value, cast to DNSManager.Response, a type
            // separate from the other proxies' Response classes even though the fields match.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegisterPayment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response RegisterPayment(string hostName, string hostPassword, string userName, System.Xml.XmlNode Parameters) {
            // Parameters is sent as an XML node inside the request, after the three credential
            // strings.
            object[] results = this.Invoke("RegisterPayment", new object[] {
                        hostName,
                        hostPassword,
                        userName,
                        Parameters});
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDNSServers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetDNSServers(string hostName, string hostPassword, string userName) {
            // Same argument shape as GetPaymentGateWays; only the operation name differs.
            object[] results = this.Invoke("GetDNSServers", new object[] {
                        hostName,
                        hostPassword,
                        userName});
            return ((Response)(results[0]));
        }
    }
}
