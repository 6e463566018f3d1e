<%@ Control Language="C#" AutoEventWireup="false" Inherits="QUARIMEX.ShareIt.Units.ShareItEdit" %>
<style type="text/css">
    .shareit-sites { display: inline-block; vertical-align: top; min-width: 12em; min-height: 8em; margin: 0 1em 1em 0; padding: 0.5em; border: 1px solid #999; list-style: none; }
    .shareit-sites li { cursor: move; padding: 0.2em; }
</style>
<div id="<%= this.PropertyName %>">
    <p>Drag the sites to share on from the available list to the chosen one, in the order to show them.</p>
    <ul class="shareit-sites shareit-available">
        <asp:Repeater ID="rptSocialMediaSites" runat="server" OnItemDataBound="rptSocialMediaSites_ItemDataBound">
            <ItemTemplate><li><asp:HyperLink ID="lnkSocialMediaSite" runat="server" /></li></ItemTemplate>
        </asp:Repeater>
    </ul>
    <ul class="shareit-sites shareit-active">
        <asp:Repeater ID="rptActiveSocialMediaSites" runat="server" OnItemDataBound="rptActiveSocialMediaSites_ItemDataBound">
            <ItemTemplate><li><asp:HyperLink ID="lnkSocialMediaSite" runat="server" /></li></ItemTemplate>
        </asp:Repeater>
    </ul>
    <asp:HiddenField ID="hdfActiveSocialMediaSites" runat="server" />
    <p>Icons to show before "show more" (0 shows all): <asp:TextBox ID="txtIconCount" runat="server" Columns="3" /></p>
</div>
<script type="text/javascript">
    $(function() {
        var root = '#<%= this.PropertyName %>';
        $(root + ' .shareit-sites').sortable({
            connectWith: root + ' .shareit-sites',
            update: function() {
                var names = '';
                $(root + ' .shareit-active a').each(function() {
                    if ($(this).text() != '')
                        names += $(this).text() + ',';
                });
                $('#<%= this.hdfActiveSocialMediaSites.ClientID %>').val(names);
            }
        });
    });
</script>
