<%@ Control Language="C#" AutoEventWireup="false" Inherits="QUARIMEX.ShareIt.Units.ShareItView" %>
<style type="text/css">
    .shareit ul { list-style: none; padding: 0; }
    .shareit li { display: inline; margin-right: 1em; }
    .shareit li.hidden { display: none; }
</style>
<div id="<%= this.PropertyName %>" class="shareit">
    <asp:Repeater ID="rptSocialMediaSites" runat="server">
        <HeaderTemplate><ul></HeaderTemplate>
        <ItemTemplate><%# this.GetSocialMediaSiteMarkup(Container.DataItem, Container.ItemIndex) %></ItemTemplate>
        <FooterTemplate></ul></FooterTemplate>
    </asp:Repeater>
    <asp:HyperLink ID="lnkShowMore" runat="server" Visible="false" />
</div>
