<%@ Page Language="C#" Inherits="SampleAutoSignup.SignupManager.DomainInformation" %>
<html>
<head><title>Signup - Domain Information</title></head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr id="trStep_PlanInfo" runat="server"><td>1. Plan</td></tr>
            <tr id="trStep_UserInfo" runat="server"><td>2. User Information</td></tr>
            <tr id="trStep_DomainInfo" runat="server"><td><b>3. Domain Information</b></td></tr>
            <tr id="trStep_BillingInfo" runat="server"><td>4. Billing Information</td></tr>
        </table>
        <asp:Label ID="lblError" runat="server" />
        <table>
            <tr><td>Web Server:</td><td><asp:DropDownList ID="ddlServers" runat="server" /></td></tr>
            <tr><td>Domain Name:</td><td><asp:TextBox ID="tbDomainName" runat="server" /></td></tr>
            <tr id="trSubDomain" runat="server"><td><asp:CheckBox ID="cbSubDomain" runat="server" Text="Or a subdomain:" /></td>
                <td><asp:TextBox ID="tbSubDomainName" runat="server" /> . <asp:DropDownList ID="ddlDomains" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="Back_Click" />
        <asp:Button ID="btnNext" runat="server" Text="Next" OnClick="Next_Click" />
    </form>
</body>
</html>
