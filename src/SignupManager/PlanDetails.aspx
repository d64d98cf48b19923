<%@ Page Language="C#" Inherits="SampleAutoSignup.SignupManager.PlanDetails" %>
<html>
<head><title>Signup - Plan Details</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblError" runat="server" />
        <h3><asp:Label ID="lblPlanName" runat="server" /></h3>
        <p><asp:Label ID="lblPlanDesc" runat="server" /></p>
        <table>
            <tr><td>Setup Price:</td><td><asp:Label ID="lblSetupPrice" runat="server" /></td></tr>
            <tr><td>Promotional Price:</td><td><asp:Label ID="lblPromotionalPrice" runat="server" /></td></tr>
            <tr><td>Billing Periods:</td><td><asp:BulletedList ID="blPeriods" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="Back_Click" CausesValidation="false" />
    </form>
</body>
</html>
