// Stand-in for the SeriousBit licensing library, which no registry serves. Namespaces that the
// program names only in using lines are declared here empty.
namespace SeriousBit.Engine { }
namespace SeriousBit.Licensing { }
namespace SeriousBit.Utility { }
