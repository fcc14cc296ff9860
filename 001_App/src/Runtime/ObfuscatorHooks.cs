// Obfuscator runtime hooks: the classes and static constructors call them; they do nothing.
namespace EmbeddedResources { internal static class EmbeddedResourceLoader { internal static void EnsureInitialized() { } } }
namespace Bootstrap { internal static class StaticInitializer { internal static void Initialize() { } } }
namespace Bootstrap2
{
    internal static class Loader2 { internal static void DoNothing() { } }
    internal static class StaticInitializer { internal static void Initialize() { } internal static void Run() { } }
}
namespace Bootstrap3 { internal static class BootstrapLoader { internal static void Initialize() { } } }
namespace Bootstrap4 { internal static class EntryStub { internal static void DoNothing() { } } }
namespace Startup5 { internal static class StaticInitializer { internal static void Initialize() { } internal static void Run() { } } }
namespace StaticInitializer { internal static class Bootstrapper { internal static void Initialize() { } internal static void Run() { } } }
namespace StartupHost { internal static class Bootstrapper { internal static void Initialize() { } internal static void Run() { } } }
namespace BinderInitializer { internal static class Initializer { internal static void Initialize() { } internal static void Run() { } } }
namespace AppStartup { internal static class EnvironmentSetup { internal static void Initialize() { } internal static void Setup() { } } }
namespace Startup { internal partial class AppStartup { internal static void Initialize() { } } }
namespace Startup3 { internal static class StartupHelper { internal static void wyRleUtzVsyjD() { } internal static void Initialize() { } } }
namespace Startup7 { internal static class StringIdCache { private static readonly System.Collections.Generic.Dictionary<string, int> ids = new System.Collections.Generic.Dictionary<string, int>(); internal static void Add(string key, int value) { ids[key] = value; } internal static bool TryGetValue(string key, out int value) { return ids.TryGetValue(key, out value); } } }
namespace AppLauncher { internal static class StaticInitializer { internal static void Initialize() { } internal static void Run() { } } }
namespace NativeHost { internal static class StaticInitializer { internal static void Initialize() { } } }
namespace StateHost { internal static class StateReset { internal static void Initialize() { } } }
namespace StartupHelper { internal static class StartupHelper { internal static void Initialize() { } } internal static class Bootstrapper { internal static void Initialize() { } } }
namespace StartupHelpers { internal static class AppStarter { internal static void Initialize() { } internal static void Run() { } } }
namespace Startup { internal static partial class Bootstrapper { internal static void Initialize() { } internal static void Run() { } } }
namespace Initializer { internal static class Bootstrapper { internal static void Run() { } } }
namespace RuntimeSetup { internal static class RuntimeInitializer { internal static void Initialize() { } } }
namespace Diagnostics2 { internal static class Bootstrapper { internal static void Initialize() { } internal static void Run() { } } }
