/*
 * Tests the add-on against the stubs: the settings the initialization module adds to TinyMCE, the
 * language lists from the editor descriptor, and the spell-checker controller's checkWords and
 * getSuggestions replies. State is shared through the static Injected<T>.Instance and
 * ContentLanguage.PreferredCulture, so the module and the descriptor work on one default settings
 * object. Post fakes the HTTP request and the dictionary path with Moq.
 */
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
using Moq;
using Xunit;

public class AddOnTests
{
	[Fact]
	public void ModuleAddsPluginButtonAndRpcUrl()
	{
		var settings = Injected<TinyMceConfiguration>.Instance.Default();
		// A toolbar must already be set for the module to add its button to; the expected result
		// shows "spellchecker" appended to the first entry only.
		settings["toolbar"] = new[] { "bold", "undo" };
		var module = new InitializationModule();
		module.ConfigureContainer(new ServiceConfigurationContext());
		module.Initialize(null);

		// The stub's ToResource gives "/EPiServer/" plus the assembly name plus the path, so this
		// is the add-on's ClientResources path.
		Assert.Equal("/EPiServer/EPiServer.TinyMCESpellChecker/ClientResources/spellchecker/plugin.min.js", ((Dictionary<string, string>)settings["external_plugins"])["spellchecker"]);
		Assert.Equal(new[] { "bold spellchecker", "undo" }, settings["toolbar"]);
		Assert.Equal("/EPiServer/EPiServer.TinyMCESpellChecker/SpellChecker", settings["spellchecker_rpc_url"]);
	}

	[Fact]
	public void DescriptorSetsLanguages()
	{
		Injected<ILanguageBranchRepository>.Instance = new LanguageBranchRepository
		{
			new LanguageBranch { LanguageID = "en", Name = "English" },
			new LanguageBranch { LanguageID = "sv", Name = "Svenska, Sverige" },
		};
		ContentLanguage.PreferredCulture = new CultureInfo("sv");
		var metadata = new ExtendedMetadata();
		new OverridedXhtmlStringEditorDescriptor(() => Injected<TinyMceConfiguration>.Instance).ModifyMetadata(metadata, null);

		var settings = (TinyMceSettings)metadata.EditorConfiguration["settings"];
		// Entries are Name=LanguageID joined by commas, so the comma in "Svenska, Sverige" becomes
		// " - ".
		Assert.Equal("English=en,Svenska - Sverige=sv", settings["spellchecker_languages"]);
		Assert.Equal("sv", settings["spellchecker_language"]);
	}

	static object Post(string method, string parameters)
	{
		var controller = new SpellCheckerController();
		// Only the en_US dictionary path is mapped, to the system hunspell folder; no other
		// MapPath argument is set up.
		controller.ControllerContext = new ControllerContext { HttpContext = Mock.Of<HttpContextBase>(context =>
			context.Request.InputStream == new MemoryStream(Encoding.UTF8.GetBytes($"{{\"id\":\"c0\",\"method\":\"{method}\",\"params\":{parameters}}}")) &&
			context.Server.MapPath("~/App_Data/Dictionaries/en_US") == "/usr/share/hunspell/en_US") };
		return ((JsonResult)controller.Index()).Data;
	}

	[Fact]
	public void CheckWordsGivesMisspelledWords()
	{
		// The misspelled words come back in input order, and "world" is left out.
		Assert.Equal(new[] { "Helo", "wrld" }, ((CheckSpellingResponse)Post("checkWords", "[\"en\",[\"Helo\",\"world\",\"wrld\"]]")).result);
	}

	[Fact]
	public void GetSuggestionsGivesHunspellSuggestions()
	{
		Assert.Contains("Hello", ((SpellSuggestionResponse)Post("getSuggestions", "[\"en\",\"Helo\"]")).result);
	}

	[Fact]
	public void MissingDictionaryComesBackAsError()
	{
		// No "fi" dictionary is mapped, so the reply carries an error rather than a result.
		Assert.NotNull(((CheckSpellingResponse)Post("checkWords", "[\"fi\",[\"sana\"]]")).error);
	}
}
