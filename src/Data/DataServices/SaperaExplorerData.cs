/*
 * Builds the list of launchable entries from the XML catalog. Relative paths are resolved against
 * the install directory, and entries whose executable file is missing are dropped. Static helpers
 * launch an entry's executable and folder, or open the native or managed sample-code directory for
 * the entry's kind. The view model filters these entries, and the main window passes them back to
 * the helpers.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

using SaperaExplorer.Data.XmlServices;

namespace SaperaExplorer.Data.DataServices
{
  public class DataItem
  {
    // required properties
    public string Name                 { get; set; }
    public string Description          { get; set; }
    /// <summary>
    /// Full path, or null when the catalog gives none; a non-null value has already been checked to
    /// exist.
    /// </summary>
    public string PathToExecutable     { get; set; }
    /// <summary>
    /// Null when the catalog gives none or the combined directory does not exist.
    /// </summary>
    public string PathToFolder         { get; set; }
    /// <summary>
    /// These two flags decide whether BrowseSolution may open a native or a managed sample
    /// directory for this item.
    /// </summary>
    public bool HasNativeSampleCode    { get; set; }
    public bool HasManagedSampleCode   { get; set; }
    /// <summary>
    /// When both IsDemo and IsExample are set, BrowseSolution uses the demo directory.
    /// </summary>
    public bool IsDemo                 { get; set; }
    public bool IsExample              { get; set; }
    public bool IsTool                 { get; set; }
    public bool IsT2IR                 { get; set; }
    public bool IsDocumentation        { get; set; }
    /// <summary>
    /// An item with none of the three device flags set passes every device-type filter in the view
    /// model.
    /// </summary>
    public bool IsCamera               { get; set; }
    public bool IsFrameGrabber         { get; set; }
    public bool Is3DSensor             { get; set; }

    // initialized properties
    public string Thumbnail            { get; set; }
  }

  public static class DataServiceHelpers
  {
    private const string NATIVE_DEMOS_DIR    = @"Demos\Classes\Vc";
    private const string NATIVE_EXAMPLES_DIR = @"Examples\Classes";
    private const string MANAGED_DEMOS_DIR   = @"Demos\NET";
    private const string MANAGED_EXAMPLES_DIR = @"Examples\NET";

    /// <summary>
    /// Starts the executable first, then opens the folder. It returns false on a null item or on
    /// the first launch that fails, so a failed executable leaves the folder unopened. An item with
    /// both paths null returns true without launching anything.
    /// </summary>
    public static bool RunDataItem( DataItem item )
    {
      if (item == null)
        return false;

      if (item.PathToExecutable != null && !Utilities.TryRunPath( item.PathToExecutable ))
        return false;

      if (item.PathToFolder != null && !Utilities.TryRunPath( item.PathToFolder ))
        return false;

      return true;
    }

    /// <summary>
    /// For example, native true on a demo item picks saperaDir\Demos\Classes\Vc, which opens only
    /// if it exists. An item that is neither demo nor example leaves codePath empty,
    /// Directory.Exists is false, and nothing opens. The launch result is ignored.
    /// </summary>
    public static void BrowseSolution( string saperaDir, DataItem item, bool native )
    {
      if (item == null)
        return;

      var path = string.Empty;
      if (native && item.HasNativeSampleCode)
      {
        var codePath = string.Empty;

        if (item.IsDemo)
          codePath = Path.Combine( saperaDir, NATIVE_DEMOS_DIR );
        else if (item.IsExample)
          codePath = Path.Combine( saperaDir, NATIVE_EXAMPLES_DIR );

        if (Directory.Exists( codePath ))
          path = codePath;
      }

      // The native flag makes the two blocks exclusive, so at most one path is chosen.
      if (!native && item.HasManagedSampleCode)
      {
        var codePath = string.Empty;

        if (item.IsDemo)
          codePath = Path.Combine( saperaDir, MANAGED_DEMOS_DIR );
        else if (item.IsExample)
          codePath = Path.Combine( saperaDir, MANAGED_EXAMPLES_DIR );

        if (Directory.Exists( codePath ))
          path = codePath;
      }

      if (string.IsNullOrEmpty( path ))
        return;

      Utilities.TryRunPath( path );
    }
  }

  public class SaperaExplorerData
  {
    public List<DataItem> DataItems { get; set; }

    public SaperaExplorerData( string saperaDir, Stream config )
    {
      var xmlData = SaperaExplorerXmlUtil.ReadFromStream( config );

      // Thumbnails are looked up next to the running executable, not in the install directory.
      var currentAppDir = Path.GetDirectoryName( Process.GetCurrentProcess().MainModule.FileName );

      DataItems = new List<DataItem>();
      foreach (var xmlItem in xmlData.XmlItems)
      {
        var item = new DataItem()
        {
          Name = xmlItem.Name,
          Description = xmlItem.Description,
          IsDemo = xmlItem.IsDemo,
          IsExample = xmlItem.IsExample,
          IsTool = xmlItem.IsTool,
          IsT2IR = xmlItem.IsT2IR,
          IsDocumentation = xmlItem.IsDocumentation,
          IsCamera = xmlItem.IsCamera,
          IsFrameGrabber = xmlItem.IsFrameGrabber,
          Is3DSensor = xmlItem.Is3DSensor,
          HasNativeSampleCode = xmlItem.HasNativeSampleCode,
          HasManagedSampleCode = xmlItem.HasManagedSampleCode
        };

        if (xmlItem.PathToExecutable != null)
        {
          var pathToExecutable = Path.Combine( saperaDir, xmlItem.PathToExecutable );
          // The item is not added at all. A missing folder, by contrast, only clears PathToFolder
          // and keeps the item.
          if (!File.Exists( pathToExecutable ))
            continue; // skip this item
          item.PathToExecutable = pathToExecutable;
        }
        if (xmlItem.PathToFolder != null)
        {
          var pathToFolder = Path.Combine( saperaDir, xmlItem.PathToFolder );
          if (Directory.Exists( pathToFolder ))
            item.PathToFolder = pathToFolder;
          else
            item.PathToFolder = null;
        }

        // A null catalog thumbnail yields the Thumbnails directory itself; File.Exists is false
        // for it, so the thumbnail becomes empty.
        var thumbnail = currentAppDir + "\\Thumbnails\\" + xmlItem.Thumbnail;
        if (File.Exists( thumbnail ))
          item.Thumbnail = thumbnail;
        else
          item.Thumbnail = string.Empty; // required to clear any image that's there

        DataItems.Add( item );
      }
    }
  }
}
