// Obfuscator runtime hooks: the classes' constructors and static constructors call them; they do nothing.
namespace StartupHelper { internal static class StartupHelper { internal static void Initialize() { } internal static void vL8urG2zjduyD() { } } }
namespace StartupHelpers { internal static class AppStarter { internal static void Run() { } internal static void Initialize() { } internal static void XsrO8Swz3vtAp() { } } }
internal static class LibraryInitializer { internal static void Initialize() { } }
