using System;
using System.Collections.Generic;
using System.Globalization;
using EPiServer.Cms.TinyMce.Core;
using EPiServer.DataAbstraction;
using EPiServer.Globalization;
using EPiServer.ServiceLocation;
using EPiServer.Shell.ObjectEditing;
using EPiServer.TinyMCESpellChecker;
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
}
