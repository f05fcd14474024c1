// Plain stand-in for EPiServer CMS 11 (not served here): only what the add-on calls, and the CMS's state.
using System;
using System.Collections.Generic;
using System.Globalization;
using EPiServer.Cms.TinyMce.Core;
using EPiServer.ServiceLocation;
using EPiServer.Shell.ObjectEditing;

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
		void Initialize(InitializationEngine context);
	}

	public interface IConfigurableModule : IInitializableModule
	{
		void ConfigureContainer(ServiceConfigurationContext context);
	}
}

namespace EPiServer.ServiceLocation
{
	public delegate T ServiceAccessor<T>();

	public class ServiceConfigurationContext
	{
		public ServiceLocator Services { get; } = new ServiceLocator();
	}

	public class ServiceLocator
	{
		public static readonly Dictionary<Type, object> Instances = new Dictionary<Type, object>();

		public static T GetInstance<T>()
		{
			if (!Instances.TryGetValue(typeof(T), out var instance))
			{
				Instances[typeof(T)] = instance = Activator.CreateInstance<T>();
			}
			return (T)instance;
		}

		public void Configure<T>(Action<T> configure) => configure(GetInstance<T>());
	}

	public struct Injected<T>
	{
		public T Service => ServiceLocator.GetInstance<T>();
	}
}

namespace EPiServer.Logging
{
	public interface ILogger
	{
	}

	public static class LogManager
	{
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
		public new object this[string key]
		{
			get { return TryGetValue(key, out var value) ? value : null; }
			set { base[key] = value; }
		}

		public void AddExternalPlugin(string name, string url)
		{
			var plugins = this["external_plugins"] as Dictionary<string, string> ?? new Dictionary<string, string>();
			plugins[name] = url;
			this["external_plugins"] = plugins;
		}
	}

	public class XhtmlStringEditorDescriptor
	{
		private readonly ServiceAccessor<TinyMceConfiguration> _tinyMceConfiguration;

		public XhtmlStringEditorDescriptor(ServiceAccessor<TinyMceConfiguration> tinyMceConfiguration)
		{
			_tinyMceConfiguration = tinyMceConfiguration;
		}

		public virtual void ModifyMetadata(ExtendedMetadata metadata, IEnumerable<Attribute> attributes)
		{
			metadata.EditorConfiguration["settings"] = _tinyMceConfiguration().Default();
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
		public static CultureInfo PreferredCulture { get; set; }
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
