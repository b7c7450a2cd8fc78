/*
 * Checks running a catalogue item. RunDataItem reports whether the program started, and
 * LaunchAppList counts an added item as launching only until about five seconds have passed.
 */
using System.IO;
using System.Linq;
using System.Threading;

using Xunit;

using SaperaExplorer.Data.DataServices;

namespace SaperaExplorer.Tests
{
  public class RunTests
  {
    [Fact]
    public void RunsTheSelectedItemOnceUntilFiveSecondsHavePassed()
    {
      var monitor = StandInInstall.Start().DataItems.Single( i => i.Name == "Monitor" );
      var launchList = new LaunchAppList();

      launchList.Update();
      Assert.False( launchList.IsAppLaunching( monitor ) );
      Assert.True( DataServiceHelpers.RunDataItem( monitor ) );
      launchList.Add( monitor );

      // Update has to run before IsAppLaunching reflects the item just added.
      launchList.Update();
      Assert.True( launchList.IsAppLaunching( monitor ) );

      // 5100 ms waits just past the five-second window before Update looks again.
      Thread.Sleep( 5100 );
      launchList.Update();
      Assert.False( launchList.IsAppLaunching( monitor ) );
    }

    [Fact]
    public void FailsToRunAProgramThatIsNotThere()
    {
      // Built directly rather than read from the catalogue, so the path points to a program the
      // install lacks.
      var missing = new DataItem { PathToExecutable = Path.Combine( StandInInstall.Register(), @"Bin\Missing.exe" ) };

      Assert.False( DataServiceHelpers.RunDataItem( missing ) );
    }
  }
}
