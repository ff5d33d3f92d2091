/*
 * A dictionary contract that adds tolerant key removal and add-or-replace.
 */
using System.Collections.Generic;

namespace LanmeRia
{
	public interface IThreadSafeDictionary<TKey, TValue> : IDictionary<TKey, TValue>
	{
		void RemoveKeyIfPresent(TKey key);

		void AddOrReplace(TKey key, TValue value);
	}
}
