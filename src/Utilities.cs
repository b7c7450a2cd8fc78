/*
 * Reads the install directory from the registry and starts a path as a process, reporting any
 * failure as false.
 */
using System;
using System.Diagnostics;

using Microsoft.Win32;

namespace SaperaExplorer
{
  public static class Utilities
  {
    public static string GetSaperaDir()
    {
      var pathToRegistryEntry = @"HKEY_LOCAL_MACHINE\SOFTWARE\Zenritro Dalsa\Sapera LT";
      var valueName = "TargetDir";
      // The result is null when the key or value is missing or not a string; App treats null or
      // empty as fatal.
      return Registry.GetValue( pathToRegistryEntry, valueName, null ) as string;
    }

    #region Utility methods

    public static bool TryRunPath( string path )
    {
      try
      {
        // Every exception becomes false, so callers cannot tell a missing path from other errors.
        Process.Start( path );
      }
      catch (Exception)
      {
        return false;
      }

      return true;
    }

    #endregion
  }
}
