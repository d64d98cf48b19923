<%@ Page Language="C#" Inherits="SampleAutoSignup.SelectPlan" %>
<html>
<head><title>Signup - Select Plan</title></head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr id="trStep_PlanInfo" runat="server"><td><b>1. Plan</b></td></tr>
            <tr id="trStep_UserInfo" runat="server"><td>2. User Information</td></tr>
            <tr id="trStep_DomainInfo" runat="server"><td>3. Domain Information</td></tr>
            <tr id="trStep_BillingInfo" runat="server"><td>4. Billing Information</td></tr>
        </table>
        <asp:Label ID="lblError" runat="server" />
        <table>
            <tr>
                <td id="tdWinPlans" runat="server" valign="top">
                    <h3>Windows Plans</h3>
                    <asp:Repeater ID="rWinPlans" runat="server">
                        <ItemTemplate>
                            <div><asp:RadioButton ID="rbSelectPlan" runat="server" Text='<%# Eval("PlanName") %>' AutoPostBack="true" OnCheckedChanged="rbSelectPlan_CheckedChanged" />
                            <asp:Label ID="lblPlanDesc" runat="server" />
                            <table><tr id="trPrices" runat="server"><td>
                                Setup Price: <asp:Label ID="lblSetupPrice" runat="server" />
                                Promotional Price: <asp:Label ID="lblPromotionalPrice" runat="server" />
                                Billing Period: <asp:DropDownList ID="ddlRecurringPrice" runat="server" />
                            </td></tr></table></div>
                        </ItemTemplate>
                    </asp:Repeater>
                </td>
                <td id="tdLinPlans" runat="server" valign="top">
                    <h3>Linux Plans</h3>
                    <asp:Repeater ID="rLinPlans" runat="server">
                        <ItemTemplate>
                            <div><asp:RadioButton ID="rbSelectPlan" runat="server" Text='<%# Eval("PlanName") %>' AutoPostBack="true" OnCheckedChanged="rbSelectPlan_CheckedChanged" />
                            <asp:Label ID="lblPlanDesc" runat="server" />
                            <table><tr id="trPrices" runat="server"><td>
                                Setup Price: <asp:Label ID="lblSetupPrice" runat="server" />
                                Promotional Price: <asp:Label ID="lblPromotionalPrice" runat="server" />
                                Billing Period: <asp:DropDownList ID="ddlRecurringPrice" runat="server" />
                            </td></tr></table></div>
                        </ItemTemplate>
                    </asp:Repeater>
                </td>
            </tr>
        </table>
        <h3>Add-ons</h3>
        <asp:DataGrid ID="dgAddons" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateColumn HeaderText="Select">
                    <ItemTemplate><asp:CheckBox ID="AddonSelected" runat="server" /></ItemTemplate>
                </asp:TemplateColumn>
                <asp:BoundColumn DataField="AddonName" HeaderText="Add-on" />
                <asp:TemplateColumn HeaderText="Quantity">
                    <ItemTemplate>
                        <asp:DropDownList ID="ddlAddonQty" runat="server"><asp:ListItem>1</asp:ListItem></asp:DropDownList>
                    </ItemTemplate>
                </asp:TemplateColumn>
            </Columns>
        </asp:DataGrid>
        <asp:Button ID="btnDetails" runat="server" Text="Details" OnClick="Detail_Click" />
        <asp:Button ID="btnNext" runat="server" Text="Next" OnClick="Next_Click" />
    </form>
</body>
</html>
