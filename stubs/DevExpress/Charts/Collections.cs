// Stand-in for DevExpress (XtraCharts): the list behind every chart collection. Each collection
// enumerates as the element type the project's LINQ expects (e.g. the series as ISeries) and
// tells its owner when items come and go, so the chart redraws.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraCharts
{
    public class ChartCollection<T, TE> : IEnumerable<TE> where T : TE
    {
        internal readonly List<T> Items = new List<T>();
        internal Action<T> Added;
        internal Action<T> Removed;
        internal Action Changed;

        public int Count => Items.Count;
        public T this[int index] => Items[index];

        public void Add(T item)
        {
            Items.Add(item);
            Added?.Invoke(item);
            Changed?.Invoke();
        }

        public void Insert(int index, T item)
        {
            Items.Insert(index, item);
            Added?.Invoke(item);
            Changed?.Invoke();
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items) { Items.Add(item); Added?.Invoke(item); }
            Changed?.Invoke();
        }

        public void Remove(T item)
        {
            if (Items.Remove(item)) { Removed?.Invoke(item); Changed?.Invoke(); }
        }

        public void Clear()
        {
            T[] old = Items.ToArray();
            Items.Clear();
            foreach (T item in old) Removed?.Invoke(item);
            Changed?.Invoke();
        }

        public bool Contains(T item) => Items.Contains(item);
        public int IndexOf(T item) => Items.IndexOf(item);

        public IEnumerator<TE> GetEnumerator()
        {
            foreach (T item in Items) yield return item;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
