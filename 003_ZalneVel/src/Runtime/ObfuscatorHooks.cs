// Obfuscator runtime hook: the classes' static constructors call it; it does nothing.
namespace StartupHelper { internal static class Bootstrapper { internal static void Initialize() { } } }
