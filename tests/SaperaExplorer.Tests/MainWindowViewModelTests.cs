using System.Linq;

using Xunit;

using SaperaExplorer.Properties;

namespace SaperaExplorer.Tests
{
  /// <summary>
  /// One class, so that no two tests share the user settings at once.
  /// </summary>
  public class MainWindowViewModelTests
  {
    public MainWindowViewModelTests()
    {
      // xUnit makes a new instance for each test, so this reset runs before every test.
      Settings.Default.DeviceTypeFilterId = (int)DeviceTypeId.All;
    }

    private static MainWindowViewModel StartViewModel()
    {
      var viewModel = new MainWindowViewModel();
      viewModel.SetData( StandInInstall.Start() );
      return viewModel;
    }

    private static string[] Names( MainWindowViewModel viewModel )
    {
      return viewModel.FilteredDataItems.Select( i => i.Name ).ToArray();
    }

    [Fact]
    public void BrowsesByCategory()
    {
      var viewModel = StartViewModel();
      // With the All filter, all 8 catalogue items show.
      Assert.Equal( 8, viewModel.FilteredDataItems.Count );

      viewModel.SelectedCategoryFilter = viewModel.CategoryFilters.Single( c => c.CategoryId == Category.Demos );

      Assert.Equal( new[] { "Grab Demo", "Profile Demo" }, Names( viewModel ) );
      // Changing a filter also selects the first item left in the list.
      Assert.Same( viewModel.FilteredDataItems[0], viewModel.SelectedDataItem );

      // Both filters apply at once.
      viewModel.SelectedDeviceTypeFilter = viewModel.DeviceTypeFilters.Single( d => d.DeviceTypeId == DeviceTypeId.Sensor3D );
      Assert.Equal( new[] { "Profile Demo" }, Names( viewModel ) );
    }

    [Theory]
    [InlineData( DeviceTypeId.Camera, new[] { "Camera Configurator", "Monitor", "Viewer", "Grab Demo", "Grab Console Example", "Manuals" } )]
    [InlineData( DeviceTypeId.FrameGrabber, new[] { "Frame Grabber Diagnostics", "Monitor", "Viewer", "Grab Demo", "Manuals" } )]
    [InlineData( DeviceTypeId.Sensor3D, new[] { "Monitor", "Viewer", "Profile Demo", "Manuals" } )]
    public void FiltersByDeviceTypeAndKeepsTheChoice( DeviceTypeId deviceTypeId, string[] expected )
    {
      var viewModel = StartViewModel();

      viewModel.SelectedDeviceTypeFilter = viewModel.DeviceTypeFilters.Single( d => d.DeviceTypeId == deviceTypeId );

      Assert.Equal( expected, Names( viewModel ) );
      Assert.Equal( (int)deviceTypeId, Settings.Default.DeviceTypeFilterId );
      // A new view model reads the saved id back, so the choice outlasts the instance that made
      // it.
      Assert.Equal( deviceTypeId, new MainWindowViewModel().SelectedDeviceTypeFilter.DeviceTypeId );
    }

    [Fact]
    public void UnknownSavedDeviceTypeShowsAllDevices()
    {
      // No filter in the list matches this id.
      Settings.Default.DeviceTypeFilterId = 99;

      var viewModel = StartViewModel();

      // With no filter matched, nothing is selected and all 8 items still show.
      Assert.Null( viewModel.SelectedDeviceTypeFilter );
      Assert.Equal( 8, viewModel.FilteredDataItems.Count );
    }
  }
}
