<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TelFlowRcg.aspx.cs" Inherits="TelRchgSys_PSL.TelFlowRcg" %>

<!DOCTYPE html>
<html>
<head runat="server">
  <title>Flow recharge result</title>
</head>
<body>
  <form id="frm_TelFlowRcg" runat="server">
    <asp:Image ID="img_PrntRchgRest" runat="server" AlternateText="Recharge result" Visible="false" />
  </form>
</body>
</html>
