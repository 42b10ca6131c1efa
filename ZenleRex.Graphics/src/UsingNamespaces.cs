// Namespaces that the library's files name only in `using` lines and that nothing declares (parts
// that were not shipped). They are declared here empty so that those lines compile.
namespace ZenleRex.Data { }
namespace ZenleRex.Language { }
