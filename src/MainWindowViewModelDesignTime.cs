/*
 * Supplies fixed sample values through the same view-model interface for use at design time.
 * Properties are plain auto-properties without change notification, and no filtering runs, so the
 * lists show exactly what the constructor puts in them. The three commands are never assigned and
 * stay null.
 */
using System;
using System.Linq;
using System.Windows.Input;

using SaperaExplorer.Data.DataServices;

namespace SaperaExplorer
{
  public class MainWindowViewModelDesignTime : IMainWindowViewModel
  {
    public MainWindowViewModelDesignTime()
    {
      SaperaVersion = "Sapera Version";
      SaperaCopyright = "Sapera Copyright";

      CategoryFilters
        = new System.Collections.ObjectModel.ObservableCollection<CategoryItem>
          {
            new CategoryItem { CategoryId     = Category.All,
                               Name           = "all",
                               Description    = "All categories are selected:" },
            new CategoryItem { CategoryId     = Category.T2IR,
                               Name           = "T2IR",
                               Description    = "T2IR category is selected:" }
          };
      // The selected filters point at entries of their own lists, so a bound selector finds them
      // among its items.
      SelectedCategoryFilter = CategoryFilters[0];

      DeviceTypeFilters = new System.Collections.ObjectModel.ObservableCollection<DeviceTypeItem>
      {
        new DeviceTypeItem { DeviceTypeId = DeviceTypeId.All,
                             Name         = "all devices" }
      };
      SelectedDeviceTypeFilter = DeviceTypeFilters[0];

      // The first item fills the fields a detail view shows, including both sample-code flags and
      // a device flag. The second has only a name, so a layout can be checked with empty values.
      FilteredDataItems = new System.Collections.ObjectModel.ObservableCollection<DataItem>
          {
              new DataItem
              {
                Name                  = "name one",
                Description           = "description goes here",
                PathToExecutable      = "toto",
                Thumbnail             = "./Thumbnails/sapera.pcidiag.png",
                IsFrameGrabber        = true,
                HasNativeSampleCode   = true,
                HasManagedSampleCode  = true
              },
              new DataItem
              {
                Name        = "name two"
              }
          };
      // Nothing checks or launches the selected item's path here.
      SelectedDataItem = FilteredDataItems[ 0 ];
    }

    public System.Collections.ObjectModel.ObservableCollection<CategoryItem> CategoryFilters
    {
      get;
      private set;
    }

    public CategoryItem SelectedCategoryFilter
    {
      get;
      set;
    }

    public System.Collections.ObjectModel.ObservableCollection<DeviceTypeItem> DeviceTypeFilters
    {
      get;
      private set;
    }

    public DeviceTypeItem SelectedDeviceTypeFilter
    {
      get;
      set;
    }

    public System.Collections.ObjectModel.ObservableCollection<DataItem> FilteredDataItems
    {
      get;
      private set;
    }

    public DataItem SelectedDataItem
    {
      get;
      set;
    }

    /// <summary>
    /// Private setters that are never called leave each command null.
    /// </summary>
    public ICommand RunExecutableCommand
    {
      get;
      private set;
    }
    public ICommand BrowseNativeCodeCommand
    {
      get;
      private set;
    }
    public ICommand BrowseManagedCodeCommand
    {
      get;
      private set;
    }

    public string SaperaCopyright
    {
      get;
      set;
    }

    public string SaperaVersion
    {
      get;
      set;
    }
  }
}
