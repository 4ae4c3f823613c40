/*
 * A set that chains its collisions. Items hash into a fixed array of buckets, each a singly linked
 * list of entries, and Add, Remove and Contains pick the bucket as the comparer's hash modulo the
 * capacity. The bucket count never changes, so chains get longer as items are added. Items walks
 * every bucket and lists the contents in bucket order, not insertion order.
 */
using System;
using System.Collections.Generic;

namespace Obmevel.Utils
{
	internal partial class HashSet<T>
	{
		private int _capacity;
		private int _count;
		private IEqualityComparer<T> _comparer;
		private Entry[] _buffer;

		#region Constructors

		public HashSet() : this(10, null)
		{
		}

		public HashSet(IEqualityComparer<T> comparer) : this(10, comparer)
		{
		}

		public HashSet(int capacity) : this(capacity, null)
		{
		}

		public HashSet(int capacity, IEqualityComparer<T> comparer)
		{
			// Capacity must be positive: a negative one fails the array allocation, and zero makes
			// the modulo divide by zero.
			_capacity = capacity;
			_buffer = new Entry[_capacity];
			if (comparer != null)
			{
				_comparer = comparer;
			}
			else
			{
				_comparer = EqualityComparer<T>.Default;
			}
		}

		#endregion

		#region Properties

		public int Count
		{
			get
			{
				return _count;
			}
		}

		public IEqualityComparer<T> Comparer
		{
			get
			{
				return _comparer;
			}
		}

		public List<T> Items
		{
			get
			{
				List<T> items = new List<T>(_count);
				
				for(int b = 0; b < _capacity; b++)
				{
					Entry entry = _buffer[b];
					if(entry != null)
					{
						items.Add(entry.Item);
						entry = entry.Next;
						while(entry != null)
						{
							items.Add(entry.Item);
							entry = entry.Next;
						}
					}
				}
				return items;
			}
		}

		#endregion

		#region Methods

		public void Add(T item)
		{
			// Casting the hash to uint keeps the bucket non-negative: hash -7 with capacity 10
			// becomes 4294967289 % 10 = 9.
			int hash = (int)((uint)_comparer.GetHashCode(item) % _capacity);
			Entry entry = _buffer[hash];

			if(entry == null)
			{
				_buffer[hash] = new Entry(item);
				_count++;
			}
			else
			{
				Entry prev = null;
				while(entry != null)
				{
					// A duplicate returns unchanged, so Count counts distinct items.
					if(_comparer.Equals(item, entry.Item) == true)
					{
						return;
					}
					else
					{
						prev = entry;
						entry = entry.Next;
					}
				}
				// New items go at the end of the chain; prev is set here because the bucket was
				// not empty.
				prev.Next = new Entry(item);
				_count++;
			}
		}

		public void Remove(T item)
		{
			int hash = (int)((uint)_comparer.GetHashCode(item) % _capacity);
			Entry first = _buffer[hash];

			if(first == null)
			{
				return;
			}

			Entry prev = null;
			Entry entry = first;
			while(entry != null)
			{
				if(_comparer.Equals(item, entry.Item) == true)
				{
					// Removing the head replaces the bucket slot; otherwise the previous entry is
					// linked past the match. A missing item leaves the set unchanged.
					if(entry != first)
					{
						prev.Next = entry.Next;
					}
					else
					{
						_buffer[hash] = first.Next;
					}
					_count--;
					return;
				}
				else
				{
					prev = entry;
					entry = entry.Next;
				}
			}
		}

		public void Clear()
		{
			// Skipped when the set is already empty; otherwise every bucket is emptied, and the
			// capacity stays the same.
			if(_count > 0)
			{
				for(int i = 0; i < _capacity; i++)
				{
					_buffer[i] = null;
				}
				_count = 0;
			}
		}

		public bool Contains(T item)
		{
			int hash = (int)((uint)_comparer.GetHashCode(item) % _capacity);
			Entry entry = _buffer[hash];
			while(entry != null)
			{
				if(_comparer.Equals(item, entry.Item) == true)
				{
					return true;
				}
				entry = entry.Next;
			}
			return false;
		}
		#endregion
	}
}
