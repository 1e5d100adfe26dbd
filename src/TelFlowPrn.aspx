<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TelFlowPrn.aspx.cs" Inherits="TelRchgSys_PSL.TelFlowPrn" %>

<!DOCTYPE html>
<html>
<head runat="server">
  <title>Phone flow recharge</title>
</head>
<body>
  <form id="frm_TelFlowPrn" runat="server">
    <asp:ScriptManager ID="scm_MngeAjaxCtrl" runat="server" />

    <asp:UpdatePanel ID="upl_PhneChekFunc" runat="server">
      <ContentTemplate>
        Phone number: <asp:TextBox ID="txt_LoadPhneNber" runat="server" MaxLength="11" />
        <asp:Button ID="btn_ChekPhneNber" runat="server" Text="Check" OnClick="btn_ChekPhneNber_Click" />
      </ContentTemplate>
    </asp:UpdatePanel>

    <asp:UpdatePanel ID="upl_FoTpSeltFunc" runat="server">
      <ContentTemplate>
        <div id="div_LoadFlowType" runat="server" visible="false">
          Flow type:
          <asp:Button ID="btn_PrntDmstFlow" runat="server" Text="Nationwide" CommandName="Dmst" OnCommand="btn_SeltFlowType_Click" />
          <asp:Button ID="btn_PrntPrvnFlow" runat="server" Text="In-province" CommandName="Prvn" OnCommand="btn_SeltFlowType_Click" />
        </div>
      </ContentTemplate>
    </asp:UpdatePanel>

    <asp:UpdatePanel ID="upl_FlowSeltFunc" runat="server">
      <ContentTemplate>
        <div id="div_LoadMbilFlow" runat="server" visible="false">
          China Mobile flow:
          <asp:Button ID="btn_MbilFlow_10M" runat="server" Text="10M" CommandName="10M" OnCommand="btn_SeltMbilFlow_Click" />
          <asp:Button ID="btn_MbilFlow_30M" runat="server" Text="30M" CommandName="30M" OnCommand="btn_SeltMbilFlow_Click" />
          <asp:Button ID="btn_MbilFlow_70M" runat="server" Text="70M" CommandName="70M" OnCommand="btn_SeltMbilFlow_Click" />
          <asp:Button ID="btn_MbilFlow_150M" runat="server" Text="150M" CommandName="150M" OnCommand="btn_SeltMbilFlow_Click" />
          <asp:Button ID="btn_MbilFlow_500M" runat="server" Text="500M" CommandName="500M" OnCommand="btn_SeltMbilFlow_Click" />
          <asp:Button ID="btn_MbilFlow_1G" runat="server" Text="1G" CommandName="1G" OnCommand="btn_SeltMbilFlow_Click" />
          <asp:Button ID="btn_MbilFlow_2G" runat="server" Text="2G" CommandName="2G" OnCommand="btn_SeltMbilFlow_Click" />
        </div>
        <div id="div_LoadTlcmFlow" runat="server" visible="false">
          China Telecom flow:
          <asp:Button ID="btn_TlcmFlow_5M" runat="server" Text="5M" CommandName="5M" OnCommand="btn_SeltTlcmFlow_Click" />
          <asp:Button ID="btn_TlcmFlow_10M" runat="server" Text="10M" CommandName="10M" OnCommand="btn_SeltTlcmFlow_Click" />
          <asp:Button ID="btn_TlcmFlow_30M" runat="server" Text="30M" CommandName="30M" OnCommand="btn_SeltTlcmFlow_Click" />
          <asp:Button ID="btn_TlcmFlow_50M" runat="server" Text="50M" CommandName="50M" OnCommand="btn_SeltTlcmFlow_Click" />
          <asp:Button ID="btn_TlcmFlow_100M" runat="server" Text="100M" CommandName="100M" OnCommand="btn_SeltTlcmFlow_Click" />
          <asp:Button ID="btn_TlcmFlow_200M" runat="server" Text="200M" CommandName="200M" OnCommand="btn_SeltTlcmFlow_Click" />
          <asp:Button ID="btn_TlcmFlow_500M" runat="server" Text="500M" CommandName="500M" OnCommand="btn_SeltTlcmFlow_Click" />
          <asp:Button ID="btn_TlcmFlow_1G" runat="server" Text="1G" CommandName="1G" OnCommand="btn_SeltTlcmFlow_Click" />
        </div>
        <div id="div_LoadUncmFlow" runat="server" visible="false">
          China Unicom flow:
          <asp:Button ID="btn_UncmFlow_20M" runat="server" Text="20M" CommandName="20M" OnCommand="btn_SeltUncmFlow_Click" />
          <asp:Button ID="btn_UncmFlow_50M" runat="server" Text="50M" CommandName="50M" OnCommand="btn_SeltUncmFlow_Click" />
          <asp:Button ID="btn_UncmFlow_100M" runat="server" Text="100M" CommandName="100M" OnCommand="btn_SeltUncmFlow_Click" />
          <asp:Button ID="btn_UncmFlow_200M" runat="server" Text="200M" CommandName="200M" OnCommand="btn_SeltUncmFlow_Click" />
          <asp:Button ID="btn_UncmFlow_500M" runat="server" Text="500M" CommandName="500M" OnCommand="btn_SeltUncmFlow_Click" />
          <asp:Button ID="btn_UncmFlow_1G" runat="server" Text="1G" CommandName="1G" OnCommand="btn_SeltUncmFlow_Click" />
        </div>
      </ContentTemplate>
    </asp:UpdatePanel>

    <asp:UpdatePanel ID="upl_PricLoadFunc" runat="server">
      <ContentTemplate>
        <div id="div_LoadFlowPric" runat="server" visible="false">
          <asp:Label ID="lbl_PrntFlowPric" runat="server" Text="Price (CNY):" />
          <asp:Label ID="lbl_LoadFlowPric" runat="server" />
        </div>
      </ContentTemplate>
    </asp:UpdatePanel>

    <asp:UpdatePanel ID="upl_FlowRchgFunc" runat="server">
      <ContentTemplate>
        <div id="div_LoadRchgButn" runat="server" visible="false">
          <asp:Button ID="btn_SmtFowRcgOrd" runat="server" Text="Pay and recharge" OnClick="btn_SmtFowRcgOrd_Click" />
        </div>
      </ContentTemplate>
    </asp:UpdatePanel>
  </form>
</body>
</html>
