<%@ Page Language="C#" Inherits="SampleAutoSignup.SignupManager.BillingInformation" %>
<html>
<head><title>Signup - Billing Information</title></head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr id="trStep_PlanInfo" runat="server"><td><asp:Image ID="Image4" runat="server" AlternateText="done" Visible="false" />1. Plan</td></tr>
            <tr id="trStep_UserInfo" runat="server"><td><asp:Image ID="Image2" runat="server" AlternateText="done" Visible="false" />2. User Information</td></tr>
            <tr id="trStep_DomainInfo" runat="server"><td><asp:Image ID="Image3" runat="server" AlternateText="done" Visible="false" />3. Domain Information</td></tr>
            <tr id="trStep_BillingInfo" runat="server"><td><asp:Image ID="Image1" runat="server" AlternateText="current" Visible="false" /><b>4. Billing Information</b></td></tr>
        </table>
        <table>
            <tr><td>User:</td><td><asp:Label ID="lblUserName" runat="server" /></td></tr>
            <tr><td>Plan:</td><td><asp:Label ID="lblSelectedPlan" runat="server" /></td></tr>
            <tr><td></td><td><asp:Label ID="lblStartupPrice" runat="server" /></td></tr>
            <tr><td></td><td><asp:Label ID="lblRecurringPrice" runat="server" /></td></tr>
            <tr><td></td><td><asp:Label ID="lblTotalAmount" runat="server" /></td></tr>
        </table>
        <asp:Label ID="lblError" runat="server" />
        <table>
            <tr><td>First Name</td><td><asp:TextBox ID="tbFirstName" runat="server" /><asp:RequiredFieldValidator ID="RFVtbNewUserPassword" runat="server" ControlToValidate="tbFirstName" ErrorMessage="*" /></td></tr>
            <tr><td>Last Name</td><td><asp:TextBox ID="tbLastName" runat="server" /><asp:RequiredFieldValidator ID="RFVtbEmailAddress" runat="server" ControlToValidate="tbLastName" ErrorMessage="*" /></td></tr>
            <tr><td>E-mail</td><td><asp:TextBox ID="tbEmailAddress" runat="server" /><asp:RequiredFieldValidator ID="RFVtbNewUserName" runat="server" ControlToValidate="tbEmailAddress" ErrorMessage="*" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="tbEmailAddress" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Invalid e-mail." /></td></tr>
            <tr><td>Billing Address</td><td><asp:TextBox ID="tbBillingAddress" runat="server" /><asp:RequiredFieldValidator ID="Requiredfieldvalidator2" runat="server" ControlToValidate="tbBillingAddress" ErrorMessage="*" /></td></tr>
            <tr><td>City</td><td><asp:TextBox ID="tbCity" runat="server" /><asp:RequiredFieldValidator ID="Requiredfieldvalidator3" runat="server" ControlToValidate="tbCity" ErrorMessage="*" /></td></tr>
            <tr><td>Country</td><td><asp:TextBox ID="tbCountry" runat="server" /><asp:RequiredFieldValidator ID="Requiredfieldvalidator4" runat="server" ControlToValidate="tbCountry" ErrorMessage="*" /></td></tr>
            <tr><td>State / Province</td><td><asp:TextBox ID="tbStateProvince" runat="server" /><asp:RequiredFieldValidator ID="Requiredfieldvalidator5" runat="server" ControlToValidate="tbStateProvince" ErrorMessage="*" /></td></tr>
            <tr><td>Phone</td><td><asp:TextBox ID="tbPhoneNo" runat="server" /><asp:RequiredFieldValidator ID="Requiredfieldvalidator6" runat="server" ControlToValidate="tbPhoneNo" ErrorMessage="*" /></td></tr>
            <tr><td>Fax</td><td><asp:TextBox ID="tbFaxNo" runat="server" /><asp:RequiredFieldValidator ID="Requiredfieldvalidator7" runat="server" ControlToValidate="tbFaxNo" ErrorMessage="*" /></td></tr>
            <tr><td>Zip Code</td><td><asp:TextBox ID="tbZipCode" runat="server" /><asp:RequiredFieldValidator ID="Requiredfieldvalidator8" runat="server" ControlToValidate="tbZipCode" ErrorMessage="*" /></td></tr>
        </table>
        <table>
            <tr><td>Amount Due</td><td><asp:Label ID="lblArrears" runat="server" /></td></tr>
            <tr><td>Payment Gateway</td><td><asp:DropDownList ID="ddlPaymentGateways" runat="server" /></td></tr>
            <tr><td>Credit Card Number</td><td><asp:TextBox ID="tbCCNum" runat="server" /></td></tr>
            <tr><td>CVV2</td><td><asp:TextBox ID="tbCCV2" runat="server" /></td></tr>
            <tr><td>Expiration Date</td><td><asp:DropDownList ID="ddlExpMonth" runat="server" /> / <asp:DropDownList ID="ddlExpYear" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="Back_Click" CausesValidation="false" />
        <asp:Button ID="btnNext" runat="server" Text="Next" OnClick="Next_Click" />
    </form>
</body>
</html>
