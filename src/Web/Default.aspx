<%@ Page Language="C#" AutoEventWireup="true" Inherits="FENTETO.Default" %>
<!DOCTYPE html>
<html>
<head><title>Registration</title></head>
<body>
  <form runat="server">
    <h1>Stage: <asp:Label ID="StageLabel" runat="server" /></h1>
    <asp:Panel ID="SelectRegTypePanel" runat="server">
      <asp:Button ID="ValidatingButton" runat="server" Text="Validating registration" OnClick="ValidatingButton_Click" />
      <asp:Button ID="CasualButton" runat="server" Text="Casual registration" OnClick="CasualButton_Click" />
    </asp:Panel>
    <asp:Panel ID="InfoPanel" runat="server">
      <p>AgentID <asp:TextBox ID="AgentID" runat="server" /></p>
      <p>SSN <asp:TextBox ID="SSN" runat="server" /></p>
      <p>Address1 <asp:TextBox ID="Address1" runat="server" /></p>
      <p>City <asp:TextBox ID="City" runat="server" /></p>
      <p>ContractNumber <asp:TextBox ID="ContractNumber" runat="server" /></p>
      <asp:Button ID="AgentButton" runat="server" Text="Submit agent info" OnClick="AgentButton_Click" />
      <asp:Button ID="OwnerButton" runat="server" Text="Submit owner info" OnClick="OwnerButton_Click" />
      <asp:Button ID="RegInfoButton" runat="server" Text="Submit registration info" OnClick="RegInfoButton_Click" />
    </asp:Panel>
    <asp:Panel ID="EndPanel" runat="server">Registration finished</asp:Panel>
  </form>
</body>
</html>
