/*
 * Builds URLs under this add-on's module folder by passing this assembly's type to the EPiServer
 * Shell Paths helpers.
 */
using EPiServer.Shell;

namespace EPiServer.TinyMCESpellChecker.Helpers
{
    public static class ModuleHelper
    {
        public static string ToResource(string path) => Paths.ToResource(typeof(ModuleHelper), path);

        public static string ToClientResource(string path) => Paths.ToClientResource(typeof(ModuleHelper), path);
    }
}
