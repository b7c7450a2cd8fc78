// Stand-in for WPF's attribute of the same name, which the WPF build puts on SaperaExplorer.exe for
// each Content file. Mono has no PresentationCore, and without this type it can't read the
// assembly's attributes, which it does to find InternalsVisibleTo: see stubs/README.md.
namespace System.Windows.Resources
{
  [AttributeUsage( AttributeTargets.Assembly, AllowMultiple = true )]
  public sealed class AssemblyAssociatedContentFileAttribute : Attribute
  {
    public AssemblyAssociatedContentFileAttribute( string relativeContentFilePath )
    {
      RelativeContentFilePath = relativeContentFilePath;
    }

    public string RelativeContentFilePath { get; private set; }
  }
}
