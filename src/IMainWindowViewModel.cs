using System.Collections.ObjectModel;

namespace SaperaExplorer
{
    /// <summary>
    /// Interface that declares properties and methods for the main window viewmodel.
    /// </summary>
    public interface IMainWindowViewModel
    {
        #region Public Properties

        /// <summary>
        /// Gets the Sapera copyright string.
        /// </summary>
        string SaperaCopyright
        {
            get;
        }

        /// <summary>
        /// Gets the Sapera version string.
        /// </summary>
        string SaperaVersion
        {
            get;
        }

        /// <summary>
        /// Gets or sets the category selection filter.
        /// </summary>
        CategoryItem SelectedCategoryFilter { get; set; }

        /// <summary>
        /// Gets or sets the device type selection filter.
        /// </summary>
        DeviceTypeItem SelectedDeviceTypeFilter { get; set; }

        /// <summary>
        /// Gets or sets the selected data item.
        /// </summary>
        SaperaExplorer.Data.DataServices.DataItem SelectedDataItem { get; set; }

        /// <summary>
        /// Gets the list of categories.
        /// </summary>
        ObservableCollection<CategoryItem> CategoryFilters { get; }

        /// <summary>
        /// Gets the list of device types.
        /// </summary>
        ObservableCollection<DeviceTypeItem> DeviceTypeFilters { get; }

        /// <summary>
        /// Gets the list of data items.
        /// </summary>
        ObservableCollection<SaperaExplorer.Data.DataServices.DataItem> FilteredDataItems { get; }

        #endregion Public Properties
    }
}
