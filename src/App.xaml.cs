/*
 * Finds the install directory from the registry and loads the embedded XML catalog into a
 * SaperaExplorerData object, which the main window reads through Application.Current. Any failure
 * shows an error box and shuts the application down.
 */
using System;
using System.Windows;

using SaperaExplorer.Data.DataServices;

namespace SaperaExplorer
{

  public partial class App : Application
  {
    internal string SaperaDir { get; private set; }
    internal SaperaExplorerData Data { get; private set; }

    public App()
    {
      try
      {
        this.SaperaDir = Utilities.GetSaperaDir();
        if (string.IsNullOrEmpty( SaperaDir ))
          throw new ApplicationException( "Cannot find the home directory for Sapera LT" );

        // The stream is disposed when the block ends, so SaperaExplorerData must read everything
        // it needs inside its constructor.
        using (var xmlData = Application.GetContentStream(
                  new Uri( "/Data/SaperaExplorerData.xml", UriKind.Relative ) ).Stream)
        {
          Data = new SaperaExplorerData( SaperaDir, xmlData );
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(
          string.Format( "Failed to initialize Sapera Explorer. {0}", ex.Message ),
          "Sapera Explorer",
          MessageBoxButton.OK,
          MessageBoxImage.Hand
        );

        // After this, Data stays null.
        Shutdown();
      }
    }
  }
}
