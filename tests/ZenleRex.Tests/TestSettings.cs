// Mono loads types of the large engine assembly unsafely from several threads at once, and the
// window tests share one UI: the tests run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZenleRex.Tests
{
  static class TestSettings
  {
    // The program keeps its settings (recent returns, folders) in the user's application-data
    // folder, which Mono takes from XDG_CONFIG_HOME: the tests keep theirs in a folder of their own,
    // set when this assembly loads, before any test reads a setting.
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void KeepApartFromTheUsersSettings() =>
      System.Environment.SetEnvironmentVariable("XDG_CONFIG_HOME",
        System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName())).FullName);
  }
}

namespace System.Runtime.CompilerServices
{
  // Declared by .NET 5 and later; net48 lacks it, and the compiler takes this one.
  [AttributeUsage(AttributeTargets.Method)]
  sealed class ModuleInitializerAttribute : Attribute { }
}
