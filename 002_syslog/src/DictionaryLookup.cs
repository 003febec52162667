using System.Collections.Generic;

internal static class DictionaryLookup
{
	/// <summary>Tries to get the value associated with the specified key from either the primary or alternate dictionary.</summary>
	/// <remarks>
	/// Checks the <paramref name="primary"/> dictionary first, and if the key is not found there,
	/// checks the <paramref name="alternate"/> dictionary. Returns true if the key is found in either dictionary.
	/// </remarks>
	/// <typeparam name="TKey">The type of keys in the dictionary.</typeparam>
	/// <typeparam name="TValue">The type of values in the dictionary.</typeparam>
	/// <param name="primary">The primary dictionary to search first. Can be null.</param>
	/// <param name="alternate">The alternate dictionary to search if primary doesn't contain the key. Can be null.</param>
	/// <param name="key">The key to locate in the dictionaries.</param>
	/// <param name="value">
	/// When this method returns, contains the value associated with the specified key if found in either dictionary;
	/// otherwise, the default value for the type of the <typeparamref name="TValue"/> parameter.
	/// </param>
	/// <returns>True if the key is found in either dictionary; otherwise, false.</returns>
	public static bool TryGetValueFromEither<TKey, TValue>(Dictionary<TKey, TValue> primary, Dictionary<TKey, TValue> alternate, TKey key, out TValue value)
	{
		// Clearing first means a miss in both dictionaries, or two null dictionaries, still leaves
		// value as default(TValue).
		value = default(TValue);
		// Try to get from the primary dictionary first
		if (primary != null && primary.TryGetValue(key, out value))
		{
			// A key present in both dictionaries always yields the primary value; the alternate is
			// never consulted then.
			return true;
		}
		// Fallback to the backup dictionary
		if (alternate != null && alternate.TryGetValue(key, out value))
		{
			return true;
		}
		// Reaching here after a failed TryGetValue also leaves value at default, since TryGetValue
		// writes default on a miss.
		return false;
	}
}
