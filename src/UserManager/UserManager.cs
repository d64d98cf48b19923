/*
 * Client side of the panel's user service. Each method packs its arguments into an object array
 * and hands it to SoapHttpClientProtocol.Invoke, which sends one synchronous SOAP request to Url;
 * the first element of the reply is cast to Response. The constructor sets Url, so it must run
 * before any call. Every call carries the host name and password alongside the user data.
 */
namespace SampleAutoSignup.UserManager {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Client proxy of the control panel's UserManager web service, in the shape of web-reference
    /// code. Its address is the appSetting "UserManager.UserManager" of web.config.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UserManagerSoap", Namespace="http://tempuri.org/")]
    public class UserManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public UserManager() {
            // If the key is absent the AppSettings indexer gives null, leaving no address to call.
            this.Url = System.Configuration.ConfigurationManager.AppSettings["UserManager.UserManager"];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsValidUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response IsValidUser(string hostName, string hostPassword, string userName, string userPassword) {
            // Invoke finds this method's attribute by the name string, so that string must equal
            // the C# method name. The array order must match the parameter list, and the parameter
            // names become the XML element names the service reads.
            object[] results = this.Invoke("IsValidUser", new object[] {
                        hostName,
                        hostPassword,
                        userName,
                        userPassword});
            // Wrapped literal style makes the reply one element holding the return value, so that
            // value is at index 0.
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSignupConfigurations", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response GetSignupConfigurations(string hostName, string hostPassword, string userName) {
            object[] results = this.Invoke("GetSignupConfigurations", new object[] {
                        hostName,
                        hostPassword,
                        userName});
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SignupUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SignupUser(string hostName, string hostPassword, string ownerName, string userName, string userPassword, string email) {
            object[] results = this.Invoke("SignupUser", new object[] {
                        hostName,
                        hostPassword,
                        ownerName,
                        userName,
                        userPassword,
                        email});
            return ((Response)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetUserProfile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Response SetUserProfile(string hostName, string hostPassword, string userName, System.Xml.XmlNode Parameters) {
            // Parameters goes out as literal XML. Its capital P is part of the contract, since the
            // name must match the service's parameter name.
            object[] results = this.Invoke("SetUserProfile", new object[] {
                        hostName,
                        hostPassword,
                        userName,
                        Parameters});
            return ((Response)(results[0]));
        }
    }
}
