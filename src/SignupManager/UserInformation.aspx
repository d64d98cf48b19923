<%@ Page Language="C#" Inherits="SampleAutoSignup.SignupManager.UserInformation" %>
<html>
<head>
    <title>Signup - User Information</title>
    <script type="text/javascript">
        // The customer moves on only once the terms of service are accepted.
        function TOSCheckChanged(cbTOS) {
            document.getElementById('btnNext').disabled = !cbTOS.checked;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr id="trStep_PlanInfo" runat="server"><td><asp:Image ID="Image1" runat="server" AlternateText="done" Visible="false" />1. Plan</td></tr>
            <tr id="trStep_UserInfo" runat="server"><td><asp:Image ID="Image2" runat="server" AlternateText="current" Visible="false" /><b>2. User Information</b></td></tr>
            <tr id="trStep_DomainInfo" runat="server"><td>3. Domain Information</td></tr>
            <tr id="trStep_BillingInfo" runat="server"><td>4. Billing Information</td></tr>
        </table>
        <table>
            <tr><td>Plan:</td><td><asp:Label ID="lblSelectedPlan" runat="server" /></td></tr>
            <tr><td></td><td><asp:Label ID="lblStartupPrice" runat="server" /></td></tr>
            <tr><td></td><td><asp:Label ID="lblRecurringPrice" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblAddons" runat="server" Text="Add-ons:" /></td><td>
                <asp:Repeater ID="rSelectedAddons" runat="server">
                    <ItemTemplate><div><%# Eval("AddonName") %></div></ItemTemplate>
                </asp:Repeater></td></tr>
            <tr><td></td><td><asp:Label ID="lblTotalAmount" runat="server" /></td></tr>
        </table>
        <asp:Label ID="lblError" runat="server" />
        <p>
            <asp:RadioButton ID="rbNewUser" runat="server" GroupName="UserOption" Text="New user" Checked="true" AutoPostBack="true" OnCheckedChanged="UserOptionChanged" />
            <asp:RadioButton ID="rbExistingUser" runat="server" GroupName="UserOption" Text="Existing user" AutoPostBack="true" OnCheckedChanged="UserOptionChanged" />
        </p>
        <table>
            <tr><td><asp:Label ID="lblUserName" runat="server" Text="User Name" /></td><td><asp:TextBox ID="tbUserName" runat="server" />
                <asp:RequiredFieldValidator ID="RFVtbOwnerName" runat="server" ControlToValidate="tbUserName" ErrorMessage="*" /></td></tr>
            <tr><td><asp:Label ID="lblUserPassword" runat="server" Text="Password" /></td><td><asp:TextBox ID="tbUserPassword" runat="server" TextMode="Password" />
                <asp:RequiredFieldValidator ID="RFV_tbUserPassword" runat="server" ControlToValidate="tbUserPassword" ErrorMessage="*" /></td></tr>
            <tr><td id="tdNewUserInformation" runat="server" colspan="2">
                <table>
                    <tr><td><asp:Label ID="lblConfirmPassword" runat="server" Text="Confirm Password" /></td><td><asp:TextBox ID="tbConfirmPassword" runat="server" TextMode="Password" />
                        <asp:RequiredFieldValidator ID="RVFConfirmPwd" runat="server" ControlToValidate="tbConfirmPassword" ErrorMessage="*" />
                        <asp:CompareValidator ID="CV_Password" runat="server" ControlToValidate="tbConfirmPassword" ControlToCompare="tbUserPassword" ErrorMessage="Passwords differ." /></td></tr>
                    <tr><td><asp:Label ID="lblEmailAddress" runat="server" Text="E-mail" /></td><td><asp:TextBox ID="tbEmailAddress" runat="server" />
                        <asp:RequiredFieldValidator ID="RFVEmailAddress" runat="server" ControlToValidate="tbEmailAddress" ErrorMessage="*" />
                        <asp:RegularExpressionValidator ID="REV_Email" runat="server" ControlToValidate="tbEmailAddress" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Invalid e-mail." /></td></tr>
                </table>
                <div id="divProfileInformation" runat="server">
                    <asp:Label ID="lblProfileInformation" runat="server" Text="Profile" Font-Bold="true" />
                    <table>
                        <tr><td><asp:Label ID="lblFirstName" runat="server" Text="First Name" /></td><td><asp:TextBox ID="tbFirstName" runat="server" /><asp:RequiredFieldValidator ID="RFV_FirstName" runat="server" ControlToValidate="tbFirstName" ErrorMessage="*" /></td></tr>
                        <tr><td><asp:Label ID="lblLastName" runat="server" Text="Last Name" /></td><td><asp:TextBox ID="tbLastName" runat="server" /><asp:RequiredFieldValidator ID="RFV_LastName" runat="server" ControlToValidate="tbLastName" ErrorMessage="*" /></td></tr>
                        <tr><td><asp:Label ID="lblStreetAddress" runat="server" Text="Street Address" /></td><td><asp:TextBox ID="tbStreetAddress" runat="server" /><asp:RequiredFieldValidator ID="RFV_tbStreetAddress" runat="server" ControlToValidate="tbStreetAddress" ErrorMessage="*" /></td></tr>
                        <tr><td><asp:Label ID="lblCity" runat="server" Text="City" /></td><td><asp:TextBox ID="tbCity" runat="server" /><asp:RequiredFieldValidator ID="RFV_tbCity" runat="server" ControlToValidate="tbCity" ErrorMessage="*" /></td></tr>
                        <tr><td><asp:Label ID="lblCountry" runat="server" Text="Country" /></td><td><asp:TextBox ID="tbCountry" runat="server" /><asp:RequiredFieldValidator ID="RFV_tbCountry" runat="server" ControlToValidate="tbCountry" ErrorMessage="*" /></td></tr>
                        <tr><td><asp:Label ID="lblStateProvince" runat="server" Text="State / Province" /></td><td><asp:TextBox ID="tbStateProvince" runat="server" /><asp:RequiredFieldValidator ID="RFV_tbState" runat="server" ControlToValidate="tbStateProvince" ErrorMessage="*" /></td></tr>
                        <tr><td><asp:Label ID="lblPhoneNo" runat="server" Text="Phone" /></td><td><asp:TextBox ID="tbPhoneNo" runat="server" /><asp:RequiredFieldValidator ID="RFV_tbPhoneNo" runat="server" ControlToValidate="tbPhoneNo" ErrorMessage="*" /></td></tr>
                        <tr><td><asp:Label ID="lblFaxNo" runat="server" Text="Fax" /></td><td><asp:TextBox ID="tbFaxNo" runat="server" /><asp:RequiredFieldValidator ID="RFV_tbFaxNo" runat="server" ControlToValidate="tbFaxNo" ErrorMessage="*" /></td></tr>
                        <tr><td><asp:Label ID="lblZipCode" runat="server" Text="Zip Code" /></td><td><asp:TextBox ID="tbZipCode" runat="server" /><asp:RequiredFieldValidator ID="RFV_tbZip" runat="server" ControlToValidate="tbZipCode" ErrorMessage="*" /></td></tr>
                    </table>
                </div>
            </td></tr>
        </table>
        <div id="divTOC" runat="server">
            <p><%= Server.HtmlEncode(new SampleAutoSignup.Common.CHCConfiguration().GetLicenceText()) %></p>
            <asp:CheckBox ID="cbTOS" runat="server" Text="I accept the terms of service" />
        </div>
        <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="Back_Click" CausesValidation="false" />
        <asp:Button ID="btnNext" runat="server" Text="Next" OnClick="Next_Click" />
        <script type="text/javascript">
            if (document.getElementById('cbTOS')) TOSCheckChanged(document.getElementById('cbTOS'));
        </script>
    </form>
</body>
</html>
