/*
 * Wraps a Dictionary so each member runs its inner call inside a read or write scope on one
 * ReaderWriterLockSlim, letting readers overlap while a writer runs alone. Keys, Values and
 * GetEnumerator copy the contents into a new List under the read lock, so callers walk a snapshot
 * after the lock is released, and later changes do not reach it. The lock is not serialized, and
 * OnDeserialized builds a fresh one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;
using log4net;
using log4net.Core;
using Licensing;

namespace LanmeRia
{
	[Serializable]
	public class ThreadSafeDictionary<TKey, TValue> : IDictionary<TKey, TValue>, IThreadSafeDictionary<TKey, TValue>
	{
		#region Constructors

		public ThreadSafeDictionary()
		{
		}

		#endregion

		#region IDictionary<TKey,TValue> Members

		/// <summary>
		/// Holds an upgradeable read lock for the check and upgrades to a write lock only when the
		/// key exists, so a missing key never shuts out readers. While the upgradeable lock is
		/// held, no other thread can write, so nothing can change the key between the check and the
		/// removal.
		/// </summary>
		public void RemoveKeyIfPresent(TKey key)
		{
			using (new UpgradeableReadLockScope(theLock))
			{
				if (dict.ContainsKey(key))
				{
					using (new WriteLockScope(theLock))
					{
						dict.Remove(key);
					}
				}
			}
		}

		/// <summary>
		/// Both steps run under one write lock, so readers never see the key missing between the
		/// removal and the add; the end state matches setting the indexer.
		/// </summary>
		public void AddOrReplace(TKey key, TValue value)
		{
			using (new WriteLockScope(theLock))
			{
				if (dict.ContainsKey(key))
				{
					dict.Remove(key);
				}
				dict.Add(key, value);
			}
		}

		public virtual bool Remove(TKey key)
		{
			bool result;
			using (new WriteLockScope(theLock))
			{
				result = dict.Remove(key);
			}
			return result;
		}

		public virtual bool ContainsKey(TKey key)
		{
			bool result;
			using (new ReadLockScope(theLock))
			{
				result = dict.ContainsKey(key);
			}
			return result;
		}

		public virtual bool TryGetValue(TKey key, out TValue value)
		{
			bool result;
			using (new ReadLockScope(theLock))
			{
				result = dict.TryGetValue(key, out value);
			}
			return result;
		}

		public virtual TValue this[TKey key]
		{
			get
			{
				TValue result;
				using (new ReadLockScope(theLock))
				{
					// A missing key throws KeyNotFoundException, and the using block still
					// releases the read lock.
					result = dict[key];
				}
				return result;
			}
			set
			{
				using (new WriteLockScope(theLock))
				{
					dict[key] = value;
				}
			}
		}

		public virtual ICollection<TKey> Keys
		{
			get
			{
				ICollection<TKey> result;
				using (new ReadLockScope(theLock))
				{
					result = new List<TKey>(dict.Keys);
				}
				return result;
			}
		}

		public virtual ICollection<TValue> Values
		{
			get
			{
				ICollection<TValue> result;
				using (new ReadLockScope(theLock))
				{
					result = new List<TValue>(dict.Values);
				}
				return result;
			}
		}

		#endregion

		#region ICollection<KeyValuePair<TKey,TValue>> Members

		public virtual void Clear()
		{
			using (new WriteLockScope(theLock))
			{
				dict.Clear();
			}
		}

		public virtual int Count
		{
			get
			{
				int result;
				using (new ReadLockScope(theLock))
				{
					result = dict.Count;
				}
				return result;
			}
		}

		public virtual bool Contains(KeyValuePair<TKey, TValue> item)
		{
			bool result;
			using (new ReadLockScope(theLock))
			{
				result = dict.Contains(item);
			}
			return result;
		}

		public virtual void Add(KeyValuePair<TKey, TValue> item)
		{
			using (new WriteLockScope(theLock))
			{
				dict.Add(item);
			}
		}

		public virtual void Add(TKey key, TValue value)
		{
			using (new WriteLockScope(theLock))
			{
				dict.Add(key, value);
			}
		}

		public virtual bool Remove(KeyValuePair<TKey, TValue> item)
		{
			bool result;
			using (new WriteLockScope(theLock))
			{
				result = dict.Remove(item);
			}
			return result;
		}

		public virtual void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
		{
			using (new ReadLockScope(theLock))
			{
				dict.CopyTo(array, arrayIndex);
			}
		}

		public virtual bool IsReadOnly
		{
			get
			{
				bool result;
				using (new ReadLockScope(theLock))
				{
					result = dict.IsReadOnly;
				}
				return result;
			}
		}

		#endregion

		#region IEnumerable<KeyValuePair<TKey,TValue>> Members

		public virtual IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
		{
			List<KeyValuePair<TKey, TValue>> result;
			using (new ReadLockScope(theLock))
			{
				// Copies the pairs while locked, so the returned enumerator ignores later writes
				// and does not throw when the dictionary changes during iteration.
				result = new List<KeyValuePair<TKey, TValue>>(dict);
			}
			return result.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		#region Member fields

		private IDictionary<TKey, TValue> dict = new Dictionary<TKey, TValue>();
		/// <summary>
		/// ReaderWriterLockSlim cannot be serialized, so it is skipped here and recreated in
		/// OnDeserialized; without that, every member would hit a null lock.
		/// </summary>
		[NonSerialized] private ReaderWriterLockSlim theLock = LockManager.Create(LockRecursionPolicy.NoRecursion);

		#endregion

		[OnDeserialized]
		private void OnDeserialized(StreamingContext context)
		{
			theLock = LockManager.Create(LockRecursionPolicy.NoRecursion);
		}
	}
}
