/*
 * Remembers which items were launched in the last five seconds, so repeated clicks don't start the
 * same program again. Call Update before IsAppLaunching so that entries older than five seconds
 * are removed first.
 */
using System;
using System.Collections.Generic;

using SaperaExplorer.Data.DataServices;

namespace SaperaExplorer
{
  class LaunchAppList
  {
    class LaunchAppListItem
    {
      public DataItem Item;
      public DateTime LaunchTime;
    }

    private List<LaunchAppListItem> _LaunchList = new List<LaunchAppListItem>();

    public void Add( DataItem item )
    {
      if (IsAppLaunching( item ))
        return;

      _LaunchList.Add( new LaunchAppListItem() { Item = item, LaunchTime = DateTime.Now } );
    }

    public bool IsAppLaunching( DataItem item )
    {
      // Items are matched by reference, so the same DataItem instance must be passed.
      return _LaunchList.Find( i => i.Item == item ) != null;
    }

    public void Update()
    {
      var now = DateTime.Now;
      _LaunchList.RemoveAll( i => now - i.LaunchTime > TimeSpan.FromSeconds( 5 ) );
    }
  }
}
