using EPiServer.Shell;

namespace EPiServer.TinyMCESpellChecker.Helpers
{
    public static class ModuleHelper
    {
        public static string ToResource(string path)
        {
            return Paths.ToResource(typeof(ModuleHelper), path);
        }

        public static string ToClientResource(string path)
        {
            return Paths.ToClientResource(typeof(ModuleHelper), path);
        }
    }
}
