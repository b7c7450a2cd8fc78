/*
 * Code-behind for the main window. It takes the view model declared as resource "vm", hands it the
 * application's data, and turns clicks on the list into launches or sample-directory browsing
 * through DataServiceHelpers. A launch happens only when the clicked item is already the selected
 * one and it was not launched within the last five seconds.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using SaperaExplorer.Data.DataServices;

namespace SaperaExplorer
{
  public partial class MainWindow : Window
  {
    public MainWindow()
    {
      InitializeComponent();

      var app = Application.Current as App;
      _ViewModel = this.FindResource( "vm" ) as MainWindowViewModel;
      // If App initialization failed, app.Data is null and the view model's filtering returns
      // early, leaving the list empty.
      _ViewModel.SetData( app.Data );

      _LaunchList = new LaunchAppList();
    }

    private void FilteredItem_MouseLeftButtonDown( object sender, MouseButtonEventArgs e )
    {
      var clickedItem = (sender as ListBoxItem).Content as DataItem;
      var selectedItem = _ViewModel.SelectedDataItem;

      // This expires old entries so an item launched more than five seconds ago can run again.
      _LaunchList.Update();

      // A click on an item that isn't the current selection launches nothing.
      if (clickedItem == selectedItem && !_LaunchList.IsAppLaunching( selectedItem ))
      {
        if (!DataServiceHelpers.RunDataItem( clickedItem ))
          MessageBox.Show(
            string.Format( "Failed to run the program with path <{0}>.",
                           selectedItem.PathToExecutable ),
            "Sapera Explorer",
            MessageBoxButton.OK,
            MessageBoxImage.Hand
          );
        else
          _LaunchList.Add( selectedItem );
      }
    }

    private void BrowseNativeCodeCommandClick( object sender, RoutedEventArgs e )
    {
      string saperaDir = (Application.Current as App).SaperaDir;
      DataServiceHelpers.BrowseSolution( saperaDir, _ViewModel.SelectedDataItem, true );
    }

    private void BrowseManagedCodeCommandClick( object sender, RoutedEventArgs e )
    {
      string saperaDir = (Application.Current as App).SaperaDir;
      DataServiceHelpers.BrowseSolution( saperaDir, _ViewModel.SelectedDataItem, false );
    }

    private readonly MainWindowViewModel _ViewModel;
    private LaunchAppList _LaunchList;
  }
}
