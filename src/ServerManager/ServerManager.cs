/*
 * Calls two operations of a remote SOAP service: listing servers and reading one server's details.
 * Unlike the other proxies, neither call sends a user name. Each passes host credentials and an
 * XML Parameters node through Invoke and casts the first result to this namespace's Response.
 */
namespace SampleAutoSignup.ServerManager {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Client proxy of the control panel's ServerManager web service, in the shape of web-reference
    /// code. Its address is the appSetting "ServerManager.ServerManager" of web.config.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServerManagerSoap", Namespace="http://tempuri.org/")]
    public class ServerManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ServerManager() {
            // Each new instance reads its address from this appSetting; a missing key leaves Url
            // null.
            this.Url = System.Configuration.ConfigurationManager.AppSettings["ServerManager.ServerManager"];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetServers(string hostName, string hostPassword, System.Xml.XmlNode Parameters) {
            // Three arguments in declared order: host name, host password, then the Parameters
            // node.
            object[] results = this.Invoke("GetServers", new object[] {
                        hostName,
                        hostPassword,
                        Parameters});
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServerDetails", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetServerDetails(string hostName, string hostPassword, string serverName, System.Xml.XmlNode Parameters) {
            // serverName sits between the credentials and Parameters; the array order must match
            // the declared parameters.
            object[] results = this.Invoke("GetServerDetails", new object[] {
                        hostName,
                        hostPassword,
                        serverName,
                        Parameters});
            // results[0] is cast to ServerManager.Response, a type distinct from the same-shaped
            // Response classes of the other proxies.
            return ((Response)(results[0]));
        }
    }
}
