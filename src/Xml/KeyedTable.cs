using System;
using System.Collections.Generic;

namespace Evdebex.Xml
{
    /// <summary>
    /// A table whose rows are stored under one of their own members.
    /// </summary>
    public abstract class KeyedTable<K, V, C, T> : BaseTable<K, V, C, T> where T : KeyedTable<K, V, C, T>, new()
    {
        /// <summary>
        /// Adds each row under keyOf(row); a repeated key fails the build, and the rows before it
        /// stay in the table.
        /// </summary>
        protected bool Build(ref string message, List<V> rows, Func<V, K> keyOf, string keyName)
        {
            foreach (V row in rows)
            {
                K key = keyOf(row);
                if (items.ContainsKey(key))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: {0}:{1} is Duplicate!]\n", keyName, key);
                    return false;
                }
                items.Add(key, row);
            }
            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        public override void Release()
        {
            items.Clear();
        }
    }
}
