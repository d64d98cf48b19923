/*
 * Calls three operations of a remote SOAP service: creating a website, creating a subdomain, and
 * listing websites. Every method opens with host name, host password and user name, passes its
 * arguments in order through Invoke, and casts the first result to this namespace's Response.
 */
namespace SampleAutoSignup.DomainManager {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Client proxy of the control panel's DomainManager web service, in the shape of web-reference
    /// code. Its address is the appSetting "DomainManager.DomainManager" of web.config.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DomainManagerSoap", Namespace="http://tempuri.org/")]
    public class DomainManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public DomainManager() {
            // Each new instance reads its address from this appSetting; a missing key leaves Url
            // null.
            this.Url = System.Configuration.ConfigurationManager.AppSettings["DomainManager.DomainManager"];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddWebsite", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response AddWebsite(string hostName, string hostPassword, string userName, string domainName, string planTitle, string ipType, string serverIP, System.Xml.XmlNode Parameters) {
            // Arguments follow the declared order: the three credentials, then the domain name,
            // plan title, IP type and server IP, then the XML Parameters.
            object[] results = this.Invoke("AddWebsite", new object[] {
                        hostName,
                        hostPassword,
                        userName,
                        domainName,
                        planTitle,
                        ipType,
                        serverIP,
                        Parameters});
            // The cast targets DomainManager.Response; a Response from another proxy namespace is
            // a different type and cannot be used in its place.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddSubDomain", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response AddSubDomain(string hostName, string hostPassword, string userName, string subDomain, string domainName, string planTitle, string ipType, string serverIP, System.Xml.XmlNode Parameters) {
            // subDomain comes before domainName, so swapping them at a call site still compiles
            // but sends each name in the other's place.
            object[] results = this.Invoke("AddSubDomain", new object[] {
                        hostName,
                        hostPassword,
                        userName,
                        subDomain,
                        domainName,
                        planTitle,
                        ipType,
                        serverIP,
                        Parameters});
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWebsites", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetWebsites(string hostName, string hostPassword, string userName, System.Xml.XmlNode Parameters) {
            // Takes only the credentials and a Parameters node, with no domain or plan arguments.
            object[] results = this.Invoke("GetWebsites", new object[] {
                        hostName,
                        hostPassword,
                        userName,
                        Parameters});
            // results[0] is the return value of GetWebsites, cast to DomainManager.Response.
            return ((Response)(results[0]));
        }
    }
}
