<%@ Page Language="C#" Inherits="SampleAutoSignup.SignupManager.ResultInformation" %>
<html>
<head><title>Signup - Result</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblError" runat="server" />
        <table>
            <tr id="trUserInformation" runat="server"><td>
                <h3>User</h3>
                <asp:Label ID="lblUserStatus" runat="server" />
                <table>
                    <tr><td>User Name</td><td><asp:Label ID="lblUserName" runat="server" /></td></tr>
                    <tr><td>Password</td><td><asp:Label ID="lblUserPwd" runat="server" /></td></tr>
                    <tr><td>E-mail</td><td><asp:Label ID="lblUserEmail" runat="server" /></td></tr>
                </table>
            </td></tr>
            <tr><td>
                <h3>Plan</h3>
                <asp:Label ID="lblPlanStatus" runat="server" />
                <table>
                    <tr><td>Plan</td><td><asp:Label ID="lblSelectedPlan" runat="server" /></td></tr>
                    <tr><td>Startup Price</td><td><asp:Label ID="lblStartupPrice" runat="server" /></td></tr>
                    <tr><td>Recurring Price</td><td><asp:Label ID="lblRecurringPrice" runat="server" /></td></tr>
                    <tr><td>Total</td><td><asp:Label ID="lblTotalAmount" runat="server" /></td></tr>
                </table>
            </td></tr>
            <tr id="trDomainStatus" runat="server"><td>
                <h3>Domain</h3>
                <asp:Label ID="lblDomainStatus" runat="server" />
            </td></tr>
            <tr id="trDomainName" runat="server"><td>
                <table>
                    <tr><td>Domain Name</td><td><asp:Label ID="lblDomainName" runat="server" /></td></tr>
                    <tr><td>Web Server</td><td><asp:Label ID="lblDNSName" runat="server" /></td></tr>
                </table>
            </td></tr>
            <tr id="trBillingInformation" runat="server"><td>
                <h3>Billing</h3>
                <asp:Label ID="lblBillingStatus" runat="server" />
                <table>
                    <tr><td>First Name</td><td><asp:Label ID="lblFirstName" runat="server" /></td></tr>
                    <tr><td>Last Name</td><td><asp:Label ID="lblLastName" runat="server" /></td></tr>
                    <tr><td>E-mail</td><td><asp:Label ID="lblEmailAddress" runat="server" /></td></tr>
                    <tr><td>Payment Gateway</td><td><asp:Label ID="lblPaymentGateway" runat="server" /></td></tr>
                </table>
            </td></tr>
        </table>
    </form>
</body>
</html>
