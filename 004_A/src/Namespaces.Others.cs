// Namespaces that files of this part name only in using lines and that no shipped file declares.
namespace C { }
namespace D { }
namespace D.A { }
namespace D.B { }
namespace E { }
namespace F { }
namespace SeriousBit.NativeDatabase { }
namespace SeriousBit.NativeDatabase.Language { }
namespace STL.Common { }
namespace TaxEngine.A { }
namespace TaxEngine.Data { }
namespace TaxEngine.Queries { }
namespace TaxEngine.Tab27.A { }
namespace TaxEngine.Update { }
namespace TaxEngine.Update.A { }
namespace ZenleRex.TaxEngine.Shared { }
namespace ZenleRex.TaxEngine.TaxDatabaseNative { }
