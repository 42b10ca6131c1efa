// Stand-in for the Crownwood.Magic library (docking, menus, tabs, wizard controls), which no
// registry serves. Namespaces that the program names only in using lines are declared here empty.
namespace Crownwood.Magic.Collections { }
namespace Crownwood.Magic.Common { }
namespace Crownwood.Magic.Controls { }
namespace Crownwood.Magic.Docking { }
namespace Crownwood.Magic.Docking.Commands { }
namespace Crownwood.Magic.Docking.Resources { }
namespace Crownwood.Magic.Menus { }
