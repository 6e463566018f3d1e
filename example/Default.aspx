<%@ Page Language="C#" AutoEventWireup="false" Inherits="EPiServer.PageBase" %>
<%@ Import Namespace="System.Linq" %>
<%@ Import Namespace="System.Web.Compilation" %>
<%@ Import Namespace="EPiServer.Core" %>
<%@ Import Namespace="EPiServer.PlugIn" %>
<script runat="server">
    // The host page, doing what EPiServer CMS does for a page with a ShareIt property: it finds the
    // property type, creates it with the stored value (kept in the session) and shows its control,
    // in edit mode with ?mode=edit.
    private IPropertyControl propertyControl;

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        this.CurrentPage = new PageData { PageName = "Spring news", PageLink = new PageReference(3), LinkURL = "/Default.aspx?id=3" };
        this.CurrentPage["MainIntro"] = "<p>Our <strong>spring</strong> range is in: garden tools, seeds and plants, with open days at every store through April and May.</p>";

        var propertyType = BuildManager.GetReferencedAssemblies().Cast<System.Reflection.Assembly>()
            .Where(assembly => !assembly.GlobalAssemblyCache)
            .SelectMany(assembly => assembly.GetTypes())
            .First(type => type.IsDefined(typeof(PageDefinitionTypePlugInAttribute), false));
        var property = (PropertyLongString)Activator.CreateInstance(propertyType);
        property.Name = "ShareIt";
        property.Value = this.Session["ShareIt"];

        this.propertyControl = property.CreatePropertyControl();
        this.propertyControl.PropertyData = property;
        this.phProperty.Controls.Add((Control)this.propertyControl);

        this.btnSave.Visible = this.Request.QueryString["mode"] == "edit";
        if (this.btnSave.Visible)
            this.propertyControl.CreateEditControls();
        else
            this.propertyControl.CreateDefaultControls();
    }

    protected void Save_Click(object sender, EventArgs e)
    {
        this.propertyControl.ApplyEditChanges();
        this.Session["ShareIt"] = this.propertyControl.PropertyData.Value;
        this.Response.Redirect(this.Request.RawUrl);
    }
</script>
<!DOCTYPE html>
<html>
<head>
    <title><%= this.CurrentPage.PageName %></title>
</head>
<body>
    <form id="form" runat="server">
        <h1><%= this.CurrentPage.PageName %></h1>
        <%= this.CurrentPage["MainIntro"] %>
        <asp:PlaceHolder ID="phProperty" runat="server" />
        <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="Save_Click" />
        <p><a href="Default.aspx">View</a> | <a href="Default.aspx?mode=edit">Edit</a></p>
    </form>
</body>
</html>
