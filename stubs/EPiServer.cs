// Plain stand-in for EPiServer CMS 11 (not served): what the add-on calls, and the CMS state.
using System;
using System.Collections.Generic;
using EPiServer.ServiceLocation;

namespace EPiServer.Framework
{
	public class InitializableModuleAttribute : Attribute
	{
	}

	public class ModuleDependencyAttribute : Attribute
	{
		public ModuleDependencyAttribute(Type dependency)
		{
		}
	}
}

namespace EPiServer.Framework.Initialization
{
	public class InitializationEngine
	{
	}

	public interface IInitializableModule
	{
	}

	public interface IConfigurableModule
	{
	}
}

namespace EPiServer.ServiceLocation
{
	public delegate T ServiceAccessor<T>();

	public class ServiceConfigurationContext
	{
		public ServiceConfigurationContext Services => this;

		public void Configure<T>(Action<T> configure) => configure(Injected<T>.Instance);
	}

	public struct Injected<T>
	{
		/// <summary>
		/// Each type gets one shared static instance, made with a parameterless constructor, or
		/// null for an interface until a test assigns it; EPiServer's own Injected resolves the
		/// service from the service locator instead.
		/// </summary>
		public static T Instance = typeof(T).IsInterface ? default(T) : Activator.CreateInstance<T>();

		public T Service => Instance;
	}
}

namespace EPiServer.Logging
{
	public interface ILogger
	{
	}

	public static class LogManager
	{
		/// <summary>
		/// This stub always gives null, whereas EPiServer's LogManager returns a logger.
		/// </summary>
		public static ILogger GetLogger() => null;
	}
}

namespace EPiServer.Cms.TinyMce.Core
{
	public class TinyMceInitialization
	{
	}

	public class TinyMceConfiguration
	{
		private readonly TinyMceSettings _default = new TinyMceSettings();

		public TinyMceSettings Default() => _default;
	}

	public class TinyMceSettings : Dictionary<string, object>
	{
		public TinyMceSettings()
		{
			base["external_plugins"] = new Dictionary<string, string>();
		}

		public new object this[string key]
		{
			get { return TryGetValue(key, out var value) ? value : null; }
			set { base[key] = value; }
		}

		public void AddExternalPlugin(string name, string url) => ((Dictionary<string, string>)this["external_plugins"])[name] = url;
	}

	public class XhtmlStringEditorDescriptor(ServiceAccessor<TinyMceConfiguration> tinyMceConfiguration)
	{
		public virtual void ModifyMetadata(Shell.ObjectEditing.ExtendedMetadata metadata, IEnumerable<Attribute> attributes)
		{
			metadata.EditorConfiguration["settings"] = tinyMceConfiguration().Default();
		}
	}
}

namespace EPiServer.Shell.ObjectEditing
{
	public class ExtendedMetadata
	{
		public IDictionary<string, object> EditorConfiguration { get; } = new Dictionary<string, object>();
	}
}

namespace EPiServer.Shell.ObjectEditing.EditorDescriptors
{
	public enum EditorDescriptorBehavior
	{
		PlaceLast
	}

	public class EditorDescriptorRegistrationAttribute : Attribute
	{
		public Type TargetType { get; set; }
		public EditorDescriptorBehavior EditorDescriptorBehavior { get; set; }
	}
}

namespace EPiServer.Core
{
	public class XhtmlString
	{
	}
}

namespace EPiServer.DataAbstraction
{
	public class LanguageBranch
	{
		public string LanguageID { get; set; }
		public string Name { get; set; }
	}

	public interface ILanguageBranchRepository
	{
		IList<LanguageBranch> ListEnabled();
	}

	public class LanguageBranchRepository : List<LanguageBranch>, ILanguageBranchRepository
	{
		public IList<LanguageBranch> ListEnabled() => this;
	}
}

namespace EPiServer.Globalization
{
	public static class ContentLanguage
	{
		public static System.Globalization.CultureInfo PreferredCulture { get; set; }
	}
}

namespace EPiServer.Shell
{
	public static class Paths
	{
		public static string ToResource(Type moduleType, string path) => $"/EPiServer/{moduleType.Assembly.GetName().Name}/{path}";

		public static string ToClientResource(Type moduleType, string path) => ToResource(moduleType, path);
	}
}
