/*
 * Checks that the catalogue XML is read against an install folder. Item paths are joined to that
 * folder, items whose program is missing are dropped, folders that are missing become null, and
 * XML that doesn't parse makes the constructor throw.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

using Xunit;

using SaperaExplorer.Data.DataServices;

namespace SaperaExplorer.Tests
{
  public class StartTests
  {
    [Fact]
    public void ReadsEveryCatalogueItemOfTheInstallWithFullPaths()
    {
      var saperaDir = StandInInstall.Register();
      // GetSaperaDir reads back the registry value that Register has just written.
      Assert.Equal( saperaDir, Utilities.GetSaperaDir() );

      var items = StandInInstall.Start().DataItems;

      Assert.Equal( 8, items.Count );
      var demo = items.Single( i => i.Name == "Grab Demo" );
      Assert.Equal( Path.Combine( saperaDir, @"Demos\Bin\GrabDemo.exe" ), demo.PathToExecutable );
      Assert.Equal( "Grabs images from a camera or a frame grabber and shows them in a window.",
                    demo.Description );
      Assert.True( demo.IsDemo && demo.IsCamera && demo.IsFrameGrabber && demo.HasManagedSampleCode );
      Assert.Equal( Path.Combine( saperaDir, "Help" ), items.Single( i => i.IsDocumentation ).PathToFolder );
    }

    [Fact]
    public void DropsItemsWhoseProgramIsMissingAndClearsMissingFolders()
    {
      // A new, empty folder under the temp path, so none of the catalogue's programs or folders
      // exist.
      var emptyInstall = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() ) );

      var items = StandInInstall.Read( emptyInstall.FullName ).DataItems;

      // Only Manuals is kept, and because its Help folder is missing its folder path is cleared to
      // null.
      var manuals = Assert.Single( items );
      Assert.Equal( "Manuals", manuals.Name );
      Assert.Null( manuals.PathToFolder );
    }

    [Fact]
    public void MalformedCatalogueThrows()
    {
      // The root and list elements are never closed, so the XML can't be read.
      var xml = new MemoryStream( Encoding.UTF8.GetBytes( "<SaperaExplorerXmlRoot><XmlItems>" ) );

      Assert.Throws<InvalidOperationException>( () => new SaperaExplorerData( Path.GetTempPath(), xml ) );
    }
  }
}
