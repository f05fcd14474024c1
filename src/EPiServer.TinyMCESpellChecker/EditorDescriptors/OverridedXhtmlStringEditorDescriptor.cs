/*
 * Extends the default TinyMCE setup for XhtmlString properties so the spellchecker plugin gets a
 * language list and a default language. ModifyMetadata first lets the base descriptor build the
 * editor configuration. If that configuration holds TinyMceSettings under the "settings" key,
 * ConfigureLanguageSettings writes two spellchecker keys into it, built from the enabled language
 * branches.
 */
using System;
using System.Collections.Generic;
using System.Text;
using EPiServer.Cms.TinyMce.Core;
using EPiServer.DataAbstraction;
using EPiServer.Globalization;
using EPiServer.ServiceLocation;
using EPiServer.Shell.ObjectEditing;
using EPiServer.Shell.ObjectEditing.EditorDescriptors;

namespace EPiServer.TinyMCESpellChecker.EditorDescriptors
{
    [EditorDescriptorRegistration(TargetType = typeof(Core.XhtmlString), EditorDescriptorBehavior = EditorDescriptorBehavior.PlaceLast)]
    public class OverridedXhtmlStringEditorDescriptor : XhtmlStringEditorDescriptor
    {
        Injected<ILanguageBranchRepository> _languageBranchRepository { get; set; }

        private const string _settingsKey = "settings";

        /// <summary>
        /// Initializes a new instance of the <see cref="OverridedXhtmlStringEditorDescriptor" /> class.
        /// </summary>
        /// <param name="tinyMceConfiguration">The TinyMCE configuration.</param>
        public OverridedXhtmlStringEditorDescriptor(ServiceAccessor<TinyMceConfiguration> tinyMceConfiguration) : base(tinyMceConfiguration)
        {
        }

        /// <inheritdoc />
        public override void ModifyMetadata(ExtendedMetadata metadata, IEnumerable<Attribute> attributes)
        {
            base.ModifyMetadata(metadata, attributes);

            // The key check avoids indexing an entry that does not exist, and the type test skips
            // the entry if it holds anything other than TinyMceSettings.
            if (metadata.EditorConfiguration.ContainsKey(_settingsKey) && metadata.EditorConfiguration[_settingsKey] is TinyMceSettings settings)
            {
                ConfigureLanguageSettings(settings);
            }
        }

        protected virtual void ConfigureLanguageSettings(TinyMceSettings settings)
        {
            var sb = new StringBuilder();

            foreach (var branch in _languageBranchRepository.Service.ListEnabled())
            {
                // This is an exact, case-sensitive match on the culture name. If no enabled branch
                // matches, any existing spellchecker_language value is left as it is.
                if (branch.LanguageID == ContentLanguage.PreferredCulture.Name)
                {
                    settings["spellchecker_language"] = branch.LanguageID;
                }

                // Commas in the name become " -" because the comma separates entries. For example,
                // English/en and Svenska/sv give "English=en,Svenska=sv,".
                sb.AppendFormat("{0}={1},", branch.Name.Replace(",", " -"), branch.LanguageID);
            }

            // Trims the trailing comma. With no enabled branches the builder stays empty and an
            // empty string is stored.
            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }

            settings["spellchecker_languages"] = sb.ToString();
        }
    }
}
