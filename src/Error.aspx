<%@ Page Language="C#" Inherits="SampleAutoSignup.Error" %>
<html>
<head><title>Signup Error</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="Panel1" runat="server">
            <h3>Signup could not continue</h3>
            <asp:Label ID="lblError" runat="server" ForeColor="Red" />
        </asp:Panel>
    </form>
</body>
</html>
