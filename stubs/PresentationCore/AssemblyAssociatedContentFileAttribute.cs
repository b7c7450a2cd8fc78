// Stand-in for WPF's attribute of the same name, which the WPF build puts on SaperaExplorer.exe for
// each Content file. Mono has no PresentationCore, and without this type it can't read the
// assembly's attributes, which it does to find InternalsVisibleTo: see stubs/README.md. Only the
// constructor that the attribute names is here; nothing under Mono reads the path.
namespace System.Windows.Resources
{
  [AttributeUsage( AttributeTargets.Assembly, AllowMultiple = true )]
  public sealed class AssemblyAssociatedContentFileAttribute : Attribute
  {
    public AssemblyAssociatedContentFileAttribute( string relativeContentFilePath )
    {
    }
  }
}
