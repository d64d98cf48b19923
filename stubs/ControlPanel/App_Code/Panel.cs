// Stand-in for the hosting control panel, not the panel itself: a plain ASP.NET web-service
// application that answers the SOAP calls the signup site makes. Its state lives in memory,
// seeded from ControlPanel.xml beside it, and is lost when it stops.
using System;
using System.Web.Hosting;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// What every method returns. Result holds the answer, one RecordRow an item for lists.
/// </summary>
[XmlType(Namespace = "http://tempuri.org/")]
public class Response
{
    public string Method;
    public bool Status;
    public string ErrorCode;
    public string ErrorDescription;
    public XmlNode Result;
}

/// <summary>
/// The panel's state, a document seeded from ControlPanel.xml, and the checks every call shares.
/// </summary>
public static class Panel
{
    static XmlDocument oData;

    /// <summary>
    /// Runs one call under the state's lock once the host's name and password are checked. The
    /// work fills the Result element and returns null, or returns the reason it refuses.
    /// </summary>
    public static Response Call(string strMethod, string strHostName, string strHostPassword, Func<XmlElement, string> fnWork)
    {
        Response oResponse = new Response();
        oResponse.Method = strMethod;
        lock (typeof(Panel))
        {
            if (oData == null)
            {
                oData = new XmlDocument();
                oData.Load(HostingEnvironment.MapPath("~/ControlPanel.xml"));
            }
            XmlElement oResult = oData.CreateElement("Result");
            XmlElement oHost = Find("Users/User", "Name", strHostName);
            string strError;
            if (oHost == null || oHost.GetAttribute("Role") != "Host" || oHost.GetAttribute("Password") != strHostPassword)
                strError = "Invalid host name or password.";
            else
                strError = fnWork(oResult);
            oResponse.Status = strError == null;
            oResponse.ErrorCode = strError == null ? "0" : "1";
            oResponse.ErrorDescription = strError;
            oResponse.Result = oResult;
        }
        return oResponse;
    }

    /// <summary>
    /// The first element under the path whose attribute has the value, or null.
    /// </summary>
    public static XmlElement Find(string strPath, string strAttribute, string strValue)
    {
        foreach (XmlElement oElement in oData.DocumentElement.SelectNodes(strPath))
        {
            if (oElement.GetAttribute(strAttribute) == strValue) return oElement;
        }
        return null;
    }

    /// <summary>
    /// Adds an element under the first element of the path, with attributes given as name and
    /// value pairs.
    /// </summary>
    public static XmlElement Add(string strParentPath, string strName, params string[] szAttributes)
    {
        XmlElement oElement = oData.CreateElement(strName);
        for (int i = 0; i + 1 < szAttributes.Length; i += 2)
            oElement.SetAttribute(szAttributes[i], szAttributes[i + 1] ?? "");
        oData.DocumentElement.SelectSingleNode(strParentPath).AppendChild(oElement);
        return oElement;
    }

    /// <summary>
    /// Adds to the result a RecordRow with one element a name and value pair.
    /// </summary>
    public static void AddRow(XmlElement oResult, params string[] szFields)
    {
        XmlElement oRow = oResult.OwnerDocument.CreateElement("RecordRow");
        for (int i = 0; i + 1 < szFields.Length; i += 2)
            oRow.AppendChild(oResult.OwnerDocument.CreateElement(szFields[i])).InnerText = szFields[i + 1];
        oResult.AppendChild(oRow);
    }

    /// <summary>
    /// Adds to the result a RecordRow with the field of each element under the path whose
    /// attribute has the value; the field is an attribute of the element.
    /// </summary>
    public static void AddRows(XmlElement oResult, string strPath, string strAttribute, string strValue, string strField)
    {
        foreach (XmlElement oElement in oData.DocumentElement.SelectNodes(strPath))
        {
            if (oElement.GetAttribute(strAttribute) == strValue) AddRow(oResult, strField, oElement.GetAttribute(strField));
        }
    }

    /// <summary>
    /// The text of a named parameter in a Parameters node, or null when it is missing.
    /// </summary>
    public static string Parameter(XmlNode oParameters, string strName)
    {
        XmlNode oNode = oParameters == null ? null : oParameters.SelectSingleNode("descendant-or-self::" + strName);
        return oNode == null ? null : oNode.InnerText;
    }
}
