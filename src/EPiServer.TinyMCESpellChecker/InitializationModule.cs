/*
 * Adds the spellchecker plugin to the default TinyMCE configuration. ConfigureContainer stores the
 * service configuration context, and Initialize later uses it to register a configuration
 * callback. The ModuleDependency makes this module initialize after TinyMceInitialization. The
 * callback registers the plugin script, appends the plugin's button to the first toolbar row and
 * copies in the entries from GetConfigurationOptions.
 */
using EPiServer.Cms.TinyMce.Core;
using EPiServer.Framework;
using EPiServer.Framework.Initialization;
using EPiServer.Logging;
using EPiServer.ServiceLocation;
using EPiServer.TinyMCESpellChecker.Helpers;

namespace EPiServer.TinyMCESpellChecker
{
    [InitializableModule]
    [ModuleDependency(typeof(TinyMceInitialization))]
    public class InitializationModule : IInitializableModule, IConfigurableModule
    {
        /// <summary>
        /// Set in ConfigureContainer. Initialize dereferences it, so it relies on
        /// ConfigureContainer having run first.
        /// </summary>
        private ServiceConfigurationContext _serviceConfigurationContext;
        private static readonly ILogger _logger = LogManager.GetLogger();

        public void Initialize(InitializationEngine context)
        {
            _serviceConfigurationContext.Services.Configure<TinyMceConfiguration>(config =>
            {
                var settings = config.Default();

                settings.AddExternalPlugin(PluginName, ModuleHelper.ToClientResource("ClientResources/spellchecker/plugin.min.js"));

                // Only the first toolbar row is changed. For example, "bold italic" becomes "bold
                // italic spellchecker". When no string array is stored, a new one-element array
                // holds just " spellchecker".
                var toolbar = settings["toolbar"] as string[] ?? new string[1];
                toolbar[0] = $"{toolbar[0]} {PluginName}";
                settings["toolbar"] = toolbar;

                foreach (var option in GetConfigurationOptions())
                {
                    settings[option.Key] = option.Value;
                }
            });
        }

        const string PluginName = "spellchecker";

        public void Preload(string[] parameters)
        {
        }

        public void Uninitialize(InitializationEngine context)
        {
        }

        public void ConfigureContainer(ServiceConfigurationContext context)
        {
            _serviceConfigurationContext = context;
        }

        /// <summary>
        /// Holds the extra settings merged into the default TinyMCE settings, which currently point
        /// the plugin's server calls at the module's SpellChecker resource.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, object> GetConfigurationOptions()
        {
            return new System.Collections.Generic.Dictionary<string, object>
            {
                { "spellchecker_rpc_url", ModuleHelper.ToResource("SpellChecker") },
            };
        }
    }
}
