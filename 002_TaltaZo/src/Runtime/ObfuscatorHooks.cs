// Obfuscator runtime hooks: the classes' constructors and static constructors call them; they do nothing.
namespace StartupHelper { internal static class StartupHelper { internal static void Initialize() { } } }
namespace StartupHelpers { internal static class AppStarter { internal static void Run() { } internal static void Initialize() { } } }
internal static class LibraryInitializer { internal static void Initialize() { } }
