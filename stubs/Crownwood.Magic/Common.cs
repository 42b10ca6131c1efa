// Stand-in for Crownwood.Magic.Common (the library's shared enums): only the values the program names.
namespace Crownwood.Magic.Common
{
    public enum VisualStyle { IDE }

    public enum Direction { Horizontal }
}
