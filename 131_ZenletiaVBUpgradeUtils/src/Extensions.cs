using System.Collections.Generic;

namespace Zenletia.VBUpgrade.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>Adds the key with <paramref name="n"/>, or adds <paramref name="n"/> to its count.</summary>
        public static void AddUnique(this Dictionary<string, int> dictionary, string key, int n)
        {
            int count;
            dictionary.TryGetValue(key, out count);
            dictionary[key] = count + n;
        }
    }
}
