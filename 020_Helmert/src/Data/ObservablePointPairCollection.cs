/*
 * Holds point pairs for data binding and keeps derived state current. Each added pair's
 * PropertyChanged is subscribed and removed pairs are unsubscribed. Any item change re-announces
 * Selected, SelectedCount and AllSelected and raises a Reset so bound views refresh. Every add or
 * remove reruns CheckRedundanz, which flags source and target points sharing a location with
 * another pair.
 */
using Helmert.Data.Points;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Linq;
using System.Collections.Generic;

namespace Helmert.Data
{
    public class ObservablePointPairCollection : ObservableCollection<PointPair>
    {
        public ObservablePointPairCollection()
        {
            CollectionChanged += ObservablePointPairCollection_CollectionChanged;
        }

        /// <summary>
        /// True when every pair is checked, an empty collection included, false when none is, null
        /// when mixed. Setting null unchecks all pairs.
        /// </summary>
        public bool? AllSelected
        {
            get
            {
                if (this.All(p => p.IsChecked)) return true;
                if (this.All(p => !p.IsChecked)) return false;
                return null;// indeterminate
            }
            set
            {
                foreach (var item in this) item.IsChecked = value.GetValueOrDefault();
            }
        }

        public IEnumerable<PointPair> Selected => this.Where(pp => pp.IsChecked);
        public int SelectedCount => Selected.Count();

        void ObservablePointPairCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (INotifyPropertyChanged item in e.NewItems) item.PropertyChanged += item_PropertyChanged;
                    CheckRedundanz();
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (INotifyPropertyChanged item in e.OldItems) item.PropertyChanged -= item_PropertyChanged;
                    CheckRedundanz();
                    break;
                default:
                    break;
            }
        }
        void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(new PropertyChangedEventArgs("Selected"));
            OnPropertyChanged(new PropertyChangedEventArgs("SelectedCount"));
            OnPropertyChanged(new PropertyChangedEventArgs("AllSelected"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
        public void CheckRedundanz()
        {
            foreach (var pp in this)
            {
                // Each pair is compared with all others, so work grows with the square of the
                // count. Example: if pairs A and B share a source location and C does not, the
                // sources of A and B are flagged redundant and the flag on C's source is cleared.
                pp.Source.IsRedundant = Enumerable.Except(this, new[] { pp }).Any(other => pp.Source.Location == other.Source.Location);
                pp.Target.IsRedundant = Enumerable.Except(this, new[] { pp }).Any(other => pp.Target.Location == other.Target.Location);
            }
            AllItemsPropertyChanged();
        }

        public void AllItemsPropertyChanged()
        {
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Clear and Remove hide the base methods to dispose pairs first; calls made through a
        /// base-class reference do not dispose.
        /// </summary>
        public new void Clear()
        {
            foreach (var item in this)
            {
                item.Dispose();
            }
            base.Clear();
        }
        public new void Remove(PointPair toRemove)
        {
            toRemove.Dispose();
            base.Remove(toRemove);
        }

    }
}
