/*
 * Carries the new account's data between the wizard pages in the session. CHCUserHandler sends
 * Name, Password and Email to the signup call, and the nine contact fields from FirstName to Zip
 * as profile parameters.
 */
namespace SampleAutoSignup.Common
{
    public class CHCUserInformation
    {
        /// <summary>
        /// Serves both as the new login and as the name that SetUserProfile addresses the profile
        /// to.
        /// </summary>
        string strName;
        string strPassword;
        bool bIsNewUser;
        /// <summary>
        /// Sent to SignupUser together with Name and Password; it is not one of the profile
        /// parameters.
        /// </summary>
        string strEmail;
        /// <summary>
        /// This field and the others down to strZip become profile parameters keyed in upper case,
        /// for example FirstName as FIRSTNAME and PhoneNo as PHONENO; the values are passed as they
        /// are.
        /// </summary>
        string strFirstName;
        string strLastName;
        string strAddress;
        string strCity;
        string strCountry;
        string strState;
        string strPhoneNo;
        string strFaxNo;
        string strZip;

        public string Name
        {
            get { return strName; }
            set { strName = value; }
        }
        public string Password
        {
            get { return strPassword; }
            set { strPassword = value; }
        }
        public bool IsNewUser
        {
            get { return bIsNewUser; }
            set { bIsNewUser = value; }
        }
        public string Email
        {
            get { return strEmail; }
            set { strEmail = value; }
        }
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
    }
}
