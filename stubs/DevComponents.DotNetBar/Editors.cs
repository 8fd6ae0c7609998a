// Stand-in for the DevComponents DotNetBar control library, which no package registry serves:
// plain Windows Forms controls with only the members this program uses.
namespace DevComponents.Editors
{
    // The program imports this namespace but uses nothing from it; this type only makes the namespace exist.
    internal static class NamespaceHolder { }
}
