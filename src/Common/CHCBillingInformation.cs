/*
 * Holds the billing details entered during signup: the payer's name, contact and address fields,
 * plus the payment gateway and the card number, CVV2 and expiry date. Every property is a plain
 * get and set over a private string field with no checks. Any value, including null, is kept
 * exactly as given and later read by CHCBillingHandler.RegisterPayment and the result page.
 */
namespace SampleAutoSignup.Common
{
    public class CHCBillingInformation
    {
        string strFirstName;
        string strLastName;
        string strEmail;
        string strAddress;
        string strCity;
        string strCountry;
        string strState;
        string strPhoneNo;
        string strFaxNo;
        string strZip;
        /// <summary>
        /// These four are the only fields RegisterPayment sends to the payment service; the fields
        /// above are not part of that request.
        /// </summary>
        string szPaymentGateway;
        string szCCNum;
        string szCCV2;
        /// <summary>
        /// Kept as a free-form string; no date format is checked here, and the value is passed on
        /// unchanged.
        /// </summary>
        string szExpDate;

        public string FirstName
        {
            get { return strFirstName; }
            set { strFirstName = value; }
        }
        public string LastName
        {
            get { return strLastName; }
            set { strLastName = value; }
        }
        public string Email
        {
            get { return strEmail; }
            set { strEmail = value; }
        }
        public string Address
        {
            get { return strAddress; }
            set { strAddress = value; }
        }
        public string City
        {
            get { return strCity; }
            set { strCity = value; }
        }
        public string Country
        {
            get { return strCountry; }
            set { strCountry = value; }
        }
        public string State
        {
            get { return strState; }
            set { strState = value; }
        }
        public string PhoneNo
        {
            get { return strPhoneNo; }
            set { strPhoneNo = value; }
        }
        public string FaxNo
        {
            get { return strFaxNo; }
            set { strFaxNo = value; }
        }
        public string Zip
        {
            get { return strZip; }
            set { strZip = value; }
        }
        public string PaymentGateway
        {
            get { return szPaymentGateway; }
            set { szPaymentGateway = value; }
        }

        public string CCardNum
        {
            get { return szCCNum; }
            set { szCCNum = value; }
        }
        public string CCV2
        {
            get { return szCCV2; }
            set { szCCV2 = value; }
        }
        public string ExpDate
        {
            get { return szExpDate; }
            set { szExpDate = value; }
        }
    }
}
