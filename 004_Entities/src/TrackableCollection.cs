/*
 * An observable collection that ignores inserts of items it already contains, clears itself item
 * by item, and runs ForEach over a snapshot, so the action may change the collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class TrackableCollection<T> : ObservableCollection<T>
    {
		protected override void ClearItems()
		{
			// Removing items one at a time from a copy raises a Remove notification for each item
			// instead of a single Reset.
			new List<T>(this).ForEach(t => Remove(t));
		}

		protected override void InsertItem(int index, T item)
		{
			if (!Contains(item))
				base.InsertItem(index, item);
		}

		public void RemoveWithDelete(T item)
		{
			this.Remove(item);
            (item as IObjectWithChangeTracker).MarkAsDeleted();
		}

		public void ForEach(Action<T> action)
		{
			new List<T>(this).ForEach(action);
		}

    }
}
