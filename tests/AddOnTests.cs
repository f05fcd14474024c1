using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Mvc;
using EPiServer.Cms.TinyMce.Core;
using EPiServer.DataAbstraction;
using EPiServer.Globalization;
using EPiServer.ServiceLocation;
using EPiServer.Shell.ObjectEditing;
using EPiServer.TinyMCESpellChecker;
using EPiServer.TinyMCESpellChecker.Controllers;
using EPiServer.TinyMCESpellChecker.EditorDescriptors;
using Xunit;

public class AddOnTests
{
	[Fact]
	public void ModuleAddsPluginButtonAndRpcUrl()
	{
		var settings = ServiceLocator.GetInstance<TinyMceConfiguration>().Default();
		settings["toolbar"] = new[] { "bold", "undo" };
		var module = new InitializationModule();
		module.ConfigureContainer(new ServiceConfigurationContext());
		module.Initialize(null);

		Assert.Equal("/EPiServer/EPiServer.TinyMCESpellChecker/ClientResources/spellchecker/plugin.min.js", ((Dictionary<string, string>)settings["external_plugins"])["spellchecker"]);
		Assert.Equal(new[] { "bold spellchecker", "undo" }, settings["toolbar"]);
		Assert.Equal("/EPiServer/EPiServer.TinyMCESpellChecker/SpellChecker", settings["spellchecker_rpc_url"]);
	}

	[Fact]
	public void DescriptorSetsLanguages()
	{
		ServiceLocator.Instances[typeof(ILanguageBranchRepository)] = new LanguageBranchRepository
		{
			new LanguageBranch { LanguageID = "en", Name = "English" },
			new LanguageBranch { LanguageID = "sv", Name = "Svenska, Sverige" },
		};
		ContentLanguage.PreferredCulture = new CultureInfo("sv");
		var metadata = new ExtendedMetadata();
		new OverridedXhtmlStringEditorDescriptor(ServiceLocator.GetInstance<TinyMceConfiguration>).ModifyMetadata(metadata, new Attribute[0]);

		var settings = (TinyMceSettings)metadata.EditorConfiguration["settings"];
		Assert.Equal("English=en,Svenska - Sverige=sv", settings["spellchecker_languages"]);
		Assert.Equal("sv", settings["spellchecker_language"]);
	}

	class Request : HttpRequestBase
	{
		public string Body;
		public override Stream InputStream => new MemoryStream(Encoding.UTF8.GetBytes(Body));
	}

	class Server : HttpServerUtilityBase
	{
		public override string MapPath(string path) => path.Replace("~/App_Data/Dictionaries", "/usr/share/hunspell");
	}

	class Context : HttpContextBase
	{
		public string Body;
		public override HttpRequestBase Request => new Request { Body = Body };
		public override HttpServerUtilityBase Server => new Server();
	}

	static object Post(string method, string parameters)
	{
		var controller = new SpellCheckerController();
		controller.ControllerContext = new ControllerContext { HttpContext = new Context { Body = $"{{\"id\":\"c0\",\"method\":\"{method}\",\"params\":{parameters}}}" } };
		return ((JsonResult)controller.Index()).Data;
	}

	[Fact]
	public void CheckWordsGivesMisspelledWords()
	{
		var response = (CheckSpellingResponse)Post("checkWords", "[\"en\",[\"Helo\",\"world\",\"wrld\"]]");
		Assert.Equal("c0", response.id);
		Assert.Equal(new[] { "Helo", "wrld" }, response.result);
	}

	[Fact]
	public void GetSuggestionsGivesHunspellSuggestions()
	{
		Assert.Contains("Hello", ((SpellSuggestionResponse)Post("getSuggestions", "[\"en\",\"Helo\"]")).result);
	}

	[Fact]
	public void MissingDictionaryComesBackAsError()
	{
		Assert.NotNull(((CheckSpellingResponse)Post("checkWords", "[\"fi\",[\"sana\"]]")).error);
	}
}
