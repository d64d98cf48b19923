/*
 * Holds the details collected for a domain during signup: the hosting server's name and IP, up to
 * four name servers, the domain and subdomain names with two flags, and a contact's name, street
 * address, city, state, country, phone and fax. Every property is a plain get/set pair over a
 * private field, with no validation, trimming or conversion. The object therefore carries back
 * exactly what callers put in. It checks nothing across fields, so for example IsSubDomain and
 * SubDomainName can disagree.
 */
namespace SampleAutoSignup.Common
{
    /// <summary>
    /// Nothing initialises the fields, so an unset string property reads back as null and an unset
    /// flag as false.
    /// </summary>
    public class CHCDomainInformation
    {
        /// <summary>
        /// The four name server slots are independent of one another, so a later slot may hold a
        /// value while an earlier one is still null.
        /// </summary>
        private string strServerName;
        private string strPrimaryNameServer;
        private string strSecondaryNameServer;
        private string strThirdNameServer;
        private string strForthNameServer;

        /// <summary>
        /// DomainName and SubDomainName are stored separately and never combined here, so any
        /// joining of the two into one host name is left to callers.
        /// </summary>
        private string strDomainName;
        private string strSubDomainName;
        /// <summary>
        /// The address is kept as text and never parsed, so an empty or malformed value is accepted
        /// as it is.
        /// </summary>
        private string strServerIP;

        /// <summary>
        /// Both flags start false, and setting one neither clears nor requires the other.
        /// </summary>
        private bool bIsNewDomain;
        private bool bIsSubDomain;


        /// <summary>
        /// The contact fields are free text with no required-field or format rules, so a missing
        /// value stays null.
        /// </summary>
        private string strFirstName;
        private string strLastName;
        private string strStreetAddress;
        private string strCity;
        private string strCountry;
        private string strState;
        private string strPhoneNo;
        private string strFaxNo;

        public string ServerName
        {
            set
            {
                strServerName = value;
            }
            get
            {
                return strServerName;
            }
        }

        public string ServerIP
        {
            set
            {
                strServerIP = value;
            }
            get
            {
                return strServerIP;
            }
        }

        public string PrimaryNameServer
        {
            set
            {
                strPrimaryNameServer = value;
            }
            get
            {
                return strPrimaryNameServer;
            }
        }

        public string SecondaryNameServer
        {
            set
            {
                strSecondaryNameServer = value;
            }
            get
            {
                return strSecondaryNameServer;
            }
        }
        public string ThirdNameServer
        {
            set
            {
                strThirdNameServer = value;
            }
            get
            {
                return strThirdNameServer;
            }
        }

        /// <summary>
        /// The property keeps the field's spelling ForthNameServer, and code that reads or writes
        /// it must use that exact name.
        /// </summary>
        public string ForthNameServer
        {
            set
            {
                strForthNameServer = value;
            }
            get
            {
                return strForthNameServer;
            }
        }


        public string DomainName
        {
            set
            {
                strDomainName = value;
            }
            get
            {
                return strDomainName;
            }
        }

        public string SubDomainName
        {
            set
            {
                strSubDomainName = value;
            }
            get
            {
                return strSubDomainName;
            }
        }
        public bool IsNewDomain
        {
            set
            {
                bIsNewDomain = value;
            }
            get
            {
                return bIsNewDomain;
            }
        }
        public bool IsSubDomain
        {
            set
            {
                bIsSubDomain = value;
            }
            get
            {
                return bIsSubDomain;
            }
        }

        public string FirstName
        {
            set
            {
                strFirstName = value;
            }
            get
            {
                return strFirstName;
            }
        }


        public string LastName
        {
            set
            {
                strLastName = value;
            }
            get
            {
                return strLastName;
            }
        }

        public string StreetAddress
        {
            set
            {
                strStreetAddress = value;
            }
            get
            {
                return strStreetAddress;
            }
        }
        public string City
        {
            set
            {
                strCity = value;
            }
            get
            {
                return strCity;
            }
        }
        public string Country
        {
            set
            {
                strCountry = value;
            }
            get
            {
                return strCountry;
            }
        }

        public string State
        {
            set
            {
                strState = value;
            }
            get
            {
                return strState;
            }
        }


        /// <summary>
        /// Phone and fax numbers are stored exactly as given, with no normalisation of digits,
        /// spaces or prefixes.
        /// </summary>
        public string PhoneNo
        {
            set
            {
                strPhoneNo = value;
            }
            get
            {
                return strPhoneNo;
            }
        }
        public string FaxNo
        {
            set
            {
                strFaxNo = value;
            }
            get
            {
                return strFaxNo;
            }
        }
    }
}
