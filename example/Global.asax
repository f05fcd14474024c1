<%@ Import Namespace="EPiServer.DataAbstraction" %>
<%@ Import Namespace="System.Web.Mvc" %>
<script runat="server">
void Application_Start()
{
	EPiServer.ServiceLocation.Injected<ILanguageBranchRepository>.Instance = new LanguageBranchRepository
	{
		new LanguageBranch { LanguageID = "en", Name = "English" },
		new LanguageBranch { LanguageID = "sv", Name = "Svenska" },
	};
	var module = new EPiServer.TinyMCESpellChecker.InitializationModule();
	module.ConfigureContainer(new EPiServer.ServiceLocation.ServiceConfigurationContext());
	module.Initialize(null);
	System.Web.Routing.RouteTable.Routes.MapRoute(null, "EPiServer/EPiServer.TinyMCESpellChecker/{controller}/{action}", new { action = "Index" });
}
</script>
