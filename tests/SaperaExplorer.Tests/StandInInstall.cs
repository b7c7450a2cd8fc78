using System;
using System.IO;

using Microsoft.Win32;

using SaperaExplorer.Data.DataServices;

namespace SaperaExplorer.Tests
{
  /// <summary>
  /// Points the registry value that Utilities.GetSaperaDir reads at stubs/SaperaLT, as the README
  /// does on Windows, and reads the shipped catalogue from the output folder, as App does.
  /// </summary>
  static class StandInInstall
  {
    public static string Register()
    {
      var dir = AppDomain.CurrentDomain.BaseDirectory;
      while (!Directory.Exists( Path.Combine( dir, "stubs" ) ))
        dir = Path.GetDirectoryName( dir.TrimEnd( Path.DirectorySeparatorChar ) );

      var saperaDir = Path.Combine( dir, "stubs", "SaperaLT" );
      Registry.SetValue( @"HKEY_LOCAL_MACHINE\SOFTWARE\Zenritro Dalsa\Sapera LT", "TargetDir", saperaDir );
      return saperaDir;
    }

    public static SaperaExplorerData Read( string saperaDir )
    {
      using (var xmlData = File.OpenRead( Path.Combine( AppDomain.CurrentDomain.BaseDirectory,
                                                        "Data", "SaperaExplorerData.xml" ) ))
        return new SaperaExplorerData( saperaDir, xmlData );
    }

    public static SaperaExplorerData Start()
    {
      Register();
      return Read( Utilities.GetSaperaDir() );
    }
  }
}
