namespace SampleAutoSignup.Common
{
    using System.Xml;

    public class CHCCommon
    {
        /// <summary>
        /// Makes one parameter of a web-service call, an element named after the parameter that
        /// holds its value, to be imported into a "Parameters" node.
        /// </summary>
        public XmlNode AddParameter(string strName, string strValue)
        {
            XmlDocument oDocument = new XmlDocument();
            XmlNode oParameter = oDocument.CreateElement(strName);
            oParameter.InnerText = strValue;
            return oParameter;
        }
    }
}
