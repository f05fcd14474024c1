/*
 * Supplies TinyMCE's spellchecker plugin with its options: the enabled language branches as a
 * comma-separated Name=ID list, with the editor's preferred content language prefixed by "+", and
 * the URL of the SpellChecker resource for spell-check calls.
 */
using System.Collections.Generic;
using System.Text;
using EPiServer.DataAbstraction;
using EPiServer.Editor.TinyMCE;
using EPiServer.Globalization;
using EPiServer.ServiceLocation;
using EPiServer.TinyMCESpellChecker.Helpers;

namespace EPiServer.TinyMCESpellChecker {
    [TinyMCEPluginButton(LanguagePath = "/admin/tinymce/plugins/mce_spellchecker/mce_spellchecker", GroupName = "misc", ButtonSortIndex = 0,
        ButtonName = "spellchecker", PlugInName = "spellchecker", IconClass = "mce_iespell", DynamicConfigurationOptionsHandler = typeof(SpellCheckerPlugin))]
    public class SpellCheckerPlugin : IDynamicConfigurationOptions {
        private Injected<ILanguageBranchRepository> _languageBranchRepository;

        public IDictionary<string, object> GetConfigurationOptions()
        {
            var configurationOptions = new Dictionary<string, object>();

            var supportedLanguages = new StringBuilder();
            var spellCheckerLanguages = _languageBranchRepository.Service.ListEnabled();

            foreach (var language in spellCheckerLanguages)
            {
                if (language.LanguageID == ContentLanguage.PreferredCulture.Name)
                {
                    supportedLanguages.Append("+");
                }

                // Commas inside names become " -" because a comma separates entries; e.g. English
                // (en) and Svenska (sv), with sv preferred, give "English=en,+Svenska=sv,".
                supportedLanguages.AppendFormat("{0}={1},", language.Name.Replace(",", " -"), language.LanguageID);
            }
            // Drops the trailing comma left after the last entry.
            supportedLanguages.Remove(supportedLanguages.Length - 1, 1);

            configurationOptions.Add("spellchecker_languages", supportedLanguages.ToString());
            // This is the address the plugin sends its spell-check requests to.
            configurationOptions.Add("spellchecker_rpc_url", ModuleHelper.ToResource("SpellChecker"));

            return configurationOptions;
        }
    }
}
