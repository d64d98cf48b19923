/*
 * Talks to the DNSManager service for the signup pages, using credentials read from app settings
 * through one CHCConfiguration made in the constructor. GetPaymentGateways sends the host name,
 * host password and configured user name, and returns the raw XML of the reply. RegisterPayment
 * gets billing and user details from a CHCSignupBuilder, packs the card fields into a Parameters
 * element and returns the service's status. Both methods catch every exception and return an empty
 * string or false instead.
 */
using SampleAutoSignup.DNSManager;
using SampleAutoSignup.Common;
using System.Xml;

namespace SampleAutoSignup.Common
{
    public class CHCBillingHandler
    {
        /// <summary>
        /// Created once in the constructor and shared by both methods; it only reads settings and
        /// holds no per-call state.
        /// </summary>
        CHCConfiguration oConfig;
        public CHCBillingHandler()
        {
            oConfig = new CHCConfiguration();
        }

        /// <summary>
        /// Returns the OuterXml of the reply's Result. If the call throws, or returns null, the
        /// result is an empty string; a reply whose Result is null also throws inside the try and
        /// gives the empty string.
        /// </summary>
        public string GetPaymentGateways()
        {
            string strRetVal = "";
            Response res = new Response();
            try
            {
                // These hold the HostName and HostPassword settings plus the UserName setting; a
                // missing key arrives as an empty string, not null.
                string myUsername = oConfig.GetHostName();
                string myPassword = oConfig.GetHostPassword();
                string szUserName = oConfig.GetUserName();

                DNSManager.DNSManager oManager = new DNSManager.DNSManager();
                res = oManager.GetPaymentGateWays(myUsername, myPassword, szUserName);
                if (res != null)
                    strRetVal = res.Result.OuterXml;
            }
            catch
            {
            }

            return strRetVal;
        }

        /// <summary>
        /// True only when billing and user information both exist, the service returns a reply and
        /// that reply's Status is true; every other path, including any exception, gives false.
        /// </summary>
        public bool RegisterPayment()
        {
            bool bRetVal = false;
            Response res = null;

            try
            {
                CHCSignupBuilder oBuilder = new CHCSignupBuilder();
                CHCBillingInformation oBillingInformation = oBuilder.GetBillingInformation();

                CHCUserInformation oUserInformation = oBuilder.GetUserInformation();


                // If either object is missing, no request is made and the method returns false.
                if (oBillingInformation != null && oUserInformation != null)
                {
                    string szPaymentGateway = oBillingInformation.PaymentGateway;
                    string szCCNum = oBillingInformation.CCardNum;
                    string szCvv = oBillingInformation.CCV2;
                    string szExpDate = oBillingInformation.ExpDate;
                    // The account sent with the payment is the Name from the signup data, not the
                    // configured UserName that GetPaymentGateways uses.
                    string szUserID = oUserInformation.Name;

                    DNSManager.DNSManager oDNSRegister = new DNSManager.DNSManager();
                    CHCCommon oCommon = new CHCCommon();

                    // ImportNode with deep set to true copies each node from AddParameter into
                    // doc, because AppendChild rejects a node owned by a different XmlDocument.
                    // Parameters itself is never appended to doc; it is passed on as a standalone
                    // node.
                    XmlDocument doc = new XmlDocument();
                    XmlNode oParameters = doc.CreateNode(XmlNodeType.Element, "Parameters", "");
                    // Only the gateway, card number, CVV2 and expiry date are sent; the name and
                    // address fields of the billing information are not part of this request.
                    oParameters.AppendChild(doc.ImportNode(oCommon.AddParameter("PAYMENTGATEWAY", szPaymentGateway), true));
                    oParameters.AppendChild(doc.ImportNode(oCommon.AddParameter("CREDITCARDNUMBER", szCCNum), true));
                    oParameters.AppendChild(doc.ImportNode(oCommon.AddParameter("CVV2", szCvv), true));
                    oParameters.AppendChild(doc.ImportNode(oCommon.AddParameter("EXPIRATIONDATE", szExpDate), true));

                    string myUsername = oConfig.GetHostName();
                    string myPassword = oConfig.GetHostPassword();

                    res = oDNSRegister.RegisterPayment(myUsername, myPassword, szUserID, oParameters);
                    if (res != null)
                        bRetVal = res.Status;
                }
            }
            catch
            {
                bRetVal = false;
                res = null;
            }
            return bRetVal;
        }
    }
}
