using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows;

using SaperaExplorer.Data.DataServices;

namespace SaperaExplorer
{
  /// <summary>
  /// Entry in the category list; Description is shown above the filtered list while this category
  /// is selected.
  /// </summary>
  public class CategoryItem
  {
    public Category CategoryId { get; set; }
    public string Name         { get; set; }
    public string Description  { get; set; }
  }

  /// <summary>
  /// Entry in the device type combo box; DeviceTypeId is persisted as an int in the user settings.
  /// </summary>
  public class DeviceTypeItem
  {
    public DeviceTypeId DeviceTypeId { get; set; }
    public string Name               { get; set; }
  }

  /// <summary>
  /// This is the "VM" part of the MVVM pattern
  /// </summary>
  public class MainWindowViewModel : INotifyPropertyChanged, IMainWindowViewModel
  {
    #region Public Properties

    /// <summary>
    /// This is the list of items after all filters have been applied.
    /// </summary>
    public System.Collections.ObjectModel.ObservableCollection<DataItem> FilteredDataItems
    {
      get;
      set;
    }

    /// <summary>
    /// This is the item the user has selected from the main list.
    /// </summary>
    public DataItem SelectedDataItem
    {
      get { return _SelectedDataItem; }
      set { SetProperty( ref _SelectedDataItem, value, "SelectedDataItem" ); }
    }

    /// <summary>
    /// This is a list of all the category filters available to the user.
    /// </summary>
    public System.Collections.ObjectModel.ObservableCollection<CategoryItem> CategoryFilters
    {
      get;
      set;
    }

    /// <summary>
    /// This is the category filter the user has set.
    /// </summary>
    public CategoryItem SelectedCategoryFilter
    {
      get { return _SelectedCategoryFilter; }
      set
      {
        SetProperty( ref _SelectedCategoryFilter, value, "SelectedCategoryFilter" );
        // Refiltering runs on every assignment, even when the same category is set again, because
        // it does not check SetProperty's result.
        UpdateFilteredDataItems();
      }
    }

    /// <summary>
    /// This is a list of all the device type filters available to the user.
    /// </summary>
    public System.Collections.ObjectModel.ObservableCollection<DeviceTypeItem> DeviceTypeFilters
    {
      get;
      set;
    }

    /// <summary>
    /// This is the device type filter the user has set.
    /// </summary>
    public DeviceTypeItem SelectedDeviceTypeFilter
    {
      get { return _SelectedDeviceTypeFilter; }
      set
      {
        // Only a real change refilters and writes the setting, so the saved id is what the
        // constructor restores on the next start.
        if (SetProperty( ref _SelectedDeviceTypeFilter, value, "SelectedDeviceTypeFilter" ))
        {
          UpdateFilteredDataItems();
          // The setting is an int with a default of 0, so the enum is cast for storage and
          // compared as an int when read back.
          Properties.Settings.Default.DeviceTypeFilterId = (int)SelectedDeviceTypeFilter.DeviceTypeId;
          Properties.Settings.Default.Save();
        }
      }
    }

    /// <summary>
    /// This is the version of sapera from the dll
    /// </summary>
    public string SaperaVersion
    {
      get;
      set;
    }

    /// <summary>
    /// This is the copyright info from the dll
    /// </summary>
    public string SaperaCopyright
    {
      get;
      set;
    }

    #endregion

    public MainWindowViewModel()
    {
      FilteredDataItems = new System.Collections.ObjectModel.ObservableCollection<DataItem>();
      SelectedDataItem  = null;

      CategoryFilters
        = new System.Collections.ObjectModel.ObservableCollection<CategoryItem>
          {
            new CategoryItem { CategoryId     = Category.All,
                               Name           = "all",
                               Description    = "Here are all the programs installed with your " +
                                                "edition of Sapera LT:" },
            new CategoryItem { CategoryId     = Category.T2IR,
                               Name           = "T2IR",
                               Description    = "Here are the Trigger-to-Image Reliability " +
                                                "(T2IR) related programs:" },
            new CategoryItem { CategoryId     = Category.Tools,
                               Name           = "tools",
                               Description    = "Here are the Sapera Tools:" },
            new CategoryItem { CategoryId     = Category.Demos,
                               Name           = "demos",
                               Description    = "Here are the Sapera GUI code samples:" },
            new CategoryItem { CategoryId     = Category.Examples,
                               Name           = "examples",
                               Description    = "Here are the Sapera console code samples:" },
            new CategoryItem { CategoryId     = Category.Documentation,
                               Name           = "help",
                               Description    = "Here are the documentation related " +
                                                "contents:" }
          };
      // _Data is still null here, so the refilter returns at once; the list is first filled when
      // SetData is called.
      SelectedCategoryFilter = CategoryFilters.First();   // this will call `UpdateFilteredDataItems`

      DeviceTypeFilters
        = new System.Collections.ObjectModel.ObservableCollection<DeviceTypeItem>
          {
            new DeviceTypeItem { DeviceTypeId = DeviceTypeId.All,
                                 Name         = "all devices" },
            new DeviceTypeItem { DeviceTypeId = DeviceTypeId.Camera,
                                 Name         = "cameras" },
            new DeviceTypeItem { DeviceTypeId = DeviceTypeId.FrameGrabber,
                                 Name         = "frame grabbers" },
            new DeviceTypeItem { DeviceTypeId = DeviceTypeId.Sensor3D,
                                 Name         = "3D profile sensors" },
          };
      // When no entry matches, FirstOrDefault gives null, SetProperty sees null equal to null and
      // returns false, so nothing is saved and the list behaves as if all devices were selected.
      SelectedDeviceTypeFilter = DeviceTypeFilters.FirstOrDefault(
        i => (int)i.DeviceTypeId == SaperaExplorer.Properties.Settings.Default.DeviceTypeFilterId );
      // this will call `UpdateFilteredDataItems` via `SelectedDeviceTypeFilter`
      // if the device type id saved in the user settings is found

      try
      {
        // NOTE: GetEntryAssembly() will return null for native code, e.g. when you use RunDLL32 to
        // launch the managed code from a native method hosted inside a native process:
        // http://msdn.microsoft.com/en-us/library/system.reflection.assembly.getentryassembly.aspx
        // "Returns null if the entry point is unmanaged."
        Assembly assembly = Assembly.GetEntryAssembly();
        // A null assembly throws here and lands in the catch below, which sets the fallback texts.
        FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo( assembly.Location );
        this.SaperaVersion = string.Format( "Sapera Explorer for Sapera LT version {0}",
                                            fileVer.ProductVersion );
        this.SaperaCopyright = fileVer.LegalCopyright;
      }
      catch
      {
        // fallback op
        this.SaperaVersion = "Sapera Explorer for Sapera LT";
        this.SaperaCopyright = "Zenritro Digital Imaging Inc.";
      }
    }

    /// <summary>
    /// Must be called after construction; until then FilteredDataItems stays empty.
    /// </summary>
    public void SetData( SaperaExplorerData data )
    {
      _Data = data;

      UpdateFilteredDataItems();
    }

    /// <summary>
    /// Rebuilds FilteredDataItems in place. The property raises no change notification, so the
    /// bound list only sees updates made to the same collection instance.
    /// </summary>
    private void UpdateFilteredDataItems()
    {
      // NOTE: Clear doesn't destruct the item, just removes it from the list!
      if (FilteredDataItems == null || _Data == null)
        return;

      FilteredDataItems.Clear();

      // start assuming the category is `All`
      Func<DataItem, bool> categoryFilter = item => true;
      if (SelectedCategoryFilter != null)
      {
        switch (SelectedCategoryFilter.CategoryId)
        {
          case Category.Demos:
            categoryFilter = item => item.IsDemo;
            break;
          case Category.Examples:
            categoryFilter = item => item.IsExample;
            break;
          case Category.Tools:
            categoryFilter = item => item.IsTool;
            break;
          case Category.T2IR:
            categoryFilter = item => item.IsT2IR;
            break;
          case Category.Documentation:
            categoryFilter = item => item.IsDocumentation;
            break;
          default:
            // else `All`
            break;
        }
      }

      // start assuming the device type is `All`
      Func<DataItem, bool> deviceTypeFilter = item => true;
      if (SelectedDeviceTypeFilter != null)
      {
        switch (SelectedDeviceTypeFilter.DeviceTypeId)
        {
          /*
             NOTE: The last item in each filter expression that keeps it from combining with the
             previous item is necessary because there are non-device-dependent items, like Monitor
             and Viewer which need to be displayed no matter which device type is chosen.
          */
          case DeviceTypeId.Camera:
            // With cameras selected, an item flagged only as a frame grabber is hidden, an item
            // with no device flag is kept, and an item flagged as both camera and frame grabber is
            // kept.
            deviceTypeFilter = item => (    item.IsCamera
                                        || (!item.IsCamera && !item.IsFrameGrabber 
                                                           && !item.Is3DSensor));
            break;
          case DeviceTypeId.FrameGrabber:
            deviceTypeFilter = item => (    item.IsFrameGrabber
                                        || (!item.IsCamera && !item.IsFrameGrabber 
                                                           && !item.Is3DSensor));
            break;
          case DeviceTypeId.Sensor3D:
            deviceTypeFilter = item => (    item.Is3DSensor
                                        || (!item.IsCamera && !item.IsFrameGrabber 
                                                           && !item.Is3DSensor));
            break;
          default:
            // else `All`
            break;
        }
      }

      // An item must pass both filters. For example, demos with cameras shows demos flagged as
      // camera plus demos with no device flag.
      IEnumerable<DataItem> filteredItems = from dataItem in _Data.DataItems
                                            where
                                            (   categoryFilter(dataItem)
                                                && deviceTypeFilter(dataItem) )
                                            select dataItem;

      foreach (DataItem item in filteredItems)
        FilteredDataItems.Add( item );

      // When nothing matches, SelectedDataItem keeps its previous value even though that item is
      // no longer in the list.
      if (FilteredDataItems.Any())
        SelectedDataItem = FilteredDataItems[0];
    }

    #region INotifyPropertyChanged Interface

    public event PropertyChangedEventHandler PropertyChanged;

    #endregion

    #region Private Functions

    #region Property Functions

    // 1. This gets the new value into the property
    // 2. Notifies the UI that the value changed
    private bool SetProperty<T>( ref T storage, T value, string propertyName )
    {
      // object.Equals accepts null on either side. Returning false lets the setters skip
      // refiltering and saving when nothing changed.
      if (object.Equals( storage, value ))
        return false;
      storage = value;
      PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
      return true;
    }

    #endregion

    #endregion

    #region Private Data

    private SaperaExplorerData _Data;
    private DataItem           _SelectedDataItem;

    private CategoryItem _SelectedCategoryFilter;
    private DeviceTypeItem _SelectedDeviceTypeFilter;

    #endregion
  }
}
